/*
 * A name/value pair for a transport rule, serialized both as a data contract and as the XML
 * element Parameter. Its Name also serves as its type. The Type property maps the known name
 * constants to ParameterType values and back. Type itself is excluded from XML, so only Name and
 * Value round-trip there.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeTro.BannerTransportAgent.Common.Models.Rules {

  [DataContract]
  [XmlType(TypeName = "Parameter")]
  public sealed class TransportRuleParameter  { 

    public TransportRuleParameter() { }
    /// <summary>
    /// Name is not checked against the constants, so an unrecognized name is kept as given.
    /// </summary>
    public TransportRuleParameter(string name, string value) {
      Name = name;
      Value = value;
    }

    public const string SUBJECT_KEYWORDS = "Subject Keywords";
    public const string SUBJECT_REMOVABLE_BLOCK_KEYWORDS = "Removable Subject Keywords";
    public const string TARGET_RECIPIENTS = "Target Recipients and Domains";
    public const string RULE_SENDERS = "Selected Senders or Groups";
    public const string UNKNOWN = "Unknown";

    private string nameField;

    private string valueField;

    [DataMember]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }

    [DataMember]
    public string Value {
      get {
        return this.valueField;
      }
      set {
        this.valueField = value;
      }
    }

    [XmlIgnore()]
    public ParameterType Type {
      get {
        // Matching is exact and case-sensitive, so any other name, including null or UNKNOWN,
        // reads as Sender.
        switch( Name ) {
          case SUBJECT_KEYWORDS:
            return ParameterType.BlockedSubjectKeywords;
          case SUBJECT_REMOVABLE_BLOCK_KEYWORDS:
            return ParameterType.RemovableSubjectKeywords;
          case TARGET_RECIPIENTS:
            return ParameterType.RecipientDomainsAndEmails;
          case RULE_SENDERS:
            return ParameterType.Senders;
          default:
            return ParameterType.Sender;
        }
      }
      set {
        switch( value ) {
          case ParameterType.BlockedSubjectKeywords:
            Name = SUBJECT_KEYWORDS;
            break;
          case ParameterType.RemovableSubjectKeywords:
            Name = SUBJECT_REMOVABLE_BLOCK_KEYWORDS;
            break;
          case ParameterType.RecipientDomainsAndEmails:
            Name = TARGET_RECIPIENTS;
            break;
          case ParameterType.Senders:
            Name = RULE_SENDERS;
            break;
          // Setting Sender or any unlisted type stores UNKNOWN, which reads back as Sender. For
          // example, setting Type to Senders stores "Selected Senders or Groups", and reading Type
          // then returns Senders.
          default:
            Name = UNKNOWN;
            break;
        }
      }
    }
  }
}
