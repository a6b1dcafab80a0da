using System;
using System.Collections.Generic;

namespace GoogleAnalyticsFetch.Models
{
    /// <summary>
    /// One analytics data file (TransportLog\Analytics\*.json): its profiles and the records fetched for them.
    /// </summary>
    public sealed class GoogleAnalytics
    {
        public string Id { get; set; }

        public DateTime CreationTime { get; set; }

        public List<AnalyticsProfile> Proflies { get; set; }

        public List<AnalyticsRecord> Records { get; set; }
    }

    public sealed class AnalyticsProfile
    {
        public string Id { get; set; }
    }

    public sealed class AnalyticsRecord
    {
        public string AgentId { get; set; }

        public Guid CampaignGuid { get; set; }

        public Guid RuleGuid { get; set; }

        public DateTime CreationTime { get; set; }

        public string ProfileId { get; set; }

        public int TimeInterval { get; set; }

        public int Hits { get; set; }

        public int Views { get; set; }
    }
}
