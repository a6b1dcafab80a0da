using System;
using System.Collections.Generic;
using LordeTro.Reporting.Models;

namespace LordeTro.LandeZa.Interfaces
{
    public interface IStatsStore
    {
        void AddReportRecords(string agentHostName, IEnumerable<MessageRecord> records);

        IEnumerable<CampaignStats> GetCampaignStats();

        IEnumerable<CampaignStats> GetCampaignStatsWithClicks(IEnumerable<Guid> campaignIds);

        IEnumerable<CampaignStats> GetRuleStatsWithClicks(IDictionary<Guid, IEnumerable<Guid>> ruleIds);

        void SaveClickRecords(IEnumerable<ClickRecord> clickRecords);
    }
}
