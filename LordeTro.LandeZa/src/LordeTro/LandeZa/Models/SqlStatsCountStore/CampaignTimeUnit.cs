/*
 * Holds a click count for one campaign GUID at a given DateTime, under its own integer key.
 * Sender, recipient, agent and skip-reason counter collections hang off each row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    public sealed class CampaignTimeUnit
    {
        public CampaignTimeUnit()
        {
        }

        [Key]
        public int Id { get; set; }

        public Guid CampaignId { get; set; }

        public DateTime TimeUnit { get; set; }

        public int Clicks { get; set; }

        public ICollection<SenderCounter> SenderCounters { get; set; }
        public ICollection<RecipientCounter> RecipientCounters { get; set; }
        public ICollection<AgentCounter> AgentCounters { get; set; }
        public ICollection<SkipReasonCounter> SkipReasonCounters { get; set; }
    }
}
