/*
 * Holds the size limits that banners are checked against: one overall file size and a list of
 * per-position dimension limits, each giving width and height ranges and two file sizes. Both are
 * data-contract members, so instances are read and written through serialization. The
 * constructor's flag decides whether a new instance starts with a built-in table of defaults or
 * with an empty list.
 */
namespace LordeTro.BannerTransportAgent.Common.Models.Configuration {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [DataContract()]
    public sealed class BannerLimits {
        
        /// <summary>
        /// Backing store for MaxFileSize; it stays zero unless set directly or filled by
        /// deserialization.
        /// </summary>
        private int _maxFileSize;
        
        private System.Collections.Generic.List<BannerDimensionsLimit> _bannerDimensionsLimits;
        
        /// <summary>
        /// Chains to the flag constructor with false, so a plain new instance has an empty
        /// DimensionsLimits list and a MaxFileSize of zero.
        /// </summary>
        public BannerLimits() : 
                this(false) {
        }
        
        /// <summary>
        /// With useDefaultValues true, one entry is built for each of nine positions. An
        /// int.MaxValue upper bound leaves that side of a range open, so TopCenter accepts any
        /// width of 968 or more, and FullScreen accepts any size of at least 600 by 400. Only
        /// FullScreen differs in embedded file size, with 40 against 30 for the others, and every
        /// entry uses 100 for the expanded size.
        /// </summary>
        public BannerLimits(bool useDefaultValues) {
            this.DimensionsLimits = new List<BannerDimensionsLimit>();
            if (useDefaultValues) {
                List<BannerDimensionsLimit> bannerDimensionsLimit = new List<BannerDimensionsLimit>();
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.TopLeft).WithWidthRange(468, 728).WithHeightRange(30, 120).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.TopRight).WithWidthRange(468, 728).WithHeightRange(30, 120).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.BottomLeft).WithWidthRange(468, 728).WithHeightRange(30, 120).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.BottomRight).WithWidthRange(468, 728).WithHeightRange(30, 120).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.TopCenter).WithWidthRange(968, int.MaxValue).WithHeightRange(20, 120).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.BottomCenter).WithWidthRange(970, int.MaxValue).WithHeightRange(20, 120).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.SideLeft).WithWidthRange(100, 220).WithHeightRange(468, int.MaxValue).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.SideRight).WithWidthRange(100, 220).WithHeightRange(468, int.MaxValue).WithEmbededFileSize(30).WithExpandedFileSize(100));
                bannerDimensionsLimit.Add(new BannerDimensionsLimit().WithBannerPosition(AbsolutePosition.FullScreen).WithWidthRange(600, int.MaxValue).WithHeightRange(400, int.MaxValue).WithEmbededFileSize(40).WithExpandedFileSize(100));
                this.DimensionsLimits = bannerDimensionsLimit;
            }
            else {
                this.DimensionsLimits = new List<BannerDimensionsLimit>();
            }
        }
        
        [DataMember()]
        public int MaxFileSize {
            get {
                return this._maxFileSize;
            }
            set {
                this._maxFileSize = value;
            }
        }
        
        /// <summary>
        /// The setter replaces the whole list and accepts any value, including null; code still
        /// holding the previous list keeps that old instance.
        /// </summary>
        [DataMember()]
        public System.Collections.Generic.List<BannerDimensionsLimit> DimensionsLimits {
            get {
                return this._bannerDimensionsLimits;
            }
            set {
                this._bannerDimensionsLimits = value;
            }
        }
    }
}
