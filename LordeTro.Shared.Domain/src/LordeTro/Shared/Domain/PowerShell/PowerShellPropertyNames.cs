namespace LordeTro.Shared.Domain.PowerShell
{
    public static class PowerShellPropertyNames
    {
        /// <summary>The property that holds an object's directory path.</summary>
        public const string ADSPATH_PROPERTY_NAME = "ADSPath";
    }
}
