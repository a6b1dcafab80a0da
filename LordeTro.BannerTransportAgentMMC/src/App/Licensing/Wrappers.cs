// The one-call helpers that the snap-in's obfuscated forms call: each is the plain framework call its call sites imply.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LordeTro.Forms.UserControls.DataGridViewNumericUpDown;

namespace App.Licensing
{
    internal static class SelfHolder123
    {
        internal static ComponentResourceManager Call(Type t) { return new ComponentResourceManager(t); }
    }
    internal static class Sentinel015
    {
        internal static Type Call(RuntimeTypeHandle h) { return Type.GetTypeFromHandle(h); }
    }
    internal static class ResourceObjectHolder
    {
        internal static object Invoke(ComponentResourceManager r, string name) { return r.GetObject(name); }
    }
    internal static class InstanceHolder0492
    {
        internal static DataGridViewCellStyle Call() { return new DataGridViewCellStyle(); }
    }
    internal static class InstanceHolder0982
    {
        internal static ListViewItem Call(string text) { return new ListViewItem(text); }
    }
    internal static class InstanceHolder018
    {
        internal static Button Call() { return new Button(); }
    }
    internal static class SelfHolder025
    {
        internal static GroupBox Call() { return new GroupBox(); }
    }
    internal static class InstanceHolder0642
    {
        internal static TabControl Call() { return new TabControl(); }
    }
    internal static class TabPageHolder
    {
        internal static TabPage Call() { return new TabPage(); }
    }
    internal static class Sentinel082
    {
        internal static Label Call() { return new Label(); }
    }
    internal static class UpDownHolder
    {
        internal static NumericUpDown Call() { return new NumericUpDown(); }
    }
    internal static class InstanceHolder130
    {
        internal static CheckBox Call() { return new CheckBox(); }
    }
    internal static class SingletonHolder0382
    {
        internal static DateTimePicker Call() { return new DateTimePicker(); }
    }
    internal static class PictureBoxHolder
    {
        internal static PictureBox Call() { return new PictureBox(); }
    }
    internal static class TextBoxHolder
    {
        internal static TextBox Call() { return new TextBox(); }
    }
    internal static class InstanceHolder0422
    {
        internal static DataGridView Call() { return new DataGridView(); }
    }
    internal static class TextColumnHolder
    {
        internal static DataGridViewTextBoxColumn Call() { return new DataGridViewTextBoxColumn(); }
    }
    internal static class SingletonHolder1172
    {
        internal static DataGridViewNumericUpDownColumn Call() { return new DataGridViewNumericUpDownColumn(); }
    }
    internal static class SingletonHolder1312
    {
        internal static DataGridViewCheckBoxColumn Call() { return new DataGridViewCheckBoxColumn(); }
    }
    internal static class Sentinel070
    {
        internal static ListView Call() { return new ListView(); }
    }
    internal static class ColumnHeaderHolder
    {
        internal static ColumnHeader Call() { return new ColumnHeader(); }
    }
    internal static class InstanceHolder045
    {
        internal static Panel Call() { return new Panel(); }
    }
    internal static class InstanceHolder0482
    {
        internal static Font Call(string family, float size, FontStyle style, GraphicsUnit unit, byte charSet) { return new Font(family, size, style, unit, charSet); }
    }
    internal static class Sentinel136
    {
        internal static void Invoke(Control c) { c.SuspendLayout(); }
        internal static void Call(Control c) { c.SuspendLayout(); }
    }
    internal static class InstanceHolder066
    {
        internal static void Invoke(ISupportInitialize c) { c.BeginInit(); }
    }
    internal static class SingletonHolder131
    {
        internal static void Invoke(ISupportInitialize c) { c.EndInit(); }
    }
    internal static class SingletonHolder119
    {
        internal static void Invoke(Control c, bool performLayout) { c.ResumeLayout(performLayout); }
        internal static void Call(Control c, bool performLayout) { c.ResumeLayout(performLayout); }
    }
    internal static class LayoutHolder
    {
        internal static void Invoke(Control c) { c.PerformLayout(); }
        internal static void Call(Control c) { c.PerformLayout(); }
    }
    internal static class SingletonHolder1052
    {
        internal static Control.ControlCollection Invoke(Control c) { return c.Controls; }
        internal static Control.ControlCollection Call(Control c) { return c.Controls; }
    }
    internal static class SelfHolder035
    {
        internal static void Invoke(Control.ControlCollection controls, Control c) { controls.Add(c); }
    }
    internal static class SelfHolder106
    {
        internal static void Invoke(Control c, Point p) { c.Location = p; }
    }
    internal static class InstanceHolder0662
    {
        internal static void Invoke(TabPage c, Point p) { c.Location = p; }
    }
    internal static class InstanceHolder0572
    {
        internal static void Invoke(Control c, string name) { c.Name = name; }
        internal static void Call(Control c, string name) { c.Name = name; }
    }
    internal static class SelfHolder022
    {
        internal static void Invoke(Control c, Size s) { c.Size = s; }
    }
    internal static class SingletonHolder013
    {
        internal static void Invoke(Control c, int i) { c.TabIndex = i; }
    }
    internal static class SingletonHolder019
    {
        internal static void Invoke(TabPage c, int i) { c.TabIndex = i; }
    }
    internal static class SingletonHolder0032
    {
        internal static void Invoke(PictureBox c, int i) { c.TabIndex = i; }
    }
    internal static class SingletonHolder072
    {
        internal static void Invoke(Control c, string text) { c.Text = text; }
    }
    internal static class SingletonHolder0173
    {
        internal static void Invoke(Control c, bool visible) { c.Visible = visible; }
    }
    internal static class SingletonHolder1273
    {
        internal static void Invoke(Control c, bool enabled) { c.Enabled = enabled; }
    }
    internal static class SingletonHolder089
    {
        internal static void Invoke(Control c, bool autoSize) { c.AutoSize = autoSize; }
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(Control c, bool autoSize) { c.AutoSize = autoSize; }
    }
    internal static class SingletonHolder1093
    {
        internal static void Invoke(Control c, Padding p) { c.Padding = p; }
    }
    internal static class SingletonHolder1142
    {
        internal static void Invoke(Control c, RightToLeft r) { c.RightToLeft = r; }
    }
    internal static class InstanceHolder026
    {
        internal static void Invoke(Control c, EventHandler h) { c.Click += h; }
    }
    internal static class SingletonHolder0222
    {
        internal static void Invoke(Control c, EventHandler h) { c.TextChanged += h; }
    }
    internal static class Sentinel120
    {
        internal static void Invoke(Control c, Font f) { c.Font = f; }
    }
    internal static class InstanceHolder023
    {
        internal static void Invoke(ButtonBase c, bool b) { c.UseVisualStyleBackColor = b; }
    }
    internal static class TabPageStyleHolder
    {
        internal static void Invoke(TabPage c, bool b) { c.UseVisualStyleBackColor = b; }
    }
    internal static class SingletonHolder1272
    {
        internal static void Invoke(Button c, DialogResult r) { c.DialogResult = r; }
    }
    internal static class SingletonHolder0782
    {
        internal static void Invoke(ButtonBase c, FlatStyle s) { c.FlatStyle = s; }
    }
    internal static class InstanceHolder079
    {
        internal static void Invoke(ButtonBase c, Image i) { c.Image = i; }
    }
    internal static class SelfHolder120
    {
        internal static void Invoke(ButtonBase c, ContentAlignment a) { c.ImageAlign = a; }
    }
    internal static class InstanceHolder1022
    {
        internal static void Invoke(ButtonBase c, ContentAlignment a) { c.TextAlign = a; }
    }
    internal static class GroupFlagHolder
    {
        internal static void Invoke(GroupBox c, bool b) { c.TabStop = b; }
    }
    internal static class InstanceHolder046
    {
        internal static void Invoke(TabControl c, bool b) { c.Multiline = b; }
    }
    internal static class InstanceHolder0772
    {
        internal static void Invoke(TabControl c, int i) { c.SelectedIndex = i; }
    }
    internal static class InstanceHolder1132
    {
        internal static void Invoke(TabControl c, TabControlEventHandler h) { c.Selected += h; }
    }
    internal static class SelfHolder102
    {
        internal static void Invoke(NumericUpDown c, decimal d) { c.Maximum = d; }
    }
    internal static class SingletonHolder0712
    {
        internal static void Invoke(NumericUpDown c, decimal d) { c.Value = d; }
    }
    internal static class Marker12
    {
        internal static void Invoke(Label c, BorderStyle s) { c.BorderStyle = s; }
    }
    internal static class SingletonHolder0503
    {
        internal static void Invoke(DateTimePicker c, bool b) { c.Checked = b; }
    }
    internal static class InstanceHolder0392
    {
        internal static void Invoke(DateTimePicker c, string f) { c.CustomFormat = f; }
    }
    internal static class PickerFormatHolder
    {
        internal static void Invoke(DateTimePicker c, DateTimePickerFormat f) { c.Format = f; }
    }
    internal static class SelfHolder103
    {
        internal static void Invoke(DateTimePicker c, bool b) { c.ShowCheckBox = b; }
    }
    internal static class Sentinel129
    {
        internal static void Invoke(PictureBox c, Image i) { c.Image = i; }
    }
    internal static class InstanceHolder007
    {
        internal static void Invoke(PictureBox c, PictureBoxSizeMode m) { c.SizeMode = m; }
    }
    internal static class Sentinel111
    {
        internal static void Invoke(PictureBox c, bool b) { c.TabStop = b; }
    }
    internal static class Marker42
    {
        internal static void Invoke(Control c, string tag) { c.Tag = tag; }
    }
    internal static class InstanceHolder0242
    {
        internal static void Invoke(TextBox c, int i) { c.MaxLength = i; }
    }
    internal static class InstanceHolder110
    {
        internal static void Invoke(DataGridView c, bool b) { c.AllowUserToAddRows = b; }
    }
    internal static class SingletonHolder1233
    {
        internal static void Invoke(DataGridView c, bool b) { c.AllowUserToDeleteRows = b; }
    }
    internal static class InstanceHolder084
    {
        internal static void Invoke(DataGridView c, bool b) { c.AllowUserToResizeRows = b; }
    }
    internal static class InstanceHolder072
    {
        internal static void Invoke(DataGridView c, DataGridViewCellStyle s) { c.ColumnHeadersDefaultCellStyle = s; }
    }
    internal static class HeaderSizeModeHolder
    {
        internal static void Invoke(DataGridView c, DataGridViewColumnHeadersHeightSizeMode m) { c.ColumnHeadersHeightSizeMode = m; }
    }
    internal static class InstanceHolder017
    {
        internal static DataGridViewColumnCollection Invoke(DataGridView c) { return c.Columns; }
    }
    internal static class InstanceHolder1062
    {
        internal static void Invoke(DataGridViewColumnCollection c, DataGridViewColumn[] columns) { c.AddRange(columns); }
    }
    internal static class SelfHolder116
    {
        internal static void Invoke(DataGridView c, DataGridViewCellStyle s) { c.DefaultCellStyle = s; }
    }
    internal static class SingletonHolder0143
    {
        internal static void Invoke(DataGridView c, Color color) { c.GridColor = color; }
    }
    internal static class InstanceHolder0752
    {
        internal static void Invoke(DataGridView c, bool b) { c.MultiSelect = b; }
    }
    internal static class SingletonHolder0963
    {
        internal static void Invoke(DataGridView c, DataGridViewCellEventHandler h) { c.CellClick += h; }
    }
    internal static class InstanceHolder0052
    {
        internal static void Invoke(DataGridView c, DataGridViewCellToolTipTextNeededEventHandler h) { c.CellToolTipTextNeeded += h; }
    }
    internal static class SingletonHolder1143
    {
        internal static void Invoke(DataGridView c, DataGridViewCellMouseEventHandler h) { c.CellMouseUp += h; }
    }
    internal static class Sentinel140
    {
        internal static void Invoke(DataGridView c, DataGridViewRowsAddedEventHandler h) { c.RowsAdded += h; }
    }
    internal static class SingletonHolder1152
    {
        internal static void Invoke(DataGridView c, DataGridViewRowsRemovedEventHandler h) { c.RowsRemoved += h; }
    }
    internal static class StyleAlignmentHolder
    {
        internal static void Invoke(DataGridViewCellStyle s, DataGridViewContentAlignment a) { s.Alignment = a; }
    }
    internal static class SingletonHolder134
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.BackColor = color; }
    }
    internal static class StyleFontHolder
    {
        internal static void Invoke(DataGridViewCellStyle s, Font f) { s.Font = f; }
    }
    internal static class Sentinel042
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.ForeColor = color; }
    }
    internal static class SingletonHolder113
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.SelectionBackColor = color; }
    }
    internal static class SingletonHolder0492
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.SelectionForeColor = color; }
    }
    internal static class SingletonHolder0743
    {
        internal static void Invoke(DataGridViewCellStyle s, DataGridViewTriState t) { s.WrapMode = t; }
    }
    internal static class SelfHolder073
    {
        internal static Color Call() { return SystemColors.Control; }
    }
    internal static class SingletonHolder0903
    {
        internal static Color Call() { return SystemColors.WindowText; }
        internal static Color ce122ca698537aa403ab679b85688a9c6() { return SystemColors.WindowText; }
    }
    internal static class SelectedTextColor
    {
        internal static Color Call() { return SystemColors.Highlight; }
        internal static Color ce122ca698537aa403ab679b85688a9c6() { return SystemColors.Highlight; }
    }
    internal static class SingletonHolder0693
    {
        internal static Color Call() { return SystemColors.HighlightText; }
        internal static Color ce122ca698537aa403ab679b85688a9c6() { return SystemColors.HighlightText; }
    }
    internal static class WindowColorHolder
    {
        internal static Color Call() { return SystemColors.Window; }
    }
    internal static class SingletonHolder0783
    {
        internal static Color Call() { return SystemColors.ControlText; }
    }
    internal static class InstanceHolder035
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewAutoSizeColumnMode m) { c.AutoSizeMode = m; }
    }
    internal static class Marker04
    {
        internal static void Invoke(DataGridViewColumn c, string s) { c.DataPropertyName = s; }
    }
    internal static class SingletonHolder1353
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewCellStyle s) { c.DefaultCellStyle = s; }
    }
    internal static class SingletonHolder078
    {
        internal static void Invoke(DataGridViewColumn c, string s) { c.HeaderText = s; }
    }
    internal static class SingletonHolder0793
    {
        internal static void Invoke(DataGridViewColumn c, int i) { c.MinimumWidth = i; }
    }
    internal static class SingletonHolder077
    {
        internal static void Invoke(DataGridViewColumn c, string s) { c.Name = s; }
    }
    internal static class SingletonHolder0972
    {
        internal static void Invoke(DataGridViewColumn c, int i) { c.Width = i; }
    }
    internal static class Marker29
    {
        internal static void Invoke(DataGridViewColumn c, bool b) { c.ReadOnly = b; }
    }
    internal static class InstanceHolder0932
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewTriState t) { c.Resizable = t; }
    }
    internal static class SelfHolder086
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewColumnSortMode m) { c.SortMode = m; }
    }
    internal static class ColumnVisibleHolder
    {
        internal static void Invoke(DataGridViewColumn c, bool b) { c.Visible = b; }
    }
    internal static class SelfHolder037
    {
        internal static void Invoke(ListView c, bool b) { c.CheckBoxes = b; }
    }
    internal static class InstanceHolder1402
    {
        internal static ListView.ColumnHeaderCollection Invoke(ListView c) { return c.Columns; }
    }
    internal static class SelfHolder014
    {
        internal static void Invoke(ListView.ColumnHeaderCollection c, ColumnHeader[] headers) { c.AddRange(headers); }
    }
    internal static class SingletonHolder0732
    {
        internal static void Invoke(ListView c, bool b) { c.FullRowSelect = b; }
    }
    internal static class InstanceHolder096
    {
        internal static void Invoke(ListView c, ColumnHeaderStyle s) { c.HeaderStyle = s; }
    }
    internal static class InstanceHolder140
    {
        internal static void Invoke(ListViewItem i, int index) { i.StateImageIndex = index; }
    }
    internal static class SingletonHolder0872
    {
        internal static ListView.ListViewItemCollection Invoke(ListView c) { return c.Items; }
    }
    internal static class InstanceHolder0832
    {
        internal static void Invoke(ListView.ListViewItemCollection c, ListViewItem[] items) { c.AddRange(items); }
    }
    internal static class Sentinel098
    {
        internal static void Invoke(ListView c, bool b) { c.LabelWrap = b; }
    }
    internal static class SingletonHolder1292
    {
        internal static void Invoke(ListView c, bool b) { c.UseCompatibleStateImageBehavior = b; }
    }
    internal static class SingletonHolder0932
    {
        internal static void Invoke(ListView c, View v) { c.View = v; }
    }
    internal static class InstanceHolder0542
    {
        internal static void Invoke(ListView c, ItemCheckEventHandler h) { c.ItemCheck += h; }
    }
    internal static class HeaderTextHolder
    {
        internal static void Invoke(ColumnHeader c, string s) { c.Text = s; }
    }
    internal static class Sentinel083
    {
        internal static void Invoke(ColumnHeader c, int i) { c.Width = i; }
    }
    internal static class SelfHolder038
    {
        internal static void Invoke(ScrollableControl c, bool b) { c.AutoScroll = b; }
    }
    internal static class SingletonHolder022
    {
        internal static void Invoke(Control c, Color color) { c.BackColor = color; }
    }
    internal static class Sentinel052
    {
        internal static void Invoke(Panel c, BorderStyle s) { c.BorderStyle = s; }
    }
    internal static class SingletonHolder0922
    {
        internal static void Call(Form f, IButtonControl b) { f.AcceptButton = b; }
    }
    internal static class Sentinel109
    {
        internal static void Call(ContainerControl f, SizeF s) { f.AutoScaleDimensions = s; }
    }
    internal static class SingletonHolder0192
    {
        internal static void Call(ContainerControl f, AutoScaleMode m) { f.AutoScaleMode = m; }
    }
    internal static class SingletonHolder1262
    {
        internal static void Call(Form f, IButtonControl b) { f.CancelButton = b; }
    }
    internal static class InstanceHolder0692
    {
        internal static void Call(Form f, Size s) { f.ClientSize = s; }
    }
    internal static class InstanceHolder1012
    {
        internal static void Call(Form f, FormBorderStyle s) { f.FormBorderStyle = s; }
    }
    internal static class SingletonHolder0212
    {
        internal static void Call(Form f, bool b) { f.HelpButton = b; }
    }
    internal static class Sentinel131
    {
        internal static void Call(Form f, bool b) { f.MaximizeBox = b; }
    }
    internal static class InstanceHolder070
    {
        internal static void Call(Form f, bool b) { f.MinimizeBox = b; }
    }
    internal static class FormFlagHolder
    {
        internal static void Call(Form f, bool b) { f.ShowInTaskbar = b; }
    }
    internal static class InstanceHolder1072
    {
        internal static void Call(Form f, SizeGripStyle s) { f.SizeGripStyle = s; }
    }
    internal static class SingletonHolder1122
    {
        internal static void Call(Form f, FormStartPosition p) { f.StartPosition = p; }
    }
    internal static class Sentinel057
    {
        internal static void Call(Form f, FormClosingEventHandler h) { f.FormClosing += h; }
    }
    internal static class InstanceHolder107
    {
        internal static void Call(Form f, EventHandler h) { f.Load += h; }
    }
    internal static class GridSelectionReader
    {
        internal static object Invoke(DataGridView c) { return c.DataSource; }
    }
    internal static class SingletonHolder0312
    {
        internal static void Invoke(DataGridView c, object source) { c.DataSource = source; }
    }
    internal static class SingletonHolder0633
    {
        internal static LordeTro.Shared.Infrastructure.Logger Call() { return LordeTro.Shared.Infrastructure.Logger.Instance; }
    }
    internal static class Marker36
    {
        internal static void Invoke(LordeTro.Shared.Infrastructure.Logger logger, Exception ex, string preText) { logger.WriteException(ex, preText); }
    }
    internal static class SingletonHolder1033
    {
        internal static void Invoke(ListView.ListViewItemCollection items) { items.Clear(); }
    }
    internal static class InstanceHolder0072
    {
        internal static List<CampaignGridRow>.Enumerator Invoke(List<CampaignGridRow> list) { return list.GetEnumerator(); }
    }
    internal static class SingletonHolder0522
    {
        internal static bool Call(ref List<CampaignGridRow>.Enumerator e) { return e.MoveNext(); }
    }
    internal static class Sentinel118
    {
        internal static CampaignGridRow Call(ref List<CampaignGridRow>.Enumerator e) { return e.Current; }
    }
    internal static class LinkLabelFactory
    {
        internal static LinkLabel Call() { return new LinkLabel(); }
    }
    internal static class InstanceHolder0252
    {
        internal static void Invoke(LinkLabel c, LinkArea a) { c.LinkArea = a; }
    }
    internal static class InstanceHolder1312
    {
        internal static int Invoke(string s) { return s.Length; }
        internal static int c2a9ea56deb9155d9f5c343ae9858fb75(string s) { return s.Length; }
    }
    internal static class Marker09
    {
        internal static void Invoke(ListViewItem item, object tag) { item.Tag = tag; }
    }
    internal static class SingletonHolder0652
    {
        internal static void Invoke(ListViewItem item, bool b) { item.Checked = b; }
    }
    internal static class SelfHolder143
    {
        internal static ListViewItem Invoke(ListView.ListViewItemCollection items, ListViewItem item) { return items.Add(item); }
    }
    internal static class SelfHolder076
    {
        internal static ListView.SelectedListViewItemCollection Invoke(ListView c) { return c.SelectedItems; }
    }
    internal static class SingletonHolder0643
    {
        internal static void Invoke(ListView.SelectedListViewItemCollection items) { items.Clear(); }
    }
    internal static class SingletonHolder1063
    {
        internal static ListViewItem Invoke(ListView.ListViewItemCollection items, int index) { return items[index]; }
    }
    internal static class SelfHolder002
    {
        internal static int Invoke(ItemCheckEventArgs e) { return e.Index; }
    }
    internal static class Sentinel001
    {
        internal static void Invoke(ListViewItem item, bool b) { item.Selected = b; }
    }
    internal static class Marker39
    {
        internal static void Invoke(ListViewItem item, bool b) { item.Focused = b; }
    }
    internal static class SingletonHolder004
    {
        internal static object Invoke(ListViewItem item) { return item.Tag; }
    }
    internal static class SelfHolder068
    {
        internal static object Invoke(LinkRange r) { return r.Tag; }
    }
    internal static class CheckStateReader
    {
        internal static CheckState Invoke(ItemCheckEventArgs e) { return e.NewValue; }
    }
    internal static class SelfHolder007
    {
        internal static void Invoke(List<CampaignGridRow> list, CampaignGridRow row) { list.Add(row); }
    }
    internal static class SingletonHolder097
    {
        internal static bool Invoke(List<CampaignGridRow> list, CampaignGridRow row) { return list.Remove(row); }
    }
    internal static class LabelAlignment
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(Label c, ContentAlignment a) { c.TextAlign = a; }
    }
    internal static class SelfHolder104
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(ListView c, bool b) { c.OwnerDraw = b; }
    }
    internal static class ListViewSubItemDrawing
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(ListView c, DrawListViewSubItemEventHandler h) { c.DrawSubItem += h; }
    }
    internal static class SingletonHolder141
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(ListView c, DrawListViewColumnHeaderEventHandler h) { c.DrawColumnHeader += h; }
    }
    internal static class InstanceHolder0312
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(DrawListViewColumnHeaderEventArgs e, bool b) { e.DrawDefault = b; }
    }
    internal static class SingletonHolder0043
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(DrawListViewSubItemEventArgs e, bool b) { e.DrawDefault = b; }
    }
    internal static class SingletonHolder107
    {
        internal static ListViewItem c2a9ea56deb9155d9f5c343ae9858fb75(DrawListViewSubItemEventArgs e) { return e.Item; }
    }
    internal static class Sentinel112
    {
        internal static Graphics c2a9ea56deb9155d9f5c343ae9858fb75(DrawListViewSubItemEventArgs e) { return e.Graphics; }
    }
    internal static class Sentinel093
    {
        internal static Rectangle c2a9ea56deb9155d9f5c343ae9858fb75(DrawListViewSubItemEventArgs e) { return e.Bounds; }
    }
    internal static class SingletonHolder117
    {
        internal static bool c2a9ea56deb9155d9f5c343ae9858fb75(ListViewItem item) { return item.Selected; }
    }
    internal static class InstanceHolder078
    {
        internal static bool c2a9ea56deb9155d9f5c343ae9858fb75(ListViewItem item) { return item.Checked; }
    }
    internal static class SingletonHolder0563
    {
        internal static bool c2a9ea56deb9155d9f5c343ae9858fb75(ListViewItem item) { return item.Focused; }
    }
    internal static class SingletonHolder0863
    {
        internal static bool c2a9ea56deb9155d9f5c343ae9858fb75(Control c) { return c.Focused; }
    }
    internal static class SingletonHolder0813
    {
        internal static Brush ce122ca698537aa403ab679b85688a9c6() { return SystemBrushes.Highlight; }
    }
    internal static class SingletonHolder0113
    {
        internal static Brush ce122ca698537aa403ab679b85688a9c6() { return SystemBrushes.Window; }
    }
    internal static class InstanceHolder116
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(Graphics g, Brush b, Rectangle r) { g.FillRectangle(b, r); }
    }
    internal static class SingletonHolder094
    {
        internal static string c2a9ea56deb9155d9f5c343ae9858fb75(Control c) { return c.Text; }
    }
    internal static class Sentinel068
    {
        internal static LinkArea c2a9ea56deb9155d9f5c343ae9858fb75(LinkLabel c) { return c.LinkArea; }
    }
    internal static class InstanceHolder030
    {
        internal static Font c2a9ea56deb9155d9f5c343ae9858fb75(Control c) { return c.Font; }
    }
    internal static class Sentinel107
    {
        internal static int ce122ca698537aa403ab679b85688a9c6(ref Rectangle r) { return r.X; }
    }
    internal static class RectangleTop
    {
        internal static int ce122ca698537aa403ab679b85688a9c6(ref Rectangle r) { return r.Top; }
    }
    internal static class Marker23
    {
        internal static int ce122ca698537aa403ab679b85688a9c6(ref Rectangle r) { return r.Top; }
    }
    internal static class SelfHolder048
    {
        internal static int ce122ca698537aa403ab679b85688a9c6(ref Rectangle r) { return r.Width; }
    }
    internal static class SelfHolder060
    {
        internal static int ce122ca698537aa403ab679b85688a9c6(ref Rectangle r) { return r.Height; }
    }
    internal static class SingletonHolder0603
    {
        internal static void ce122ca698537aa403ab679b85688a9c6(ref Rectangle r, int x) { r.X = x; }
    }
    internal static class SingletonHolder0322
    {
        internal static void ce122ca698537aa403ab679b85688a9c6(Graphics g, int x, int y, int width, int height, ButtonState state) { ControlPaint.DrawCheckBox(g, x, y, width, height, state); }
    }
    internal static class Sentinel030
    {
        internal static void ce122ca698537aa403ab679b85688a9c6(Graphics g, Rectangle r) { ControlPaint.DrawFocusRectangle(g, r); }
    }
    internal static class SingletonHolder088
    {
        internal static Brush ce122ca698537aa403ab679b85688a9c6(Color color) { return new SolidBrush(color); }
    }
    internal static class SingletonHolder036
    {
        internal static StringFormat ce122ca698537aa403ab679b85688a9c6(StringFormatFlags flags) { return new StringFormat(flags); }
    }
    internal static class InstanceHolder1412
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(StringFormat f, StringAlignment a) { f.Alignment = a; }
    }
    internal static class SingletonHolder0412
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(StringFormat f, StringAlignment a) { f.LineAlignment = a; }
    }
    internal static class SingletonHolder0253
    {
        internal static string c2a9ea56deb9155d9f5c343ae9858fb75(string s, int start, int length) { return s.Substring(start, length); }
    }
    internal static class InstanceHolder0742
    {
        internal static string c2a9ea56deb9155d9f5c343ae9858fb75(string s, int start) { return s.Substring(start); }
    }
    internal static class SingletonHolder0052
    {
        internal static int ce122ca698537aa403ab679b85688a9c6(ref LinkArea a) { return a.Start; }
    }
    internal static class Sentinel081
    {
        internal static int ce122ca698537aa403ab679b85688a9c6(ref LinkArea a) { return a.Length; }
    }
    internal static class SelfHolder003
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(Graphics g, string s, Font font, Brush brush, RectangleF layout, StringFormat format) { g.DrawString(s, font, brush, layout, format); }
    }
    internal static class ToRectangleF
    {
        internal static RectangleF ce122ca698537aa403ab679b85688a9c6(Rectangle r) { return r; }
    }
    internal static class InstanceHolder039
    {
        internal static Font ce122ca698537aa403ab679b85688a9c6(Font f, FontStyle style) { return new Font(f, style); }
    }
    internal static class SingletonHolder0702
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(IDisposable d) { d.Dispose(); }
    }
    internal static class InstanceHolder1122
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(IDisposable d) { d.Dispose(); }
    }
    internal static class Marker11
    {
        internal static StringFormat ce122ca698537aa403ab679b85688a9c6() { return new StringFormat(); }
    }
    internal static class SelfHolder115
    {
        internal static void ce122ca698537aa403ab679b85688a9c6(ref RectangleF r, float x, float y, float width, float height) { r = new RectangleF(x, y, width, height); }
    }
    internal static class SingletonHolder0393
    {
        internal static void c2a9ea56deb9155d9f5c343ae9858fb75(StringFormat f, CharacterRange[] ranges) { f.SetMeasurableCharacterRanges(ranges); }
    }
    internal static class MeasureCharacterRanges
    {
        internal static Region[] c2a9ea56deb9155d9f5c343ae9858fb75(Graphics g, string s, Font font, RectangleF layout, StringFormat format) { return g.MeasureCharacterRanges(s, font, layout, format); }
    }
    internal static class SingletonHolder1042
    {
        internal static RectangleF c2a9ea56deb9155d9f5c343ae9858fb75(Region region, Graphics g) { return region.GetBounds(g); }
    }
    internal static class SelfHolder111
    {
        internal static float ce122ca698537aa403ab679b85688a9c6(ref RectangleF r) { return r.Width; }
    }
    internal static class SingletonHolder1392
    {
        internal static bool Invoke(string s) { return string.IsNullOrEmpty(s); }
        internal static bool Call(string s) { return string.IsNullOrEmpty(s); }
    }
    internal static class InstanceHolder047
    {
        internal static string Call(string format, object arg) { return string.Format(format, arg); }
    }
    internal static class SingletonHolder0673
    {
        internal static string Call(string format, params object[] args) { return string.Format(format, args); }
    }
    internal static class SingletonHolder0142
    {
        internal static string Call(string format, params object[] args) { return string.Format(format, args); }
    }
    internal static class SingletonHolder0163
    {
        internal static void Invoke(Control.ControlCollection controls) { controls.Clear(); }
    }
    internal static class OpenFileDialogProxy
    {
        internal static OpenFileDialog Call() { return new OpenFileDialog(); }
    }
    internal static class SingletonHolder074
    {
        internal static void Invoke(FileDialog d, string filter) { d.Filter = filter; }
    }
    internal static class SelfHolder055
    {
        internal static DialogResult Invoke(CommonDialog d, IWin32Window owner) { return d.ShowDialog(owner); }
    }
    internal static class InstanceHolder0682
    {
        internal static string Invoke(FileDialog d) { return d.FileName; }
    }
    internal static class SingletonHolder1133
    {
        internal static System.IO.StreamReader Call(string path) { return new System.IO.StreamReader(path); }
    }
    internal static class SingletonHolder033
    {
        internal static string Invoke(System.IO.TextReader reader) { return reader.ReadToEnd(); }
    }
    internal static class ClipboardProxy
    {
        internal static IDataObject Call() { return Clipboard.GetDataObject(); }
    }
    internal static class Sentinel072
    {
        internal static object Invoke(IDataObject data, string format, bool autoConvert) { return data.GetData(format, autoConvert); }
    }
    internal static class DockProxy
    {
        internal static void Invoke(Control c, DockStyle d) { c.Dock = d; }
    }
    internal static class LayoutProxy
    {
        internal static void Call(Control c) { c.PerformLayout(); }
    }
    internal static class SingletonHolder0153
    {
        internal static void Invoke(Control c, Color color) { c.ForeColor = color; }
    }
    internal static class SingletonHolder0103
    {
        internal static LordeTro.Shared.Infrastructure.Models.LicenseInfo.Status Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.State; }
    }
    internal static class DockHolder
    {
        internal static void Invoke(Control c, DockStyle d) { c.Dock = d; }
    }
    internal static class LinkAvailability
    {
        internal static bool TryOpen(string target)
        {
            try
            {
                Process.Start(target);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
    internal static class LicenseStateProxy
    {
        internal static bool Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.IsExpired; }
    }
    internal static class SingletonHolder0133
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.DaysLeft; }
    }
    internal static class SingletonHolder108
    {
        internal static bool Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.IsTrial; }
    }
    internal static class SingletonHolder1303
    {
        internal static LordeTro.Shared.Infrastructure.Models.LicenseInfo.Features Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.Feature; }
    }
    internal static class SelfHolder132
    {
        internal static string Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.ErrorMessage; }
    }
    internal static class SingletonHolder1012
    {
        internal static string Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.ErrorMessage; }
    }
    internal static class SingletonHolder0332
    {
        internal static bool Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.HasDaysLimit; }
    }
    internal static class SingletonHolder1203
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.DaysLimit; }
    }
    internal static class SingletonHolder1342
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.DaysUsed; }
    }
    internal static class InstanceHolder0452
    {
        internal static bool Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.HasMessagesLimit; }
    }
    internal static class SelfHolder001
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.MessagesLimit; }
    }
    internal static class SingletonHolder1072
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.MessagesUsed; }
    }
    internal static class SingletonHolder1112
    {
        internal static bool Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.HasUsersLimit; }
    }
    internal static class Sentinel134
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.UsersLimit; }
    }
    internal static class Sentinel121
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.UsersUsed; }
    }
    internal static class LicenseIdReader
    {
        internal static int Invoke(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.LicenseId; }
        internal static int Read(LordeTro.Shared.Infrastructure.Models.LicenseInfo l) { return l.LicenseId; }
    }
    internal static class StatusNameProvider
    {
        internal static string GetName(LordeTro.Shared.Infrastructure.Models.LicenseInfo.Status s) { return s.ToString(); }
    }
    internal static class SelfHolder138
    {
        internal static string Call() { return EncodedStringTable.ReadString(138); }
    }
    internal static class SingletonHolder0983
    {
        internal static string Call() { return EncodedStringTable.ReadString(983); }
    }
    internal static class InstanceHolder0282
    {
        internal static string Call() { return EncodedStringTable.ReadString(282); }
    }
    internal static class InstanceHolder0222
    {
        internal static string Call() { return EncodedStringTable.ReadString(222); }
    }
    internal static class SingletonHolder139
    {
        internal static string Call() { return EncodedStringTable.ReadString(139); }
    }
    internal static class Sentinel063
    {
        internal static string Call() { return EncodedStringTable.ReadString(63); }
    }
    internal static class SingletonHolder1082
    {
        internal static string Call() { return EncodedStringTable.ReadString(1082); }
    }
    internal static class InstanceHolder064
    {
        internal static string Call() { return EncodedStringTable.ReadString(64); }
    }
    internal static class SelfHolder018
    {
        internal static string Call() { return EncodedStringTable.ReadString(18); }
    }
    internal static class InstanceHolder016
    {
        internal static string Call() { return EncodedStringTable.ReadString(16); }
    }
    internal static class SingletonHolder053
    {
        internal static string Call() { return EncodedStringTable.ReadString(53); }
    }
    internal static class Sentinel095
    {
        internal static string Call() { return EncodedStringTable.ReadString(95); }
    }
    internal static class InstanceHolder092
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(92); }
    }
    internal static class InstanceHolder009
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(9); }
    }
    internal static class InstanceHolder069
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(69); }
    }
    internal static class InstanceHolder0022
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(22); }
    }
    internal static class Sentinel049
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(49); }
    }
    internal static class Marker38
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(38); }
    }
    internal static class InstanceHolder109
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(109); }
    }
    internal static class SingletonHolder032
    {
        internal static string Invoke() { return EncodedStringTable.ReadString(32); }
    }
    internal static class InstanceHolder0952
    {
        internal static string Call() { return EncodedStringTable.ReadString(952); }
        internal static string Invoke() { return EncodedStringTable.ReadString(952); }
    }
    internal static class Sentinel071
    {
        internal static string Call(string format, object arg) { return string.Format(format, arg); }
    }
    internal static class Sentinel058
    {
        internal static string Invoke() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.ProductName; }
    }
    internal static class SingletonHolder0242
    {
        internal static Color Get() { return SystemColors.ControlText; }
    }
    internal static class HintColorSource
    {
        internal static Color Get() { return SystemColors.ControlText; }
    }
    internal static class SelfHolder040
    {
        internal static Color Get() { return SystemColors.ControlText; }
        internal static Color Call() { return SystemColors.ControlText; }
    }
    internal static class SingletonHolder0333
    {
        internal static Color Get() { return SystemColors.Control; }
    }
    internal static class SelfHolder141
    {
        internal static Image Get() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.ImageBanner; }
    }
    internal static class FormIconSource
    {
        internal static Icon Get() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.AppIcon; }
    }
    internal static class Marker06
    {
        internal static void Invoke() { Application.DoEvents(); }
    }
    internal static class SingletonHolder0443
    {
        internal static void Call(Form f) { f.Activate(); }
    }
    internal static class Sentinel133
    {
        internal static Font Call(Control c) { return c.Font; }
    }
    internal static class InstanceHolder036
    {
        internal static void Invoke(Control c, Font f) { c.Font = f; }
    }
    internal static class SingletonHolder112
    {
        internal static string Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.OKButtonText; }
    }
    internal static class SingletonHolder0742
    {
        internal static string Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.CancelButtonText; }
    }
    internal static class SingletonHolder0982
    {
        internal static string Call() { return EncodedStringTable.ReadString(982); }
    }
    internal static class Sentinel033
    {
        internal static string Call() { return EncodedStringTable.ReadString(33); }
    }
    internal static class InstanceHolder111
    {
        internal static string Call() { return EncodedStringTable.ReadString(111); }
    }
    internal static class SelfHolder093
    {
        internal static string Call() { return EncodedStringTable.ReadString(93); }
    }
    internal static class SingletonHolder027
    {
        internal static string Call() { return EncodedStringTable.ReadString(27); }
    }
    internal static class SelfHolder004
    {
        internal static string Call() { return EncodedStringTable.ReadString(4); }
    }
    internal static class InstanceHolder0512
    {
        internal static Image Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.Warning; }
    }
    internal static class Sentinel078
    {
        internal static Image Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.Edit; }
    }
    internal static class SingletonHolder1113
    {
        internal static Image Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.Add; }
    }
}
