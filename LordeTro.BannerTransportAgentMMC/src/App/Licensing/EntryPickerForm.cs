/*
 * A dialog for keeping a list of text entries that the user can add, rename and remove in place,
 * and hand back to the caller. Add puts a blank row in the list and opens it for editing. Every
 * committed edit goes through the after-label-edit check. OK copies all rows into selectedNames,
 * which the caller reads once the dialog has closed with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LordeTro.Shared.Infrastructure;

namespace App.Licensing
{
    internal sealed class EntryPickerForm : Form
    {
        /// <summary>
        /// Used both as the start position in selectedNames and as the single selected row's index.
        /// </summary>
        private const int FirstIndex = 0;

        private IContainer components;
        private ColumnHeader columnHeader;
        private GroupBox groupBox;
        private Button btnRemove;
        private Button btnEdit;
        private Button btnOk;
        private Button btnCancel;
        private Button btnAdd;
        private ImageList imageList;
        internal ListView entryList;
        internal Label statusLabel;
        /// <summary>
        /// Stays empty until OK is clicked, so a cancelled dialog gives a zero-length array rather
        /// than null.
        /// </summary>
        internal string[] selectedNames = new string[0];

        internal EntryPickerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button is enabled only when exactly one row is selected, so this opens that row for
        /// in-place editing.
        /// </summary>
        private void BtnEditClick(object sender, EventArgs e)
        {
            try
            {
                if (entryList.SelectedItems.Count == 1)
                {
                    entryList.SelectedItems[FirstIndex].BeginEdit();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, ex.Message);
            }
        }

        private void BtnRemoveClick(object sender, EventArgs e)
        {
            try
            {
                if (entryList.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in entryList.SelectedItems)
                    {
                        item.Remove();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Copies the text of every row, not just the selected ones, in list order: three rows give
        /// a three-element array, and an empty list gives an empty one.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            try
            {
                int index = FirstIndex;
                selectedNames = new string[entryList.Items.Count];
                foreach (ListViewItem item in entryList.Items)
                {
                    selectedNames[index] = item.Text;
                    index += 1;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Both buttons start disabled in InitializeComponent and are switched here, so Edit needs
        /// exactly one selected row and Remove needs at least one.
        /// </summary>
        private void EntryListSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btnEdit.Enabled = (entryList.SelectedItems.Count == 1);
                btnRemove.Enabled = (entryList.SelectedItems.Count > 0);
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, ex.Message);
            }
        }

        private void EntryListAfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                string text;
                // A null label (edit cancelled) or a blank one keeps the row's current text, so a
                // freshly added row left blank stays empty.
                if (string.IsNullOrWhiteSpace(e.Label))
                {
                    text = entryList.Items[e.Item].Text;
                }
                else
                {
                    text = e.Label;
                }
                entryList.Items[e.Item].Text = text;
                // When the helper returns false, the user is shown a message, the edit is
                // cancelled and the row is removed, whatever they answer.
                if (!MailAddressHelper.HasDuplicateListItem(entryList, entryList.Items[e.Item]))
                {
                    MessageBox.Show(this, StringTable.ExistedInAllowedList, StringTable.PromotedTip, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    e.CancelEdit = true;
                    entryList.Items.Remove(entryList.Items[e.Item]);
                }
                else
                {
                    entryList.Items[e.Item].Text = text;
                    e.CancelEdit = false;
                }
                btnAdd.Enabled = true;
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, ex.Message);
            }
        }

        /// <summary>
        /// Moves focus to the Add button so the first key press can start a new entry.
        /// </summary>
        private void EntryPickerFormShown(object sender, EventArgs e)
        {
            Focus();
            btnAdd.Focus();
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            try
            {
                // The new row starts blank with image 0, and the edit opened here is committed
                // through EntryListAfterLabelEdit.
                ListViewItem item = new ListViewItem();
                item.Text = string.Empty;
                item.ImageIndex = 0;
                entryList.Items.Add(item);
                entryList.Items[item.Index].BeginEdit();
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The image list was created with components as its container, so disposing the
                // container also releases it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EntryPickerForm));
            entryList = new ListView();
            columnHeader = new ColumnHeader();
            imageList = new ImageList(components);
            groupBox = new GroupBox();
            btnAdd = new Button();
            btnRemove = new Button();
            btnEdit = new Button();
            statusLabel = new Label();
            btnOk = new Button();
            btnCancel = new Button();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // entryList
            // 
            entryList.AllowColumnReorder = true;
            entryList.Columns.AddRange(new ColumnHeader[] { columnHeader });
            entryList.FullRowSelect = true;
            entryList.GridLines = true;
            entryList.HeaderStyle = (ColumnHeaderStyle)ValueTable.GetInt32(5216);
            entryList.HideSelection = false;
            entryList.LabelEdit = true;
            entryList.LabelWrap = false;
            entryList.Location = new Point(ValueTable.GetInt32(5232), ValueTable.GetInt32(5236));
            entryList.Name = EncodedStringTable.ReadString(5767);
            entryList.ShowGroups = false;
            entryList.Size = new Size(ValueTable.GetInt32(5244), ValueTable.GetInt32(5248));
            entryList.SmallImageList = imageList;
            entryList.TabIndex = ValueTable.GetInt32(5252);
            entryList.UseCompatibleStateImageBehavior = false;
            entryList.View = (View)ValueTable.GetInt32(5260);
            entryList.AfterLabelEdit += new LabelEditEventHandler(EntryListAfterLabelEdit);
            entryList.SelectedIndexChanged += new EventHandler(EntryListSelectedIndexChanged);
            // 
            // columnHeader
            // 
            columnHeader.Text = StringTable.EntryColumnHeader;
            columnHeader.Width = ValueTable.GetInt32(5264);
            // 
            // imageList
            // 
            imageList.ImageStream = (ImageListStreamer)resources.GetObject(EncodedStringTable.ReadString(5804));
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, EncodedStringTable.ReadString(10309));
            // 
            // groupBox
            // 
            groupBox.Controls.Add(btnAdd);
            groupBox.Controls.Add(btnRemove);
            groupBox.Controls.Add(btnEdit);
            groupBox.Controls.Add(entryList);
            groupBox.Location = new Point(ValueTable.GetInt32(5272), ValueTable.GetInt32(5276));
            groupBox.Name = EncodedStringTable.ReadString(5960);
            groupBox.Size = new Size(ValueTable.GetInt32(5280), ValueTable.GetInt32(5284));
            groupBox.TabIndex = ValueTable.GetInt32(5288);
            groupBox.TabStop = false;
            // 
            // btnAdd
            // 
            btnAdd.Cursor = Cursors.Hand;
            btnAdd.FlatStyle = (FlatStyle)ValueTable.GetInt32(5296);
            btnAdd.Image = global::LordeTro.BannerTransportAgentMMC.Properties.Resources.Add;
            btnAdd.ImageAlign = (ContentAlignment)ValueTable.GetInt32(5300);
            btnAdd.Location = new Point(ValueTable.GetInt32(5304), ValueTable.GetInt32(5308));
            btnAdd.Name = EncodedStringTable.ReadString(5985);
            btnAdd.Size = new Size(ValueTable.GetInt32(5312), ValueTable.GetInt32(5316));
            btnAdd.TabIndex = ValueTable.GetInt32(5320);
            btnAdd.Text = EncodedStringTable.ReadString(10332);
            btnAdd.TextAlign = (ContentAlignment)ValueTable.GetInt32(5324);
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(BtnAddClick);
            // 
            // btnRemove
            // 
            btnRemove.Cursor = Cursors.Hand;
            btnRemove.Enabled = false;
            btnRemove.FlatStyle = (FlatStyle)ValueTable.GetInt32(5336);
            btnRemove.Image = global::LordeTro.BannerTransportAgentMMC.Properties.Resources.Remove;
            btnRemove.ImageAlign = (ContentAlignment)ValueTable.GetInt32(5340);
            btnRemove.Location = new Point(ValueTable.GetInt32(5344), ValueTable.GetInt32(5348));
            btnRemove.Name = EncodedStringTable.ReadString(6049);
            btnRemove.Size = new Size(ValueTable.GetInt32(5352), ValueTable.GetInt32(5356));
            btnRemove.TabIndex = ValueTable.GetInt32(5360);
            btnRemove.Text = EncodedStringTable.ReadString(10363);
            btnRemove.TextAlign = (ContentAlignment)ValueTable.GetInt32(5364);
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new EventHandler(BtnRemoveClick);
            // 
            // btnEdit
            // 
            btnEdit.Cursor = Cursors.Hand;
            btnEdit.Enabled = false;
            btnEdit.FlatStyle = (FlatStyle)ValueTable.GetInt32(5376);
            btnEdit.Image = global::LordeTro.BannerTransportAgentMMC.Properties.Resources.Edit;
            btnEdit.ImageAlign = (ContentAlignment)ValueTable.GetInt32(5380);
            btnEdit.Location = new Point(ValueTable.GetInt32(5384), ValueTable.GetInt32(5388));
            btnEdit.Name = EncodedStringTable.ReadString(6074);
            btnEdit.Size = new Size(ValueTable.GetInt32(5392), ValueTable.GetInt32(5396));
            btnEdit.TabIndex = ValueTable.GetInt32(5400);
            btnEdit.Text = StringTable.Edit;
            btnEdit.TextAlign = (ContentAlignment)ValueTable.GetInt32(5404);
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += new EventHandler(BtnEditClick);
            // 
            // statusLabel
            // 
            statusLabel.AutoSize = true;
            statusLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(5416), (FontStyle)ValueTable.GetInt32(5420), (GraphicsUnit)ValueTable.GetInt32(5424), (byte)ValueTable.GetInt32(5428));
            statusLabel.Location = new Point(ValueTable.GetInt32(5432), ValueTable.GetInt32(5436));
            statusLabel.Name = EncodedStringTable.ReadString(475);
            statusLabel.Size = new Size(ValueTable.GetInt32(5440), ValueTable.GetInt32(5444));
            statusLabel.TabIndex = ValueTable.GetInt32(5448);
            statusLabel.Text = EncodedStringTable.ReadString(6185);
            // 
            // btnOk
            // 
            btnOk.DialogResult = (DialogResult)ValueTable.GetInt32(5452);
            btnOk.Location = new Point(ValueTable.GetInt32(5456), ValueTable.GetInt32(5460));
            btnOk.Name = EncodedStringTable.ReadString(950);
            btnOk.Size = new Size(ValueTable.GetInt32(5464), ValueTable.GetInt32(5468));
            btnOk.TabIndex = ValueTable.GetInt32(5472);
            btnOk.Text = StringTable.OK;
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(BtnOkClick);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = (DialogResult)ValueTable.GetInt32(5480);
            btnCancel.Location = new Point(ValueTable.GetInt32(5484), ValueTable.GetInt32(5488));
            btnCancel.Name = EncodedStringTable.ReadString(967);
            btnCancel.Size = new Size(ValueTable.GetInt32(5492), ValueTable.GetInt32(5496));
            btnCancel.TabIndex = ValueTable.GetInt32(5500);
            btnCancel.Text = StringTable.Cancel;
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // EntryPickerForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(ValueTable.GetSingle(5508), ValueTable.GetSingle(5512));
            AutoScaleMode = (AutoScaleMode)ValueTable.GetInt32(5516);
            CancelButton = btnCancel;
            ClientSize = new Size(ValueTable.GetInt32(5520), ValueTable.GetInt32(5524));
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(statusLabel);
            Controls.Add(groupBox);
            FormBorderStyle = (FormBorderStyle)ValueTable.GetInt32(5528);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = EncodedStringTable.ReadString(10376);
            ShowInTaskbar = false;
            SizeGripStyle = (SizeGripStyle)ValueTable.GetInt32(5544);
            StartPosition = (FormStartPosition)ValueTable.GetInt32(5548);
            Text = EncodedStringTable.ReadString(6245);
            Shown += new EventHandler(EntryPickerFormShown);
            groupBox.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
