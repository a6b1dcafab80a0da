using System;
using System.Linq;
using Microsoft.Win32;

namespace LordeTro.Shared.Domain.Helpers
{
    public static class GroupPolicy
    {
        private static string _registryPolicyKeyName = @"SOFTWARE\Policies\LordeTro\";
        private const string _registryEnabled = "1";

        public static void GroupPolicyInit(string productName)
        {
            _registryPolicyKeyName += productName;
        }

        /// <summary>
        /// Checks Group Policy registry
        /// </summary>
        /// <param name="registryKey">Key the value is read from</param>
        /// <param name="registryValue">Name of the registry value to read</param>
        public static GroupPolicySettings CheckPolicySetting(bool isGpoLicensed, string registryKey, string registryValue)
        {
            if (isGpoLicensed)
            {
                RegistryKey userKey = Registry.CurrentUser;
                userKey = userKey.OpenSubKey(_registryPolicyKeyName + registryKey);

                if (userKey == null)
                    return GroupPolicySettings.NotConfigured;

                string registryValueCheck = userKey.GetValue(registryValue, "").ToString();
                if (string.Equals(registryValueCheck, _registryEnabled))
                {
                    userKey.Close();
                    return GroupPolicySettings.Enabled;
                }
                userKey.Close();
                return GroupPolicySettings.Disabled;

            }
            return GroupPolicySettings.NotLicensed;
        }

        /// <summary>
        /// Checks Group Policy registry
        /// </summary>
        /// <param name="registryKey">Key the value is read from</param>
        /// <param name="registryValue">Name of the registry value to read</param>
        public static int ListPolicySetting(bool isGpoLicensed, string registryKey, string registryValue)
        {
            if (isGpoLicensed)
            {
                RegistryKey userKey = Registry.CurrentUser;
                userKey = userKey.OpenSubKey(_registryPolicyKeyName + registryKey);

                if (userKey == null)
                    return Int32.MinValue;

                int returnValue = (int)userKey.GetValue(registryValue, 0);
                userKey.Close();
                return returnValue;
            }

            return Int32.MinValue;
        }

        /// <summary>
        /// Checks Group Policy registry
        /// </summary>
        /// <param name="registryKey">Key the value is read from</param>
        /// <param name="registryValue">Name of the registry value to read</param>
        public static string TextPolicySetting(bool isGpoLicensed, string registryKey, string registryValue)
        {
            if (isGpoLicensed)
            {
                RegistryKey userKey = Registry.CurrentUser;
                userKey = userKey.OpenSubKey(_registryPolicyKeyName + registryKey);

                if (userKey == null)
                    return null;

                string returnValue = userKey.GetValue(registryValue, "").ToString();
                userKey.Close();
                return returnValue;
            }

            return null;
        }

    }
}
