// Replacement of the LightCustomReports library's table item (no package registry serves it): a
// grid with one column per bound data entry, headed by the entry's text, and ruled rows below.
using System;
using System.Drawing;

namespace LightCustomReports.Objects
{
    public class LCRTable : BaseObject
    {
        public LCRTable(Rectangle bounds) : base(bounds)
        {
        }

        protected override void DrawContent(Graphics g)
        {
            Rectangle b = Bounds;
            Font font = SystemFonts.DefaultFont;
            int rowHeight = font.Height + 4;
            int columns = Math.Max(1, Data.Count);
            for (int y = b.Top + rowHeight; y < b.Bottom; y += rowHeight)
                g.DrawLine(Pens.Gray, b.Left, y, b.Right, y);
            for (int i = 0; i < columns; i++)
            {
                int left = b.Left + b.Width * i / columns;
                int right = b.Left + b.Width * (i + 1) / columns;
                if (i > 0)
                    g.DrawLine(Pens.Gray, left, b.Top, left, b.Bottom);
                if (i < Data.Count)
                    g.DrawString(Convert.ToString(Data[i]), font, Brushes.Black,
                        new RectangleF(left + 2, b.Top + 2, right - left - 4, Math.Min(rowHeight, b.Height) - 2));
            }
        }
    }
}
