using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeTro.BannerTransportAgent.Common.Models.Rules
{
    [DataContract]
    [XmlType(TypeName = "Exception")]
    public sealed class TransportRuleException
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<TransportRuleParameter> Parameters { get; set; }

        public TransportRuleException() { }

        public TransportRuleException(string name, List<TransportRuleParameter> val)
        {
            Name = name;
            Parameters = val;
        }
    }
}
