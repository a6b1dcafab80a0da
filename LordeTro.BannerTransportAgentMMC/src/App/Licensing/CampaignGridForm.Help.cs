/*
 * Shows help for the form's selected tab from a compiled help file, and provides small static
 * accessors that map rule campaigns and their view models to and from each other, plus a filter
 * that matches stats records to one campaign by id.
 */
using System;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgentMMC;
using LordeTro.BannerTransportAgentMMC.ConfigurationPoint;
using LordeTro.BannerTransportAgentMMC.ViewModels;

namespace App.Licensing
{
    internal sealed partial class CampaignGridForm : Form
    {
        /// <summary>
        /// Tab 0 uses the base help topic unchanged, tabs 1 and 2 append a fixed anchor, and any
        /// other index keeps the base topic set at the start.
        /// </summary>
        private void HandleHelpRequested(object sender, HelpEventArgs e)
        {
            var url = RuleEditorResource.HelpTopic;

            switch (this.mainTabs.SelectedIndex)
            {
                case 0:
                    url = RuleEditorResource.HelpTopic;
                    break;
                case 1:
                    url = url + "#_客户端接收策略";
                    break;
                case 2:
                    url = url + "#_客户端上报策略";
                    break;
            }
            Help.ShowHelp(this, "Images/LordeTro.BannerTransport.chm", HelpNavigator.Topic, url);
            // Marking the event handled stops the help request from being processed further once
            // the viewer opens.
            e.Handled = true;
        }
        private static CampaignViewModel ToViewModel(TransportRuleCampaign campaign)
        {
            return new CampaignViewModel(campaign);
        }
        private static Guid GetCampaignId(TransportRuleCampaign campaign)
        {
            return campaign.Id;
        }
        private static bool IsCampaignMatch(CampaignViewModel pushPolicy)
        {
            // True only when the push policy id equals the resource's empty push-policy GUID.
            return pushPolicy.PushPolicyId == RuleEditorResource.EmptyPushPolicyGuid;
        }
        private static TransportRuleCampaign ToRuleCampaign(CampaignViewModel campaign)
        {
            return campaign.TransportRuleCampaign;
        }

        /// <summary>
        /// Returns Priority, not a position in a list.
        /// </summary>
        private static int GetCampaignIndex(TransportRuleCampaign campaign)
        {
            return campaign.Priority;
        }

        private static byte GetCampaignFlags(CampaignViewModel campaignViewModel)
        {
            return campaignViewModel.Latest;
        }
        /// <summary>
        /// Returns Status, not a count.
        /// </summary>
        private static int GetCampaignTotal(CampaignViewModel campaign)
        {
            return campaign.Status;
        }

        /// <summary>
        /// Campaign must be set before MatchesStats is called, or reading its id throws
        /// NullReferenceException.
        /// </summary>
        private sealed class CampaignFilter
        {
            public CampaignViewModel Campaign;

            public bool MatchesStats(CampaignStats stats)
            {
                return stats.CampaignId == Campaign.CampaignId;
            }
        }
    }
}
