/*
 * A dialog that edits a ConfigurationPointData through WinForms data binding. The grid lists the
 * local points from ListLocalPointData, and three NumericUpDown controls are bound to the common
 * registration port and to the scrap-point and upload-point heartbeat intervals. The constructor
 * builds the controls, then attaches the bindings, so edits flow into the bound objects. OK and
 * Cancel close the dialog with their DialogResult, and the help button opens a topic chosen by the
 * active tab.
 */
namespace LordeTro.BannerTransportAgentMMC.Forms
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Security;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;  
    using System.Configuration;

    using LordeTro.BannerTransportAgent.Common.Models.Configuration;
    using LordeTro.BannerTransportAgentMMC.Properties;
    
    public sealed class GlobalConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the same reference the controls are bound to, so the caller can read the edited
        /// values from it after the dialog closes.
        /// </summary>
        public ConfigurationPointData ConfigData { get; private set; }

        /// <summary>
        /// 新增窗口
        /// </summary>
        public GlobalConfigForm(ConfigurationPointData configData)
        {
            // Must run first, because every control field is null until it has been created here.
            InitializeComponent();

            // Replaces the fixed "Global Configuration" text set in InitializeComponent with the
            // resource string.
            this.Text = Resources.GlobalConfigFormTitle;

            this.HelpRequested += new HelpEventHandler(GlobalConfigForm_HelpRequested);

            this.ConfigData = configData;

            // 数据绑定
            this.listLocalPointsBindingSource.DataSource = configData.ListLocalPointData;
            // The grid binds to the LocalPoints list reached through the binding source, and its
            // columns match rows by DataPropertyName (LicenseFile, LicenseLimitation, Times,
            // Interval, Cache).
            this.localPointsGridView.DataMember = "LocalPoints";

            // 通讯端口
            this.commonRegPortNUD.DataBindings.Clear();
            // Clearing first leaves a single binding on Value, since adding a second binding for
            // the same property throws. The designer limits the port to 0–65535.
            this.commonRegPortNUD.DataBindings.Add("Value", configData.ListLocalPointData.CommonRegPoint, "Port");

            this.uploadPointHeartbeatIntervalNUD.DataBindings.Clear();
            // The dotted path walks into the nested UploadPointConfig object. The bound value
            // replaces the designer default of 30 and must fall within 1–3600.
            this.uploadPointHeartbeatIntervalNUD.DataBindings.Add("Value", configData.HeartbeatConfig, "UploadPointConfig.HeartbeatInterval");

            this.scrapPointHeartbeatIntervalNUD.DataBindings.Clear();
            this.scrapPointHeartbeatIntervalNUD.DataBindings.Add("Value", configData.HeartbeatConfig, "ScrapPointConfig.HeartbeatInterval");
        }

        /// <summary>
        /// The components container owns the BindingSource, so disposing it releases that as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancel = new System.Windows.Forms.Button();
            this.ok = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.funcTabControl = new System.Windows.Forms.TabControl();
            this.configTabPage = new System.Windows.Forms.TabPage();
            this.localPointsGridView = new System.Windows.Forms.DataGridView();
            this.licenseFileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenseLimitationDataGridViewNumericUpDownColumn = new LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn();
            this.timesDataGridViewNumericUpDownColumn = new LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn();
            this.intervalDataGridViewNumericUpDownColumn = new LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn();
            this.cacheDataGridViewNumericUpDownColumn = new LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn();
            this.listLocalPointsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.commonRegPortPanel = new System.Windows.Forms.Panel();
            this.commonRegPortNUD = new System.Windows.Forms.NumericUpDown();
            this.commonRegPortLabel = new System.Windows.Forms.Label();
            this.heartbeatTabPage = new System.Windows.Forms.TabPage();
            this.heartbeatGroupBox = new System.Windows.Forms.GroupBox();
            this.scrapPointHeartbeatIntervalNUD = new System.Windows.Forms.NumericUpDown();
            this.uploadPointHeartbeatIntervalNUD = new System.Windows.Forms.NumericUpDown();
            this.scrapPointLabel = new System.Windows.Forms.Label();
            this.heartbeatTipLabel = new System.Windows.Forms.Label();
            this.hostnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewNumericUpDownColumn1 = new LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn();
            this.publicIPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.publicPortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.versionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.funcTabControl.SuspendLayout();
            this.configTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.localPointsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listLocalPointsBindingSource)).BeginInit();
            this.commonRegPortPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commonRegPortNUD)).BeginInit();
            this.heartbeatTabPage.SuspendLayout();
            this.heartbeatGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrapPointHeartbeatIntervalNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uploadPointHeartbeatIntervalNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.cancel);
            this.panel1.Controls.Add(this.ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 326);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 36);
            this.panel1.TabIndex = 1;
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(397, 6);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 1;
            this.cancel.Text = Resources.CancelButtonText;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(316, 6);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 0;
            this.ok.Text = Resources.OKButtonText;
            this.ok.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.funcTabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 6, 6, 0);
            this.panel2.Size = new System.Drawing.Size(484, 326);
            this.panel2.TabIndex = 0;
            // 
            // funcTabControl
            // 
            this.funcTabControl.Controls.Add(this.configTabPage);
            this.funcTabControl.Controls.Add(this.heartbeatTabPage);
            this.funcTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.funcTabControl.Location = new System.Drawing.Point(6, 6);
            this.funcTabControl.Name = "funcTabControl";
            this.funcTabControl.SelectedIndex = 0;
            this.funcTabControl.Size = new System.Drawing.Size(472, 320);
            this.funcTabControl.TabIndex = 0;
            // 
            // configTabPage
            // 
            this.configTabPage.Controls.Add(this.localPointsGridView);
            this.configTabPage.Controls.Add(this.commonRegPortPanel);
            this.configTabPage.Location = new System.Drawing.Point(4, 22);
            this.configTabPage.Name = "configTabPage";
            this.configTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.configTabPage.Size = new System.Drawing.Size(464, 294);
            this.configTabPage.TabIndex = 0;
            this.configTabPage.Text = "Function";
            this.configTabPage.UseVisualStyleBackColor = true;
            // 
            // localPointsGridView
            // 
            this.localPointsGridView.AllowUserToAddRows = false;
            this.localPointsGridView.AllowUserToDeleteRows = false;
            this.localPointsGridView.AllowUserToOrderColumns = true;
            this.localPointsGridView.AllowUserToResizeColumns = false;
            this.localPointsGridView.AllowUserToResizeRows = false;
            this.localPointsGridView.AutoGenerateColumns = false;
            this.localPointsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.localPointsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.licenseFileDataGridViewTextBoxColumn,
            this.licenseLimitationDataGridViewNumericUpDownColumn,
            this.timesDataGridViewNumericUpDownColumn,
            this.intervalDataGridViewNumericUpDownColumn,
            this.cacheDataGridViewNumericUpDownColumn});
            this.localPointsGridView.DataSource = this.listLocalPointsBindingSource;
            this.localPointsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localPointsGridView.Location = new System.Drawing.Point(3, 39);
            this.localPointsGridView.MultiSelect = false;
            this.localPointsGridView.Name = "localPointsGridView";
            this.localPointsGridView.RowHeadersVisible = false;
            this.localPointsGridView.RowTemplate.Height = 23;
            this.localPointsGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.localPointsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.localPointsGridView.Size = new System.Drawing.Size(458, 252);
            this.localPointsGridView.TabIndex = 1;
            // 
            // licenseFileDataGridViewTextBoxColumn
            // 
            this.licenseFileDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.licenseFileDataGridViewTextBoxColumn.DataPropertyName = "LicenseFile";
            this.licenseFileDataGridViewTextBoxColumn.HeaderText = "License File";
            this.licenseFileDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.licenseFileDataGridViewTextBoxColumn.Name = "licenseFileDataGridViewTextBoxColumn";
            this.licenseFileDataGridViewTextBoxColumn.ReadOnly = true;
            this.licenseFileDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // licenseLimitationDataGridViewNumericUpDownColumn
            // 
            this.licenseLimitationDataGridViewNumericUpDownColumn.DataPropertyName = "LicenseLimitation";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.licenseLimitationDataGridViewNumericUpDownColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.licenseLimitationDataGridViewNumericUpDownColumn.HeaderText = "License Limitation";
            this.licenseLimitationDataGridViewNumericUpDownColumn.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.licenseLimitationDataGridViewNumericUpDownColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.licenseLimitationDataGridViewNumericUpDownColumn.MinimumWidth = 60;
            this.licenseLimitationDataGridViewNumericUpDownColumn.Name = "licenseLimitationDataGridViewNumericUpDownColumn";
            this.licenseLimitationDataGridViewNumericUpDownColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.licenseLimitationDataGridViewNumericUpDownColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.licenseLimitationDataGridViewNumericUpDownColumn.ThousandsSeparator = true;
            this.licenseLimitationDataGridViewNumericUpDownColumn.Width = 90;
            // 
            // timesDataGridViewNumericUpDownColumn
            // 
            this.timesDataGridViewNumericUpDownColumn.DataPropertyName = "Times";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F);
            this.timesDataGridViewNumericUpDownColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.timesDataGridViewNumericUpDownColumn.HeaderText = "Times";
            this.timesDataGridViewNumericUpDownColumn.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.timesDataGridViewNumericUpDownColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timesDataGridViewNumericUpDownColumn.MinimumWidth = 50;
            this.timesDataGridViewNumericUpDownColumn.Name = "timesDataGridViewNumericUpDownColumn";
            this.timesDataGridViewNumericUpDownColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.timesDataGridViewNumericUpDownColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.timesDataGridViewNumericUpDownColumn.ThousandsSeparator = true;
            this.timesDataGridViewNumericUpDownColumn.Width = 60;
            // 
            // intervalDataGridViewNumericUpDownColumn
            // 
            this.intervalDataGridViewNumericUpDownColumn.DataPropertyName = "Interval";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F);
            this.intervalDataGridViewNumericUpDownColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.intervalDataGridViewNumericUpDownColumn.HeaderText = "Interval";
            this.intervalDataGridViewNumericUpDownColumn.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.intervalDataGridViewNumericUpDownColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalDataGridViewNumericUpDownColumn.MinimumWidth = 50;
            this.intervalDataGridViewNumericUpDownColumn.Name = "intervalDataGridViewNumericUpDownColumn";
            this.intervalDataGridViewNumericUpDownColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.intervalDataGridViewNumericUpDownColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.intervalDataGridViewNumericUpDownColumn.ThousandsSeparator = true;
            this.intervalDataGridViewNumericUpDownColumn.Width = 60;
            // 
            // cacheDataGridViewNumericUpDownColumn
            // 
            this.cacheDataGridViewNumericUpDownColumn.DataPropertyName = "Cache";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 9F);
            this.cacheDataGridViewNumericUpDownColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.cacheDataGridViewNumericUpDownColumn.HeaderText = "Cache";
            this.cacheDataGridViewNumericUpDownColumn.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.cacheDataGridViewNumericUpDownColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cacheDataGridViewNumericUpDownColumn.MinimumWidth = 50;
            this.cacheDataGridViewNumericUpDownColumn.Name = "cacheDataGridViewNumericUpDownColumn";
            this.cacheDataGridViewNumericUpDownColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cacheDataGridViewNumericUpDownColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cacheDataGridViewNumericUpDownColumn.ThousandsSeparator = true;
            this.cacheDataGridViewNumericUpDownColumn.Width = 60;
            // 
            // commonRegPortPanel
            // 
            this.commonRegPortPanel.Controls.Add(this.commonRegPortNUD);
            this.commonRegPortPanel.Controls.Add(this.commonRegPortLabel);
            this.commonRegPortPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.commonRegPortPanel.Location = new System.Drawing.Point(3, 3);
            this.commonRegPortPanel.Name = "commonRegPortPanel";
            this.commonRegPortPanel.Size = new System.Drawing.Size(458, 36);
            this.commonRegPortPanel.TabIndex = 0;
            // 
            // commonRegPortNUD
            // 
            this.commonRegPortNUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.commonRegPortNUD.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.commonRegPortNUD.Location = new System.Drawing.Point(358, 8);
            this.commonRegPortNUD.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.commonRegPortNUD.Name = "commonRegPortNUD";
            this.commonRegPortNUD.Size = new System.Drawing.Size(94, 21);
            this.commonRegPortNUD.TabIndex = 1;
            this.commonRegPortNUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.commonRegPortNUD.ThousandsSeparator = true;
            // 
            // commonRegPortLabel
            // 
            this.commonRegPortLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.commonRegPortLabel.Location = new System.Drawing.Point(0, 0);
            this.commonRegPortLabel.Name = "commonRegPortLabel";
            this.commonRegPortLabel.Size = new System.Drawing.Size(300, 36);
            this.commonRegPortLabel.TabIndex = 0;
            this.commonRegPortLabel.Text = "Registration port:";
            this.commonRegPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // heartbeatTabPage
            // 
            this.heartbeatTabPage.Controls.Add(this.heartbeatGroupBox);
            this.heartbeatTabPage.Location = new System.Drawing.Point(4, 22);
            this.heartbeatTabPage.Name = "heartbeatTabPage";
            this.heartbeatTabPage.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.heartbeatTabPage.Size = new System.Drawing.Size(464, 294);
            this.heartbeatTabPage.TabIndex = 1;
            this.heartbeatTabPage.Text = "Heartbeat";
            this.heartbeatTabPage.UseVisualStyleBackColor = true;
            // 
            // heartbeatGroupBox
            // 
            this.heartbeatGroupBox.Controls.Add(this.scrapPointHeartbeatIntervalNUD);
            this.heartbeatGroupBox.Controls.Add(this.uploadPointHeartbeatIntervalNUD);
            this.heartbeatGroupBox.Controls.Add(this.scrapPointLabel);
            this.heartbeatGroupBox.Controls.Add(this.heartbeatTipLabel);
            this.heartbeatGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.heartbeatGroupBox.Location = new System.Drawing.Point(6, 6);
            this.heartbeatGroupBox.Name = "heartbeatGroupBox";
            this.heartbeatGroupBox.Size = new System.Drawing.Size(452, 110);
            this.heartbeatGroupBox.TabIndex = 0;
            this.heartbeatGroupBox.TabStop = false;
            this.heartbeatGroupBox.Text = "Heartbeat interval";
            // 
            // scrapPointHeartbeatIntervalNUD
            // 
            this.scrapPointHeartbeatIntervalNUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.scrapPointHeartbeatIntervalNUD.Location = new System.Drawing.Point(346, 24);
            this.scrapPointHeartbeatIntervalNUD.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.scrapPointHeartbeatIntervalNUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.scrapPointHeartbeatIntervalNUD.Name = "scrapPointHeartbeatIntervalNUD";
            this.scrapPointHeartbeatIntervalNUD.Size = new System.Drawing.Size(94, 21);
            this.scrapPointHeartbeatIntervalNUD.TabIndex = 1;
            this.scrapPointHeartbeatIntervalNUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.scrapPointHeartbeatIntervalNUD.ThousandsSeparator = true;
            this.scrapPointHeartbeatIntervalNUD.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // uploadPointHeartbeatIntervalNUD
            // 
            this.uploadPointHeartbeatIntervalNUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadPointHeartbeatIntervalNUD.Location = new System.Drawing.Point(346, 51);
            this.uploadPointHeartbeatIntervalNUD.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.uploadPointHeartbeatIntervalNUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uploadPointHeartbeatIntervalNUD.Name = "uploadPointHeartbeatIntervalNUD";
            this.uploadPointHeartbeatIntervalNUD.Size = new System.Drawing.Size(94, 21);
            this.uploadPointHeartbeatIntervalNUD.TabIndex = 2;
            this.uploadPointHeartbeatIntervalNUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.uploadPointHeartbeatIntervalNUD.ThousandsSeparator = true;
            this.uploadPointHeartbeatIntervalNUD.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // scrapPointLabel
            // 
            this.scrapPointLabel.AutoSize = true;
            this.scrapPointLabel.Location = new System.Drawing.Point(12, 28);
            this.scrapPointLabel.Name = "scrapPointLabel";
            this.scrapPointLabel.Size = new System.Drawing.Size(137, 12);
            this.scrapPointLabel.TabIndex = 0;
            this.scrapPointLabel.Text = "Scrap point (seconds):";
            // 
            // heartbeatTipLabel
            // 
            this.heartbeatTipLabel.AutoSize = true;
            this.heartbeatTipLabel.Location = new System.Drawing.Point(12, 84);
            this.heartbeatTipLabel.Name = "heartbeatTipLabel";
            this.heartbeatTipLabel.Size = new System.Drawing.Size(245, 12);
            this.heartbeatTipLabel.TabIndex = 3;
            this.heartbeatTipLabel.Text = "Intervals between heartbeats, in seconds.";
            // 
            // hostnameDataGridViewTextBoxColumn
            // 
            this.hostnameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hostnameDataGridViewTextBoxColumn.DataPropertyName = "LicenseFile";
            this.hostnameDataGridViewTextBoxColumn.HeaderText = "License File";
            this.hostnameDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.hostnameDataGridViewTextBoxColumn.Name = "hostnameDataGridViewTextBoxColumn";
            this.hostnameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            this.dataGridViewNumericUpDownColumn1.DataPropertyName = "LicenseLimitation";
            this.dataGridViewNumericUpDownColumn1.HeaderText = "License Limitation";
            this.dataGridViewNumericUpDownColumn1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.MinimumWidth = 60;
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            this.dataGridViewNumericUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumericUpDownColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewNumericUpDownColumn1.ThousandsSeparator = true;
            this.dataGridViewNumericUpDownColumn1.Width = 90;
            // 
            // publicIPDataGridViewTextBoxColumn
            // 
            this.publicIPDataGridViewTextBoxColumn.DataPropertyName = "Times";
            this.publicIPDataGridViewTextBoxColumn.HeaderText = "Times";
            this.publicIPDataGridViewTextBoxColumn.MaxInputLength = 15;
            this.publicIPDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.publicIPDataGridViewTextBoxColumn.Name = "publicIPDataGridViewTextBoxColumn";
            this.publicIPDataGridViewTextBoxColumn.Width = 60;
            // 
            // publicPortDataGridViewTextBoxColumn
            // 
            this.publicPortDataGridViewTextBoxColumn.DataPropertyName = "Interval";
            this.publicPortDataGridViewTextBoxColumn.HeaderText = "Interval";
            this.publicPortDataGridViewTextBoxColumn.MaxInputLength = 5;
            this.publicPortDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.publicPortDataGridViewTextBoxColumn.Name = "publicPortDataGridViewTextBoxColumn";
            this.publicPortDataGridViewTextBoxColumn.Width = 60;
            // 
            // versionDataGridViewTextBoxColumn
            // 
            this.versionDataGridViewTextBoxColumn.DataPropertyName = "Cache";
            this.versionDataGridViewTextBoxColumn.HeaderText = "Cache";
            this.versionDataGridViewTextBoxColumn.MaxInputLength = 10;
            this.versionDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.versionDataGridViewTextBoxColumn.Name = "versionDataGridViewTextBoxColumn";
            this.versionDataGridViewTextBoxColumn.Width = 60;
            // 
            // GlobalConfigForm
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "GlobalConfigForm";
            this.Text = "Global Configuration";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.funcTabControl.ResumeLayout(false);
            this.configTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.localPointsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listLocalPointsBindingSource)).EndInit();
            this.commonRegPortPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.commonRegPortNUD)).EndInit();
            this.heartbeatTabPage.ResumeLayout(false);
            this.heartbeatGroupBox.ResumeLayout(false);
            this.heartbeatGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scrapPointHeartbeatIntervalNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uploadPointHeartbeatIntervalNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Appends a tab-specific suffix to the base topic. For example, the Heartbeat tab (index
        /// 1) gives GlobalConfigURL + GlobalHeartbeatURL, and any other index keeps only the base
        /// topic.
        /// </summary>
        void GlobalConfigForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            string helpTopic = MMCHelp.GlobalConfigURL;
            switch (this.funcTabControl.SelectedIndex)
            {
                case 0:
                    helpTopic = helpTopic + MMCHelp.GlobalFuncURL;
                    break;

                case 1:
                    helpTopic = helpTopic + MMCHelp.GlobalHeartbeatURL;
                    break;
        }

            Help.ShowHelp(this,
                          MMCHelp.MMCHelpFile,
                          HelpNavigator.Topic,
                          helpTopic);

            // Marks the request as handled so that no further help processing runs for it.
            hlpevent.Handled = true;
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl funcTabControl;
        private System.Windows.Forms.TabPage configTabPage;
        private System.Windows.Forms.TabPage heartbeatTabPage;
        private System.Windows.Forms.Label commonRegPortLabel;
        private System.Windows.Forms.Panel commonRegPortPanel;
        private System.Windows.Forms.NumericUpDown commonRegPortNUD;
        private System.Windows.Forms.DataGridView localPointsGridView;
        private System.Windows.Forms.BindingSource listLocalPointsBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn hostnameDataGridViewTextBoxColumn;
        private LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn publicIPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn publicPortDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn versionDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox heartbeatGroupBox;
        private System.Windows.Forms.Label heartbeatTipLabel;
        private System.Windows.Forms.NumericUpDown scrapPointHeartbeatIntervalNUD;
        private System.Windows.Forms.NumericUpDown uploadPointHeartbeatIntervalNUD;
        private System.Windows.Forms.Label scrapPointLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn licenseFileDataGridViewTextBoxColumn;
        private LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn licenseLimitationDataGridViewNumericUpDownColumn;
        private LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn timesDataGridViewNumericUpDownColumn;
        private LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn intervalDataGridViewNumericUpDownColumn;
        private LordeTro.Forms.UserControls.DataGridViewNumericUpDown.DataGridViewNumericUpDownColumn cacheDataGridViewNumericUpDownColumn;
    }
}
