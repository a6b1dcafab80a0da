/*
 * Validates the campaign rule form by checking the name, the selected option rows and the campaign
 * grid rows in that order. Each failing check shows its error icon with a tooltip, selects the tab
 * holding it and sets the result to false. A later failing check selects its own tab, so the last
 * failure decides which tab is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgentMMC.Properties;
using LordeTro.BannerTransportAgentMMC.ViewModels;

namespace App.Licensing
{
	internal sealed partial class CampaignGridForm : Form
	{
		#region function
		private bool ValidateRule()
		{
			bool result;
			try
			{
				result = true;
				// Tooltips are cleared up front so that messages left from an earlier validation
				// run do not remain.
				toolTip.RemoveAll();

				if (string.IsNullOrEmpty(NameTextBox.Text))
				{
					this.NameErrorIcon.Visible = true;
					this.mainTabs.SelectedTab = ParametersTab;
					toolTip.SetToolTip(this.NameErrorIcon, Resources.CampaignNameEmpty);
					result = false;
				}
				else
				{
					this.NameErrorIcon.Visible = false;
					foreach (ListViewItem item in ruleListItems)
					{
						// A name counts as a duplicate only for another rule, one whose id is not
						// editedRuleId, and only when it matches both the item's text and its
						// second subitem.
						if (((TransportRule)item.Tag).RuleId != editedRuleId && NameTextBox.Text == item.Text)
						{
							if (((TransportRule)item.Tag).RuleId != editedRuleId && NameTextBox.Text == item.SubItems[1].Text)
							{
								this.NameErrorIcon.Visible = true;
								this.mainTabs.SelectedTab = ParametersTab;
								toolTip.SetToolTip(this.NameErrorIcon, Resources.CampaignNameDuplicate);
								result = false;
								break;
							}
						}
					}
				}

				if (selectedOptions.Options.Count > 0)
				{
					foreach (CampaignGridRow row in selectedOptions.Options)
					{
						// Only the first invalid row is reported; the break further down stops the
						// scan there.
						if (!row.IsValid)
						{
							result = false;
							// These comparisons are culture-sensitive string comparisons, not date
							// comparisons. A value that sorts after both strings shows both icons,
							// and the rules tab ends up selected.
							if (string.Compare(row.Value, "2014-01-01 00:00:00") > 0)
							{
								this.AmountErrorIcon.Visible = true;
								this.mainTabs.SelectedTab = alertTab;
								toolTip.SetToolTip(this.AmountErrorIcon, Resources.CampaignAmountInvalid);
							}
							if (string.Compare(row.Value, "2014-12-31 23:59:59") > 0)
							{
								this.PriorityErrorIcon.Visible = true;
								this.mainTabs.SelectedTab = rulesTab;
								toolTip.SetToolTip(this.PriorityErrorIcon, Resources.CampaignPriorityInvalid);
							}
							break;
						}
					}
				}
				else
				{
					this.AmountErrorIcon.Visible = false;
					this.PriorityErrorIcon.Visible = false;
				}

				var campaignViewModelList = this.campaignGrid.DataSource as List<CampaignViewModel>;
				if (campaignViewModelList != null)
				{
					if (campaignViewModelList.Count > 0)
					{
						// Any event log time longer than 30 characters fails the grid check, and
						// the banner checks below are then skipped.
						if (campaignViewModelList.Any(item=>item.EventLogTime.Length>30  ))
						{
							this.DateErrorIcon.Visible = true;
							this.mainTabs.SelectedTab = errorTab;
							toolTip.SetToolTip(this.DateErrorIcon, Resources.CampaignDateInvalid);
							result = false;
						}
						else
						{
							var transportRuleCampaigns = campaignViewModelList.Select(item => item.TransportRuleCampaign);
							List<string> errorMessages = new List<string>();

							foreach (TransportRuleCampaign transportRuleCampaign in transportRuleCampaigns)
							{
								foreach (TransportRuleBanner transportRuleBanner in transportRuleCampaign.Banners )
								{
									// Every client type returned for a banner adds a message, so
									// any such result fails validation.
									foreach (string clientType in transportRuleBanner.GetClientTypes(transportRuleCampaign.ClientType))
									{
										errorMessages.Add(string.Format( "推广计划{0},广告{1},客户端类型:{2}",
											transportRuleCampaign.Name,transportRuleBanner.BannerPsnCode ,clientType
											));
									}
								}
							}

							// An empty grid selection with no banners at all gets its own message.
							if (transportRuleCampaigns.Sum(item => item.Banners.Count) == 0)
							{
								errorMessages.Add("配置编号：1  推广计划投放素材总数为0");
							}
							if (errorMessages.Any())
							{
								this.DateErrorIcon.Visible = true;
								this.mainTabs.SelectedTab = errorTab;
								toolTip.SetToolTip(this.DateErrorIcon,
									string.Join(",", errorMessages));
								result = false;
							}
							else
							{
								this.DateErrorIcon.Visible = false;
								toolTip.SetToolTip(this.DateErrorIcon, "");
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and the form is treated as invalid.
				LordeTro.Shared.Infrastructure.Logger.LogException(MethodBase.GetCurrentMethod(), ex, "Failed to refresh the campaign rule status.");
				result = false;
			}
			return result;
		}
		#endregion
	}
}
