/*
 * Drives the rules page of a management console snap-in: it fills a list view with transport rules
 * fetched from a remote service and runs the console actions the user picks on that list.
 * GetInitialRulesList is the hub. Initialization, refresh, service notifications and every action
 * that changes rules end by calling it, and it rebuilds the list while keeping the user's
 * selection. Actions that apply to the whole page go through OnSyncAction, and actions on selected
 * rules go through OnSyncSelectionAction. Both check the service connection before and after the
 * chosen action. Service calls that change data return a string, where empty means success and any
 * other text is shown to the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

using App.Licensing;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgentMMC.Properties;
using LordeTro.BannerTransportAgentMMC.ConfigurationPoint;
using LordeTro.BannerTransportAgentMMC.DataModels;
using LordeTro.BannerTransportAgentMMC.Forms;
using LordeTro.Mmc.Models;
using LordeTro.Shared.Infrastructure;
using LordeTro.Shared.Infrastructure.Models;

namespace LordeTro.BannerTransportAgentMMC.CustomControls
{
    /// <summary>
    /// Form view that owns the rule list control. Each list item's Tag holds the TransportRule it
    /// shows, and the actions read rule identifiers from those tags.
    /// </summary>
    public sealed class RulesSelectionFormView : FormView
    {
        /// <summary>
        /// Assigned from this.Control in OnInitialize, so every other member depends on
        /// initialization having run first.
        /// </summary>
        private RulesSelectionControl _rulesSelectionControl;
        /// <summary>
        /// Lock taken while GetInitialRulesList clears and refills the list, so two rebuilds, such
        /// as a manual refresh and a service notification, cannot interleave.
        /// </summary>
        private readonly object _syncObject = new object();

        /// <summary>
        /// Product description passed to the update check in CheckForUpdates. Its version comes
        /// from the executing assembly and its name from the product-name resource.
        /// </summary>
        private ProductInfo _licensedProductInfo = new ProductInfo(
            Assembly.GetExecutingAssembly().GetName().Version,
            Resources.ProductName,
            "PRODUCT_ID_PLACEHOLDER",
            null,
            null,
            string.Empty, 
            "PRODUCT_KEY_PLACEHOLDER");
        public RulesSelectionFormView()
        {
        }
        /// <summary>
        /// Runs when the console first shows the view. It checks the license and either opens the
        /// license manager or loads the rule list.
        /// </summary>
        protected sealed override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);
            // Cached once so later methods need not cast Control again.
            _rulesSelectionControl = (RulesSelectionControl)this.Control;
            try
            {
                var licInfo = TransportWCFServiceMgr.Instance.
                    GetLicenseInfoEx();
                // A null license result does not block loading. Only a license that is present but
                // not Valid redirects to the license manager, and in that case the rule list is
                // not loaded here.
                if (licInfo != null)
                {
                    if (licInfo.State != LicenseInfo.Status.Valid)
                    {
                        ShowLicenseManager();
                        return;
                    }
                }
                GetInitialRulesList();
            }
            catch (CommunicationException comex)
            {
                // Communication failures are logged with Error severity and shown to the user. Any
                // other exception is only logged and the view stays empty.
                TransportEventLogger.Log(TransportEventLogger.EventSource, comex, 
                    Resources.TransportEvent_AgentInternalServerror_Message, 
                    EventSeverity.Error);
                ShowMessageBox(comex.Message, MessageBoxIcon.Error);
                return;
            }
            catch (Exception exx)
            {
                TransportEventLogger.Log(TransportEventLogger.EventSource, exx,
                    Resources.TransportEvent_AgentInternalServerror_Message);
                return;
            }
        }
        /// <summary>
        /// Rebuilds the list from the service. It records which rule ids are selected, clears the
        /// list and the console selection data, adds one item per rule, reselects items whose id
        /// was recorded, then fills the statistics columns.
        /// </summary>
        internal void GetInitialRulesList()
        {
            try
            {
                // The notification handler is detached for the whole rebuild and attached again in
                // finally. This stops a notification from starting another rebuild midway, and
                // because the -= always comes before the += it also stops the handler from being
                // added twice.
                TransportWCFServiceMgr.OnNotification -=
                    OnNotifyReceived;
                // Monitor locks are re-entrant, so a rebuild that a notification starts on the
                // thread already holding the lock does not deadlock.
                lock (_syncObject)
                {
                    // If the connection is closed, the existing items stay on screen. The finally
                    // block still runs on this and every other early return, so the handler is
                    // attached again.
                    if (!TransportWCFServiceMgr.IsConnOpen())
                    {
                        ShowMessageBox(
                            Resources.ServiceUnavailable_Message, 
                            MessageBoxIcon.Error);
                        return;
                    }
                    // Ids are captured before Items.Clear so the same rules can be reselected
                    // after the rebuild. For example, if rules A and C were selected before a
                    // refresh, those two items come back selected even when their positions
                    // change.
                    List<Guid> selectedRuleIds = 
                        new List<Guid>();
                    foreach (var currItem in 
                        _rulesSelectionControl.RuleListView.SelectedItems)
                    {
                        TransportRule currRule = 
                            (TransportRule)((ListViewItem)currItem).Tag;
                        selectedRuleIds.Add(currRule.Id);
                    }
                    _rulesSelectionControl.RuleListView.Items.Clear();
                    // Resets the console's selection data so it does not keep pointing at items
                    // that were just removed.
                    this.SelectionData.Clear();
                    this.SelectionData.DisplayName =
                        Resources.RulesSelection_DisplayName;
                    // A null result is treated as the service being unavailable. An empty
                    // collection is a valid answer and is handled next.
                    var rules = 
                        TransportWCFServiceMgr.Instance.GetTransportRules();
                    if (rules == null)
                    {
                        ShowMessageBox(
                            Resources.ServiceUnavailable_Message,
                            MessageBoxIcon.Error);
                        return;
                    }
                    // With no rules and no sink registered, the user gets the provisioning notice
                    // instead of an empty list. With no rules but a sink present, the code falls
                    // through and shows an empty list.
                    if (rules.Count() == 0)
                    {
                        if (!TransportWCFServiceMgr.Instance.HasBTSExchangeSink())
                        {
                            this.ShowProvisioningFunctionality();
                            return;
                        }
                    }
                    // Subitem order sets the column indexes: 1 priority, 2 campaign count, 3
                    // condition count, 4 exception count, 5 start date, 6 end date, 7 enabled
                    // label, then 8, 9 and 10. OnRefreshStats writes into columns 8 to 10 by those
                    // indexes.
                    foreach (var currRule in rules)
                    {
                        var rulesInfoViewItem = 
                            new ListViewItem();
                        rulesInfoViewItem.Tag = currRule;
                        rulesInfoViewItem.Text = currRule.Name;
                        // Counts and priority use the invariant culture, while the dates further
                        // down use the current culture's default format.
                        rulesInfoViewItem.SubItems.Add(
                            currRule.Priority.ToString(
                            System.Globalization.CultureInfo.InvariantCulture));
                        rulesInfoViewItem.SubItems.Add(
                            currRule.Campaigns.Count.ToString(
                            System.Globalization.CultureInfo.InvariantCulture));
                        rulesInfoViewItem.SubItems.Add(
                            currRule.Conditions.Count.ToString(
                            System.Globalization.CultureInfo.InvariantCulture));
                        rulesInfoViewItem.SubItems.Add(
                            currRule.Exceptions.Count.ToString(
                            System.Globalization.CultureInfo.InvariantCulture));
                        // DateTime.MinValue marks a rule without a start date and is shown as the
                        // not-applicable resource text.
                        string startDate = "";
                        if (currRule.StartDate != 
                            DateTime.MinValue)
                        {
                            startDate = 
                                currRule.StartDate.ToString();
                        }
                        else
                        {
                            startDate = 
                                Resources.TransportRules_InfoNotApplicable;
                        }
                        rulesInfoViewItem.SubItems.Add(
                            startDate);
                        string endDate = "";
                        if (currRule.EndDate != 
                            DateTime.MinValue)
                        {
                            endDate = 
                                currRule.EndDate.ToString();
                        }
                        else
                        {
                            endDate = 
                                Resources.TransportRules_InfoNotApplicable;
                        }
                        rulesInfoViewItem.SubItems.Add(
                            endDate);
                        rulesInfoViewItem.SubItems.Add(
                            currRule.Enabled ?
                                Resources.TransportRuleType_IsRuleGrayListed_GrayList
                                : Resources.TransportRuleType_IsRuleGrayListed_WhiteList);
                        // These three cells are placeholders at indexes 8, 9 and 10.
                        // OnRefreshStats overwrites them with recipient and click totals right
                        // after the loop.
                        rulesInfoViewItem.SubItems.Add(
                            Resources.ScopingIsNotSupported_Message);
                        rulesInfoViewItem.SubItems.Add(
                            Resources.ScopingIsNotSupported_Message);
                        rulesInfoViewItem.SubItems.Add(
                            Resources.ScopingIsNotSupported_Message);
                        // The icon index comes from the ImagesIndex enum and follows the rule's
                        // Enabled flag.
                        rulesInfoViewItem.ImageIndex =
                            currRule.Enabled ?
                            (int)ImagesIndex.RuleEnabled :
                            (int)ImagesIndex.RuleNotEnabled;
                        _rulesSelectionControl.
                            RuleListView.Items.Add(rulesInfoViewItem);
                        // A recorded id that no longer exists, for example a deleted rule, simply
                        // matches nothing.
                        if (selectedRuleIds.Any(
                                (cd) => (cd == currRule.Id)))
                        {
                            rulesInfoViewItem.Selected = true;
                        }
                    }
                    OnRefreshStats();
                    // The control's selection-changed handler is called directly with null event
                    // arguments, so whatever it derives from the selection reflects the reselected
                    // items.
                    _rulesSelectionControl.RuleListViewSelectedIndexChanged(this, null);
                }
            }
            catch (FaultException fex)
            {
                // FaultException derives from CommunicationException, so it must be caught first.
                // Both are logged and shown, while other exceptions are only logged.
                TransportEventLogger.Log(TransportEventLogger.EventSource, 
                    string.Format(Resources.TransportEvent_CommunicationException_Message,
                    fex.Message), EventSeverity.Error);
                ShowMessageBox(fex.Message,
                    MessageBoxIcon.Error);
            }
            catch (CommunicationException comex)
            {
                TransportEventLogger.Log(TransportEventLogger.EventSource, 
                    string.Format(Resources.TransportEvent_CommunicationException_Message,
                    comex.Message), EventSeverity.Error);
                ShowMessageBox(comex.Message,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                TransportEventLogger.Log(TransportEventLogger.EventSource, ex,
                    Resources.TransportEvent_AgentInternalServerror_Message);
            }
            finally
            {
                // Attaches the handler again on every path out of the try, including the early
                // returns and the caught exceptions.
                TransportWCFServiceMgr.OnNotification +=
                OnNotifyReceived;
            }
        }
        /// <summary>
        /// Tells the user that no default rules are loaded and writes information entries to the
        /// event log. The first entry carries the ConfigurationInformation event id and the second
        /// has no explicit id.
        /// </summary>
        private void ShowProvisioningFunctionality()
        {
            TransportEventLogger.Log(TransportEventLogger.EventSource, 
                Resources.TransportEvent_ConfigurationInformation_Message, 
                EventSeverity.Information, 
                (int)TransportEventID.ConfigurationInformation);
            TransportEventLogger.Log(TransportEventLogger.EventSource, 
                Resources.TransportEvent_ConfigurationInformation_Message, 
                EventSeverity.Information);
            ShowMessageBox(Resources.DefaultRules_NotLoaded,
                MessageBoxIcon.Information);
        }
        /// <summary>
        /// Handles actions that do not depend on the selection. The action's Tag holds the key
        /// string compared against ActionKeys.
        /// </summary>
        protected sealed override void OnSyncAction(
            SyncAction action, SyncStatus status)
        {
            base.OnSyncAction(action, status);
            try
            {
                if (TransportWCFServiceMgr.IsConnOpen())
                {
                    // Tag must be a string, otherwise the cast throws and the outer catch only
                    // logs the error.
                    string actionKey = (string)action.Tag;
                    if (actionKey == ActionKeys.NewActionKey)
                    {
                        ActionNewRule();
                    }
                    else if (actionKey == ActionKeys.RefreshActionKey)
                    {
                        GetInitialRulesList();
                    }
                    else if (actionKey == ActionKeys.ConnectionsActionKey)
                    {
                        ShowConnections();
                    }
                    else if (actionKey == ActionKeys.PermissionsActionKey)
                    {
                        ShowSecuritySettings();
                    }
                    else if (actionKey == ActionKeys.GlobalSettingsActionKey)
                    {
                        ShowGlobalSettings();
                    }
                    else if (actionKey == ActionKeys.TaskRunningLicense)
                    {
                        // Holding Shift while choosing the license action runs the
                        // reset-activation path instead of opening the license manager.
                        if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            ResetLicenseActivation();
                        }
                        else
                        {
                            ShowLicenseManager();
                        }
                    }
                    else if (actionKey == ActionKeys.CheckForUpdatesActionKey)
                    {
                        CheckForUpdates();
                    }
                    // Checked again because the action itself may have lost the connection. The
                    // scope node is then asked to show its message in this view.
                    if (!TransportWCFServiceMgr.IsConnOpen())
                    {
                        ((RulesScopeNode)ScopeNode).ShowMessage(this);
                    }
                }
                else
                {
                    // When the connection was already closed, the user sees the error box and the
                    // scope node's message.
                    ShowMessageBox(Resources.ServiceUnavailable_Message, 
                        MessageBoxIcon.Error);
                    ((RulesScopeNode)ScopeNode).ShowMessage(this);
                }
            }
            catch (Exception ex)
            {
                TransportEventLogger.Log(TransportEventLogger.EventSource, ex,
                    Resources.TransportEvent_AgentInternalServerror_Message);
            }
        }
        /// <summary>
        /// Handles actions that apply to the rules currently selected in the list, using the same
        /// connection checks before and after as OnSyncAction.
        /// </summary>
        protected sealed override void OnSyncSelectionAction(
            SyncAction action, SyncStatus status)
        {
            base.OnSyncSelectionAction(action, status);
            try
            {
                if (TransportWCFServiceMgr.IsConnOpen())
                {
                    string actionKey = (string)action.Tag;
                    if (actionKey == ActionKeys.EnableRuleActionKey)
                    {
                        EnableDisableCurrentSelectedRule(
                            true);
                    }
                    else if (actionKey == ActionKeys.DisableRuleActionKey)
                    {
                        EnableDisableCurrentSelectedRule(
                            false);
                    }
                    else if (actionKey == ActionKeys.EnableSelectedActionKey)
                    {
                        EnableDisableSelectedRules(
                            true);
                    }
                    else if (actionKey == ActionKeys.DisableSelectedActionKey)
                    {
                        EnableDisableSelectedRules(
                            false);
                    }
                    else if (actionKey == ActionKeys.PropertiesActionKey)
                    {
                        ActionEditRule();
                    }
                    else if (actionKey == ActionKeys.CopyRuleActionKey)
                    {
                        ActionCopyRule();
                    }
                    else if (actionKey == ActionKeys.MoveUpActionKey || actionKey == ActionKeys.MoveDownActionKey)
                    {
                        // One handler serves both directions. The bool tells it whether the move
                        // is up.
                        ActionMoveSelectedRules(actionKey == ActionKeys.MoveUpActionKey);
                    }
                    else if (actionKey == ActionKeys.DeleteActionKey)
                    {
                        ActionDelete();
                    }
                    // Same check as in OnSyncAction, made after the action because the call may
                    // have dropped the connection.
                    if (!TransportWCFServiceMgr.IsConnOpen())
                    {
                        ((RulesScopeNode)ScopeNode).ShowMessage(this);
                    }
                }
                else
                {
                    ShowMessageBox(Resources.ServiceUnavailable_Message, 
                        MessageBoxIcon.Error);
                    ((RulesScopeNode)ScopeNode).ShowMessage(this);
                }
            }
            catch (Exception ex)
            {
                TransportEventLogger.Log(TransportEventLogger.EventSource, ex,
                    Resources.TransportEvent_AgentInternalServerror_Message);
            }
        }        
        /// <summary>
        /// Sends the enable state to the service's EnableTransportRules overloads: the single-id
        /// overload when exactly one item is selected, and the list overload otherwise.
        /// </summary>
        private void EnableDisableSelectedRules(
            bool enable)
        {
            // With no selection the else branch runs and sends an empty id list.
            if (_rulesSelectionControl.RuleListView.SelectedItems.Count == 1)
            {
                TransportRule selectedRule = (TransportRule)
                    _rulesSelectionControl.RuleListView.SelectedItems[0].Tag;
                string result = TransportWCFServiceMgr.Instance.
                    EnableTransportRules(selectedRule.Id, enable);
                if (!string.Empty.Equals(result))
                {
                    ShowMessageBox(result,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                // Ids come from each selected item's Tag.
                List<Guid> selectedRuleIds =
                    new List<Guid>();
                foreach (var currItem in
                    _rulesSelectionControl.RuleListView.SelectedItems)
                {
                    TransportRule currRule =
                        (TransportRule)((ListViewItem)currItem).Tag;
                    selectedRuleIds.Add(currRule.Id);
                }
                string result = TransportWCFServiceMgr.Instance.
                    EnableTransportRules(selectedRuleIds, enable);
                if (!string.Empty.Equals(result))
                {
                    ShowMessageBox(result,
                        MessageBoxIcon.Error);
                }
            }
            // The list is rebuilt whether the call succeeded or failed, so it shows what the
            // service now holds.
            GetInitialRulesList();
        }
        /// <summary>
        /// Sends all selected ids in one priority-change request, then reloads so the new order and
        /// priorities show.
        /// </summary>
        private void ActionMoveSelectedRules(bool moveUp)
        {
            List<Guid> rulesSelected = new List<Guid>();
            foreach (ListViewItem currItem in _rulesSelectionControl.RuleListView.SelectedItems)
            {
                rulesSelected.Add(((TransportRule)currItem.Tag).Id);
            }
            // Selection order is kept as SelectedItems gives it, and any reordering rules are left
            // to the service.
            string result = TransportWCFServiceMgr.Instance.ChangeTransportRulesPriority(rulesSelected, moveUp);
            if (!string.Empty.Equals(result))
            {
                ShowMessageBox(result, MessageBoxIcon.Error);
            }
            GetInitialRulesList();
        }
        /// <summary>
        /// Same flow as EnableDisableSelectedRules, but it calls the EnableTransportRule overloads:
        /// the single-id call for one selected item, the list call otherwise.
        /// </summary>
        private void EnableDisableCurrentSelectedRule(
            bool enable)
        {
            // Zero selected items take the list branch with an empty list.
            if (_rulesSelectionControl.RuleListView.SelectedItems.Count == 1)
            {
                TransportRule selectedRule = (TransportRule)
                    _rulesSelectionControl.RuleListView.SelectedItems[0].Tag;
                string result =
                TransportWCFServiceMgr.Instance.
                EnableTransportRule(
                selectedRule.Id,
                enable);
                if (!string.Empty.Equals(result))
                {
                    ShowMessageBox(result, MessageBoxIcon.Error);
                }
            }
            else
            {
                List<Guid> selectedRuleIds =
                    new List<Guid>();
                foreach (var currItem in
                    _rulesSelectionControl.RuleListView.SelectedItems)
                {
                    TransportRule currRule =
                        (TransportRule)((ListViewItem)currItem).Tag;
                    selectedRuleIds.Add(currRule.Id);
                }
                var result =
                    TransportWCFServiceMgr.Instance.
                    EnableTransportRule(selectedRuleIds, enable);
                if (!string.Empty.Equals(result))
                {
                    ShowMessageBox(result,
                        MessageBoxIcon.Error);
                }
            }
            // Rebuilds the list after the call, so the icons and enabled labels reflect the
            // service's state.
            GetInitialRulesList();
        }
        /// <summary>
        /// Opens the rule editor for exactly one selected rule and saves the result. It fetches a
        /// fresh copy of the rule from the service by name instead of editing the copy stored in
        /// the item's Tag.
        /// </summary>
        public void ActionEditRule()
        {
            try
            {
                // Editing is silently skipped unless exactly one rule is selected.
                if (_rulesSelectionControl.RuleListView.SelectedItems.Count != 1)
                {
                    return;
                }
                if (_rulesSelectionControl.RuleListView.
                     SelectedItems[0] == null)
                {
                    return;
                }
                if (!TransportWCFServiceMgr.IsConnOpen())
                {
                    ShowMessageBox(Resources.ServiceUnavailable_Message, 
                        MessageBoxIcon.Error);
                    return;
                }
                // The lookup is by the Name of the tagged rule, so the service's current version
                // is what gets edited.
                TransportRule ruleToEdit =
                    TransportWCFServiceMgr.Instance.
                    GetTransportRuleByName(
                    ((TransportRule)(
                    _rulesSelectionControl.RuleListView.
                    SelectedItems[0].Tag)).Name);
                if (ruleToEdit == null)
                {
                    ShowMessageBox(Resources.CurrentRuleToEdit_NotRetrieved_Message,
                        MessageBoxIcon.Error);
                    return;
                }
                // A rule with an empty name opens no editor, and nothing is shown to the user.
                if (ruleToEdit.Name != string.Empty)
                {
                    // The editor also receives the current list items along with the rule.
                    CampaignGridForm ruleForm = new CampaignGridForm(true, ruleToEdit,
                        this._rulesSelectionControl.RuleListView.Items);
                    if (this.SnapIn.Console.ShowDialog(ruleForm) == DialogResult.OK)
                    {
                        ruleToEdit =
                            ruleForm.CurrentRule;
                        // The edited rule is saved through UpdateTransportRule with true. An empty
                        // result reloads the list, and any other text is shown with the
                        // update-failure prefix.
                        string error =
                            TransportWCFServiceMgr.Instance.
                            UpdateTransportRule(ruleToEdit,
                                true);
                        if (string.Empty.Equals(error))
                        {
                            GetInitialRulesList();
                        }
                        else
                        {
                            ShowMessageBox(string.Format("{0} {1}",
                                Resources.UpdateRuleWindow_MessageBox,
                                error),
                                MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message shows the exception type, its message and its stack trace next to
                // the resource labels, and goes directly to MessageBox.Show rather than through
                // the console dialog.
                string strError = String.Format("{0} {1} {2} {3} {4} {5}",
                    Resources.EditRule_CurrentRuleDoesNotExist,
                    ex.GetType().ToString(),
                    Resources.ErrorCode_Message,
                    ex.Message,
                    Resources.ErrorInfo_Message,
                    ex.StackTrace);
                TransportEventLogger.Log(
                    TransportEventLogger.EventSource,
                    ex,
                    Resources.TransportEvent_AgentInternalServerror_Message);
                MessageBox.Show(strError,
                    Resources.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Copies the selected rule by fetching it, clearing its identity, and opening it in the
        /// editor as a new rule. It saves through the same UpdateTransportRule call that edits use.
        /// </summary>
        private void ActionCopyRule()
        {
            try
            {
                if (_rulesSelectionControl.RuleListView.SelectedItems.Count != 1)
                {
                    return;
                }
                if (_rulesSelectionControl.RuleListView.
                     SelectedItems[0] == null)
                {
                    return;
                }
                // The fetched object is a separate copy from the service, so changing it below
                // leaves the tagged rule in the list unchanged.
                TransportRule ruleToCopy =
                    TransportWCFServiceMgr.Instance.
                    GetTransportRuleByName(((TransportRule)(_rulesSelectionControl.
                    RuleListView.SelectedItems[0].Tag)).Name);
                if (ruleToCopy == null)
                {
                    ShowMessageBox(Resources.CurrentRuleToEdit_NotRetrieved_Message, MessageBoxIcon.Error);
                    return;
                }
                // An empty Name and Guid.Empty RuleId mean the copy does not carry over the
                // original's name or identifier into the editor.
                ruleToCopy.Name = "";
                ruleToCopy.RuleId = Guid.Empty;
                if (ruleToCopy.Campaigns != null)
                {
                    foreach (TransportRuleCampaign currCampaign in ruleToCopy.Campaigns)
                    {
                        // Each campaign gets a new Guid so the copy does not reuse the original's
                        // campaign ids.
                        currCampaign.Id = Guid.NewGuid();
                    }
                }
                CampaignGridForm ruleForm = new CampaignGridForm(true, ruleToCopy, this._rulesSelectionControl.RuleListView.Items);
                if (this.SnapIn.Console.ShowDialog(ruleForm) == DialogResult.OK)
                {
                    ruleToCopy = ruleForm.CurrentRule;
                    string error =
                        TransportWCFServiceMgr.Instance.
                        UpdateTransportRule(ruleToCopy,
                            true);
                    if (string.Empty.Equals(error))
                    {
                        GetInitialRulesList();
                    }
                    else
                    {
                        ShowMessageBox(string.Format("{0} {1}",
                            Resources.UpdateRuleWindow_MessageBox,
                            error),
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown with only the exception message, unlike
                // ActionEditRule, which also includes the type and stack trace.
                string strError = String.Format("{0} {1}",
                    Resources.CopyRule_CurrentRuleDoesNotExist,
                    ex.Message);
                TransportEventLogger.Log(
                    TransportEventLogger.EventSource,
                    ex,
                    Resources.TransportEvent_AgentInternalServerror_Message);
                MessageBox.Show(strError,
                    Resources.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Creates a rule through the editor opened with a null rule, and saves it through
        /// UpdateTransportRule just as edits and copies do.
        /// </summary>
        public void ActionNewRule()
        {
            try
            {
                // New rules need the sink to be present, otherwise the provisioning notice is
                // shown.
                if (!TransportWCFServiceMgr.Instance.HasBTSExchangeSink())
                {
                    ShowProvisioningFunctionality();
                    return;
                }
                // A null rule argument opens the editor empty. The current list items are passed
                // as in edit and copy.
                CampaignGridForm ruleForm = new CampaignGridForm(true, null, _rulesSelectionControl.RuleListView.Items);
                if (this.SnapIn.Console.ShowDialog(ruleForm) == DialogResult.OK)
                {
                    TransportRule ruleToCreate = ruleForm.CurrentRule;
                    string error =
                        TransportWCFServiceMgr.Instance
                        .UpdateTransportRule(ruleToCreate,
                        true);
                    if (string.Empty.Equals(error))
                    {
                        GetInitialRulesList();
                    }
                    else
                    {
                        ShowMessageBox(string.Format("{0} {1}",
                            Resources.NewRule_InvalidConditions,
                            error),
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                TransportEventLogger.Log(TransportEventLogger.EventSource, ex,
                    Resources.TransportEvent_AgentInternalServerror_Message);
            }
        }
        /// <summary>
        /// Shows the connections dialog unless the sink is missing or a client is reported as
        /// misconfigured. In that case only that client's status message is shown.
        /// </summary>
        private void ShowConnections()
        {
            if (!TransportWCFServiceMgr.Instance.HasBTSExchangeSink())
            {
                ShowProvisioningFunctionality();
                return;
            }
            var connectionsInfo = TransportWCFServiceMgr.Instance.
                GetConnectionsInfo();
            if (connectionsInfo != null)
            {
                // Only the first misconfigured client found is reported, even if several exist.
                var misconfiguredClient = connectionsInfo.FirstOrDefault(
                    HasConfigurationError);
                if (misconfiguredClient != null)
                {
                    ShowMessageBox(misconfiguredClient.StatusMessage,
                        MessageBoxIcon.Error);
                    // Nulling the result is what stops the dialog below from opening after an
                    // error.
                    connectionsInfo = null;
                }
            }
            if (connectionsInfo != null)
            {
                ConnectionsForm connectionsForm = new ConnectionsForm(connectionsInfo);
                this.SnapIn.Console.ShowDialog(connectionsForm);
            }
        }
        /// <summary>
        /// Opens the activation dialog with the pane set to match the license state. Canceling
        /// reloads the rule list, and confirming asks the scope node to show its message in this
        /// view.
        /// </summary>
        private void ShowLicenseManager()
        {
            var licInfo =
                TransportWCFServiceMgr.Instance.GetLicenseInfoEx();
            // A null license result is reported as an invalid evaluation and no dialog opens.
            if (licInfo == null)
            {
                ShowMessageBox(Resources.Evaluation_NotValid, 
                    MessageBoxIcon.Error);
                return;
            }
            ActivationForm ef = new ActivationForm(licInfo);
            // A license that is not Valid opens on the configure pane, and a valid one opens on
            // the already-configured pane.
            if (licInfo.State != LicenseInfo.Status.Valid)
            {
                ef.DialogPane = EvaluationDialogPane.ConfigureLicense;
            }
            else
            {
                ef.DialogPane = EvaluationDialogPane.LicenseConfigured;
            }
            ef.SubmitEnabled = true;
            ef.ProductName = Resources.ProductName;
            // Any result other than OK reloads the list. This is the path that loads rules after
            // OnInitialize redirected here.
            if (this.SnapIn.Console.ShowDialog(ef) != DialogResult.OK)
            {
                GetInitialRulesList();
                return;
            }
            ((RulesScopeNode)ScopeNode).ShowMessage(this);
        }
        /// <summary>
        /// Resets license activation after a Yes/No confirmation. It is reached only by choosing
        /// the license action while holding Shift.
        /// </summary>
        private void ResetLicenseActivation()
        {
            MessageBoxParameters confirmationMessageBoxParameters =
                new MessageBoxParameters();
            confirmationMessageBoxParameters.Text = Resources.ResetLicense_Confirmation;
            confirmationMessageBoxParameters.Caption = Resources.ProductName;
            confirmationMessageBoxParameters.Buttons = MessageBoxButtons.YesNo;
            confirmationMessageBoxParameters.Icon = MessageBoxIcon.Warning;
            // Choosing No does nothing. After Yes, an empty result counts as success and any other
            // text is appended to the failure message.
            if (this.SnapIn.Console.ShowDialog(confirmationMessageBoxParameters) ==
                DialogResult.Yes)
            {
                string result =
                    TransportWCFServiceMgr.Instance.ResetLicense();
                if (string.Empty.Equals(result))
                {
                    ShowMessageBox(Resources.ResetLicense_Succeeded,
                        MessageBoxIcon.Information);
                    return;
                }
                ShowMessageBox(string.Format("{0} {1}",
                    Resources.ResetLicense_Failed,
                    result),
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads the security configuration, lets the user edit it in the permissions dialog, and
        /// writes it back when OK is chosen.
        /// </summary>
        private void ShowSecuritySettings()
        {
            object result =
                TransportWCFServiceMgr.Instance.
                GetSecurityConfiguration();
            // The service returns either a string holding an error message or a
            // SecurityConfiguration, so the type test decides which one it is.
            if (result is string)
            {
                ShowMessageBox((string)result,
                    MessageBoxIcon.Error);
                return;
            }
            else
            {
                SecurityConfiguration secConfigInfo =
                    (SecurityConfiguration)result;
                PermissionsForm permForm = 
                    new PermissionsForm(secConfigInfo);
                if (this.SnapIn.Console.ShowDialog(permForm) == 
                    DialogResult.OK)
                {
                    // The form's SecurityConfig is sent back. An empty result is success and ends
                    // silently.
                    var resultUpdateSecurityInfo =
                        TransportWCFServiceMgr.Instance.
                        UpdateSecurityConfiguration(
                            permForm.SecurityConfig);
                    if (string.Empty.Equals(resultUpdateSecurityInfo))
                    {
                        return;
                    }
                    else
                    {
                        ShowMessageBox(resultUpdateSecurityInfo,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Same read, edit and write flow as ShowSecuritySettings, applied to the global
        /// configuration through GlobalConfigForm.
        /// </summary>
        private void ShowGlobalSettings()
        {
            object result =
                TransportWCFServiceMgr.Instance.
                GetConfigurationInfo();
            // A string result means an error message, otherwise the value is cast to
            // ConfigurationPointData.
            if (result is string)
            {
                ShowMessageBox((string)result,
                    MessageBoxIcon.Error);
                return;
            }
            else
            {
                ConfigurationPointData configInfoPointData =
                    (ConfigurationPointData)result;
                GlobalConfigForm globalSettingsForm =
                    new GlobalConfigForm(configInfoPointData);
                if (this.SnapIn.Console.ShowDialog(globalSettingsForm) ==
                    DialogResult.OK)
                {
                    var resultUpdateConfigInfo =
                        TransportWCFServiceMgr.Instance.
                        UpdateConfigurationInfo(
                            globalSettingsForm.ConfigData);
                    if (string.Empty.Equals(resultUpdateConfigInfo))
                    {
                        return;
                    }
                    else
                    {
                        ShowMessageBox(resultUpdateConfigInfo,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Runs the update check through a console-aware interaction object built from the snap-in
        /// console, product name and icon.
        /// </summary>
        private void CheckForUpdates()
        {
            MmcUserInteraction userInteraction =
                new MmcUserInteraction(this.SnapIn.Console,
                Resources.ProductName, Resources.ProductIcon);
            // Passes the product description built in the field initializer.
            UserInteractionManager.Show(userInteraction,
                _licensedProductInfo, true);
        }

        /// <summary>
        /// The console's delete verb goes through the same confirmed deletion as the delete action.
        /// </summary>
        protected sealed override void OnDelete(SyncStatus status)
        {
            base.OnDelete(status);
            ActionDelete();
        }
        /// <summary>
        /// The console's refresh verb rebuilds the list while keeping the selection.
        /// </summary>
        protected sealed override void OnRefresh(AsyncStatus status)
        {
            base.OnRefresh(status);
            GetInitialRulesList();
        }

        /// <summary>
        /// Deletes the selected rules after a Yes/No confirmation, then rebuilds the list and
        /// checks again whether the connection is still open.
        /// </summary>
        public void ActionDelete()
        {

            try
            {
                // No confirmation is shown while the service is unreachable, only the unavailable
                // message.
                if (TransportWCFServiceMgr.IsConnOpen())
                {
                    //The checked rules are deleted if Yes is pressed.
                    MessageBoxParameters confirmationMessageBoxParameters =
                        new MessageBoxParameters();
                    // Yes is the default button in this confirmation.
                    confirmationMessageBoxParameters.Text = Resources.MessageBox_ClosingUI_Text;
                    confirmationMessageBoxParameters.Caption =
                        Resources.ProductName;
                    confirmationMessageBoxParameters.Buttons = MessageBoxButtons.YesNo;
                    confirmationMessageBoxParameters.Icon = MessageBoxIcon.Warning;
                    confirmationMessageBoxParameters.DefaultButton = MessageBoxDefaultButton.Button1;
                    DialogResult confirmMessageBoxResult =
                        this.SnapIn.Console.
                        ShowDialog(confirmationMessageBoxParameters);
                    if (confirmMessageBoxResult == DialogResult.Yes)
                    {
                        // One selected item uses the single-id delete overload, and any other
                        // count uses the list overload. Zero selected sends an empty list.
                        if (this._rulesSelectionControl.RuleListView.
                            SelectedItems.Count == 1)
                        {
                            TransportRule selectedRule = (TransportRule)
                                _rulesSelectionControl.RuleListView.SelectedItems[0].Tag;
                            string resultDeleteRule =
                                TransportWCFServiceMgr.Instance.
                                DeleteTransportRules(selectedRule.Id);
                            if (!string.Empty.Equals(resultDeleteRule))
                            {
                                ShowMessageBox(resultDeleteRule,
                                    MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Ids are taken from each selected item's Tag.
                            List<Guid> selectedRuleIds =
                                new List<Guid>();
                            foreach (var currItem in
                                _rulesSelectionControl.RuleListView.SelectedItems)
                            {
                                TransportRule currRule =
                                    (TransportRule)((ListViewItem)currItem).Tag;
                                selectedRuleIds.Add(currRule.Id);
                            }
                            string result =
                                TransportWCFServiceMgr.Instance.
                                DeleteTransportRules(selectedRuleIds);
                            if (!string.Empty.Equals(result))
                            {
                                ShowMessageBox(result,
                                    MessageBoxIcon.Error);
                            }
                        }
                        // Reloads after either branch, so a failed delete still shows the
                        // service's current rules.
                        GetInitialRulesList();
                        if (!TransportWCFServiceMgr.IsConnOpen())
                        {
                            ((RulesScopeNode)ScopeNode).ShowMessage(this);
                        }
                    }
                }
                else
                {
                    ShowMessageBox(Resources.ServiceUnavailable_Message, 
                        MessageBoxIcon.Error);                    
                }
            }
            catch (Exception ex)
            {
                TransportEventLogger.Log(TransportEventLogger.EventSource, ex,
                    Resources.TransportEvent_AgentInternalServerror_Message);
            }
        }

        /// <summary>
        /// Shows an OK-only box through the console with the product name as caption. It is the
        /// common path for errors and notices in this view.
        /// </summary>
        private void ShowMessageBox(string message,
            MessageBoxIcon messageBoxIconType)
        {
            MessageBoxParameters messageBoxParameters = 
                new MessageBoxParameters();
            // Null or empty text is replaced by the generic failure resource, so a call that fails
            // without returning text still shows a readable message.
            messageBoxParameters.Text = string.IsNullOrEmpty(message) ? 
                Resources.Service_GenericCommonActionFailed : message;
            messageBoxParameters.Caption = Resources.ProductName;
            messageBoxParameters.Buttons = MessageBoxButtons.OK;
            messageBoxParameters.Icon = messageBoxIconType;
            messageBoxParameters.DefaultButton = MessageBoxDefaultButton.Button1;
            this.SnapIn.Console.ShowDialog(messageBoxParameters);
        }

        /// <summary>
        /// Handles service notifications. It is attached and detached around each rebuild by
        /// GetInitialRulesList.
        /// </summary>
        void OnNotifyReceived(NotificationType notificationType)
        {
            switch (notificationType)
            {
                // A permissions error and a restored connection both trigger a full rebuild, which
                // also refreshes the statistics.
                case NotificationType.PermissionsError:
                case NotificationType.ConnectionAvailable:
                    GetInitialRulesList();
                    break;
                // Info updates only rewrite the statistics columns, leaving items and selection
                // unchanged.
                case NotificationType.InfoUpdated:
                    OnRefreshStats();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fetches campaign statistics and writes total recipients, unique recipients and clicks
        /// into columns 8, 9 and 10 of each item. Rules without a matching entry show zero counts.
        /// </summary>
        void OnRefreshStats()
        {
            var campaignStats =
                TransportWCFServiceMgr.Instance.
                GetCampaignStats();
            // With no statistics, the cells keep whatever they already show.
            if (campaignStats == null)
            {
                return;
            }
            foreach (ListViewItem currItem in
                this._rulesSelectionControl.RuleListView.Items)
            {
                // Counters default to zero for rules the statistics do not cover.
                int totalRecipients = 0, uniqueRecipients = 0,
                    clicks = 0;
                TransportRule currRule = (TransportRule)currItem.Tag;
                // Statistics are matched by comparing CampaignId with the rule's Id.
                var ruleStats = campaignStats.
                    FirstOrDefault(
                    (cd) => cd.CampaignId == currRule.Id);
                if (ruleStats != null)
                {
                    totalRecipients = ruleStats.TotalRecipientsCount;
                    uniqueRecipients = ruleStats.UniqueRecipientsCount;
                    clicks = ruleStats.ClickCount;
                }
                // The "0,0" format adds the current culture's group separator, so 1234 shows as
                // 1,234.
                currItem.SubItems[8].Text = totalRecipients.ToString("0,0");
                currItem.SubItems[9].Text = uniqueRecipients.ToString("0,0");
                currItem.SubItems[10].Text = clicks.ToString("0,0");
            }
        }
        /// <summary>
        /// Predicate used by ShowConnections to find the client whose status message is reported.
        /// </summary>
        private static bool HasConfigurationError
            (ClientInfo client)
        {
            if (client.ClientState == ClientState.InvalidConfiguration)
            {
                // A client in the InvalidConfiguration state counts here only when its IpAddress
                // equals String.Empty. Any other state returns false.
                return (String.Empty == client.IpAddress);
            }
            return false;
        }
    }
}
