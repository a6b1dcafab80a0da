/*
 * Holds the allowed width and height ranges and file-size limits for a banner at one position,
 * serializable both through data contracts and as XML attributes. Values come from the constructor
 * or from the With methods, which change this same instance and return it so calls can be chained.
 * Nothing checks the values, so a minimum above its maximum is kept as given.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LordeTro.BannerTransportAgent.Common.Models.Configuration {
    [DataContract]
    public sealed class BannerDimensionsLimit {

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, so this must stay.
        /// </summary>
        public BannerDimensionsLimit() {
            
        }

        /// <summary>
        /// Takes max before min for each dimension, unlike WithWidthRange and WithHeightRange; both
        /// file sizes stay 0 here.
        /// </summary>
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

        /// <summary>
        /// The XML attribute name must match stored configuration, so renaming it breaks reading
        /// existing XML.
        /// </summary>
        [XmlAttribute("EmbededFileSize")]
        [DataMember]
        public int EmbededFileSize { get; set; }

        [XmlAttribute("ExpandedFileSize")]
        [DataMember]
        public int ExpandedFileSize { get; set; }

        /// <summary>
        /// Mutates this object: new
        /// BannerDimensionsLimit().WithBannerPosition(p).WithWidthRange(100, 300) yields one
        /// instance with MinWidth 100 and MaxWidth 300.
        /// </summary>
        public BannerDimensionsLimit WithBannerPosition(AbsolutePosition position) {
            Position = position;
            return this;
        }

        /// <summary>
        /// Min comes first here, the reverse of the constructor's order.
        /// </summary>
        public BannerDimensionsLimit WithWidthRange(int minWidth, int maxWidth) {
            MinWidth = minWidth;
            MaxWidth = maxWidth;
            return this;
        }

        public BannerDimensionsLimit WithHeightRange(int minHeight, int maxHeight) {
            MinHeight = minHeight;
            MaxHeight = maxHeight;
            return this;
        }

        public BannerDimensionsLimit WithEmbededFileSize(int fileSize) {
            EmbededFileSize = fileSize;
            return this;
        }

        public BannerDimensionsLimit WithExpandedFileSize(int fileSize) {
            ExpandedFileSize = fileSize;
            return this;
        }
    }
}
