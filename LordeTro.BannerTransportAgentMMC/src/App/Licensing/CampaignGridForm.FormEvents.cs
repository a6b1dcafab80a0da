using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgentMMC.ViewModels;

namespace App.Licensing
{
    internal sealed partial class CampaignGridForm : Form
    {
        /// <summary>
        ///     新建规则
        /// </summary>
        private void SaveRule(object sender, EventArgs e)
        {
            try
            {
                var campaignViewModels = campaignGrid.DataSource as List<CampaignViewModel>;
                if (RefreshRuleStatus())
                {
                    CurrentRule = new TransportRule();
                    CurrentRule.RuleId = ExpectedRuleId;
                    CurrentRule.Name = NameTextBox.Text;
                    if (EndDatePicker.Checked)
                        CurrentRule.EndDate = EndDatePicker.Value.Add(-EndDatePicker.Value.TimeOfDay);
                    if (StartDatePicker.Checked)
                        CurrentRule.StartDate = StartDatePicker.Value.Add(-StartDatePicker.Value.TimeOfDay);
                    CurrentRule.Priority = Convert.ToInt32(PriorityUpDown.Value);
                    CurrentRule.IsEnabled = EnabledCheckBox.Checked;
                    CurrentRule.ApplyUserRange = new List<string>();
                    CurrentRule.Conditions = new List<TransportRuleCondition>();
                    CurrentRule.Exceptions = new List<TransportRuleException>();
                    if (campaignViewModels != null)
                    {
                        foreach (var campaignViewModel in campaignViewModels.OrderByDescending(x => x.SortLevel).ToList())
                        {
                            if (campaignViewModel.ObjClassEnum > ObjectoryClassTypeEnum.Root)
                            {
                                CurrentRule.ApplyUserRange.Add(campaignViewModel.ObjUID);
                            }
                        }
                    }
                    if (Validator.Options.Count > 0)
                    {
                        foreach (CampaignGridRow row in Validator.Options)
                        {
                            if (row.Kind.IndexOf("3") > -1)
                            {
                                var transportRuleParameter = new List<TransportRuleParameter>();
                                AddParameter(transportRuleParameter, row.Reciever, row.RecieverName);
                                var transportRuleCondition = new TransportRuleCondition();
                                transportRuleCondition.Name = row.Reciever;
                                transportRuleCondition.Parameters = transportRuleParameter;
                                CurrentRule.Conditions.Add(transportRuleCondition);
                            }

                            if (row.Kind.IndexOf("4") > -1)
                            {
                                var transportRuleParameter = new List<TransportRuleParameter>();
                                AddParameter(transportRuleParameter, row.Reciever, row.RecieverName);
                                var transportRuleCondition = new TransportRuleException();
                                transportRuleCondition.Name = row.Reciever;
                                transportRuleCondition.Parameters = transportRuleParameter;
                                CurrentRule.Exceptions.Add(transportRuleCondition);
                            }
                        }
                    }
                    string errorInfos = RuleDescriptor.DescribeRule(CurrentRule);
                    if (errorInfos != null)
                    {
                        var dRet = MessageBox.Show(this, errorInfos, Language.GetMessage(), MessageBoxButtons.OK,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (dRet == DialogResult.OK)
                        {
                            DialogResult = DialogResult.None;
                            return;
                        }
                    }
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    string message = string.Empty;
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(NameErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(NameErrorIcon));
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(DateErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(DateErrorIcon));
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(AmountErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(AmountErrorIcon));
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(PriorityErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(PriorityErrorIcon));
                    MessageBox.Show(this, message, Language.GetMessage(), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329100");
            }
        }

        private static void AddParameter(List<TransportRuleParameter> paramters, string reciever, string recieverName)
        {
            var p = new TransportRuleParameter();
            p.Name = reciever;
            p.Value = recieverName;
            paramters.Add(p);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329244");
            }
        }

        private void ResetNameField(object sender, EventArgs e)
        {
            try
            {
                NameTextBox.SelectAll();
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329311");
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                LinkLabelItem.EnableOwnerDraw(ParameterList);
                LinkLabelItem.EnableOwnerDraw(ExceptionList);
                InitializeComponentContent(this);
                mainTabs.SelectTab(ParametersTab);
                NameTextBox.Focus();
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329335");
            }
        }

        private void OnTabSelectedIndexChanged(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0:
                    mainTabs.Height = 300;
                    break;
                case 1:
                    mainTabs.Height = 300;
                    break;

                case 2:
                    mainTabs.Height = 360;
                    break;
                case 3:
                    mainTabs.Height = 300;
                    break;
            }
        }

        private void LoadCampaigns(object sender, EventArgs e)
        {
            try
            {
                var lstUserObj = campaignGrid.DataSource as List<CampaignViewModel>;
                var isAdded = false;
                if (lstUserObj == null || lstUserObj.Count == 0)
                {
                    lstUserObj = new List<CampaignViewModel>();
                    isAdded = true;
                }
                string id = "0";
                var campaignViewModel = new CampaignViewModel
                {
                    ObjUID = id,
                    ObjClassEnum = ObjectoryClassTypeEnum.Root
                };
                if (ApplyTransportRule(campaignViewModel))
                {
                    lstUserObj.Add(campaignViewModel);
                }
                if (isAdded)
                    campaignGrid.DataSource = lstUserObj;
                else
                {
                    LoadGridData();
                }
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329400");
            }
        }

        private void OnCampaignSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (campaignGrid.SelectedRows.Count <= 0)
                    return;
                var lstUserObj = campaignGrid.DataSource as List<CampaignViewModel>;
                var index = campaignGrid.SelectedRows[0].Index;
                if (lstUserObj != null && index < lstUserObj.Count)
                    ApplyTransportRule(lstUserObj[index]);
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329470");
            }
        }
    }
}
