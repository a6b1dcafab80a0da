/*
 * Groups site-wide settings, which at present means only the banner image limits, created
 * according to the default-values flag.
 */
namespace LordeTro.BannerTransportAgent.Common.Models.Configuration
{
    using System.Runtime.Serialization;

    [DataContract]
    public sealed class GlobalConfiguration
    {
        private BannerLimits bannerImageLimits;

        public GlobalConfiguration() : this(true) { }
        /// <summary>
        /// The flag is handed on unchanged to the BannerLimits constructor.
        /// </summary>
        public GlobalConfiguration(bool useDefaultValues)
        {
            this.BannerImageLimits = new BannerLimits(useDefaultValues);
        }

        [DataMember]
        public BannerLimits BannerImageLimits
        {
            get { return this.bannerImageLimits; }
            set { this.bannerImageLimits = value; }
        }
    }
}
