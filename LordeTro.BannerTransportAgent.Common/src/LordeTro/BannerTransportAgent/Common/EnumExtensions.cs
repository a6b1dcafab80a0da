/*
 * Maps enum values to and from strings: a release-stage message for BetaStatus, two-character
 * prefix codes for UserType in both directions, and display labels for Permission. GetUserType and
 * To2CharCode use the same four code pairs, so a code written by To2CharCode reads back as the
 * same type.
 */
namespace LordeTro.BannerTransportAgent.Common {
    public static class EnumExtensions {
        public static string GetMessage(this BetaStatus betaStatus) {
            switch (betaStatus) {
                case BetaStatus.Deprecated:
                    return string.Format("Alpha release. {0}", "");
                case BetaStatus.UnderDevelopment:
                    return string.Format("Beta release. {0}", "");
                default:
                    return "";
            }
        }

        public static UserType GetUserType(this string value) {
            // A null value throws here, since Length is read before any check; values shorter than
            // two characters fall back to Unknown.
            if (value.Length < 2) return UserType.Unknown;

            // Only the first two characters decide the type, so "nnabc" gives MailUser. The
            // comparison is case-sensitive, so "NN" gives Unknown.
            string code = value.Substring(0, 2);

            switch (code) {
                case "nn":
                    return UserType.MailUser;
                case "nm":
                    return UserType.Contact;
                case "om":
                    return UserType.Group;
                case "no":
                    return UserType.Domain;
            }

            return UserType.Unknown;
        }

        public static string To2CharCode(this UserType userType) {
            switch (userType) {
                case UserType.MailUser:
                    return "nn";
                case UserType.Contact:
                    return "nm";
                case UserType.Group:
                    return "om";
                case UserType.Domain:
                    return "no";
                default:
                    // Unknown and any other value give an empty code, which GetUserType reads back
                    // as Unknown because its length is below two.
                    return "";
            }
        }

        public static string FriendlyName(this Permission permission) {
            switch (permission) {
                case Permission.Connect: return "connect";
                case Permission.ShowRulesList: return "list";
                case Permission.AddRule: return "add";
                case Permission.ModifyRule: return "modify";
                case Permission.DeleteRule: return "delete";
                case Permission.SetLicense: return "license";
                case Permission.ShowGlobalConfig: return "show global config";
                case Permission.ModifyGlobalConfig: return "modify global config";
                case Permission.ShowConnections: return "view connections";
                case Permission.ModifyPermissions: return "modify permissions";
                case Permission.AgentOperations: return "operate on transport agent";
                // Values without a label format as the enum's own text: the member name, or the
                // number for an undefined value.
                default: return string.Format("{0}", permission);
            }
        }
    }
}
