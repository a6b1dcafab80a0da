namespace LordeTro.BannerTransportAgent.Common.Models.Configuration
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The registration point and the local points that the global settings form edits.
    /// </summary>
    [DataContract]
    public sealed class ListLocalPointData
    {
        public ListLocalPointData()
        {
            this.CommonRegPoint = new RegPoint();
            this.LocalPoints = new List<LocalPoint>();
        }

        [DataMember]
        public RegPoint CommonRegPoint { get; set; }

        [DataMember]
        public List<LocalPoint> LocalPoints { get; set; }
    }

    [DataContract]
    public sealed class RegPoint
    {
        [DataMember]
        public int Port { get; set; }
    }

    [DataContract]
    public sealed class LocalPoint
    {
        [DataMember]
        public string LicenseFile { get; set; }

        [DataMember]
        public int LicenseLimitation { get; set; }

        [DataMember]
        public int Times { get; set; }

        [DataMember]
        public int Interval { get; set; }

        [DataMember]
        public int Cache { get; set; }
    }

    /// <summary>
    /// The heartbeat intervals of the upload point and the scrap point.
    /// </summary>
    [DataContract]
    public sealed class HeartbeatConfig
    {
        public HeartbeatConfig()
        {
            this.UploadPointConfig = new PointConfig();
            this.ScrapPointConfig = new PointConfig();
        }

        [DataMember]
        public PointConfig UploadPointConfig { get; set; }

        [DataMember]
        public PointConfig ScrapPointConfig { get; set; }
    }

    [DataContract]
    public sealed class PointConfig
    {
        /// <summary>Seconds; 30 unless set, as the global settings dialog starts.</summary>
        public PointConfig()
        {
            this.HeartbeatInterval = 30;
        }

        [DataMember]
        public int HeartbeatInterval { get; set; }
    }
}
