using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeTro.BannerTransportAgent.Common.Models.Configuration {
    [DataContract]
    public sealed class BannerDimensionsLimit {

        public BannerDimensionsLimit() {
            
        }

        public BannerDimensionsLimit(AbsolutePosition position, int maxWidth, int maxHeight, int minWidth, int minHeight) {
            Position = position;
            MaxWidth = maxWidth;
            MaxHeight = maxHeight;
            MinWidth = minWidth;
            MinHeight = minHeight;
        }

        [XmlAttribute("Position")]
        [DataMember]
        public AbsolutePosition Position { get; set; }

        [XmlAttribute("MaxWidth")]
        [DataMember]
        public int MaxWidth { get; set; }

        [XmlAttribute("MaxHeight")]
        [DataMember]
        public int MaxHeight { get; set; }

        [XmlAttribute("MinWidth")]
        [DataMember]
        public int MinWidth { get; set; }

        [XmlAttribute("MinHeight")]
        [DataMember]
        public int MinHeight { get; set; }
    }
}
