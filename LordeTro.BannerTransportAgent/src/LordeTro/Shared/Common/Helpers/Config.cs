using System.Configuration;
using System.IO;

namespace LordeTro.Shared.Common.Helpers
{
    public static class Config
    {
        /// <summary>
        /// Reads an appSettings value from the given settings file; null when the file or the key is missing.
        /// </summary>
        public static string GetConfigurationAppSetting(string key, string configPath)
        {
            string path = configPath.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                return null;
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = path };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            KeyValueConfigurationElement setting = config.AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }
    }
}
