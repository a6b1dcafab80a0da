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
        }

        [DataMember]
        public Status State { get; set; }
    }
}
