/*
 * Declares the state of a Windows Forms dialog built around a transport rule: the rule being
 * edited, its Guid, a collection of list-view items, condition and exception descriptors, and the
 * controls on its tabs and campaign grid. Seven static delegates convert between
 * TransportRuleCampaign and CampaignViewModel, select ids and counts, filter and give a sort key,
 * and every instance of the form shares them. No field here has an initializer, so each stays null
 * or empty until assigned.
 */
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LordeTro.BannerTransportAgentMMC.ViewModels;
using LordeTro.Forms.UserControls.DataGridViewNumericUpDown;

namespace App.Licensing
{
    internal sealed partial class CampaignGridForm : Form
    {
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can read or replace the
        /// rule.
        /// </summary>
        internal TransportRule CurrentRule;

        #region Fields
        /// <summary>
        /// These readonly fields can be set only in a declaration or constructor, so each keeps one
        /// reference for the form's lifetime.
        /// </summary>
        readonly ListView.ListViewItemCollection ruleListItems;
        readonly Guid editedRuleId;
        readonly LinkPanelBuilder summaryBuilder;
        readonly RuleDescriptor conditionOptions;
        readonly RuleDescriptor exceptionOptions;
        /// <summary>
        /// Unlike the two descriptors above it, this one can be reassigned after construction.
        /// </summary>
        RuleDescriptor selectedOptions;

        /// <summary>
        /// Static, so a delegate assigned here serves all instances, and calling one before
        /// assignment throws NullReferenceException.
        /// </summary>
        private static Func<TransportRuleCampaign, CampaignViewModel> campaignToViewModel;
        private static Func<TransportRuleCampaign, Guid> campaignIdSelector;
        private static Func<CampaignViewModel, bool> activeCampaignFilter;
        private static Func<CampaignViewModel, TransportRuleCampaign> campaignSelector;
        private static Func<TransportRuleCampaign, int> campaignCountSelector;
        /// <summary>
        /// The byte return type limits sort keys to 0 through 255.
        /// </summary>
        private static Func<CampaignViewModel, byte> CampaignSortKey;
        private static Func<CampaignViewModel, int> countSelector;
        #endregion

        #region Controls
        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private GroupBox ruleGroupBox;
        private TextBox NameTextBox;
        private Label nameLabel;
        private Label descriptionLabel;
        private Label statusLabel;
        private PictureBox NameErrorIcon;
        private Label titleLabel;
        private TabControl mainTabs;
        private TabPage ParametersTab;
        private TabPage alertTab;
        private ListView ParameterList;
        private ColumnHeader campaignColumn;
        private Label campaignLabel;
        private Label campaignCountLabel;
        private TabPage rulesTab;
        private Label ruleLabel;
        private Label ruleCountLabel;
        private ListView ExceptionList;
        private ColumnHeader ruleColumn;
        private DateTimePicker StartDatePicker;
        private DateTimePicker EndDatePicker;
        private Label dateLabel;
        private CheckBox EnabledCheckBox;
        private Label priorityLabel;
        private Label limitLabel;
        private Label orderLabel;
        private NumericUpDown PriorityUpDown;
        private Label weightLabel;
        private Panel detailsPanel;
        private PictureBox AmountErrorIcon;
        private PictureBox PriorityErrorIcon;
        private TabPage errorTab;
        private DataGridView campaignGrid;
        private DataGridViewTextBoxColumn nameColumn;
        /// <summary>
        /// Column type comes from the imported DataGridViewNumericUpDown namespace, not from
        /// Windows Forms itself.
        /// </summary>
        private DataGridViewNumericUpDownColumn numericColumn;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewCheckBoxColumn checkColumn;
        private DataGridViewTextBoxColumn descriptionColumn;
        private DataGridViewTextBoxColumn descriptionColumn2;
        private DataGridViewTextBoxColumn endColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private Button addButton2;
        private Button removeButton;
        private Button addButton;
        private Button duplicateButton;
        private PictureBox DateErrorIcon;
        #endregion
    }
}
