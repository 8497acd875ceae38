// Replacement of the TeeChart library's Graphics3D (no package registry serves it): the canvas a
// chart draws on. While the chart draws it paints on the screen, printer or bitmap graphics; at
// other times it only measures texts. The chart is always drawn flat, so there is no depth.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

namespace Steema.TeeChart.Drawing
{
    public class Graphics3D
    {
        private static readonly StringFormat Format = CreateFormat();
        private Graphics _measure;

        internal Graphics3D()
        {
        }

        /// <summary>The graphics drawn on now; null outside drawing.</summary>
        internal Graphics Graphics { get; set; }

        /// <summary>The graphics texts are measured with: the drawing one, or a bitmap's.</summary>
        private Graphics Canvas
        {
            get { return Graphics ?? (_measure ?? (_measure = Graphics.FromImage(new Bitmap(1, 1)))); }
        }

        public ChartPen Pen { get; } = new ChartPen();

        /// <summary>The font TextOut and TextWidth use when they are given none.</summary>
        public ChartFont Font { get; internal set; } = new ChartFont();

        public void FillRegion(Brush brush, Region region)
        {
            Graphics.FillRegion(brush, region);
        }

        /// <summary>Limits drawing to the rectangle from (left, top) to (right, bottom).</summary>
        public void ClipRectangle(int left, int top, int right, int bottom)
        {
            Graphics.SetClip(Rectangle.FromLTRB(left, top, right, bottom));
        }

        public void ClearClipRegions()
        {
            Graphics.ResetClip();
        }

        /// <summary>
        /// Draws an image stretched to the rectangle. When transparent, the colour of its bottom
        /// left pixel is left out.
        /// </summary>
        public void Draw(Rectangle r, Image image, bool transparent)
        {
            var bitmap = image as Bitmap;
            if (!transparent || bitmap == null)
            {
                Graphics.DrawImage(image, r);
                return;
            }
            using (var attributes = new ImageAttributes())
            {
                var key = bitmap.GetPixel(0, bitmap.Height - 1);
                attributes.SetColorKey(key, key);
                Graphics.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        public SizeF MeasureString(ChartFont font, string text)
        {
            return Canvas.MeasureString(text ?? "", font.DrawingFont, PointF.Empty, Format);
        }

        public float TextWidth(string text)
        {
            return TextWidth(Font, text);
        }

        public float TextWidth(ChartFont font, string text)
        {
            return MeasureString(font, text).Width;
        }

        /// <summary>
        /// Writes a text with the current font, its top left corner at (x, y); z is the depth,
        /// which a flat chart has not. With allowHtml, parts between &lt;b&gt; and &lt;/b&gt; are
        /// bold and other tags are left out.
        /// </summary>
        public void TextOut(int x, int y, int z, string text, bool allowHtml)
        {
            if (!allowHtml)
            {
                TextOut(Font, x, y, text);
                return;
            }
            float left = x;
            ForEachHtmlPart(text, (font, part) =>
            {
                TextOut(font, (int)Math.Round(left), y, part);
                left += TextWidth(font, part);
            });
        }

        public void TextOut(ChartFont font, int x, int y, string text)
        {
            using (var brush = new SolidBrush(font.Color))
                Graphics.DrawString(text ?? "", font.DrawingFont, brush, x, y, Format);
        }

        /// <summary>The width TextOut with allowHtml takes for the text.</summary>
        internal float HtmlTextWidth(string text)
        {
            float width = 0;
            ForEachHtmlPart(text, (font, part) => width += TextWidth(font, part));
            return width;
        }

        /// <summary>Hands each piece of text between tags on with the font it is written in.</summary>
        private void ForEachHtmlPart(string text, Action<ChartFont, string> action)
        {
            var font = (ChartFont)Font.Clone();
            foreach (var part in Regex.Split(text ?? "", "(<[^>]*>)"))
            {
                var tag = part.ToLowerInvariant();
                if (tag == "<b>" || tag == "</b>")
                    font.Bold = tag == "<b>" || Font.Bold;
                else if (!(tag.StartsWith("<") && tag.EndsWith(">")) && part.Length > 0)
                    action(font, part);
            }
        }

        /// <summary>The height of one line of text in the font.</summary>
        internal int FontHeight(ChartFont font)
        {
            return (int)Math.Ceiling(font.DrawingFont.GetHeight(Canvas));
        }

        /// <summary>Writes a text turned by the angle (degrees, counter-clockwise) about its centre.</summary>
        internal void RotatedText(ChartFont font, string text, PointF centre, int angle)
        {
            var size = MeasureString(font, text);
            var state = Graphics.Save();
            Graphics.TranslateTransform(centre.X, centre.Y);
            Graphics.RotateTransform(-angle);
            TextOut(font, (int)(-size.Width / 2), (int)(-size.Height / 2), text);
            Graphics.Restore(state);
        }

        private static StringFormat CreateFormat()
        {
            var format = (StringFormat)StringFormat.GenericTypographic.Clone();
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
            return format;
        }
    }
}
