/*
 * Builds the dialog for creating or editing a transport rule that attaches campaigns. It localizes
 * the grid headers, then fills two checkable lists: three sender and domain conditions and four
 * exceptions, each backed by a RuleRowBinding and rendered through LoadOptionList with a shared
 * summary builder. In edit mode it copies the rule's name, dates, priority, enabled flag and
 * campaigns into the controls. For each campaign it merges the status reported by
 * FileChecker.Reader into the grid, and it re-checks the list entries whose predicates appear in
 * the rule. Any exception during setup is logged and swallowed, so the form can open partly
 * initialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgentMMC.ConfigurationPoint;
using LordeTro.BannerTransportAgentMMC.Properties;
using LordeTro.BannerTransportAgentMMC.ViewModels;
namespace App.Licensing
{
	internal sealed partial class CampaignGridForm : Form
	{
        private ToolTip toolTip = new ToolTip();

		/// <summary>
		/// The rule is read only when isEditModel is true; ruleList is kept in ruleListItems for
		/// use outside this constructor.
		/// </summary>
		internal CampaignGridForm(bool isEditModel, TransportRule rule, ListView.ListViewItemCollection ruleList)
		{
            try
            {
                Icon = Resources.ELTALIX_logo;
                // The header texts below must be set after this call, because InitializeComponent
                // is what creates the grid columns.
                InitializeComponent();
                HelpRequested += HandleHelpRequested;
                // With auto-generation off, binding the view-model list later shows only the
                // designer columns and not one column per property.
                campaignGrid.AutoGenerateColumns = false;
                nameColumn.HeaderText = Resources.NameColumnHeader;
                numericColumn.HeaderText = Resources.NumberColumnHeader;
                idColumn.HeaderText = Resources.IdColumnHeader;
                checkColumn.HeaderText = Resources.SelectColumnHeader;
                descriptionColumn.HeaderText = Resources.DescriptionColumnHeader;
                descriptionColumn2.HeaderText = Resources.SecondDescriptionColumnHeader;
                endColumn.HeaderText = Resources.EndColumnHeader;
                ruleListItems = ruleList;
                selectedOptions = null;
                summaryBuilder = new LinkPanelBuilder(this, detailsPanel);
                // One descriptor instance is passed to both LoadOptionList calls, so the condition
                // and exception lists share it.
                var descriptor = new RuleDescriptor();
                conditionOptions = new RuleDescriptor();
                exceptionOptions = new RuleDescriptor();

                // The order of these Add calls fixes the indices 0 to 2 that the condition switch
                // below uses for both ParameterList.Items and conditionOptions.Options.
                conditionOptions.Options.Add(new RuleRowBinding(Resources.SenderEmailOption + StringConstants.OPTION_SUFFIX, StringConstants.EMAIL_FROM_PREDICATE, null));
                conditionOptions.Options.Add(new RuleRowBinding(Resources.SenderDomainOption + StringConstants.OPTION_SUFFIX, StringConstants.SENDER_DOMAIN_PREDICATE, null));
                conditionOptions.Options.Add(new RuleRowBinding(Resources.DomainOption + StringConstants.OPTION_SUFFIX, StringConstants.DOMAIN_PREDICATE, null));
                LoadOptionList(this, conditionOptions, descriptor, summaryBuilder, ParameterList);

                // Same layout as the conditions plus a recipient option at index 3, which only the
                // exception switch handles.
                exceptionOptions.Options.Add(new RuleRowBinding(Resources.ExceptSenderEmailOption + StringConstants.OPTION_SUFFIX, StringConstants.EMAIL_FROM_PREDICATE, null));
                exceptionOptions.Options.Add(new RuleRowBinding(Resources.ExceptSenderDomainOption + StringConstants.OPTION_SUFFIX, StringConstants.SENDER_DOMAIN_PREDICATE, null));
                exceptionOptions.Options.Add(new RuleRowBinding(Resources.ExceptDomainOption + StringConstants.OPTION_SUFFIX, StringConstants.DOMAIN_PREDICATE, null));
                exceptionOptions.Options.Add(new RuleRowBinding(Resources.ExceptRecipientOption + StringConstants.OPTION_SUFFIX, StringConstants.RECIPIENT_PREDICATE, null));
                LoadOptionList(this, exceptionOptions, descriptor, summaryBuilder, ExceptionList);

                // When editing with a null rule, nothing is loaded and the title is not changed.
                if (isEditModel)
                {
                    if (rule != null)
                    {
                        editedRuleId = rule.Id;
                        NameTextBox.Text = rule.Name;
                        Text = string.Format(Resources.EditRuleTitle, rule.Name);
                        // A zero-tick DateTime is treated as "no date stored", so the picker keeps
                        // its default value and stays unchecked. Any real date sets the value and
                        // ticks the checkbox.
                        if (rule.EndDate.Ticks != 0)
                        {
                            EndDatePicker.Value = rule.EndDate;
                            EndDatePicker.Checked = true;
                        }
                        if (rule.StartDate.Ticks != 0)
                        {
                            StartDatePicker.Value = rule.StartDate;
                            StartDatePicker.Checked = true;
                        }
                        // Assigning a priority outside the control's Minimum and Maximum throws,
                        // which ends setup through the catch below.
                        PriorityUpDown.Value = rule.Priority;
                        EnabledCheckBox.Checked = rule.Enabled;
                        var detail = new List<CampaignViewModel>();
                        if (rule.Campaigns != null)
                        {
                            // Each campaign becomes a view model with only its id and title.
                            // Status fields are filled in the loop below.
                            detail = rule.Campaigns.Select(
                                u => new CampaignViewModel { CampaignId = u.Id, CampaignTitle = u.Name }).ToList();
                            var campaignIds = rule.Campaigns.Select(c => c.Id);
                            // The ids are sent in one query, and the result is materialized once
                            // so the per-campaign lookups below do not run the query again.
                            var campaignStatus = FileChecker.Reader.GetCampaignStatus(campaignIds).ToList();
                            foreach (var campaign in detail)
                            {
                                // Matching is by id. A campaign with no status record keeps the
                                // view model's default status and counts.
                                var statusAndProgressRecord = campaignStatus.FirstOrDefault(camp => camp.Id == campaign.CampaignId);
                                if (statusAndProgressRecord != null)
                                {
                                    campaign.UpdateCountOnCampaignStatus(statusAndProgressRecord.Status, statusAndProgressRecord.Progress, statusAndProgressRecord.Count);
                                }
                            }
                        }
                        campaignGrid.DataSource = detail;
                        // Only the first parameter of each condition is read. Condition names
                        // outside the three known predicates fall to the default case and are
                        // silently dropped.
                        foreach (TransportRuleCondition cond in rule.Conditions)
                        {
                            switch (cond.Name)
                            {
                                case StringConstants.EMAIL_FROM_PREDICATE:
                                    // Each case checks the list item and stores the value at the
                                    // same index the option was added at above. The item's Tag
                                    // holds a LinkRange whose own Tag is cast to CampaignGridRow
                                    // and recorded in selectedOptions.
                                    ParameterList.Items[0].Checked = true;
                                    conditionOptions.Options[0].Value = cond.Parameters[0].Value;
                                    var emailFromRange = (LinkRange)ParameterList.Items[0].Tag;
                                    selectedOptions.Options.Add((CampaignGridRow)emailFromRange.Tag);
                                    break;
                                case StringConstants.SENDER_DOMAIN_PREDICATE:
                                    ParameterList.Items[1].Checked = true;
                                    conditionOptions.Options[1].Value = cond.Parameters[0].Value;
                                    var senderDomainRange = (LinkRange)ParameterList.Items[1].Tag;
                                    selectedOptions.Options.Add((CampaignGridRow)senderDomainRange.Tag);
                                    break;
                                case StringConstants.DOMAIN_PREDICATE:
                                    ParameterList.Items[2].Checked = true;
                                    conditionOptions.Options[2].Value = cond.Parameters[0].Value;
                                    var domainRange = (LinkRange)ParameterList.Items[2].Tag;
                                    selectedOptions.Options.Add((CampaignGridRow)domainRange.Tag);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Exceptions are restored the same way as conditions, using ExceptionList
                        // and exceptionOptions, with a fourth case for the recipient predicate.
                        foreach (TransportRuleException exc in rule.Exceptions)
                        {
                            switch (exc.Name)
                            {
                                case StringConstants.EMAIL_FROM_PREDICATE:
                                    ExceptionList.Items[0].Checked = true;
                                    exceptionOptions.Options[0].Value = exc.Parameters[0].Value;
                                    var emailFromExceptionRange = (LinkRange)ExceptionList.Items[0].Tag;
                                    selectedOptions.Options.Add((CampaignGridRow)emailFromExceptionRange.Tag);
                                    break;
                                case StringConstants.SENDER_DOMAIN_PREDICATE:
                                    ExceptionList.Items[1].Checked = true;
                                    exceptionOptions.Options[1].Value = exc.Parameters[0].Value;
                                    var senderDomainExceptionRange = (LinkRange)ExceptionList.Items[1].Tag;
                                    selectedOptions.Options.Add((CampaignGridRow)senderDomainExceptionRange.Tag);
                                    break;
                                case StringConstants.DOMAIN_PREDICATE:
                                    ExceptionList.Items[2].Checked = true;
                                    exceptionOptions.Options[2].Value = exc.Parameters[0].Value;
                                    var domainExceptionRange = (LinkRange)ExceptionList.Items[2].Tag;
                                    selectedOptions.Options.Add((CampaignGridRow)domainExceptionRange.Tag);
                                    break;
                                case StringConstants.RECIPIENT_PREDICATE:
                                    ExceptionList.Items[3].Checked = true;
                                    exceptionOptions.Options[3].Value = exc.Parameters[0].Value;
                                    var recipientExceptionRange = (LinkRange)ExceptionList.Items[3].Tag;
                                    selectedOptions.Options.Add((CampaignGridRow)recipientExceptionRange.Tag);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // A new rule gets the new-rule title, and both pickers keep their current
                    // values apart from the seconds adjustment below.
                    Text = Resources.NewRuleTitle;
                    // Subtracting the current seconds drops the whole-second part. For example,
                    // 10:15:42.300 becomes 10:15:00.300, so the milliseconds are kept.
                    EndDatePicker.Value = EndDatePicker.Value.AddSeconds(-EndDatePicker.Value.Second);
                    StartDatePicker.Value = StartDatePicker.Value.AddSeconds(-StartDatePicker.Value.Second);
                }

            }
            catch (Exception ex)
            {
                // Failures are logged with this method and the module id and not rethrown, so the
                // caller still receives a form object, possibly with unset controls.
                ExceptionHandler.LogException(MethodBase.GetCurrentMethod(), ex, StringConstants.MODULE_ID);
            }
        }
	}
}
