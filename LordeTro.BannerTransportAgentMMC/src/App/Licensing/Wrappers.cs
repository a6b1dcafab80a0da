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
    internal static class ComponentResourceManagerFactory
    {
        internal static ComponentResourceManager Call(Type t) { return new ComponentResourceManager(t); }
    }
    internal static class TypeFromHandle
    {
        internal static Type Call(RuntimeTypeHandle h) { return Type.GetTypeFromHandle(h); }
    }
    internal static class ResourceObjectHolder
    {
        internal static object Invoke(ComponentResourceManager r, string name) { return r.GetObject(name); }
    }
    internal static class CellStyleFactory
    {
        internal static DataGridViewCellStyle Call() { return new DataGridViewCellStyle(); }
    }
    internal static class ListViewItemFactory
    {
        internal static ListViewItem Call(string text) { return new ListViewItem(text); }
    }
    internal static class ButtonFactory
    {
        internal static Button Call() { return new Button(); }
    }
    internal static class GroupBoxFactory
    {
        internal static GroupBox Call() { return new GroupBox(); }
    }
    internal static class TabControlFactory
    {
        internal static TabControl Call() { return new TabControl(); }
    }
    internal static class TabPageHolder
    {
        internal static TabPage Call() { return new TabPage(); }
    }
    internal static class LabelFactory
    {
        internal static Label Call() { return new Label(); }
    }
    internal static class UpDownHolder
    {
        internal static NumericUpDown Call() { return new NumericUpDown(); }
    }
    internal static class CheckBoxFactory
    {
        internal static CheckBox Call() { return new CheckBox(); }
    }
    internal static class DateTimePickerFactory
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
    internal static class DataGridViewFactory
    {
        internal static DataGridView Call() { return new DataGridView(); }
    }
    internal static class TextColumnHolder
    {
        internal static DataGridViewTextBoxColumn Call() { return new DataGridViewTextBoxColumn(); }
    }
    internal static class NumericUpDownColumnFactory
    {
        internal static DataGridViewNumericUpDownColumn Call() { return new DataGridViewNumericUpDownColumn(); }
    }
    internal static class CheckBoxColumnFactory
    {
        internal static DataGridViewCheckBoxColumn Call() { return new DataGridViewCheckBoxColumn(); }
    }
    internal static class ListViewFactory
    {
        internal static ListView Call() { return new ListView(); }
    }
    internal static class ColumnHeaderHolder
    {
        internal static ColumnHeader Call() { return new ColumnHeader(); }
    }
    internal static class PanelFactory
    {
        internal static Panel Call() { return new Panel(); }
    }
    internal static class FontFactory
    {
        internal static Font Call(string family, float size, FontStyle style, GraphicsUnit unit, byte charSet) { return new Font(family, size, style, unit, charSet); }
    }
    internal static class ControlSuspendLayout
    {
        internal static void Invoke(Control c) { c.SuspendLayout(); }
        internal static void Call(Control c) { c.SuspendLayout(); }
    }
    internal static class SupportInitializeBeginInit
    {
        internal static void Invoke(ISupportInitialize c) { c.BeginInit(); }
    }
    internal static class SupportInitializeEndInit
    {
        internal static void Invoke(ISupportInitialize c) { c.EndInit(); }
    }
    internal static class ControlResumeLayout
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
    internal static class ControlLocationSetter
    {
        internal static void Invoke(Control c, Point p) { c.Location = p; }
    }
    internal static class TabPageLocationSetter
    {
        internal static void Invoke(TabPage c, Point p) { c.Location = p; }
    }
    internal static class ControlNameSetter
    {
        internal static void Invoke(Control c, string name) { c.Name = name; }
        internal static void Call(Control c, string name) { c.Name = name; }
    }
    internal static class ControlSizeSetter
    {
        internal static void Invoke(Control c, Size s) { c.Size = s; }
    }
    internal static class ControlTabIndexSetter
    {
        internal static void Invoke(Control c, int i) { c.TabIndex = i; }
    }
    internal static class TabPageTabIndexSetter
    {
        internal static void Invoke(TabPage c, int i) { c.TabIndex = i; }
    }
    internal static class PictureBoxTabIndexSetter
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
    internal static class ControlAutoSizeSetter
    {
        internal static void Invoke(Control c, bool autoSize) { c.AutoSize = autoSize; }
    }
    internal static class ControlPaddingSetter
    {
        internal static void Invoke(Control c, Padding p) { c.Padding = p; }
    }
    internal static class ControlRightToLeftSetter
    {
        internal static void Invoke(Control c, RightToLeft r) { c.RightToLeft = r; }
    }
    internal static class ControlClickSubscriber
    {
        internal static void Invoke(Control c, EventHandler h) { c.Click += h; }
    }
    internal static class ControlTextChangedSubscriber
    {
        internal static void Invoke(Control c, EventHandler h) { c.TextChanged += h; }
    }
    internal static class ControlFontSetter
    {
        internal static void Invoke(Control c, Font f) { c.Font = f; }
    }
    internal static class ButtonVisualStyleBackColorSetter
    {
        internal static void Invoke(ButtonBase c, bool b) { c.UseVisualStyleBackColor = b; }
    }
    internal static class TabPageStyleHolder
    {
        internal static void Invoke(TabPage c, bool b) { c.UseVisualStyleBackColor = b; }
    }
    internal static class ButtonDialogResultSetter
    {
        internal static void Invoke(Button c, DialogResult r) { c.DialogResult = r; }
    }
    internal static class ButtonFlatStyleSetter
    {
        internal static void Invoke(ButtonBase c, FlatStyle s) { c.FlatStyle = s; }
    }
    internal static class ButtonImageSetter
    {
        internal static void Invoke(ButtonBase c, Image i) { c.Image = i; }
    }
    internal static class ButtonImageAlignSetter
    {
        internal static void Invoke(ButtonBase c, ContentAlignment a) { c.ImageAlign = a; }
    }
    internal static class ButtonTextAlignSetter
    {
        internal static void Invoke(ButtonBase c, ContentAlignment a) { c.TextAlign = a; }
    }
    internal static class GroupBoxTabStopSetter
    {
        internal static void Invoke(GroupBox c, bool b) { c.TabStop = b; }
    }
    internal static class TabControlMultilineSetter
    {
        internal static void Invoke(TabControl c, bool b) { c.Multiline = b; }
    }
    internal static class TabControlSelectedIndexSetter
    {
        internal static void Invoke(TabControl c, int i) { c.SelectedIndex = i; }
    }
    internal static class TabControlSelectedSubscriber
    {
        internal static void Invoke(TabControl c, TabControlEventHandler h) { c.Selected += h; }
    }
    internal static class NumericUpDownMaximumSetter
    {
        internal static void Invoke(NumericUpDown c, decimal d) { c.Maximum = d; }
    }
    internal static class NumericUpDownValueSetter
    {
        internal static void Invoke(NumericUpDown c, decimal d) { c.Value = d; }
    }
    internal static class LabelBorderStyleSetter
    {
        internal static void Invoke(Label c, BorderStyle s) { c.BorderStyle = s; }
    }
    internal static class DateTimePickerCheckedSetter
    {
        internal static void Invoke(DateTimePicker c, bool b) { c.Checked = b; }
    }
    internal static class DateTimePickerCustomFormatSetter
    {
        internal static void Invoke(DateTimePicker c, string f) { c.CustomFormat = f; }
    }
    internal static class PickerFormatHolder
    {
        internal static void Invoke(DateTimePicker c, DateTimePickerFormat f) { c.Format = f; }
    }
    internal static class DateTimePickerShowCheckBoxSetter
    {
        internal static void Invoke(DateTimePicker c, bool b) { c.ShowCheckBox = b; }
    }
    internal static class PictureBoxImageSetter
    {
        internal static void Invoke(PictureBox c, Image i) { c.Image = i; }
    }
    internal static class PictureBoxSizeModeSetter
    {
        internal static void Invoke(PictureBox c, PictureBoxSizeMode m) { c.SizeMode = m; }
    }
    internal static class PictureBoxTabStopSetter
    {
        internal static void Invoke(PictureBox c, bool b) { c.TabStop = b; }
    }
    internal static class ControlTagSetter
    {
        internal static void Invoke(Control c, string tag) { c.Tag = tag; }
    }
    internal static class TextBoxMaxLengthSetter
    {
        internal static void Invoke(TextBox c, int i) { c.MaxLength = i; }
    }
    internal static class GridAllowUserToAddRowsSetter
    {
        internal static void Invoke(DataGridView c, bool b) { c.AllowUserToAddRows = b; }
    }
    internal static class GridAllowUserToDeleteRowsSetter
    {
        internal static void Invoke(DataGridView c, bool b) { c.AllowUserToDeleteRows = b; }
    }
    internal static class GridAllowUserToResizeRowsSetter
    {
        internal static void Invoke(DataGridView c, bool b) { c.AllowUserToResizeRows = b; }
    }
    internal static class GridColumnHeadersStyleSetter
    {
        internal static void Invoke(DataGridView c, DataGridViewCellStyle s) { c.ColumnHeadersDefaultCellStyle = s; }
    }
    internal static class HeaderSizeModeHolder
    {
        internal static void Invoke(DataGridView c, DataGridViewColumnHeadersHeightSizeMode m) { c.ColumnHeadersHeightSizeMode = m; }
    }
    internal static class GridColumnsReader
    {
        internal static DataGridViewColumnCollection Invoke(DataGridView c) { return c.Columns; }
    }
    internal static class GridColumnsAddRange
    {
        internal static void Invoke(DataGridViewColumnCollection c, DataGridViewColumn[] columns) { c.AddRange(columns); }
    }
    internal static class GridDefaultCellStyleSetter
    {
        internal static void Invoke(DataGridView c, DataGridViewCellStyle s) { c.DefaultCellStyle = s; }
    }
    internal static class GridColorSetter
    {
        internal static void Invoke(DataGridView c, Color color) { c.GridColor = color; }
    }
    internal static class GridMultiSelectSetter
    {
        internal static void Invoke(DataGridView c, bool b) { c.MultiSelect = b; }
    }
    internal static class GridCellClickSubscriber
    {
        internal static void Invoke(DataGridView c, DataGridViewCellEventHandler h) { c.CellClick += h; }
    }
    internal static class GridCellToolTipTextNeededSubscriber
    {
        internal static void Invoke(DataGridView c, DataGridViewCellToolTipTextNeededEventHandler h) { c.CellToolTipTextNeeded += h; }
    }
    internal static class GridCellMouseUpSubscriber
    {
        internal static void Invoke(DataGridView c, DataGridViewCellMouseEventHandler h) { c.CellMouseUp += h; }
    }
    internal static class GridRowsAddedSubscriber
    {
        internal static void Invoke(DataGridView c, DataGridViewRowsAddedEventHandler h) { c.RowsAdded += h; }
    }
    internal static class GridRowsRemovedSubscriber
    {
        internal static void Invoke(DataGridView c, DataGridViewRowsRemovedEventHandler h) { c.RowsRemoved += h; }
    }
    internal static class StyleAlignmentHolder
    {
        internal static void Invoke(DataGridViewCellStyle s, DataGridViewContentAlignment a) { s.Alignment = a; }
    }
    internal static class CellStyleBackColorSetter
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.BackColor = color; }
    }
    internal static class StyleFontHolder
    {
        internal static void Invoke(DataGridViewCellStyle s, Font f) { s.Font = f; }
    }
    internal static class CellStyleForeColorSetter
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.ForeColor = color; }
    }
    internal static class CellStyleSelectionBackColorSetter
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.SelectionBackColor = color; }
    }
    internal static class CellStyleSelectionForeColorSetter
    {
        internal static void Invoke(DataGridViewCellStyle s, Color color) { s.SelectionForeColor = color; }
    }
    internal static class CellStyleWrapModeSetter
    {
        internal static void Invoke(DataGridViewCellStyle s, DataGridViewTriState t) { s.WrapMode = t; }
    }
    internal static class ControlColorSource
    {
        internal static Color Call() { return SystemColors.Control; }
    }
    internal static class WindowTextColorSource
    {
        internal static Color Call() { return SystemColors.WindowText; }
    }
    internal static class HighlightColorSource
    {
        internal static Color Call() { return SystemColors.Highlight; }
    }
    internal static class HighlightTextColorSource
    {
        internal static Color Call() { return SystemColors.HighlightText; }
    }
    internal static class WindowColorHolder
    {
        internal static Color Call() { return SystemColors.Window; }
    }
    internal static class ControlTextColorSource
    {
        internal static Color Call() { return SystemColors.ControlText; }
    }
    internal static class GridColumnAutoSizeModeSetter
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewAutoSizeColumnMode m) { c.AutoSizeMode = m; }
    }
    internal static class GridColumnDataPropertyNameSetter
    {
        internal static void Invoke(DataGridViewColumn c, string s) { c.DataPropertyName = s; }
    }
    internal static class GridColumnDefaultCellStyleSetter
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewCellStyle s) { c.DefaultCellStyle = s; }
    }
    internal static class GridColumnHeaderTextSetter
    {
        internal static void Invoke(DataGridViewColumn c, string s) { c.HeaderText = s; }
    }
    internal static class GridColumnMinimumWidthSetter
    {
        internal static void Invoke(DataGridViewColumn c, int i) { c.MinimumWidth = i; }
    }
    internal static class GridColumnNameSetter
    {
        internal static void Invoke(DataGridViewColumn c, string s) { c.Name = s; }
    }
    internal static class GridColumnWidthSetter
    {
        internal static void Invoke(DataGridViewColumn c, int i) { c.Width = i; }
    }
    internal static class GridColumnReadOnlySetter
    {
        internal static void Invoke(DataGridViewColumn c, bool b) { c.ReadOnly = b; }
    }
    internal static class GridColumnResizableSetter
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewTriState t) { c.Resizable = t; }
    }
    internal static class GridColumnSortModeSetter
    {
        internal static void Invoke(DataGridViewColumn c, DataGridViewColumnSortMode m) { c.SortMode = m; }
    }
    internal static class ColumnVisibleHolder
    {
        internal static void Invoke(DataGridViewColumn c, bool b) { c.Visible = b; }
    }
    internal static class ListViewCheckBoxesSetter
    {
        internal static void Invoke(ListView c, bool b) { c.CheckBoxes = b; }
    }
    internal static class ListViewColumnsReader
    {
        internal static ListView.ColumnHeaderCollection Invoke(ListView c) { return c.Columns; }
    }
    internal static class ListViewColumnsAddRange
    {
        internal static void Invoke(ListView.ColumnHeaderCollection c, ColumnHeader[] headers) { c.AddRange(headers); }
    }
    internal static class ListViewFullRowSelectSetter
    {
        internal static void Invoke(ListView c, bool b) { c.FullRowSelect = b; }
    }
    internal static class ListViewHeaderStyleSetter
    {
        internal static void Invoke(ListView c, ColumnHeaderStyle s) { c.HeaderStyle = s; }
    }
    internal static class ListViewItemStateImageIndexSetter
    {
        internal static void Invoke(ListViewItem i, int index) { i.StateImageIndex = index; }
    }
    internal static class ListViewItemsReader
    {
        internal static ListView.ListViewItemCollection Invoke(ListView c) { return c.Items; }
    }
    internal static class ListViewItemsAddRange
    {
        internal static void Invoke(ListView.ListViewItemCollection c, ListViewItem[] items) { c.AddRange(items); }
    }
    internal static class ListViewLabelWrapSetter
    {
        internal static void Invoke(ListView c, bool b) { c.LabelWrap = b; }
    }
    internal static class ListViewCompatibleStateImageSetter
    {
        internal static void Invoke(ListView c, bool b) { c.UseCompatibleStateImageBehavior = b; }
    }
    internal static class ListViewViewSetter
    {
        internal static void Invoke(ListView c, View v) { c.View = v; }
    }
    internal static class ListViewItemCheckSubscriber
    {
        internal static void Invoke(ListView c, ItemCheckEventHandler h) { c.ItemCheck += h; }
    }
    internal static class HeaderTextHolder
    {
        internal static void Invoke(ColumnHeader c, string s) { c.Text = s; }
    }
    internal static class ColumnHeaderWidthSetter
    {
        internal static void Invoke(ColumnHeader c, int i) { c.Width = i; }
    }
    internal static class AutoScrollSetter
    {
        internal static void Invoke(ScrollableControl c, bool b) { c.AutoScroll = b; }
    }
    internal static class ControlBackColorSetter
    {
        internal static void Invoke(Control c, Color color) { c.BackColor = color; }
    }
    internal static class PanelBorderStyleSetter
    {
        internal static void Invoke(Panel c, BorderStyle s) { c.BorderStyle = s; }
    }
    internal static class FormAcceptButtonSetter
    {
        internal static void Call(Form f, IButtonControl b) { f.AcceptButton = b; }
    }
    internal static class AutoScaleDimensionsSetter
    {
        internal static void Call(ContainerControl f, SizeF s) { f.AutoScaleDimensions = s; }
    }
    internal static class AutoScaleModeSetter
    {
        internal static void Call(ContainerControl f, AutoScaleMode m) { f.AutoScaleMode = m; }
    }
    internal static class FormCancelButtonSetter
    {
        internal static void Call(Form f, IButtonControl b) { f.CancelButton = b; }
    }
    internal static class FormClientSizeSetter
    {
        internal static void Call(Form f, Size s) { f.ClientSize = s; }
    }
    internal static class FormBorderStyleSetter
    {
        internal static void Call(Form f, FormBorderStyle s) { f.FormBorderStyle = s; }
    }
    internal static class FormHelpButtonSetter
    {
        internal static void Call(Form f, bool b) { f.HelpButton = b; }
    }
    internal static class FormMaximizeBoxSetter
    {
        internal static void Call(Form f, bool b) { f.MaximizeBox = b; }
    }
    internal static class FormMinimizeBoxSetter
    {
        internal static void Call(Form f, bool b) { f.MinimizeBox = b; }
    }
    internal static class FormShowInTaskbarSetter
    {
        internal static void Call(Form f, bool b) { f.ShowInTaskbar = b; }
    }
    internal static class FormSizeGripStyleSetter
    {
        internal static void Call(Form f, SizeGripStyle s) { f.SizeGripStyle = s; }
    }
    internal static class FormStartPositionSetter
    {
        internal static void Call(Form f, FormStartPosition p) { f.StartPosition = p; }
    }
    internal static class FormClosingSubscriber
    {
        internal static void Call(Form f, FormClosingEventHandler h) { f.FormClosing += h; }
    }
    internal static class FormLoadSubscriber
    {
        internal static void Call(Form f, EventHandler h) { f.Load += h; }
    }
    internal static class GridDataSourceReader
    {
        internal static object Invoke(DataGridView c) { return c.DataSource; }
    }
    internal static class GridDataSourceSetter
    {
        internal static void Invoke(DataGridView c, object source) { c.DataSource = source; }
    }
    internal static class LoggerSource
    {
        internal static LordeTro.Shared.Infrastructure.Logger Call() { return LordeTro.Shared.Infrastructure.Logger.Instance; }
    }
    internal static class LoggerWriteException
    {
        internal static void Invoke(LordeTro.Shared.Infrastructure.Logger logger, Exception ex, string preText) { logger.WriteException(ex, preText); }
    }
    internal static class ListViewItemsClear
    {
        internal static void Invoke(ListView.ListViewItemCollection items) { items.Clear(); }
    }
    internal static class RowListGetEnumerator
    {
        internal static List<CampaignGridRow>.Enumerator Invoke(List<CampaignGridRow> list) { return list.GetEnumerator(); }
    }
    internal static class RowEnumeratorMoveNext
    {
        internal static bool Call(ref List<CampaignGridRow>.Enumerator e) { return e.MoveNext(); }
    }
    internal static class RowEnumeratorCurrent
    {
        internal static CampaignGridRow Call(ref List<CampaignGridRow>.Enumerator e) { return e.Current; }
    }
    internal static class LinkLabelFactory
    {
        internal static LinkLabel Call() { return new LinkLabel(); }
    }
    internal static class LinkLabelLinkAreaSetter
    {
        internal static void Invoke(LinkLabel c, LinkArea a) { c.LinkArea = a; }
    }
    internal static class StringLength
    {
        internal static int Invoke(string s) { return s.Length; }
    }
    internal static class ListViewItemTagSetter
    {
        internal static void Invoke(ListViewItem item, object tag) { item.Tag = tag; }
    }
    internal static class ListViewItemCheckedSetter
    {
        internal static void Invoke(ListViewItem item, bool b) { item.Checked = b; }
    }
    internal static class ListViewItemsAdd
    {
        internal static ListViewItem Invoke(ListView.ListViewItemCollection items, ListViewItem item) { return items.Add(item); }
    }
    internal static class ListViewSelectedItemsReader
    {
        internal static ListView.SelectedListViewItemCollection Invoke(ListView c) { return c.SelectedItems; }
    }
    internal static class SelectedItemsClear
    {
        internal static void Invoke(ListView.SelectedListViewItemCollection items) { items.Clear(); }
    }
    internal static class ListViewItemAt
    {
        internal static ListViewItem Invoke(ListView.ListViewItemCollection items, int index) { return items[index]; }
    }
    internal static class ItemCheckIndexReader
    {
        internal static int Invoke(ItemCheckEventArgs e) { return e.Index; }
    }
    internal static class ListViewItemSelectedSetter
    {
        internal static void Invoke(ListViewItem item, bool b) { item.Selected = b; }
    }
    internal static class ListViewItemFocusedSetter
    {
        internal static void Invoke(ListViewItem item, bool b) { item.Focused = b; }
    }
    internal static class ListViewItemTagReader
    {
        internal static object Invoke(ListViewItem item) { return item.Tag; }
    }
    internal static class LinkRangeTagReader
    {
        internal static object Invoke(LinkRange r) { return r.Tag; }
    }
    internal static class CheckStateReader
    {
        internal static CheckState Invoke(ItemCheckEventArgs e) { return e.NewValue; }
    }
    internal static class RowListAdd
    {
        internal static void Invoke(List<CampaignGridRow> list, CampaignGridRow row) { list.Add(row); }
    }
    internal static class RowListRemove
    {
        internal static bool Invoke(List<CampaignGridRow> list, CampaignGridRow row) { return list.Remove(row); }
    }
    internal static class LabelAlignment
    {
        internal static void Invoke(Label c, ContentAlignment a) { c.TextAlign = a; }
    }
    internal static class ListViewOwnerDrawSetter
    {
        internal static void Invoke(ListView c, bool b) { c.OwnerDraw = b; }
    }
    internal static class ListViewSubItemDrawing
    {
        internal static void Invoke(ListView c, DrawListViewSubItemEventHandler h) { c.DrawSubItem += h; }
    }
    internal static class ListViewDrawColumnHeaderSubscriber
    {
        internal static void Invoke(ListView c, DrawListViewColumnHeaderEventHandler h) { c.DrawColumnHeader += h; }
    }
    internal static class DrawColumnHeaderDefaultSetter
    {
        internal static void Invoke(DrawListViewColumnHeaderEventArgs e, bool b) { e.DrawDefault = b; }
    }
    internal static class DrawSubItemDefaultSetter
    {
        internal static void Invoke(DrawListViewSubItemEventArgs e, bool b) { e.DrawDefault = b; }
    }
    internal static class DrawSubItemItemReader
    {
        internal static ListViewItem Invoke(DrawListViewSubItemEventArgs e) { return e.Item; }
    }
    internal static class DrawSubItemGraphicsReader
    {
        internal static Graphics Invoke(DrawListViewSubItemEventArgs e) { return e.Graphics; }
    }
    internal static class DrawSubItemBoundsReader
    {
        internal static Rectangle Invoke(DrawListViewSubItemEventArgs e) { return e.Bounds; }
    }
    internal static class ListViewItemSelectedReader
    {
        internal static bool Invoke(ListViewItem item) { return item.Selected; }
    }
    internal static class ListViewItemCheckedReader
    {
        internal static bool Invoke(ListViewItem item) { return item.Checked; }
    }
    internal static class ListViewItemFocusedReader
    {
        internal static bool Invoke(ListViewItem item) { return item.Focused; }
    }
    internal static class ControlFocusedReader
    {
        internal static bool Invoke(Control c) { return c.Focused; }
    }
    internal static class HighlightBrushSource
    {
        internal static Brush Call() { return SystemBrushes.Highlight; }
    }
    internal static class WindowBrushSource
    {
        internal static Brush Call() { return SystemBrushes.Window; }
    }
    internal static class GraphicsFillRectangle
    {
        internal static void Invoke(Graphics g, Brush b, Rectangle r) { g.FillRectangle(b, r); }
    }
    internal static class ControlTextReader
    {
        internal static string Invoke(Control c) { return c.Text; }
    }
    internal static class LinkLabelLinkAreaReader
    {
        internal static LinkArea Invoke(LinkLabel c) { return c.LinkArea; }
    }
    internal static class ControlFontReader
    {
        internal static Font Invoke(Control c) { return c.Font; }
    }
    internal static class RectangleLeft
    {
        internal static int Call(ref Rectangle r) { return r.X; }
    }
    internal static class RectangleTop
    {
        internal static int Call(ref Rectangle r) { return r.Top; }
    }
    internal static class RectangleWidth
    {
        internal static int Call(ref Rectangle r) { return r.Width; }
    }
    internal static class RectangleHeight
    {
        internal static int Call(ref Rectangle r) { return r.Height; }
    }
    internal static class RectangleLeftSetter
    {
        internal static void Call(ref Rectangle r, int x) { r.X = x; }
    }
    internal static class DrawCheckBox
    {
        internal static void Call(Graphics g, int x, int y, int width, int height, ButtonState state) { ControlPaint.DrawCheckBox(g, x, y, width, height, state); }
    }
    internal static class DrawFocusRectangle
    {
        internal static void Call(Graphics g, Rectangle r) { ControlPaint.DrawFocusRectangle(g, r); }
    }
    internal static class SolidBrushFactory
    {
        internal static Brush Call(Color color) { return new SolidBrush(color); }
    }
    internal static class StringFormatFactory
    {
        internal static StringFormat Call(StringFormatFlags flags) { return new StringFormat(flags); }
    }
    internal static class StringFormatAlignmentSetter
    {
        internal static void Invoke(StringFormat f, StringAlignment a) { f.Alignment = a; }
    }
    internal static class StringFormatLineAlignmentSetter
    {
        internal static void Invoke(StringFormat f, StringAlignment a) { f.LineAlignment = a; }
    }
    internal static class Substring
    {
        internal static string Invoke(string s, int start, int length) { return s.Substring(start, length); }
    }
    internal static class SubstringFrom
    {
        internal static string Invoke(string s, int start) { return s.Substring(start); }
    }
    internal static class LinkAreaStart
    {
        internal static int Call(ref LinkArea a) { return a.Start; }
    }
    internal static class LinkAreaLength
    {
        internal static int Call(ref LinkArea a) { return a.Length; }
    }
    internal static class GraphicsDrawString
    {
        internal static void Invoke(Graphics g, string s, Font font, Brush brush, RectangleF layout, StringFormat format) { g.DrawString(s, font, brush, layout, format); }
    }
    internal static class ToRectangleF
    {
        internal static RectangleF Call(Rectangle r) { return r; }
    }
    internal static class StyledFontFactory
    {
        internal static Font Call(Font f, FontStyle style) { return new Font(f, style); }
    }
    internal static class Disposer
    {
        internal static void Invoke(IDisposable d) { d.Dispose(); }
    }
    internal static class DefaultStringFormatFactory
    {
        internal static StringFormat Call() { return new StringFormat(); }
    }
    internal static class RectangleFInitializer
    {
        internal static void Call(ref RectangleF r, float x, float y, float width, float height) { r = new RectangleF(x, y, width, height); }
    }
    internal static class SetMeasurableCharacterRanges
    {
        internal static void Invoke(StringFormat f, CharacterRange[] ranges) { f.SetMeasurableCharacterRanges(ranges); }
    }
    internal static class MeasureCharacterRanges
    {
        internal static Region[] Invoke(Graphics g, string s, Font font, RectangleF layout, StringFormat format) { return g.MeasureCharacterRanges(s, font, layout, format); }
    }
    internal static class RegionBounds
    {
        internal static RectangleF Invoke(Region region, Graphics g) { return region.GetBounds(g); }
    }
    internal static class RectangleFWidth
    {
        internal static float Call(ref RectangleF r) { return r.Width; }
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
    internal static class OkButtonTextSource
    {
        internal static string Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.OKButtonText; }
    }
    internal static class CancelButtonTextSource
    {
        internal static string Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.CancelButtonText; }
    }
    internal static class ParametersTabTextSource
    {
        internal static string Call() { return EncodedStringTable.ReadString(982); }
    }
    internal static class EnabledCheckBoxTextSource
    {
        internal static string Call() { return EncodedStringTable.ReadString(33); }
    }
    internal static class EditCampaignButtonTextSource
    {
        internal static string Call() { return EncodedStringTable.ReadString(111); }
    }
    internal static class ConditionsTabTextSource
    {
        internal static string Call() { return EncodedStringTable.ReadString(93); }
    }
    internal static class OptionColumnHeaderTextSource
    {
        internal static string Call() { return EncodedStringTable.ReadString(27); }
    }
    internal static class ExceptionsTabTextSource
    {
        internal static string Call() { return EncodedStringTable.ReadString(4); }
    }
    internal static class WarningImageSource
    {
        internal static Image Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.Warning; }
    }
    internal static class EditImageSource
    {
        internal static Image Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.Edit; }
    }
    internal static class AddImageSource
    {
        internal static Image Call() { return LordeTro.BannerTransportAgentMMC.Properties.Resources.Add; }
    }
}
