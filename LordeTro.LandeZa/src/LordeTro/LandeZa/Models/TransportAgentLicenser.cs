using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LicenseServer;
using LordeTro.Shared.Infrastructure.Models;

namespace LordeTro.LandeZa.Models
{
    /// <summary>
    /// The service's licence: the activation token kept in license.gny in the service's data folder, got from the
    /// licence server for a licence code and this machine's code.
    /// </summary>
    public static class TransportAgentLicenser
    {
        public static readonly LicenseManager LicenseManager = new LicenseManager(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"UB-Tech\BannerTransportService\license.gny"));
    }

    public sealed class LicenseManager
    {
        private readonly string licenseFile;

        public LicenseManager(string licenseFile)
        {
            this.licenseFile = licenseFile;
        }

        /// <summary>
        /// Valid only when the stored token is the one the licence server gives for this machine.
        /// </summary>
        public LicenseInfo GetLicenseInfo(string moduleName = "")
        {
            var valid = false;
            if (File.Exists(licenseFile))
            {
                var lines = File.ReadAllLines(licenseFile);
                valid = lines.Length == 2 && lines[1] == new ActivationService().Activate(lines[0], moduleName, GetMachineCode());
            }
            return new LicenseInfo { State = valid ? LicenseInfo.Status.Valid : LicenseInfo.Status.Invalid };
        }

        public bool RemoveLicense()
        {
            File.Delete(licenseFile);
            return true;
        }

        /// <summary>
        /// Activates the licence code with the licence server; the token it gives is stored, a refusal leaves the
        /// stored licence as it was.
        /// </summary>
        public LicenseInfo ReplaceLicense(string request, string moduleName)
        {
            var token = new ActivationService().Activate(request, moduleName, GetMachineCode());
            if (string.IsNullOrEmpty(token))
            {
                return new LicenseInfo { State = LicenseInfo.Status.Invalid };
            }
            File.WriteAllLines(licenseFile, new[] { request, token });
            return GetLicenseInfo(moduleName);
        }

        public LicenseInfo ReplaceLicense2(string request, string moduleName)
        {
            return ReplaceLicense(request, moduleName);
        }

        /// <summary>
        /// This machine's code: a hash of its name, as the licence server knows it.
        /// </summary>
        public string GetMachineCode()
        {
            using (var sha = SHA1.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "");
            }
        }
    }
}
