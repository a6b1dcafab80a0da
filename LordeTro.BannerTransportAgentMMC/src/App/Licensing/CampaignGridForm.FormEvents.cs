/*
 * Handles the events of a rule-editing dialog. It turns the form's controls into a TransportRule
 * on save, keeps the campaign grid's list of CampaignViewModel entries, and sets layout on load
 * and tab change. SaveRule reads the list that AddCampaign and EditSelectedCampaign build in the
 * grid's DataSource, and it sets DialogResult to OK or leaves it None to keep the dialog open.
 * Every handler except the tab handler logs its exceptions under a fixed code instead of
 * rethrowing them.
 */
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
                // The cast yields null when DataSource is unset or of another type, and the null
                // check before the user-range loop covers that case.
                var campaignViewModels = campaignGrid.DataSource as List<CampaignViewModel>;
                if (ValidateRule())
                {
                    // Each save builds a fresh rule and replaces CurrentRule; editedRuleId carries
                    // the identity of the rule being edited.
                    CurrentRule = new TransportRule();
                    CurrentRule.RuleId = editedRuleId;
                    CurrentRule.Name = NameTextBox.Text;
                    // Subtracting TimeOfDay cuts the value to midnight, so 14:30 on a day becomes
                    // 00:00 that day. An unchecked picker leaves that date unset.
                    if (EndDatePicker.Checked)
                        CurrentRule.EndDate = EndDatePicker.Value.Add(-EndDatePicker.Value.TimeOfDay);
                    if (StartDatePicker.Checked)
                        CurrentRule.StartDate = StartDatePicker.Value.Add(-StartDatePicker.Value.TimeOfDay);
                    // Convert.ToInt32 on a decimal rounds to the nearest even integer, so 2.5
                    // would become 2.
                    CurrentRule.Priority = Convert.ToInt32(PriorityUpDown.Value);
                    CurrentRule.IsEnabled = EnabledCheckBox.Checked;
                    CurrentRule.ApplyUserRange = new List<string>();
                    CurrentRule.Conditions = new List<TransportRuleCondition>();
                    CurrentRule.Exceptions = new List<TransportRuleException>();
                    if (campaignViewModels != null)
                    {
                        // Entries go into ApplyUserRange in descending SortLevel order. An entry
                        // whose ObjClassEnum is still Root is skipped, and AddCampaign creates its
                        // entries as Root.
                        foreach (var campaignViewModel in campaignViewModels.OrderByDescending(x => x.SortLevel).ToList())
                        {
                            if (campaignViewModel.ObjClassEnum > ObjectoryClassTypeEnum.Root)
                            {
                                CurrentRule.ApplyUserRange.Add(campaignViewModel.ObjUID);
                            }
                        }
                    }
                    if (selectedOptions.Options.Count > 0)
                    {
                        foreach (CampaignGridRow row in selectedOptions.Options)
                        {
                            // Kind is matched by substring. A Kind containing "3" adds a condition
                            // and one containing "4" adds an exception, so a Kind such as "34"
                            // adds both. Each gets a single parameter built from the row's name
                            // and value.
                            if (row.Kind.IndexOf("3") > -1)
                            {
                                var transportRuleParameter = new List<TransportRuleParameter>();
                                AddParameter(transportRuleParameter, row.ParameterName, row.ParameterValue);
                                var transportRuleCondition = new TransportRuleCondition();
                                transportRuleCondition.Name = row.ParameterName;
                                transportRuleCondition.Parameters = transportRuleParameter;
                                CurrentRule.Conditions.Add(transportRuleCondition);
                            }

                            if (row.Kind.IndexOf("4") > -1)
                            {
                                var transportRuleParameter = new List<TransportRuleParameter>();
                                AddParameter(transportRuleParameter, row.ParameterName, row.ParameterValue);
                                var transportRuleCondition = new TransportRuleException();
                                transportRuleCondition.Name = row.ParameterName;
                                transportRuleCondition.Parameters = transportRuleParameter;
                                CurrentRule.Exceptions.Add(transportRuleCondition);
                            }
                        }
                    }
                    // A non-null result is treated as text to show the user before the rule is
                    // accepted.
                    string errorInfos = RuleDescriptor.DescribeRule(CurrentRule);
                    if (errorInfos != null)
                    {
                        var dRet = MessageBox.Show(this, errorInfos, MessageCaption.GetCaption(), MessageBoxButtons.OK,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (dRet == DialogResult.OK)
                        {
                            // None keeps the modal dialog open so the user can correct the rule.
                            DialogResult = DialogResult.None;
                            return;
                        }
                    }
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The warning joins the tooltip text of each error icon that has one, one "- "
                    // line per icon, so the message begins with a line break.
                    string message = string.Empty;
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(NameErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(NameErrorIcon));
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(DateErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(DateErrorIcon));
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(AmountErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(AmountErrorIcon));
                    if (!string.IsNullOrEmpty(toolTip.GetToolTip(PriorityErrorIcon)))
                        message = string.Concat(message, Environment.NewLine, "- ", toolTip.GetToolTip(PriorityErrorIcon));
                    MessageBox.Show(this, message, MessageCaption.GetCaption(), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                // Because the exception is logged and not rethrown, DialogResult keeps whatever
                // value it had when the failure happened.
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329100");
            }
        }

        private static void AddParameter(List<TransportRuleParameter> parameters, string name, string value)
        {
            var p = new TransportRuleParameter();
            p.Name = name;
            p.Value = value;
            parameters.Add(p);
        }

        /// <summary>
        /// Closing by the user, such as with the title-bar button, is reported as Cancel so the
        /// caller can tell it apart from a save.
        /// </summary>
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

        private void OnNameTextChanged(object sender, EventArgs e)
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
                // Owner drawing is set on both lists before InitializeComponentContent runs. The
                // dialog then opens on the parameters tab with focus in the name box.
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
            // Only tab index 2 gets the taller 360 height, and indexes outside 0 to 3 leave the
            // height unchanged.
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

        private void AddCampaign(object sender, EventArgs e)
        {
            try
            {
                var campaignModels = campaignGrid.DataSource as List<CampaignViewModel>;
                var isNewList = false;
                // A missing or empty list is replaced by a new one that is bound directly. A
                // non-empty list is changed in place and then rebound. The new list is bound even
                // when the edit is cancelled.
                if (campaignModels == null || campaignModels.Count == 0)
                {
                    campaignModels = new List<CampaignViewModel>();
                    isNewList = true;
                }
                // The new entry starts as Root with ObjUID "0". SaveRule leaves it out of the user
                // range unless its class is changed past Root.
                var campaignViewModel = new CampaignViewModel
                {
                    ObjUID = "0",
                    ObjClassEnum = ObjectoryClassTypeEnum.Root
                };
                // The entry is added only when EditCampaign returns true.
                if (EditCampaign(campaignViewModel))
                {
                    campaignModels.Add(campaignViewModel);
                }
                if (isNewList)
                    campaignGrid.DataSource = campaignModels;
                else
                {
                    RebindCampaignGrid();
                }
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329400");
            }
        }

        private void EditSelectedCampaign(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row is edited. The index is checked against the list so
                // a row beyond the list's end is ignored.
                if (campaignGrid.SelectedRows.Count <= 0)
                    return;
                var campaignModels = campaignGrid.DataSource as List<CampaignViewModel>;
                var index = campaignGrid.SelectedRows[0].Index;
                // EditCampaign changes the entry in place, and its result is ignored here without
                // a rebind.
                if (campaignModels != null && index < campaignModels.Count)
                    EditCampaign(campaignModels[index]);
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.MMC.Error(ex, "1329470");
            }
        }
    }
}
