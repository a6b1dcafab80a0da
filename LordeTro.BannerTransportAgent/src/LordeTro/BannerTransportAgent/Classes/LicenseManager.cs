namespace LordeTro.BannerTransportAgent.Classes
{
    public enum LicenseStatus
    {
        Invalid,
        Valid
    }

    /// <summary>
    /// The licence state of the agent, as the configuration point validates it.
    /// </summary>
    public static class LicenseManager
    {
        public static LicenseStatus Status
        {
            get { return ConfigurationPointProxy.Instance.IsOperational() ? LicenseStatus.Valid : LicenseStatus.Invalid; }
        }

        public static string GetStatusMessage(LicenseStatus status)
        {
            return status == LicenseStatus.Valid
                ? "The licence is valid."
                : "The licence is not valid or the configuration point can't be reached; no banner is added.";
        }
    }
}
