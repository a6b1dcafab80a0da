/*
 * Owner-draws ListView rows whose item wraps a LinkLabel, painting the label's text in three runs
 * (before, link, after) so the link part stands out, then a check box and, when needed, a focus
 * rectangle. EnableOwnerDraw switches a ListView to owner drawing and hooks two static handlers.
 * The header handler leaves headers to default drawing. The subitem handler paints LinkLabelItem
 * rows itself and hands every other item back to default drawing. DrawLinkText draws the runs left
 * to right and calls MeasureTextWidth to move the x position past each run before drawing the
 * next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Licensing
{
#pragma warning disable 1591

    /// <summary>
    /// A ListView row that only paints as a link once EnableOwnerDraw has been called on the
    /// ListView that holds it.
    /// </summary>
    sealed class LinkLabelItem : System.Windows.Forms.ListViewItem
    {
        /// <summary>
        /// Supplies the text, LinkArea and Font that OnDrawSubItem reads each time it paints; it is
        /// readonly, so it stays the label given to the constructor.
        /// </summary>
        private readonly System.Windows.Forms.LinkLabel linkLabel = default;
        /// <summary>
        /// Alignment and auto size are set on the label itself; painting does not use them, because
        /// DrawLinkText builds its own StringFormat and reads only text, link area and font from
        /// the label.
        /// </summary>
        internal LinkLabelItem(System.Windows.Forms.LinkLabel label)
        {
            linkLabel = label;
            LabelAlignment.Invoke(linkLabel, (System.Drawing.ContentAlignment)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(116));
            ControlAutoSizeSetter.Invoke(linkLabel, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(120) != default);
        }

        #region 其他功能

        /// <summary>
        /// Sets owner drawing and subscribes both handlers on the given list; rows are painted by
        /// OnDrawSubItem only after this runs.
        /// </summary>
        internal static void EnableOwnerDraw(System.Windows.Forms.ListView listView)
        {
            ListViewOwnerDrawSetter.Invoke(listView, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(0) != default);
            ListViewSubItemDrawing.Invoke(listView, new System.Windows.Forms.DrawListViewSubItemEventHandler(OnDrawSubItem));
            ListViewDrawColumnHeaderSubscriber.Invoke(listView, new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(OnDrawColumnHeader));
        }

        /// <summary>
        /// Sets a flag on the event args from a table value, so header painting is left to the
        /// control.
        /// </summary>
        private static void OnDrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs args)
        {
            DrawColumnHeaderDefaultSetter.Invoke(args, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(4) != default);
        }

        /// <summary>
        /// The column index is never checked, so every subitem cell of a LinkLabelItem row is
        /// painted with the same link text, check box and focus logic.
        /// </summary>
        private static void OnDrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs args)
        {
            System.Windows.Forms.ListView listView = (System.Windows.Forms.ListView)sender;
            // Items of any other type go to the else branch and are drawn by the control.
            if (DrawSubItemItemReader.Invoke(args) is LinkLabelItem)
            {
                LinkLabelItem item = (LinkLabelItem)DrawSubItemItemReader.Invoke(args);
                // The whole cell is filled first so that the text, check box and focus rectangle
                // drawn later sit on top of it.
                System.Drawing.Brush backgroundBrush = ListViewItemSelectedReader.Invoke(item) ? HighlightBrushSource.Call() : WindowBrushSource.Call();
                GraphicsFillRectangle.Invoke(DrawSubItemGraphicsReader.Invoke(args), backgroundBrush, DrawSubItemBoundsReader.Invoke(args));
                // Link and background colors swap when the row is selected. DrawLinkText fills its
                // inset rectangle again with backColor, so the text area can differ from the cell
                // background painted above.
                System.Drawing.Color backColor = ListViewItemSelectedReader.Invoke(item) ? HighlightColorSource.Call() : HighlightTextColorSource.Call();
                System.Drawing.Color linkColor = ListViewItemSelectedReader.Invoke(item) ? HighlightTextColorSource.Call() : HighlightColorSource.Call();
                System.Drawing.Color textColor = ListViewItemSelectedReader.Invoke(item) ? HighlightTextColorSource.Call() : WindowTextColorSource.Call();
                System.Drawing.Graphics graphics = DrawSubItemGraphicsReader.Invoke(args);
                string text = ControlTextReader.Invoke(item.linkLabel);
                System.Windows.Forms.LinkArea linkArea = LinkLabelLinkAreaReader.Invoke(item.linkLabel);
                System.Drawing.Font font = ControlFontReader.Invoke(item.linkLabel);
                // The bounds are copied into separate locals because the rectangle helpers take
                // their argument by ref and cannot be handed the event property directly.
                System.Drawing.Rectangle leftBounds = DrawSubItemBoundsReader.Invoke(args);
                // The text rectangle starts at a table offset from the cell's left edge and is
                // narrowed by another table value, while it keeps the cell's top and full height.
                int left = RectangleLeft.Call(ref leftBounds) + ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(8);
                System.Drawing.Rectangle topBounds = DrawSubItemBoundsReader.Invoke(args);
                int top = RectangleTop.Call(ref topBounds);
                System.Drawing.Rectangle widthBounds = DrawSubItemBoundsReader.Invoke(args);
                int width = RectangleWidth.Call(ref widthBounds) - ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(12);
                System.Drawing.Rectangle heightBounds = DrawSubItemBoundsReader.Invoke(args);
                DrawLinkText(graphics, text, linkArea, font, textColor, backColor, linkColor, new Rectangle(left, top, width, RectangleHeight.Call(ref heightBounds)));
                // Both branches draw a check box and differ only in the table entries that give
                // its position, size and ButtonState. The x coordinate is a fixed value, not an
                // offset from the cell, while the y coordinate is offset from the cell's top.
                if (ListViewItemCheckedReader.Invoke(item))
                {
                    System.Drawing.Graphics checkGraphics = DrawSubItemGraphicsReader.Invoke(args);
                    int checkLeft = ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(16);
                    System.Drawing.Rectangle checkBounds = DrawSubItemBoundsReader.Invoke(args);
                    DrawCheckBox.Call(checkGraphics, checkLeft, RectangleTop.Call(ref checkBounds) + ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(20), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(24), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(28), (System.Windows.Forms.ButtonState)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(32));
                }
                else
                {
                    System.Drawing.Graphics checkGraphics = DrawSubItemGraphicsReader.Invoke(args);
                    int checkLeft = ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(36);
                    System.Drawing.Rectangle checkBounds = DrawSubItemBoundsReader.Invoke(args);
                    DrawCheckBox.Call(checkGraphics, checkLeft, RectangleTop.Call(ref checkBounds) + ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(40), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(44), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(48), (System.Windows.Forms.ButtonState)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(52));
                }
                // The focus rectangle is drawn only when the item is focused and the ListView
                // itself has input focus; the return is the last step either way.
                if (ListViewItemFocusedReader.Invoke(item))
                {
                    if (ControlFocusedReader.Invoke(listView))
                    {
                        DrawFocusRectangle.Call(DrawSubItemGraphicsReader.Invoke(args), DrawSubItemBoundsReader.Invoke(args));
                        return;
                    }
                }
            }
            else
            {
                DrawSubItemDefaultSetter.Invoke(args, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(56) != default);
            }
        }

        /// <summary>
        /// Splits text at LinkArea into the part before the link, the link itself and the rest, and
        /// draws them in that order on one line inside area.
        /// </summary>
        private static void DrawLinkText(System.Drawing.Graphics graphics, string text, System.Windows.Forms.LinkArea linkArea, System.Drawing.Font font, System.Drawing.Color textColor, System.Drawing.Color backColor, System.Drawing.Color linkColor, System.Drawing.Rectangle area)
        {
            System.Drawing.Rectangle bounds = area;
            System.Drawing.Brush backBrush = SolidBrushFactory.Call(backColor);
            Brush textBrush = SolidBrushFactory.Call(textColor);
            Brush linkBrush = SolidBrushFactory.Call(linkColor);
            StringFormat format = StringFormatFactory.Call((System.Drawing.StringFormatFlags)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(60));
            StringFormatAlignmentSetter.Invoke(format, (System.Drawing.StringAlignment)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(64));
            StringFormatLineAlignmentSetter.Invoke(format, (System.Drawing.StringAlignment)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(68));
            // Fills the inset area before any text, so all three runs are drawn over backColor.
            GraphicsFillRectangle.Invoke(graphics, backBrush, area);
            string before = Substring.Invoke(text, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(72), LinkAreaStart.Call(ref linkArea));
            string linkText = Substring.Invoke(text, LinkAreaStart.Call(ref linkArea), LinkAreaLength.Call(ref linkArea));
            string after = SubstringFrom.Invoke(text, LinkAreaStart.Call(ref linkArea) + LinkAreaLength.Call(ref linkArea));
            GraphicsDrawString.Invoke(graphics, before, font, textBrush, ToRectangleF.Call(bounds), format);
            // Advances the left edge by the measured width of the run just drawn. The width is an
            // int, so any fraction is dropped.
            RectangleLeftSetter.Call(ref bounds, RectangleLeft.Call(ref bounds) + MeasureTextWidth(graphics, before, font));
            // The link run uses a restyled copy of the caller's font. That copy is created here
            // and so is disposed below, while the caller's font is left alone.
            Font linkFont = StyledFontFactory.Call(font, (System.Drawing.FontStyle)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(76));
            GraphicsDrawString.Invoke(graphics, linkText, linkFont, linkBrush, ToRectangleF.Call(bounds), format);
            RectangleLeftSetter.Call(ref bounds, RectangleLeft.Call(ref bounds) + MeasureTextWidth(graphics, linkText, linkFont));
            GraphicsDrawString.Invoke(graphics, after, font, textBrush, ToRectangleF.Call(bounds), format);
            // Only the objects this method created are disposed: the link font, the three brushes
            // and the format.
            Disposer.Invoke(linkFont);
            Disposer.Invoke(backBrush);
            Disposer.Invoke(textBrush);
            Disposer.Invoke(linkBrush);
            format.Dispose();
        }

        /// <summary>
        /// Measures text by setting character ranges on a fresh StringFormat, laying the text out
        /// in a table-sized rectangle and taking the bounds of one returned region. Its width plus
        /// a table padding is returned as an int.
        /// </summary>
        private static int MeasureTextWidth(System.Drawing.Graphics graphics, string text, System.Drawing.Font font)
        {
            System.Drawing.StringFormat format = DefaultStringFormatFactory.Call();
            System.Drawing.RectangleF layout = default;
            RectangleFInitializer.Call(ref layout, ValueTable.c6bfda296d258e7b33e16a03cb25830f7(80), ValueTable.c6bfda296d258e7b33e16a03cb25830f7(84), ValueTable.c6bfda296d258e7b33e16a03cb25830f7(88), ValueTable.c6bfda296d258e7b33e16a03cb25830f7(92));
            System.Drawing.CharacterRange[] ranges;
            System.Drawing.Region[] regions;
            System.Drawing.CharacterRange[] rangeArray = new System.Drawing.CharacterRange[ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(96)];
            ref System.Drawing.CharacterRange range = ref rangeArray[ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(100)];
            range = new System.Drawing.CharacterRange(ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(104), StringLength.Invoke(text));
            ranges = rangeArray;
            SetMeasurableCharacterRanges.Invoke(format, ranges);
            regions = MeasureCharacterRanges.Invoke(graphics, text, font, layout, format);
            // The layout variable is reused to hold the measured bounds, which replace the layout
            // rectangle once it is no longer needed.
            layout = RegionBounds.Invoke(regions[ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(108)], graphics);
            // Every region returned by the measurement is disposed, not only the one whose bounds
            // were read.
            foreach (System.Drawing.Region region in regions)
            {
                region.Dispose();
            }
            format.Dispose();
            return (int)(RectangleFWidth.Call(ref layout) + ValueTable.c6bfda296d258e7b33e16a03cb25830f7(112));
        }

        #endregion
    }

    /// <summary>
    /// The constructor takes a string and keeps nothing, so applying this attribute records only
    /// its presence and the argument in metadata.
    /// </summary>
    public class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
#pragma warning restore 1591
}
