using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Licensing
{
#pragma warning disable 1591

    sealed class LinkLabelItem : System.Windows.Forms.ListViewItem
    {
        private readonly System.Windows.Forms.LinkLabel linkLabel = default;
        internal LinkLabelItem(System.Windows.Forms.LinkLabel label)
        {
            linkLabel = label;
            LabelAlignment.c2a9ea56deb9155d9f5c343ae9858fb75(linkLabel, (System.Drawing.ContentAlignment)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(116));
            SingletonHolder089.c2a9ea56deb9155d9f5c343ae9858fb75(linkLabel, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(120) != default);
        }

        #region 其他功能

        internal static void EnableOwnerDraw(System.Windows.Forms.ListView listView)
        {
            SelfHolder104.c2a9ea56deb9155d9f5c343ae9858fb75(listView, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(0) != default);
            ListViewSubItemDrawing.c2a9ea56deb9155d9f5c343ae9858fb75(listView, new System.Windows.Forms.DrawListViewSubItemEventHandler(OnDrawSubItem));
            SingletonHolder141.c2a9ea56deb9155d9f5c343ae9858fb75(listView, new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(OnDrawColumnHeader));
        }

        private static void OnDrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs args)
        {
            InstanceHolder0312.c2a9ea56deb9155d9f5c343ae9858fb75(args, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(4) != default);
        }

        private static void OnDrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs args)
        {
            System.Windows.Forms.ListView listView = (System.Windows.Forms.ListView)sender;
            if ((object)SingletonHolder107.c2a9ea56deb9155d9f5c343ae9858fb75(args) is LinkLabelItem)
            {
                LinkLabelItem item = (LinkLabelItem)(object)SingletonHolder107.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                System.Drawing.Brush backgroundBrush = SingletonHolder117.c2a9ea56deb9155d9f5c343ae9858fb75(item) ? (Brush)SingletonHolder0813.ce122ca698537aa403ab679b85688a9c6() : SingletonHolder0113.ce122ca698537aa403ab679b85688a9c6();
                InstanceHolder116.c2a9ea56deb9155d9f5c343ae9858fb75(Sentinel112.c2a9ea56deb9155d9f5c343ae9858fb75(args), backgroundBrush, Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args));
                System.Drawing.Color backColor = SingletonHolder117.c2a9ea56deb9155d9f5c343ae9858fb75(item) ? SelectedTextColor.ce122ca698537aa403ab679b85688a9c6() : SingletonHolder0693.ce122ca698537aa403ab679b85688a9c6();
                System.Drawing.Color linkColor = SingletonHolder117.c2a9ea56deb9155d9f5c343ae9858fb75(item) ? SingletonHolder0693.ce122ca698537aa403ab679b85688a9c6() : SelectedTextColor.ce122ca698537aa403ab679b85688a9c6();
                System.Drawing.Color textColor = SingletonHolder117.c2a9ea56deb9155d9f5c343ae9858fb75(item) ? SingletonHolder0693.ce122ca698537aa403ab679b85688a9c6() : SingletonHolder0903.ce122ca698537aa403ab679b85688a9c6();
                System.Drawing.Graphics graphics = Sentinel112.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                string text = SingletonHolder094.c2a9ea56deb9155d9f5c343ae9858fb75(item.linkLabel);
                System.Windows.Forms.LinkArea linkArea = Sentinel068.c2a9ea56deb9155d9f5c343ae9858fb75(item.linkLabel);
                System.Drawing.Font font = InstanceHolder030.c2a9ea56deb9155d9f5c343ae9858fb75(item.linkLabel);
                System.Drawing.Color drawTextColor = textColor;
                System.Drawing.Color drawBackColor = backColor;
                System.Drawing.Color drawLinkColor = linkColor;
                System.Drawing.Rectangle leftBounds = Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                int left = Sentinel107.ce122ca698537aa403ab679b85688a9c6(ref leftBounds) + ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(8);
                System.Drawing.Rectangle topBounds = Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                int top = RectangleTop.ce122ca698537aa403ab679b85688a9c6(ref topBounds);
                System.Drawing.Rectangle widthBounds = Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                int width = SelfHolder048.ce122ca698537aa403ab679b85688a9c6(ref widthBounds) - ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(12);
                System.Drawing.Rectangle heightBounds = Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                DrawLinkText(graphics, text, linkArea, font, drawTextColor, drawBackColor, drawLinkColor, new Rectangle(left, top, width, SelfHolder060.ce122ca698537aa403ab679b85688a9c6(ref heightBounds)));
                if (InstanceHolder078.c2a9ea56deb9155d9f5c343ae9858fb75(item))
                {
                    System.Drawing.Graphics checkGraphics = Sentinel112.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                    int checkLeft = ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(16);
                    System.Drawing.Rectangle checkBounds = Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                    SingletonHolder0322.ce122ca698537aa403ab679b85688a9c6(checkGraphics, checkLeft, Marker23.ce122ca698537aa403ab679b85688a9c6(ref checkBounds) + ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(20), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(24), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(28), (System.Windows.Forms.ButtonState)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(32));
                }
                else
                {
                    System.Drawing.Graphics checkGraphics = Sentinel112.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                    int checkLeft = ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(36);
                    System.Drawing.Rectangle checkBounds = Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args);
                    SingletonHolder0322.ce122ca698537aa403ab679b85688a9c6(checkGraphics, checkLeft, Marker23.ce122ca698537aa403ab679b85688a9c6(ref checkBounds) + ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(40), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(44), ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(48), (System.Windows.Forms.ButtonState)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(52));
                }
                if (SingletonHolder0563.c2a9ea56deb9155d9f5c343ae9858fb75(item))
                {
                    if (SingletonHolder0863.c2a9ea56deb9155d9f5c343ae9858fb75(listView))
                    {
                        Sentinel030.ce122ca698537aa403ab679b85688a9c6(Sentinel112.c2a9ea56deb9155d9f5c343ae9858fb75(args), Sentinel093.c2a9ea56deb9155d9f5c343ae9858fb75(args));
                        return;
                    }
                }
            }
            else
            {
                SingletonHolder0043.c2a9ea56deb9155d9f5c343ae9858fb75(args, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(56) != default);
            }
        }

        private static void DrawLinkText(System.Drawing.Graphics graphics, string text, System.Windows.Forms.LinkArea linkArea, System.Drawing.Font font, System.Drawing.Color textColor, System.Drawing.Color backColor, System.Drawing.Color linkColor, System.Drawing.Rectangle area)
        {
            System.Drawing.Rectangle bounds = area;
            System.Drawing.Brush backBrush = SingletonHolder088.ce122ca698537aa403ab679b85688a9c6(backColor);
            Brush textBrush = SingletonHolder088.ce122ca698537aa403ab679b85688a9c6(textColor);
            Brush linkBrush = SingletonHolder088.ce122ca698537aa403ab679b85688a9c6(linkColor);
            StringFormat format = SingletonHolder036.ce122ca698537aa403ab679b85688a9c6((System.Drawing.StringFormatFlags)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(60));
            InstanceHolder1412.c2a9ea56deb9155d9f5c343ae9858fb75(format, (System.Drawing.StringAlignment)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(64));
            SingletonHolder0412.c2a9ea56deb9155d9f5c343ae9858fb75(format, (System.Drawing.StringAlignment)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(68));
            InstanceHolder116.c2a9ea56deb9155d9f5c343ae9858fb75(graphics, backBrush, area);
            string before = SingletonHolder0253.c2a9ea56deb9155d9f5c343ae9858fb75(text, ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(72), SingletonHolder0052.ce122ca698537aa403ab679b85688a9c6(ref linkArea));
            string linkText = SingletonHolder0253.c2a9ea56deb9155d9f5c343ae9858fb75(text, SingletonHolder0052.ce122ca698537aa403ab679b85688a9c6(ref linkArea), Sentinel081.ce122ca698537aa403ab679b85688a9c6(ref linkArea));
            string after = InstanceHolder0742.c2a9ea56deb9155d9f5c343ae9858fb75(text, SingletonHolder0052.ce122ca698537aa403ab679b85688a9c6(ref linkArea) + Sentinel081.ce122ca698537aa403ab679b85688a9c6(ref linkArea));
            SelfHolder003.c2a9ea56deb9155d9f5c343ae9858fb75(graphics, before, font, textBrush, ToRectangleF.ce122ca698537aa403ab679b85688a9c6(bounds), format);
            SingletonHolder0603.ce122ca698537aa403ab679b85688a9c6(ref bounds, Sentinel107.ce122ca698537aa403ab679b85688a9c6(ref bounds) + MeasureTextWidth(graphics, before, font));
            Font linkFont = InstanceHolder039.ce122ca698537aa403ab679b85688a9c6(font, (System.Drawing.FontStyle)ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(76));
            SelfHolder003.c2a9ea56deb9155d9f5c343ae9858fb75(graphics, linkText, linkFont, linkBrush, ToRectangleF.ce122ca698537aa403ab679b85688a9c6(bounds), format);
            SingletonHolder0603.ce122ca698537aa403ab679b85688a9c6(ref bounds, Sentinel107.ce122ca698537aa403ab679b85688a9c6(ref bounds) + MeasureTextWidth(graphics, linkText, linkFont));
            SelfHolder003.c2a9ea56deb9155d9f5c343ae9858fb75(graphics, after, font, textBrush, ToRectangleF.ce122ca698537aa403ab679b85688a9c6(bounds), format);
            SingletonHolder0702.c2a9ea56deb9155d9f5c343ae9858fb75(linkFont);
            InstanceHolder1122.c2a9ea56deb9155d9f5c343ae9858fb75(backBrush);
            InstanceHolder1122.c2a9ea56deb9155d9f5c343ae9858fb75(textBrush);
            InstanceHolder1122.c2a9ea56deb9155d9f5c343ae9858fb75(linkBrush);
            format.Dispose();
        }

        private static int MeasureTextWidth(System.Drawing.Graphics graphics, string text, System.Drawing.Font font)
        {
            System.Drawing.StringFormat format = Marker11.ce122ca698537aa403ab679b85688a9c6();
            System.Drawing.RectangleF layout = default;
            SelfHolder115.ce122ca698537aa403ab679b85688a9c6(ref layout, ValueTable.c6bfda296d258e7b33e16a03cb25830f7(80), ValueTable.c6bfda296d258e7b33e16a03cb25830f7(84), ValueTable.c6bfda296d258e7b33e16a03cb25830f7(88), ValueTable.c6bfda296d258e7b33e16a03cb25830f7(92));
            System.Drawing.CharacterRange[] ranges;
            System.Drawing.Region[] regions;
            System.Drawing.CharacterRange[] rangeArray = new System.Drawing.CharacterRange[ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(96)];
            ref System.Drawing.CharacterRange range = ref rangeArray[ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(100)];
            range = new System.Drawing.CharacterRange(ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(104), InstanceHolder1312.c2a9ea56deb9155d9f5c343ae9858fb75(text));
            ranges = rangeArray;
            SingletonHolder0393.c2a9ea56deb9155d9f5c343ae9858fb75(format, ranges);
            regions = MeasureCharacterRanges.c2a9ea56deb9155d9f5c343ae9858fb75(graphics, text, font, layout, format);
            layout = SingletonHolder1042.c2a9ea56deb9155d9f5c343ae9858fb75(regions[ValueTable.c2d73f86c612eeecb72dd5df86c45fcd2(108)], graphics);
            foreach (System.Drawing.Region region in regions)
            {
                region.Dispose();
            }
            format.Dispose();
            return (int)(SelfHolder111.ce122ca698537aa403ab679b85688a9c6(ref layout) + ValueTable.c6bfda296d258e7b33e16a03cb25830f7(112));
        }

        #endregion
    }

    public class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
#pragma warning restore 1591
}
