/*
 * Describes a named security group with its lists of members and permissions, serializable both as
 * a data contract and as XML.
 */
namespace LordeTro.BannerTransportAgent.Common.Models.Security
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract]
    public sealed class SecurityGroup
    {
        private string name;
        private List<SecurityMember> members;
        private List<Permission> permissions;

        /// <summary>
        /// Both lists start empty, not null, so members and permissions can be added at once.
        /// </summary>
        public SecurityGroup()
        {
            this.members = new List<SecurityMember>();
            this.permissions = new List<Permission>();            
        }
        public SecurityGroup(string name) : this()
        {
            this.name = name; 
        }

        /// <summary>
        /// In XML output the name is written as a Name attribute rather than as a child element.
        /// </summary>
        [DataMember, XmlAttribute("Name")]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        [DataMember]
        public List<SecurityMember> Members
        {
            get { return this.members; }
            set { this.members = value; }
        }
        [DataMember]
        public List<Permission> Permissions
        {
            get { return this.permissions; }
            set { this.permissions = value; }
        }
    }
}
