using System.Configuration;

namespace LordeTro.LandeZa.Properties
{
    /// <summary>
    /// The service's settings: read from the host's configuration file (applicationSettings), else these defaults.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("ServiceLog.log")]
        public string ServiceLog
        {
            get { return (string)this["ServiceLog"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("CallFlowLog.log")]
        public string CallFlowLog
        {
            get { return (string)this["CallFlowLog"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("LicensingLog.log")]
        public string LicensingLog
        {
            get { return (string)this["LicensingLog"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("0")]
        public int EnableEventLogging
        {
            get { return (int)this["EnableEventLogging"]; }
        }
    }
}
