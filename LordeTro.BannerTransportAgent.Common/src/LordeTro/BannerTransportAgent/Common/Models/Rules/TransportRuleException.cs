/*
 * Holds a named exception with its parameter list for data contract and XML serialization; Scopes
 * is recomputed from Parameters on every read and, like Content, stays out of both formats.
 */
using System.Collections.Generic;
using System.Linq;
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
        /// <summary>
        /// When this is null or has no Recipient parameter, Scopes yields All.
        /// </summary>
        [DataMember]
        public List<TransportRuleParameter> Parameters { get; set; }

        // An exception on recipients is judged for each recipient, any other on the whole message.
        [XmlIgnore]
        public IEnumerable<EmailScope> Scopes { get { return new[] { Parameters != null && Parameters.Any(p => p.Type == ParameterType.Recipient) ? EmailScope.Received : EmailScope.All }; } }

        [XmlIgnore]
        public string Content { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances.
        /// </summary>
        public TransportRuleException() { }

        public TransportRuleException(string name, List<TransportRuleParameter> parameters)
        {
            Name = name;
            Parameters = parameters;
        }
    }
}
