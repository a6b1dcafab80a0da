/*
 * Shows the transport rules in a list above a web preview pane, hosted as the control of an MMC
 * form view. The constructor builds the child controls and the list columns; Initialize must then
 * be given the owning RulesSelectionFormView, which every event handler reaches through
 * _parentView. Each selection change rebuilds the selection's action-pane items and the preview.
 * Keys and clicks are forwarded to the parent view's reload, delete, edit and context-menu
 * methods. The preview is written as an HTML file in the temp folder, and the browser is pointed
 * at that file.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using System.ServiceModel;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgent.Infrastructure;
using LordeTro.Shared.Infrastructure;
using System.Drawing;
using Action = Microsoft.ManagementConsole.SyncAction;

namespace LordeTro.BannerTransportAgentMMC.CustomControls
{
    /// <summary>
    /// A control that shows the status of all the Transport Rules on this transport agent
    /// </summary>
    public sealed class RulesSelectionControl : UserControl, IFormViewControl
    {
        /// <summary>
        /// Set only by Initialize. The handlers dereference it without a check, so a handler that
        /// runs earlier throws; only the selection handler catches that.
        /// </summary>
        private RulesSelectionFormView _parentView;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each item's Tag must hold a TransportRule, because the selection handler casts the Tag
        /// of the selected, first and last items.
        /// </summary>
        public System.Windows.Forms.ListView RuleListView;
        public System.Windows.Forms.WebBrowser WebPreviewPane;
        private System.Windows.Forms.SplitContainer splitContainer;

        public RulesSelectionControl()
        {
            // Must run first, since it creates RuleListView and the other child controls that the
            // lines below configure.
            InitializeComponent();

            // Configure the ListView to look & feel like a native ListView
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Columns and sub-items show only in Details view.
            RuleListView.View = System.Windows.Forms.View.Details;
            RuleListView.MultiSelect = true;

            // Column order decides which sub-item lands where: item Text is the first column,
            // which is also the name GetTransportRuleNamesFromListView collects. Rows must add
            // their sub-items in this same order. Widths are in pixels.
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_Name, 170, System.Windows.Forms.HorizontalAlignment.Left);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_Priority, 60, System.Windows.Forms.HorizontalAlignment.Center);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_Campaigns, 80, System.Windows.Forms.HorizontalAlignment.Center);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_Conditions, 80, System.Windows.Forms.HorizontalAlignment.Center);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_Exceptions, 80, System.Windows.Forms.HorizontalAlignment.Center);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_StartDate, 120, System.Windows.Forms.HorizontalAlignment.Left);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_EndDate, 120, System.Windows.Forms.HorizontalAlignment.Left);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_Enabled, 70, System.Windows.Forms.HorizontalAlignment.Left);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_TotalRecipients, 100, System.Windows.Forms.HorizontalAlignment.Right);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_UniqueRecipients, 100, System.Windows.Forms.HorizontalAlignment.Right);
            RuleListView.Columns.Add(Properties.Resources.TransportRuleBanner_Property_Clicks, 80, System.Windows.Forms.HorizontalAlignment.Right);

        }

        public void Initialize(FormView parentSelectionFormView)
        {
            // Throws InvalidCastException if the given view is any other FormView type.
            this._parentView = (RulesSelectionFormView)parentSelectionFormView;

            // Add images for representing enabled/disabled rules
            System.Windows.Forms.ImageList ruleImages = new System.Windows.Forms.ImageList();
            // Adding order sets the image indexes: 0 for the enabled image and 1 for the disabled
            // image.
            ruleImages.Images.Add(Properties.Resources.EnabledImage);
            ruleImages.Images.Add(Properties.Resources.DisabledImage);

            // assign to this list view
            this.RuleListView.SmallImageList = ruleImages;

            // initialize selection actions to empty
            this._parentView.SelectionData.ActionsPaneItems.Clear();

            // actions that belong to the view itself
            this._parentView.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rules_Action1,
                Properties.Resources.Tasks_Rules_Action1_Description, -1, Properties.Resources.Tasks_Rules_Action1));
            // Each SyncAction takes display text, description, image index (-1 for no image) and a
            // tag. The tag repeats the display-text resource.
            this._parentView.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rules_Action2,
                Properties.Resources.Tasks_Rules_Action2_Description, -1, Properties.Resources.Tasks_Rules_Action2));
            // Separates the first two view actions from the rest in the action pane.
            this._parentView.ActionsPaneItems.Add(new ActionSeparator());
            this._parentView.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rules_Action3,
                Properties.Resources.Tasks_Rules_Action3_Description, -1, Properties.Resources.Tasks_Rules_Action3));
            // Only the display text gets the dialog suffix. The tag stays the bare resource, so
            // code that compares tags sees no suffix.
            this._parentView.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rules_Action4 + Properties.Resources.Tasks_DialogSuffix,
                Properties.Resources.Tasks_Rules_Action4_Description, -1, Properties.Resources.Tasks_Rules_Action4));
            this._parentView.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rules_Action5 + Properties.Resources.Tasks_DialogSuffix,
                Properties.Resources.Tasks_Rules_Action5_Description, -1, Properties.Resources.Tasks_Rules_Action5));
            this._parentView.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rules_Action6,
                Properties.Resources.Tasks_Rules_Action6_Description, -1, Properties.Resources.Tasks_Rules_Action6));
            this._parentView.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rules_Action7,
                Properties.Resources.Tasks_Rules_Action7_Description, -1, Properties.Resources.Tasks_Rules_Action7));

            // Properties is the only standard verb offered for a selection.
            this._parentView.SelectionData.EnabledStandardVerbs = StandardVerbs.Properties;
        }

        /// <summary>
        /// Collect the names of the rules selected in the detail pane listbox
        /// </summary>
        private string GetTransportRuleNamesFromListView()
        {
            // Every name is followed by CRLF, so rules "A" and "B" give "A\r\nB\r\n", and an empty
            // selection gives an empty string.
            StringBuilder names = new StringBuilder();

            foreach (System.Windows.Forms.ListViewItem item in this.RuleListView.SelectedItems)
            {
                names.Append(item.Text + "\r\n");
            }

            return names.ToString();
        }

        #region ListView Control Events

        /// <summary>
        /// when we right click on the listbox, show the matching context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RuleListView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens a menu here; left clicks reach the selection logic
            // through RuleListView_Click.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                bool selectionMenu;
                // GetItemAt returns null when the click lands on empty space below or beside the
                // rows.
                System.Windows.Forms.ListViewItem clickedItem = this.RuleListView.GetItemAt(e.X, e.Y);

                // If we didn't click on a selected item, show the context menu of the view instead
                if ((clickedItem == null) || (clickedItem.Selected == false))
                {
                    selectionMenu = false;
                }
                else
                {
                    selectionMenu = true;
                }

                // e.Location is relative to the list view but is converted through this control.
                // The two agree only because the list sits at the top-left of Panel1, which sits
                // at the top-left of this control.
                _parentView.ShowContextMenu(this.PointToScreen(e.Location), selectionMenu);
            }
        }

        /// <summary>
        /// Runs from both SelectedIndexChanged and Click, so one click can trigger it twice. Each
        /// run rebuilds the selection data from scratch, so repeated runs end in the same state.
        /// </summary>
        public void RuleListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // if no selections, revert back to initial state
                if (this.RuleListView.SelectedItems.Count == 0)
                {
                    // Drops the selection data, which also removes its actions from the action
                    // pane.
                    this._parentView.SelectionData.Clear();

                    UpdatePreview(null);

                    return;
                }

                // If one item is selected, offer the actions that fit this specific rule
                if (this.RuleListView.SelectedItems.Count == 1)
                {
                    // The false argument marks a single selection; the branch for several
                    // selections passes true.
                    this._parentView.SelectionData.Update(GetTransportRuleNamesFromListView(), false, null, null);
                    this._parentView.SelectionData.ActionsPaneItems.Clear();
                    this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_Edit,
                        Properties.Resources.Tasks_Rule_Edit_Description, -1, Properties.Resources.Tasks_Rule_Edit));

                    // A single selection means Items has at least one entry, so the Items[0] and
                    // Items[Count - 1] lookups below are valid.
                    TransportRule selectedRule = (TransportRule)this.RuleListView.SelectedItems[0].Tag;

                    if (!selectedRule.Enabled)
                    {
                        this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_Enable,
                            Properties.Resources.Tasks_Rule_Enable_Description, -1, Properties.Resources.Tasks_Rule_Enable));
                    }
                    else
                    {
                        this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_Disable,
                            Properties.Resources.Tasks_Rule_Disable_Description, -1, Properties.Resources.Tasks_Rule_Disable));
                    }

                    // a rule can only move up or down when it is not already the first or the last one
                    if (selectedRule.Priority > ((TransportRule)this.RuleListView.Items[0].Tag).Priority)
                    {
                        this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_MoveUp,
                            Properties.Resources.Tasks_Rule_MoveUp_Description, -1, Properties.Resources.Tasks_Rule_MoveUp));
                    }

                    // This check and the one above it assume the list is sorted by ascending
                    // Priority. With priorities 1, 2, 3, rule 1 gets only Move down, rule
                    // 3 only Move up, and rule 2 both. A rule that ties with the first or last
                    // item does not get that move.
                    if (selectedRule.Priority < ((TransportRule)this.RuleListView.Items[this.RuleListView.Items.Count - 1].Tag).Priority)
                    {
                        this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_MoveDown,
                            Properties.Resources.Tasks_Rule_MoveDown_Description, -1, Properties.Resources.Tasks_Rule_MoveDown));
                    }

                    this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_Copy,
                        Properties.Resources.Tasks_Rule_Copy_Description, -1, Properties.Resources.Tasks_Rule_Copy));
                    this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_Delete,
                        Properties.Resources.Tasks_Rule_Delete_Description, -1, Properties.Resources.Tasks_Rule_Delete));

                    // Only a single selection gets a rendered preview.
                    UpdatePreview(selectedRule);
                }
                else
                {
                    // With several rules selected, Enable, Disable, Move up and Move down are
                    // offered whatever each rule's state or position. Edit, Copy and Delete are
                    // left out.
                    this._parentView.SelectionData.Update(GetTransportRuleNamesFromListView(), true, null, null);
                    this._parentView.SelectionData.ActionsPaneItems.Clear();
                    this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_Enable,
                        Properties.Resources.Tasks_Rule_Enable_Description, -1, Properties.Resources.Tasks_Rule_Enable));
                    this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_Disable,
                        Properties.Resources.Tasks_Rule_Disable_Description, -1, Properties.Resources.Tasks_Rule_Disable));
                    this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_MoveUp,
                        Properties.Resources.Tasks_Rule_MoveUp_Description, -1, Properties.Resources.Tasks_Rule_MoveUp));
                    this._parentView.SelectionData.ActionsPaneItems.Add(new Action(Properties.Resources.Tasks_Rule_MoveDown,
                        Properties.Resources.Tasks_Rule_MoveDown_Description, -1, Properties.Resources.Tasks_Rule_MoveDown));

                    // Several selected rules show the same empty preview as no selection.
                    UpdatePreview(null);
                }

                // Here the multi-select flag is true exactly when the else branch above ran, so it
                // matches the value that branch passed.
                this._parentView.SelectionData.Update(GetTransportRuleNamesFromListView(), this.RuleListView.SelectedItems.Count > 1, null, null);

                // Show the name of the selected rule, or a general caption for several rules
                this._parentView.SelectionData.DisplayName = this.RuleListView.SelectedItems.Count == 1
                    ? String.Format(Properties.Resources.Tasks_Rule_SelectOne, this.RuleListView.SelectedItems[0].Text)
                    : Properties.Resources.Tasks_TransportRule_SelectionHint;

            }
            catch (Exception ex)
            {
                // Any failure, for example a Tag that is not a TransportRule, is traced and
                // swallowed. The selection actions may then be left partly rebuilt.
                BannerTransportAgentConstants.TraceSource.TraceException(ex, Properties.Resources.RulesSelectionControl_ListViewSelectionEvent);
            }
        }

        private void RuleListView_Click(object sender, EventArgs e)
        {
            // Rebuilds the actions even when a click leaves the selection unchanged and so raises
            // no SelectedIndexChanged.
            RuleListViewSelectedIndexChanged(sender, e);
        }

        private void RuleListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                // F5 asks the parent view to reload the rule list.
                this._parentView.GetInitialRulesList();
                e.Handled = true;
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // The parent view works out which rules to act on; nothing is passed from here.
                this._parentView.ActionDelete();
                e.Handled = true;
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                this._parentView.ActionEditRule();
                e.Handled = true;
                return;
            }

            // The Apps (menu) key opens the context menu without a mouse position.
            if (e.KeyCode == System.Windows.Forms.Keys.Apps)
            {
                if (sender is ListView)
                {
                    // Location is the list's position inside its panel, so the menu opens at this
                    // control's top-left corner. Unlike a right click, any selection at all gets
                    // the selection menu.
                    this._parentView.ShowContextMenu(this.PointToScreen(((ListView)sender).Location), this.RuleListView.SelectedItems.Count > 0);
                }

                e.Handled = true;
                return;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.A)
            {
                // Ctrl+A selects each item one by one. Every change raises SelectedIndexChanged,
                // so the action pane is rebuilt once per item and ends in the multi-select state.
                if (e.Control)
                {
                    foreach (ListViewItem item in this.RuleListView.Items)
                    {
                        item.Selected = true;
                    }

                    e.Handled = true;
                }
            }
        }

        private void RuleListView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only double-clicks with the left button are handled.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                System.Windows.Forms.ListViewItem clickedItem = this.RuleListView.GetItemAt(e.X, e.Y);
                // A double-click on empty space or on an unselected item opens the view's menu. A
                // double-click on a selected item does nothing here.
                if (clickedItem == null || !clickedItem.Selected)
                {
                    _parentView.ShowContextMenu(this.PointToScreen(e.Location), false);
                }
            }
        }

        #endregion

        /// <summary>
        /// Update the preview panel reflecting any changed rule
        /// </summary>
        internal void UpdatePreview(TransportRule rule)
        {
            // Null means no single rule is selected; the pane goes back to the same start page
            // InitializeComponent sets.
            if (rule == null)
            {
                WebPreviewPane.Url = new Uri(Properties.Resources.RulePreview_NoRuleSelected); // blank out preview
                return;
            }

            // load the page template
            string htmlTemplate = Properties.Resources.RulePreview_Template;

            try
            {
                // Collects one filled template per campaign. The template takes the adjusted style
                // sheet as {0} and the campaign HTML as {1}.
                string ruleHtml = "";

                // for each campaign the CSS, then the actual active content
                foreach (TransportRuleCampaign campaign in rule.Campaigns)
                {
                    // Before insertion, the style sheet has two resource strings removed and one
                    // replaced.
                    ruleHtml += String.Format(
                        htmlTemplate,
                        campaign.StyleSheet
                            .Replace(Properties.Resources.RulePreview_StyleRemove1, "")
                            .Replace(Properties.Resources.RulePreview_StyleRemove2, "")
                            .Replace(Properties.Resources.RulePreview_StyleFind, Properties.Resources.RulePreview_StyleReplace),
                        campaign.GetHtml(
                            Properties.Resources.RulePreview_UpdatePreviewHTML,
                            Guid.Empty,
                            true
                        )
                    );
                }

                // If a non campaign rule is empty, make a visual placeholder for it
                if (ruleHtml == "")
                {
                    ruleHtml += String.Format(
                        htmlTemplate,
                        Properties.Resources.RulePreview_NonCampaignRuleSelected,
                        Properties.Resources.RulePreview_UpdatePreviewHTML
                    );
                }

                // GetTempPath ends with a separator, so the file name is appended directly. Every
                // preview reuses this one file name and overwrites the previous preview.
                var previewFile = Path.GetTempPath() + Properties.Resources.RulePreview_TempFileName;

                // relative content of the page is resolved against the folder of this assembly
                string baseLocation = Assembly.GetExecutingAssembly().Location;
                // Trimming drops any trailing separator, so the suffix resource supplies the only
                // one. A folder ending in "\Agent\" becomes "\Agent" before the suffix is added.
                baseLocation = Properties.Resources.RulePreview_BasePrefix
                    + Path.GetDirectoryName(baseLocation).TrimEnd(new char[] { Path.DirectorySeparatorChar })
                    + Properties.Resources.RulePreview_BaseSuffix;

                // The using block closes the file before the browser loads it. The document
                // resource is a format with {0} for the base location and {1} for the rule HTML.
                using (var sw = File.CreateText(previewFile))
                    sw.Write(Properties.Resources.RulePreview_Document, baseLocation, ruleHtml);

                // The browser reloads from the file path, so the page reflects the content just
                // written.
                WebPreviewPane.Url = new Uri( previewFile );
            }
            catch (Exception ex)
            {
                // Failures are traced as errors and the browser keeps whatever page it last
                // showed.
                BannerTransportAgentConstants.TraceSource.TraceException(ex, Properties.Resources.RulePreview_TemplateFailed, EventSeverity.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed children are released when disposing is true; the base class handles
            // the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the list in the top panel and the preview in the bottom one, with 100-pixel
        /// minimums, and wires every list event handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.RuleListView = new System.Windows.Forms.ListView();
            this.WebPreviewPane = new System.Windows.Forms.WebBrowser();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // RuleListView
            // 
            this.RuleListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuleListView.Location = new System.Drawing.Point(0, 0);
            this.RuleListView.Name = "RuleListView";
            this.RuleListView.Size = new System.Drawing.Size(600, 200);
            this.RuleListView.TabIndex = 0;
            this.RuleListView.UseCompatibleStateImageBehavior = false;
            this.RuleListView.View = System.Windows.Forms.View.Details;
            this.RuleListView.SelectedIndexChanged += new System.EventHandler(this.RuleListViewSelectedIndexChanged);
            this.RuleListView.Click += new System.EventHandler(this.RuleListView_Click);
            this.RuleListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RuleListView_KeyUp);
            this.RuleListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RuleListView_MouseClick);
            this.RuleListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RuleListView_MouseDoubleClick);
            // 
            // WebPreviewPane
            // 
            this.WebPreviewPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebPreviewPane.Location = new System.Drawing.Point(0, 0);
            this.WebPreviewPane.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebPreviewPane.Name = "WebPreviewPane";
            this.WebPreviewPane.Size = new System.Drawing.Size(600, 246);
            this.WebPreviewPane.TabIndex = 0;
            this.WebPreviewPane.Url = new System.Uri(Properties.Resources.RulePreview_NoRuleSelected, System.UriKind.Absolute);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.RuleListView);
            this.splitContainer.Panel1MinSize = 100;
            this.splitContainer.Panel2.Controls.Add(this.WebPreviewPane);
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(600, 450);
            this.splitContainer.SplitterDistance = 200;
            this.splitContainer.SplitterWidth = 4;
            this.splitContainer.TabIndex = 0;
            // 
            // RulesSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "RulesSelectionControl";
            this.Size = new System.Drawing.Size(600, 450);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
