namespace LordeTro.BannerTransportAgent.Common.Models.Configuration
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Configures how the Banner Transport Agent downloads and stores analytics data.
    /// </summary>
    [DataContract]
    public sealed class AnalyticsConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyticsConfiguration"/> class.
        /// </summary>
        public AnalyticsConfiguration()
            : this(true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyticsConfiguration"/> class.
        /// </summary>
        /// <param name="useDefaultValues">Indicates whether to populate the configuration with default values.</param>
        public AnalyticsConfiguration(bool useDefaultValues)
        {
            if (useDefaultValues)
            {
                FetchInterval = 60;
                DaysBack = 30;
            }
        }

        /// <summary>
        /// Gets or sets the interval(in minutes) between trying to fetch analytics data from its respective source.
        /// </summary>
        /// <value>Be default, Banner Transport Agent tries fetch analytics data every 60 minutes.</value>
        [DataMember]
        public int FetchInterval { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of days to download analytics data.
        /// </summary>
        [DataMember]
        public int DaysBack { get; set; }
    }
}
