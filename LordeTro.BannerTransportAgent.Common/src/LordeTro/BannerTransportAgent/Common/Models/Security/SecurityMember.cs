/*
 * Names a security principal of a given member type with its display name, serializable through
 * data contracts and as XML attributes.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeTro.BannerTransportAgent.Common.Models.Security {
    [DataContract]
    public sealed class SecurityMember {
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor.
        /// </summary>
        public SecurityMember() {
            
        }

        /// <summary>
        /// Sets all three properties; nothing checks for null or empty names.
        /// </summary>
        public SecurityMember(MemberType memberType, string name, string displayName) {
            Type = memberType;
            Name = name;
            DisplayName = displayName;
        }

        [XmlAttribute("Type")]
        [DataMember]
        public MemberType Type { get; set; }

        [XmlAttribute("DisplayName")]
        [DataMember]
        public string DisplayName { get; set; }

        [XmlAttribute("Name")]
        [DataMember]
        public string Name { get; set; }
    }
}
