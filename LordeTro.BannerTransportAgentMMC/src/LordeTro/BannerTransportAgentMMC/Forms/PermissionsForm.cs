/*
 * Shows a dialog for editing a SecurityConfiguration: a top grid lists its security groups, and
 * the lower tabs show the selected group's members and permissions. Two binding sources connect
 * them: the group source binds to the configuration's "Groups" list, and the member source is
 * pointed at whichever group is selected, through its "Members" list. Selecting a group rebuilds
 * the permission checklist, and checking an item writes straight into that group's Permissions.
 * Edits go into the bound objects as they happen, so OK and Cancel only set the DialogResult.
 * Callers should read SecurityConfig afterwards, since Restore Defaults replaces the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.DirectoryServices;

using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.Security;
using LordeTro.BannerTransportAgentMMC.ViewModels;
using LordeTro.BannerTransportAgentMMC.Properties;
using LordeTro.Shared.Domain;
using LordeTro.Shared.Domain.Models.ObjectSearchers;
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgentMMC.Forms
{
    /// <summary>
    /// Provides the MMC user interface for managing security permissions.
    /// </summary>
    public sealed class PermissionsForm : Form
    {
        #region Public Properties

        /// <summary>
        /// Gets a reference to the currently selected SecurityConfiguration.
        /// </summary>
        public SecurityConfiguration SecurityConfig
        {
            // Returns the object the grids are bound to; after Restore Defaults this is a new
            // instance, not the one passed to the constructor.
            get { return _securityConfiguration; }
            private set { _securityConfiguration = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Represents a new instance of this class.
        /// </summary>
        public PermissionsForm(SecurityConfiguration securityConfiguration)
        {
            // Set before InitializeComponent so that font-based auto-scaling (AutoScaleMode.Font
            // with 8x15 base dimensions) lays the controls out for this font.
            this.Font = SystemFonts.MessageBoxFont;

            InitializeComponent();

            // Replaces the "Security" caption that InitializeComponent assigns.
            this.Text = Resources.SecurityPageText;

            //
            // Show help when requested.
            //
            this.HelpRequested += new HelpEventHandler(OnHelpRequested);

            // Must be assigned before binding, because the group binding source reads its "Groups"
            // member from this object.
            SecurityConfig = securityConfiguration;

            //
            // Bind the security configuration.
            //
            _securityGroupBindingSource.DataSource = SecurityConfig;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the <see cref="DataGridView.SelectionChanged"/> event.
        /// </summary>
        private void OnSecurityGroupsSelectionChanged(object sender, EventArgs e)
        {
            // Detached while the list is rebuilt, so that filling and checking items does not
            // write back into a group; if the method returns early, the handler stays detached and
            // the empty list cannot change anything.
            lstAvailablePermissions.ItemCheck -= new ItemCheckEventHandler(OnAvailablePermissionsItemCheck);
            lstAvailablePermissions.Items.Clear();

            // With MultiSelect off this is 0 or 1; when nothing is selected the permission list
            // stays empty.
            if (dgvSecurityGroups.SelectedRows.Count != 1)
            {
                return;
            }

            SecurityGroup group = dgvSecurityGroups.SelectedRows[0].DataBoundItem as SecurityGroup;
            // The member binding source's DataMember is "Members", so the member grid now shows
            // this group's Members list.
            _securityMemberBindingSource.DataSource = group;

            //
            // Insert permissions.
            //
            lstAvailablePermissions.Items.Clear();
            // Lists every Permission value except None, in enum order.
            foreach (Permission permission in Enum.GetValues(typeof(Permission)))
            {
                if (permission != Permission.None)
                {
                    // Each item starts checked when the group already holds it; for example, a new
                    // group starts with Read and Modify checked.
                    lstAvailablePermissions.Items.Add(new PermissionViewModel(permission), group.Permissions.Contains(permission));
                }
            }

            lstAvailablePermissions.DisplayMember = "DisplayName";
            // Reattached only after all items are added, so from here on only user clicks reach
            // the group.
            lstAvailablePermissions.ItemCheck += new ItemCheckEventHandler(OnAvailablePermissionsItemCheck);
        }

        /// <summary>
        /// Handles the <see cref="CheckedListBox.ItemCheck"/> event.
        /// </summary>
        private void OnAvailablePermissionsItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the item's state changes, so e.NewValue is the state being
            // applied and is mirrored into the group.
            if (dgvSecurityGroups.SelectedRows.Count != 1)
            {
                return;
            }

            SecurityGroup group = dgvSecurityGroups.SelectedRows[0].DataBoundItem as SecurityGroup;
            if (group == null)
            {
                return;
            }

            //
            // Determine the permission.
            //
            Permission permission = ((PermissionViewModel)lstAvailablePermissions.Items[e.Index]).Permission;
            // Forces None to stay unchecked so it never enters a group's Permissions.
            if (permission == Permission.None)
            {
                e.NewValue = CheckState.Unchecked;
            }
            else if (e.NewValue == CheckState.Checked)
            {
                // The Contains guards keep Permissions free of duplicates and make unchecking an
                // absent value do nothing.
                if (!group.Permissions.Contains(permission))
                {
                    group.Permissions.Add(permission);
                }
            }
            else if (group.Permissions.Contains(permission))
            {
                group.Permissions.Remove(permission);
            }
        }

        /// <summary>
        /// Handles the <see cref="DataGridView.RowsAdded"/> event and selects the added security group.
        /// </summary>
        private void OnSecurityGroupAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // RowIndex is the first of the added rows; selecting it raises SelectionChanged, which
            // binds that group's members and permissions.
            dgvSecurityGroups.Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Handles the <see cref="Button.Click"/> event and adds a new security group.
        /// </summary>
        private void OnSecurityGroupAdd(object sender, EventArgs e)
        {
            // New groups get a fixed name and Read plus Modify permissions; the user can rename
            // them in the name column.
            SecurityGroup group = new SecurityGroup("New Security Group");
            group.Permissions.Add(Permission.Read);
            group.Permissions.Add(Permission.Modify);

            // Appends the group to the configuration's Groups list; the grid's RowsAdded handler
            // then selects the new row.
            _securityGroupBindingSource.Add(group);
        }

        /// <summary>
        /// Handles the <see cref="Button.Click"/> event and removes the selected security member.
        /// </summary>
        private void OnRemoveSecurityMemberClick(object sender, EventArgs e)
        {
            // Both a group and a member must be selected; the member source is bound to the
            // selected group.
            if (dgvSecurityGroups.SelectedRows.Count != 1 || dgvSecurityMembers.SelectedRows.Count != 1)
            {
                return;
            }

            SecurityMember member = dgvSecurityMembers.SelectedRows[0].DataBoundItem as SecurityMember;
            if (member == null)
            {
                return;
            }

            // Removing through the binding source takes the member out of the bound group's
            // Members list.
            _securityMemberBindingSource.Remove(member);
        }

        /// <summary>
        /// Handles the <see cref="Button.Click"/> event and adds the members found by a directory search.
        /// </summary>
        private void OnAddSecurityMemberClick(object sender, EventArgs e)
        {
            if (dgvSecurityGroups.SelectedRows.Count != 1)
            {
                return;
            }

            SecurityGroup group = dgvSecurityGroups.SelectedRows[0].DataBoundItem as SecurityGroup;
            if (group == null)
            {
                return;
            }

            try
            {
                ActiveDirectorySearcher searcher = LordeTroSharedObjectSearcherFactory.GetActiveDirectorySearcher(UniqueIdFormat.LoginName, "LDAP://RootDSE", string.Empty, (int)(SearchScope.Base | SearchScope.OneLevel | SearchScope.Subtree), string.Empty);

                //
                // Query for matches.
                //
                IEnumerable<IObjectSearchResult> searchResults = LordeTroSharedObjectSearchDlg.ReturnDialogResults(this, searcher, true, null);

                // Results come from the modal search dialog shown to the user.
                foreach (IObjectSearchResult searchResult in searchResults)
                {
                    string displayName = searchResult.DisplayName;
                    // The result's Id is stored as the member's Name and compared against existing
                    // members to detect duplicates; results with an empty Id are skipped.
                    string loginName = searchResult.Id;

                    //
                    // Make sure it is not empty.
                    //
                    if (loginName != string.Empty)
                    {
                        //
                        // Skip members that are already in the group.
                        //
                        if (!group.Members.Any(m => m.Name == loginName))
                        {
                            // Only User results become users; every other object class is stored
                            // as a Group member.
                            SecurityMember newMember = new SecurityMember((searchResult.Type == ObjectClasses.User ? MemberType.User : MemberType.Group), loginName, displayName);
                            // Added to group.Members through the binding source, so a repeated id
                            // later in the same result set also fails the Any check and is
                            // skipped.
                            _securityMemberBindingSource.Add(newMember);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating the searcher, showing the dialog or adding members is
                // logged as a warning and shown to the user; members added before the failure stay
                // in the group.
                Logger.Instance.Log(ex, "Failed to validate SQL connection.", EventSeverity.Warning);
                MessageBox.Show(ex.Message, "Operation Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the <see cref="Control.HelpRequested"/> event.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hevent)
        {
            string topic = "html/security.htm";
            // Index 1 of generalTabControl is the Permissions tab, so the topic becomes
            // "html/security.htm#permissions".
            if (generalTabControl.SelectedIndex == 1)
            {
                topic = string.Concat(topic, "#permissions");
            }

            Help.ShowHelp(this, MMCHelp.MMCHelpFile, HelpNavigator.Topic, topic);
            // Marked handled so the help request is not processed further.
            hevent.Handled = true;
        }

        #endregion

        #region Private data table population methods

        /// <summary>
        /// Handles the <see cref="DataGridView.CellValueNeeded"/> event and supplies the member type icon.
        /// </summary>
        private void OnDataGridViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Row index -1 is the column header, which has no member.
            if (e.RowIndex >= 0)
            {
                // The type column has no DataPropertyName, so in virtual mode its image is
                // supplied only here.
                if (e.ColumnIndex == securityMemberTypeColumn.Index)
                {
                    SecurityMember member = dgvSecurityMembers.Rows[e.RowIndex].DataBoundItem as SecurityMember;
                    if (member == null)
                    {
                        return;
                    }

                    switch (member.Type)
                    {
                        // Undefined members show the Group icon; any other unlisted type gets no
                        // image.
                        case MemberType.Undefined:
                            e.Value = imageList.Images["Group"];
                            return;

                        case MemberType.Group:
                            e.Value = imageList.Images["Group"];
                            return;

                        case MemberType.User:
                            break;

                        default:
                            return;
                    }

                    // The "User" and "Group" keys are assigned to the image list's first two
                    // images in InitializeComponent.
                    e.Value = imageList.Images["User"];
                }
            }
        }

        #endregion

        #region Private delete methods

        /// <summary>
        /// Removes the selected security group.
        /// </summary>
        private void OnSecurityGroupRemove(object sender, EventArgs e)
        {
            // Only a single selected group can be removed; its members and permissions go with it.
            if (dgvSecurityGroups.SelectedRows.Count != 1)
            {
                return;
            }

            SecurityGroup group = dgvSecurityGroups.SelectedRows[0].DataBoundItem as SecurityGroup;
            if (group == null)
            {
                return;
            }

            _securityGroupBindingSource.Remove(group);
        }

        /// <summary>
        /// Restores the default security configuration.
        /// </summary>
        private void OnDefaultsClick(object sender, EventArgs e)
        {
            // Cancel is the default button, so only an explicit OK restores the defaults.
            if (DialogResult.OK == MessageBox.Show(Resources.RestoreDefaultsConfirmation, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // Replaces the whole configuration; groups edited or added so far are dropped from
                // the dialog's view.
                SecurityConfig = new SecurityConfiguration(true);
                // Rebinding makes the group grid reload from the new object's Groups list.
                _securityGroupBindingSource.DataSource = SecurityConfig;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Frees, releases, or resets unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The container owns both binding sources and the image list, which were
                    // created with it.
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Code Snippet

        /// <summary>
        /// Holds the components that Dispose releases.
        /// </summary>
        private IContainer components;
        private TabControl generalTabControl;
        private TabPage membersTabPage;
        private Panel buttonPanel;
        private Button cancelButton;
        private Button okButton;
        private TabPage permissionsTabPage;
        private Panel securityMemberTabPanel;
        private Button removeSecurityMemberButton;
        private Button addSecurityMemberButton;
        private TabControl securityTabControl;
        private TabPage securityGroupTabPage;
        private Panel securityGroupTabPanel;
        private Button securityGroupRemoveButton;
        private Button securityGroupAddButton;
        private DataGridView dgvSecurityGroups;
        private DataGridView dgvSecurityMembers;
        private CheckedListBox lstAvailablePermissions;
        private BindingSource _securityGroupBindingSource;
        private BindingSource _securityMemberBindingSource;
        private DataGridViewImageColumn securityGroupIconColumn;
        private DataGridViewTextBoxColumn securityGroupNameColumn;
        private ImageList imageList;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn loginNameColumn;
        private DataGridViewTextBoxColumn objectClassColumn;
        private SplitContainer securityGroupSplitContainer;
        private DataGridViewImageColumn securityMemberTypeColumn;
        private DataGridViewTextBoxColumn securityMemberDisplayNameColumn;
        private DataGridViewTextBoxColumn securityMemberLoginNameColumn;
        private Button defaultsButton;
        /// <summary>
        /// Backing field for SecurityConfig.
        /// </summary>
        private SecurityConfiguration _securityConfiguration;

        /// <summary>
        /// Contains initialization code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionsForm));
            this.generalTabControl = new System.Windows.Forms.TabControl();
            this.membersTabPage = new System.Windows.Forms.TabPage();
            this.dgvSecurityMembers = new System.Windows.Forms.DataGridView();
            this.securityMemberTypeColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.securityMemberDisplayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.securityMemberLoginNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._securityMemberBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.securityMemberTabPanel = new System.Windows.Forms.Panel();
            this.removeSecurityMemberButton = new System.Windows.Forms.Button();
            this.addSecurityMemberButton = new System.Windows.Forms.Button();
            this.permissionsTabPage = new System.Windows.Forms.TabPage();
            this.lstAvailablePermissions = new System.Windows.Forms.CheckedListBox();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.defaultsButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.securityTabControl = new System.Windows.Forms.TabControl();
            this.securityGroupTabPage = new System.Windows.Forms.TabPage();
            this.dgvSecurityGroups = new System.Windows.Forms.DataGridView();
            this.securityGroupIconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.securityGroupNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._securityGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.securityGroupTabPanel = new System.Windows.Forms.Panel();
            this.securityGroupRemoveButton = new System.Windows.Forms.Button();
            this.securityGroupAddButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.securityGroupSplitContainer = new System.Windows.Forms.SplitContainer();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.generalTabControl.SuspendLayout();
            this.membersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._securityMemberBindingSource)).BeginInit();
            this.securityMemberTabPanel.SuspendLayout();
            this.permissionsTabPage.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.securityTabControl.SuspendLayout();
            this.securityGroupTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._securityGroupBindingSource)).BeginInit();
            this.securityGroupTabPanel.SuspendLayout();
            this.securityGroupSplitContainer.Panel1.SuspendLayout();
            this.securityGroupSplitContainer.Panel2.SuspendLayout();
            this.securityGroupSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // generalTabControl
            // 
            this.generalTabControl.Controls.Add(this.membersTabPage);
            this.generalTabControl.Controls.Add(this.permissionsTabPage);
            this.generalTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalTabControl.Location = new System.Drawing.Point(3, 3);
            this.generalTabControl.Name = "generalTabControl";
            this.generalTabControl.SelectedIndex = 0;
            this.generalTabControl.Size = new System.Drawing.Size(806, 296);
            this.generalTabControl.TabIndex = 0;
            // 
            // membersTabPage
            // 
            this.membersTabPage.Controls.Add(this.dgvSecurityMembers);
            this.membersTabPage.Controls.Add(this.securityMemberTabPanel);
            this.membersTabPage.Location = new System.Drawing.Point(4, 25);
            this.membersTabPage.Name = "membersTabPage";
            this.membersTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.membersTabPage.Size = new System.Drawing.Size(798, 267);
            this.membersTabPage.TabIndex = 0;
            this.membersTabPage.Text = "Members";
            this.membersTabPage.UseVisualStyleBackColor = true;
            // 
            // dgvSecurityMembers
            // 
            this.dgvSecurityMembers.AllowUserToAddRows = false;
            this.dgvSecurityMembers.AllowUserToDeleteRows = false;
            this.dgvSecurityMembers.AllowUserToResizeColumns = false;
            this.dgvSecurityMembers.AllowUserToResizeRows = false;
            this.dgvSecurityMembers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSecurityMembers.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSecurityMembers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSecurityMembers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSecurityMembers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.securityMemberTypeColumn,
            this.securityMemberDisplayNameColumn,
            this.securityMemberLoginNameColumn});
            this.dgvSecurityMembers.DataSource = this._securityMemberBindingSource;
            this.dgvSecurityMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSecurityMembers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSecurityMembers.Location = new System.Drawing.Point(3, 3);
            this.dgvSecurityMembers.MultiSelect = false;
            this.dgvSecurityMembers.Name = "dgvSecurityMembers";
            this.dgvSecurityMembers.ReadOnly = true;
            this.dgvSecurityMembers.RowHeadersVisible = false;
            this.dgvSecurityMembers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSecurityMembers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSecurityMembers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSecurityMembers.Size = new System.Drawing.Size(792, 216);
            this.dgvSecurityMembers.TabIndex = 0;
            this.dgvSecurityMembers.VirtualMode = true;
            this.dgvSecurityMembers.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.OnDataGridViewCellValueNeeded);
            // 
            // securityMemberTypeColumn
            // 
            this.securityMemberTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.securityMemberTypeColumn.FillWeight = 10F;
            this.securityMemberTypeColumn.HeaderText = "";
            this.securityMemberTypeColumn.MinimumWidth = 24;
            this.securityMemberTypeColumn.Name = "securityMemberTypeColumn";
            this.securityMemberTypeColumn.ReadOnly = true;
            this.securityMemberTypeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.securityMemberTypeColumn.Width = 24;
            // 
            // securityMemberDisplayNameColumn
            // 
            this.securityMemberDisplayNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.securityMemberDisplayNameColumn.DataPropertyName = "DisplayName";
            this.securityMemberDisplayNameColumn.FillWeight = 50F;
            this.securityMemberDisplayNameColumn.HeaderText = "Display Name";
            this.securityMemberDisplayNameColumn.MinimumWidth = 100;
            this.securityMemberDisplayNameColumn.Name = "securityMemberDisplayNameColumn";
            this.securityMemberDisplayNameColumn.ReadOnly = true;
            // 
            // securityMemberLoginNameColumn
            // 
            this.securityMemberLoginNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.securityMemberLoginNameColumn.DataPropertyName = "Name";
            this.securityMemberLoginNameColumn.FillWeight = 40F;
            this.securityMemberLoginNameColumn.HeaderText = "Account";
            this.securityMemberLoginNameColumn.MinimumWidth = 100;
            this.securityMemberLoginNameColumn.Name = "securityMemberLoginNameColumn";
            this.securityMemberLoginNameColumn.ReadOnly = true;
            this.securityMemberLoginNameColumn.Width = 100;
            // 
            // _securityMemberBindingSource
            // 
            this._securityMemberBindingSource.DataMember = "Members";
            // 
            // securityMemberTabPanel
            // 
            this.securityMemberTabPanel.BackColor = System.Drawing.SystemColors.Window;
            this.securityMemberTabPanel.Controls.Add(this.removeSecurityMemberButton);
            this.securityMemberTabPanel.Controls.Add(this.addSecurityMemberButton);
            this.securityMemberTabPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.securityMemberTabPanel.Location = new System.Drawing.Point(3, 219);
            this.securityMemberTabPanel.Name = "securityMemberTabPanel";
            this.securityMemberTabPanel.Padding = new System.Windows.Forms.Padding(3);
            this.securityMemberTabPanel.Size = new System.Drawing.Size(792, 45);
            this.securityMemberTabPanel.TabIndex = 1;
            // 
            // removeSecurityMemberButton
            // 
            this.removeSecurityMemberButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.removeSecurityMemberButton.Image = Resources.Remove;
            this.removeSecurityMemberButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.removeSecurityMemberButton.Location = new System.Drawing.Point(103, 3);
            this.removeSecurityMemberButton.Name = "removeSecurityMemberButton";
            this.removeSecurityMemberButton.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.removeSecurityMemberButton.Size = new System.Drawing.Size(100, 39);
            this.removeSecurityMemberButton.TabIndex = 1;
            this.removeSecurityMemberButton.Text = "&Remove";
            this.removeSecurityMemberButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.removeSecurityMemberButton.UseVisualStyleBackColor = true;
            this.removeSecurityMemberButton.Click += new System.EventHandler(this.OnRemoveSecurityMemberClick);
            // 
            // addSecurityMemberButton
            // 
            this.addSecurityMemberButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.addSecurityMemberButton.Image = Resources.Add;
            this.addSecurityMemberButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addSecurityMemberButton.Location = new System.Drawing.Point(3, 3);
            this.addSecurityMemberButton.Name = "addSecurityMemberButton";
            this.addSecurityMemberButton.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.addSecurityMemberButton.Size = new System.Drawing.Size(100, 39);
            this.addSecurityMemberButton.TabIndex = 0;
            this.addSecurityMemberButton.Text = "&Add...";
            this.addSecurityMemberButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addSecurityMemberButton.UseVisualStyleBackColor = true;
            this.addSecurityMemberButton.Click += new System.EventHandler(this.OnAddSecurityMemberClick);
            // 
            // permissionsTabPage
            // 
            this.permissionsTabPage.Controls.Add(this.lstAvailablePermissions);
            this.permissionsTabPage.Location = new System.Drawing.Point(4, 25);
            this.permissionsTabPage.Name = "permissionsTabPage";
            this.permissionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.permissionsTabPage.Size = new System.Drawing.Size(798, 267);
            this.permissionsTabPage.TabIndex = 1;
            this.permissionsTabPage.Text = "Permissions";
            this.permissionsTabPage.UseVisualStyleBackColor = true;
            // 
            // lstAvailablePermissions
            // 
            this.lstAvailablePermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAvailablePermissions.FormattingEnabled = true;
            this.lstAvailablePermissions.Location = new System.Drawing.Point(3, 3);
            this.lstAvailablePermissions.Name = "lstAvailablePermissions";
            this.lstAvailablePermissions.Size = new System.Drawing.Size(792, 261);
            this.lstAvailablePermissions.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.defaultsButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(5, 583);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(812, 51);
            this.buttonPanel.TabIndex = 1;
            // 
            // defaultsButton
            // 
            this.defaultsButton.Location = new System.Drawing.Point(12, 13);
            this.defaultsButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultsButton.Name = "defaultsButton";
            this.defaultsButton.Size = new System.Drawing.Size(120, 23);
            this.defaultsButton.TabIndex = 0;
            this.defaultsButton.Text = "Restore &Defaults";
            this.defaultsButton.UseVisualStyleBackColor = true;
            this.defaultsButton.Click += new System.EventHandler(this.OnDefaultsClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(712, 13);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(85, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = Resources.Cancel;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(621, 13);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = Resources.OK;
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // securityTabControl
            // 
            this.securityTabControl.Controls.Add(this.securityGroupTabPage);
            this.securityTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityTabControl.Location = new System.Drawing.Point(3, 3);
            this.securityTabControl.Name = "securityTabControl";
            this.securityTabControl.SelectedIndex = 0;
            this.securityTabControl.Size = new System.Drawing.Size(806, 265);
            this.securityTabControl.TabIndex = 0;
            // 
            // securityGroupTabPage
            // 
            this.securityGroupTabPage.Controls.Add(this.dgvSecurityGroups);
            this.securityGroupTabPage.Controls.Add(this.securityGroupTabPanel);
            this.securityGroupTabPage.Location = new System.Drawing.Point(4, 25);
            this.securityGroupTabPage.Name = "securityGroupTabPage";
            this.securityGroupTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.securityGroupTabPage.Size = new System.Drawing.Size(798, 236);
            this.securityGroupTabPage.TabIndex = 0;
            this.securityGroupTabPage.Text = "Security Groups";
            this.securityGroupTabPage.UseVisualStyleBackColor = true;
            // 
            // dgvSecurityGroups
            // 
            this.dgvSecurityGroups.AllowUserToAddRows = false;
            this.dgvSecurityGroups.AllowUserToDeleteRows = false;
            this.dgvSecurityGroups.AllowUserToResizeColumns = false;
            this.dgvSecurityGroups.AllowUserToResizeRows = false;
            this.dgvSecurityGroups.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSecurityGroups.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSecurityGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSecurityGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSecurityGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.securityGroupIconColumn,
            this.securityGroupNameColumn});
            this.dgvSecurityGroups.DataSource = this._securityGroupBindingSource;
            this.dgvSecurityGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSecurityGroups.Location = new System.Drawing.Point(3, 3);
            this.dgvSecurityGroups.MultiSelect = false;
            this.dgvSecurityGroups.Name = "dgvSecurityGroups";
            this.dgvSecurityGroups.RowHeadersVisible = false;
            this.dgvSecurityGroups.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSecurityGroups.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSecurityGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSecurityGroups.Size = new System.Drawing.Size(792, 185);
            this.dgvSecurityGroups.TabIndex = 0;
            this.dgvSecurityGroups.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnSecurityGroupAdded);
            this.dgvSecurityGroups.SelectionChanged += new System.EventHandler(this.OnSecurityGroupsSelectionChanged);
            // 
            // securityGroupIconColumn
            // 
            this.securityGroupIconColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.securityGroupIconColumn.FillWeight = 10F;
            this.securityGroupIconColumn.HeaderText = "";
            this.securityGroupIconColumn.Image = Resources.SecurityGroup;
            this.securityGroupIconColumn.Name = "securityGroupIconColumn";
            this.securityGroupIconColumn.ReadOnly = true;
            this.securityGroupIconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.securityGroupIconColumn.Width = 24;
            // 
            // securityGroupNameColumn
            // 
            this.securityGroupNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.securityGroupNameColumn.DataPropertyName = "Name";
            this.securityGroupNameColumn.FillWeight = 90F;
            this.securityGroupNameColumn.HeaderText = "Name";
            this.securityGroupNameColumn.MinimumWidth = 100;
            this.securityGroupNameColumn.Name = "securityGroupNameColumn";
            // 
            // _securityGroupBindingSource
            // 
            this._securityGroupBindingSource.DataMember = "Groups";
            // 
            // securityGroupTabPanel
            // 
            this.securityGroupTabPanel.BackColor = System.Drawing.SystemColors.Window;
            this.securityGroupTabPanel.Controls.Add(this.securityGroupRemoveButton);
            this.securityGroupTabPanel.Controls.Add(this.securityGroupAddButton);
            this.securityGroupTabPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.securityGroupTabPanel.Location = new System.Drawing.Point(3, 188);
            this.securityGroupTabPanel.Name = "securityGroupTabPanel";
            this.securityGroupTabPanel.Padding = new System.Windows.Forms.Padding(3);
            this.securityGroupTabPanel.Size = new System.Drawing.Size(792, 45);
            this.securityGroupTabPanel.TabIndex = 1;
            // 
            // securityGroupRemoveButton
            // 
            this.securityGroupRemoveButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.securityGroupRemoveButton.Image = Resources.Remove;
            this.securityGroupRemoveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.securityGroupRemoveButton.Location = new System.Drawing.Point(103, 3);
            this.securityGroupRemoveButton.Name = "securityGroupRemoveButton";
            this.securityGroupRemoveButton.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.securityGroupRemoveButton.Size = new System.Drawing.Size(100, 39);
            this.securityGroupRemoveButton.TabIndex = 1;
            this.securityGroupRemoveButton.Text = "&Remove";
            this.securityGroupRemoveButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.securityGroupRemoveButton.UseVisualStyleBackColor = true;
            this.securityGroupRemoveButton.Click += new System.EventHandler(this.OnSecurityGroupRemove);
            // 
            // securityGroupAddButton
            // 
            this.securityGroupAddButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.securityGroupAddButton.Image = Resources.Add;
            this.securityGroupAddButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.securityGroupAddButton.Location = new System.Drawing.Point(3, 3);
            this.securityGroupAddButton.Name = "securityGroupAddButton";
            this.securityGroupAddButton.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.securityGroupAddButton.Size = new System.Drawing.Size(100, 39);
            this.securityGroupAddButton.TabIndex = 0;
            this.securityGroupAddButton.Text = "&Add...";
            this.securityGroupAddButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.securityGroupAddButton.UseVisualStyleBackColor = true;
            this.securityGroupAddButton.Click += new System.EventHandler(this.OnSecurityGroupAdd);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "User");
            this.imageList.Images.SetKeyName(1, "Group");
            // 
            // securityGroupSplitContainer
            // 
            this.securityGroupSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securityGroupSplitContainer.Location = new System.Drawing.Point(5, 4);
            this.securityGroupSplitContainer.Name = "securityGroupSplitContainer";
            this.securityGroupSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // securityGroupSplitContainer.Panel1
            // 
            this.securityGroupSplitContainer.Panel1.Controls.Add(this.securityTabControl);
            this.securityGroupSplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(3);
            this.securityGroupSplitContainer.Panel1MinSize = 100;
            // 
            // securityGroupSplitContainer.Panel2
            // 
            this.securityGroupSplitContainer.Panel2.Controls.Add(this.generalTabControl);
            this.securityGroupSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.securityGroupSplitContainer.Panel2MinSize = 100;
            this.securityGroupSplitContainer.Size = new System.Drawing.Size(812, 579);
            this.securityGroupSplitContainer.SplitterDistance = 271;
            this.securityGroupSplitContainer.SplitterWidth = 6;
            this.securityGroupSplitContainer.TabIndex = 0;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.FillWeight = 50F;
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.MinimumWidth = 100;
            this.nameColumn.Name = "nameColumn";
            // 
            // loginNameColumn
            // 
            this.loginNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.loginNameColumn.DataPropertyName = "DisplayName";
            this.loginNameColumn.FillWeight = 50F;
            this.loginNameColumn.HeaderText = "Display Name";
            this.loginNameColumn.MinimumWidth = 100;
            this.loginNameColumn.Name = "loginNameColumn";
            this.loginNameColumn.ReadOnly = true;
            // 
            // objectClassColumn
            // 
            this.objectClassColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.objectClassColumn.DataPropertyName = "Name";
            this.objectClassColumn.FillWeight = 40F;
            this.objectClassColumn.HeaderText = "Account";
            this.objectClassColumn.MinimumWidth = 100;
            this.objectClassColumn.Name = "objectClassColumn";
            this.objectClassColumn.ReadOnly = true;
            this.objectClassColumn.Width = 100;
            // 
            // PermissionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(822, 638);
            this.Controls.Add(this.securityGroupSplitContainer);
            this.Controls.Add(this.buttonPanel);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "PermissionsForm";
            this.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Text = "Security";
            this.generalTabControl.ResumeLayout(false);
            this.membersTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._securityMemberBindingSource)).EndInit();
            this.securityMemberTabPanel.ResumeLayout(false);
            this.permissionsTabPage.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.securityTabControl.ResumeLayout(false);
            this.securityGroupTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._securityGroupBindingSource)).EndInit();
            this.securityGroupTabPanel.ResumeLayout(false);
            this.securityGroupSplitContainer.Panel1.ResumeLayout(false);
            this.securityGroupSplitContainer.Panel2.ResumeLayout(false);
            this.securityGroupSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Code Snippet
    }
}
