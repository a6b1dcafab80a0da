/*
 * Builds PowerShell credentials from a user name and a character sequence, and escapes strings by
 * replacing one table-read substring with another.
 */
namespace LordeTro.Shared.Domain.PowerShell
{
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.Security;

    using App;

    public static class PsHelpers
    {
        public static PSCredential GetPsCredential(string userName, IEnumerable<char> password)
        {
            var secure = new SecureString();

            // Each character is copied into the secure string in order, and a null password throws
            // here.
            foreach (var character in password)
            {
                secure.AppendChar(character);
            }

            return new PSCredential(userName, secure);
        }

        public static string PowerShellEscape(string value)
        {
            // A null value throws, because Replace is called on it directly.
            return value.Replace(StringTable.ReadString(3126), StringTable.ReadString(3129));
        }
    }
}
