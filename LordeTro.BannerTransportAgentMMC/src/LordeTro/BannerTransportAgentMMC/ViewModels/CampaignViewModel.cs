using System;
using App.Licensing;
using LordeTro.BannerTransportAgent.Common.Models.Rules;

namespace LordeTro.BannerTransportAgentMMC.ViewModels
{
    /// <summary>
    /// A row of the rule editor's campaign grid.
    /// </summary>
    internal sealed class CampaignViewModel
    {
        public CampaignViewModel()
            : this(new TransportRuleCampaign())
        {
        }

        public CampaignViewModel(TransportRuleCampaign campaign)
        {
            Campaign = campaign;
            CampaignId = campaign.Id;
            CampaignTitle = campaign.Name;
            ObjClassEnum = ObjectoryClassTypeEnum.Campaign;
        }

        public TransportRuleCampaign Campaign { get; private set; }

        public TransportRuleCampaign TransportRuleCampaign
        {
            get { return Campaign; }
        }

        public Guid CampaignId { get; set; }

        public Guid PushPolicyId
        {
            get { return CampaignId; }
        }

        public string CampaignTitle { get; set; }

        public string Name
        {
            get { return CampaignTitle; }
            set { CampaignTitle = value; Campaign.Name = value; }
        }

        public string ObjUID { get; set; }

        public ObjectoryClassTypeEnum ObjClassEnum { get; set; }

        public int SortLevel { get; set; }

        public int DiskSpace { get; set; }

        public byte Latest { get; set; }

        public int Status { get; set; }

        public string EventLogTime { get; set; } = string.Empty;

        public DateTime LastUpdateRule { get; set; }

        public bool ShowToolTip
        {
            get { return !string.IsNullOrEmpty(ToolTipString); }
        }

        public string ToolTipString { get; set; }

        public void UpdateCountOnCampaignStatus(int status, int progress, int count)
        {
            Status = status;
            DiskSpace = count;
            ToolTipString = progress + "%";
        }
    }
}
