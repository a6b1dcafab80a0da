using System.Runtime.Serialization;

namespace LordeTro.Shared.Infrastructure.Models
{
    [DataContract]
    public sealed class LicenseInfo
    {
        public enum Status
        {
            Invalid,
            Valid,
            NormalLicense
        }

        public enum Features
        {
            None
        }

        [DataMember]
        public Status State { get; set; }

        [DataMember]
        public bool IsTrial { get; set; }

        [DataMember]
        public bool IsExpired { get; set; }

        [DataMember]
        public int LicenseId { get; set; }

        [DataMember]
        public int DaysLeft { get; set; }

        [DataMember]
        public Features Feature { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public bool HasDaysLimit { get; set; }

        [DataMember]
        public int DaysLimit { get; set; }

        [DataMember]
        public int DaysUsed { get; set; }

        [DataMember]
        public bool HasMessagesLimit { get; set; }

        [DataMember]
        public int MessagesLimit { get; set; }

        [DataMember]
        public int MessagesUsed { get; set; }

        [DataMember]
        public bool HasUsersLimit { get; set; }

        [DataMember]
        public int UsersLimit { get; set; }

        [DataMember]
        public int UsersUsed { get; set; }
    }
}
