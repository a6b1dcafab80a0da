/*
 * Declares the license-handling contract: validating, reading, replacing and removing licenses per
 * module, plus reporting a machine code. An empty module name is the default argument.
 */
using System.Collections.Generic;
using LordeTro.Shared.Infrastructure.Models;

namespace LordeTro.Shared.Infrastructure.Interfaces
{
    public interface ILicenseManager
    {
        bool ValidateLicense(string moduleName = "");
        int GetLicensedUnit(string unitName);
        LicenseInfo GetLicenseInfo(string moduleName = "");
        IDictionary<string, LicenseInfo> GetAllLicensesInfo();
        /// <summary>
        /// Takes a single string that may be either a license code or a serial.
        /// </summary>
        LicenseInfo ReplaceLicense(string licenseCodeOrSerial);
        string RemoveLicense(string moduleName = "");
        string GetMachineCode();
    }
}
