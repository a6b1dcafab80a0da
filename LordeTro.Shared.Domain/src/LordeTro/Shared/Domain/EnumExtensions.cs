/*
 * Translates in both directions between enum members for directory object classes, mail recipient
 * types and recipient type details and the text names used for them. It also folds recipient types
 * into coarse object classes. Each string-to-enum method undoes its enum-to-string partner for
 * every name it lists, so a listed member survives a round trip unchanged. Unlisted members become
 * an empty string, and unlisted or null text becomes the Unknown member, so callers test for those
 * results instead of catching exceptions. Matching is exact and case-sensitive, and the class
 * keeps no state.
 */
using System;
using System.DirectoryServices;
using System.Security.Principal;
using System.Management;
using System.Management.Automation;

namespace LordeTro.Shared.Domain
{
    /// <summary>
    /// Holds only extension methods, called as member.ToClassName() or name.ToObjectClass(); the
    /// two ToObjectClass overloads are told apart by whether the receiver is a string or a
    /// RecipientType.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Converts an object class member to its respective Active Directory class name.
        /// </summary>
        /// <param name="objectClass">Object class</param>
        /// <returns>Active Directory object class name (computer, site, group, user, domain, etc.)</returns>
        public static string ToClassName(this ObjectClasses objectClass)
        {
            // Names are not cased the same way: most start with a capital, but DomainDNS becomes
            // "domainDNS" and Container becomes "container", and OrganizationUnit is shortened to
            // "OU"; ToObjectClass(string) expects exactly these spellings.
            switch (objectClass)
            {
                case ObjectClasses.User:
                    return "User";
                case ObjectClasses.InetOrgPerson:
                    return "InetOrgPerson";
                case ObjectClasses.Site:
                    return "Site";
                case ObjectClasses.Computer:
                    return "Computer";
                case ObjectClasses.Domain:
                    return "Domain";
                case ObjectClasses.DomainDNS:
                    return "domainDNS";
                case ObjectClasses.Group:
                    return "Group";
                case ObjectClasses.OrganizationUnit:
                    return "OU";
                case ObjectClasses.Container:
                    return "container";
                // Any member not listed, such as Unknown, yields an empty string, which
                // ToObjectClass(string) maps back to Unknown.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Converts an Active Directory class name to its respective ObjectClasses member.
        /// </summary>
        /// <param name="objectClass">Active Directory object class name (computer, site, group, user, domain, etc.)</param>
        public static ObjectClasses ToObjectClass(this string objectClass)
        {
            // A null name skips the switch and falls through to Unknown, so the method does not
            // throw on null input.
            if (objectClass != null)
                switch (objectClass)
                {
                    // String cases compare ordinally, so only the exact spelling matches:
                    // ToObjectClass("OU") gives OrganizationUnit, but "ou" or "user" gives
                    // Unknown.
                    case ("User"):
                        return ObjectClasses.User;
                    case ("InetOrgPerson"):
                        return ObjectClasses.InetOrgPerson;
                    case ("Site"):
                        return ObjectClasses.Site;
                    case ("Computer"):
                        return ObjectClasses.Computer;
                    case ("Domain"):
                        return ObjectClasses.Domain;
                    case ("Group"):
                        return ObjectClasses.Group;
                    case ("OU"):
                        return ObjectClasses.OrganizationUnit;
                    case ("container"):
                        return ObjectClasses.Container;
                    case ("domainDNS"):
                        return ObjectClasses.DomainDNS;
                }
            // Reached for null or any text not listed, including the empty string that ToClassName
            // returns for unnamed members.
            return ObjectClasses.Unknown;
        }

        /// <summary>
        /// Converts a Recipient Type member to its respective ObjectClasses member.
        /// </summary>
        /// <param name="recipientType">RecipientType</param>
        /// <returns>object class (User, Group, or Storage)</returns>
        public static ObjectClasses ToObjectClass(this RecipientType recipientType)
        {
            // Person-like recipients map to User, group kinds map to Group, and resource or shared
            // mailboxes map to Storage, a member that ToObjectClass(string) never returns and
            // ToClassName has no name for.
            switch (recipientType)
            {
                case RecipientType.GenericUser:
                case RecipientType.Mailbox:
                case RecipientType.MailboxPlan:
                    return ObjectClasses.User;

                case RecipientType.DynamicDistributionGroup:
                case RecipientType.Group:
                    return ObjectClasses.Group;

                // These four all count as Storage, so RoomMailbox.ToObjectClass() gives Storage,
                // not User.
                case RecipientType.SharedMailbox:
                case RecipientType.RoomMailbox:
                case RecipientType.DiscoveryMailbox:
                case RecipientType.EquipmentMailbox:
                    return ObjectClasses.Storage;
                // Any other RecipientType, including Unknown, maps to ObjectClasses.Unknown.
                default:
                    return ObjectClasses.Unknown;
            }
        }

        /// <summary>
        /// Converts a Recipient Type member to its respective String.
        /// </summary>
        /// <param name="recipientType">RecipientType</param>
        /// <returns>recipient type name</returns>
        public static string ToRecipientTypeString(this RecipientType recipientType)
        {
            // Only six members have names here; GenericUser, DiscoveryMailbox and EquipmentMailbox
            // reach the default below and return an empty string, which ToRecipientType turns into
            // Unknown.
            switch (recipientType)
            {
                case RecipientType.Mailbox:
                    return "Mailbox";

                case RecipientType.MailboxPlan:
                    return "MailboxPlan";

                case RecipientType.DynamicDistributionGroup:
                    return "DynamicDistributionGroup";

                case RecipientType.SharedMailbox:
                    return "SharedMailbox";

                case RecipientType.Group:
                    return "Group";

                case RecipientType.RoomMailbox:
                    return "RoomMailbox";

                // Also covers RecipientType.Unknown, so the result is never null.
                default:

                    return string.Empty;
            }
        }

        /// <summary>
        /// Converts a recipient type name to its respective RecipientType member.
        /// </summary>
        /// <param name="recipientType">recipient type name</param>
        public static RecipientType ToRecipientType(this string recipientType)
        {
            // Mirrors ToRecipientTypeString: null skips the switch, and matching is
            // case-sensitive, so "mailbox" yields Unknown while "Mailbox" yields Mailbox.
            if (recipientType != null)
                switch (recipientType)
                {
                    case ("Mailbox"):
                        return RecipientType.Mailbox;
                    case ("MailboxPlan"):
                        return RecipientType.MailboxPlan;
                    case ("DynamicDistributionGroup"):
                        return RecipientType.DynamicDistributionGroup;
                    case ("SharedMailbox"):
                        return RecipientType.SharedMailbox;
                    case ("Group"):
                        return RecipientType.Group;
                    case ("RoomMailbox"):
                        return RecipientType.RoomMailbox;
                }
            // Reached for null, empty, unlisted or differently cased text.
            return RecipientType.Unknown;
        }

        /// <summary>
        /// Converts a Recipient Type Details member to its respective String.
        /// </summary>
        /// <param name="recipientType">RecipientTypeDetails</param>
        /// <returns>recipient type details name</returns>
        public static string ToRecipientTypeDetailsString(this RecipientTypeDetails recipientType)
        {
            // Thirteen members are named, each by its exact member name, and
            // ToRecipientTypeDetails accepts the same thirteen strings, so each of them survives a
            // round trip.
            switch (recipientType)
            {
                case RecipientTypeDetails.UserMailbox:
                    return "UserMailbox";

                case RecipientTypeDetails.MailboxPlan:
                    return "MailboxPlan";

                case RecipientTypeDetails.DynamicDistributionGroup:
                    return "DynamicDistributionGroup";

                case RecipientTypeDetails.SharedMailbox:
                    return "SharedMailbox";

                case RecipientTypeDetails.MailUniversalSecurityGroup:
                    return "MailUniversalSecurityGroup";

                case RecipientTypeDetails.MailUniversalDistributionGroup:
                    return "MailUniversalDistributionGroup";

                case RecipientTypeDetails.NonUniversalGroup:
                    return "NonUniversalGroup";

                case RecipientTypeDetails.RoomMailbox:
                    return "RoomMailbox";

                case RecipientTypeDetails.GroupMailbox:
                    return "GroupMailbox";

                case RecipientTypeDetails.DiscoveryMailbox:
                    return "DiscoveryMailbox";

                case RecipientTypeDetails.GuestMailUser:
                    return "GuestMailUser";

                case RecipientTypeDetails.LinkedMailUser:
                    return "LinkedMailUser";

                case RecipientTypeDetails.EquipmentMailbox:
                    return "EquipmentMailbox";

                // Any other member, including Unknown, gives an empty string.
                default:

                    return string.Empty;
            }
        }

        /// <summary>
        /// Converts a recipient type details name to its respective RecipientTypeDetails member.
        /// </summary>
        /// <param name="recipientType">recipient type details name</param>
        public static RecipientTypeDetails ToRecipientTypeDetails(this string recipientType)
        {
            // Null skips the switch; otherwise the text must match one of the thirteen names
            // exactly, including case, so "GuestMailUser" gives GuestMailUser.
            if (recipientType != null)
                switch (recipientType)
                {
                    case ("UserMailbox"):
                        return RecipientTypeDetails.UserMailbox;
                    case ("MailboxPlan"):
                        return RecipientTypeDetails.MailboxPlan;
                    case ("DynamicDistributionGroup"):
                        return RecipientTypeDetails.DynamicDistributionGroup;
                    case ("SharedMailbox"):
                        return RecipientTypeDetails.SharedMailbox;
                    case ("MailUniversalSecurityGroup"):
                        return RecipientTypeDetails.MailUniversalSecurityGroup;
                    case ("MailUniversalDistributionGroup"):
                        return RecipientTypeDetails.MailUniversalDistributionGroup;
                    case ("NonUniversalGroup"):
                        return RecipientTypeDetails.NonUniversalGroup;
                    case ("RoomMailbox"):
                        return RecipientTypeDetails.RoomMailbox;
                    case ("GroupMailbox"):
                        return RecipientTypeDetails.GroupMailbox;
                    case ("DiscoveryMailbox"):
                        return RecipientTypeDetails.DiscoveryMailbox;
                    case ("GuestMailUser"):
                        return RecipientTypeDetails.GuestMailUser;
                    case ("LinkedMailUser"):
                        return RecipientTypeDetails.LinkedMailUser;
                    case ("EquipmentMailbox"):
                        return RecipientTypeDetails.EquipmentMailbox;
                }
            // Null, empty or unmatched text, such as "guestmailuser", yields Unknown.
            return RecipientTypeDetails.Unknown;
        }
    }
}
