namespace App.Licensing
{
    partial class ObjectPickerForm2
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader headUser;
        private System.Windows.Forms.GroupBox gExplorerbar;
        private System.Windows.Forms.Button btnAdd50;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnProperty;
        private System.Windows.Forms.Button btnBro;
        private System.Windows.Forms.Button btnCancelSelect;
        private System.Windows.Forms.Button btnSelected;
        private System.Windows.Forms.ImageList imgList;
        internal System.Windows.Forms.ListView resultsList;
        internal System.Windows.Forms.Label infoLabel;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectPickerForm2));
            this.resultsList = new System.Windows.Forms.ListView();
            this.headUser = new System.Windows.Forms.ColumnHeader();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.gExplorerbar = new System.Windows.Forms.GroupBox();
            this.btnAdd50 = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnProperty = new System.Windows.Forms.Button();
            this.btnBro = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.btnSelected = new System.Windows.Forms.Button();
            this.btnCancelSelect = new System.Windows.Forms.Button();
            this.gExplorerbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultsList
            // 
            this.resultsList.AllowColumnReorder = true;
            this.resultsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headUser});
            this.resultsList.FullRowSelect = true;
            this.resultsList.GridLines = true;
            this.resultsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.resultsList.HideSelection = false;
            this.resultsList.HoverSelection = true;
            this.resultsList.LabelEdit = true;
            this.resultsList.Location = new System.Drawing.Point(6, 14);
            this.resultsList.Name = "resultsList";
            this.resultsList.ShowItemToolTips = true;
            this.resultsList.Size = new System.Drawing.Size(326, 176);
            this.resultsList.SmallImageList = this.imgList;
            this.resultsList.TabIndex = 0;
            this.resultsList.UseCompatibleStateImageBehavior = false;
            this.resultsList.View = System.Windows.Forms.View.Details;
            this.resultsList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.resultsList_AfterLabelEdit);
            this.resultsList.SelectedIndexChanged += new System.EventHandler(this.resultsList_SelectedIndexChanged);
            // 
            // headUser
            // 
            this.headUser.Text = "名称";
            this.headUser.Width = 500;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "");
            this.imgList.Images.SetKeyName(1, "");
            this.imgList.Images.SetKeyName(2, "");
            this.imgList.Images.SetKeyName(3, "");
            this.imgList.Images.SetKeyName(4, "TransportDocLib.ico");
            // 
            // gExplorerbar
            // 
            this.gExplorerbar.Controls.Add(this.btnAdd50);
            this.gExplorerbar.Controls.Add(this.btnRemove);
            this.gExplorerbar.Controls.Add(this.btnProperty);
            this.gExplorerbar.Controls.Add(this.btnBro);
            this.gExplorerbar.Controls.Add(this.resultsList);
            this.gExplorerbar.Location = new System.Drawing.Point(7, 3);
            this.gExplorerbar.Name = "gExplorerbar";
            this.gExplorerbar.Size = new System.Drawing.Size(338, 230);
            this.gExplorerbar.TabIndex = 0;
            this.gExplorerbar.TabStop = false;
            // 
            // btnAdd50
            // 
            this.btnAdd50.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd50.Image = global::LordeTro.BannerTransportAgentMMC.Properties.Resources.btnAdd50;
            this.btnAdd50.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd50.Location = new System.Drawing.Point(6, 196);
            this.btnAdd50.Name = "btnAdd50";
            this.btnAdd50.Size = new System.Drawing.Size(32, 28);
            this.btnAdd50.TabIndex = 1;
            this.btnAdd50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd50.UseVisualStyleBackColor = true;
            this.btnAdd50.Click += new System.EventHandler(this.btnAdd50_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRemove.Image = global::LordeTro.BannerTransportAgentMMC.Properties.Resources.btnRemove;
            this.btnRemove.Location = new System.Drawing.Point(44, 196);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(32, 28);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnProperty
            // 
            this.btnProperty.Enabled = false;
            this.btnProperty.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnProperty.Image = global::LordeTro.BannerTransportAgentMMC.Properties.Resources.btnSearch50;
            this.btnProperty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProperty.Location = new System.Drawing.Point(82, 196);
            this.btnProperty.Name = "btnProperty";
            this.btnProperty.Size = new System.Drawing.Size(32, 28);
            this.btnProperty.TabIndex = 3;
            this.btnProperty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProperty.UseVisualStyleBackColor = true;
            this.btnProperty.Click += new System.EventHandler(this.btnProperty_Click);
            // 
            // btnBro
            // 
            this.btnBro.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBro.Image = global::LordeTro.BannerTransportAgentMMC.Properties.Resources.btnAdd50;
            this.btnBro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBro.Location = new System.Drawing.Point(240, 196);
            this.btnBro.Name = "btnBro";
            this.btnBro.Size = new System.Drawing.Size(92, 28);
            this.btnBro.TabIndex = 4;
            this.btnBro.Text = "选择人员(&S)...";
            this.btnBro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBro.UseVisualStyleBackColor = true;
            this.btnBro.Click += new System.EventHandler(this.btnBro_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.infoLabel.Location = new System.Drawing.Point(7, 246);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(150, 12);
            this.infoLabel.TabIndex = 1;
            // 
            // btnSelected
            // 
            this.btnSelected.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelected.Location = new System.Drawing.Point(172, 238);
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new System.Drawing.Size(84, 28);
            this.btnSelected.TabIndex = 2;
            this.btnSelected.Text = "选择完成(&Y)";
            this.btnSelected.UseVisualStyleBackColor = true;
            this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
            // 
            // btnCancelSelect
            // 
            this.btnCancelSelect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelSelect.Location = new System.Drawing.Point(261, 238);
            this.btnCancelSelect.Name = "btnCancelSelect";
            this.btnCancelSelect.Size = new System.Drawing.Size(84, 28);
            this.btnCancelSelect.TabIndex = 3;
            this.btnCancelSelect.Text = "关闭(&C)";
            this.btnCancelSelect.UseVisualStyleBackColor = true;
            // 
            // ObjectPickerForm2
            // 
            this.AcceptButton = this.btnSelected;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelSelect;
            this.ClientSize = new System.Drawing.Size(352, 272);
            this.Controls.Add(this.btnSelected);
            this.Controls.Add(this.btnCancelSelect);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.gExplorerbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectPickerForm2";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.ObjectPickerForm2_Load);
            this.gExplorerbar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
