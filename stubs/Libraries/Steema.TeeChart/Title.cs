// Replacement of the TeeChart library's chart title (no package registry serves it): the lines of
// the header above the chart or of the footer below it, centred.
using System;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class Title
    {
        internal Title(bool visible)
        {
            Visible = visible;
        }

        public ChartFont Font { get; } = new ChartFont { Size = 10 };

        public string[] Lines { get; set; } = new string[0];

        /// <summary>The lines as one text, joined by line breaks.</summary>
        public string Text
        {
            get { return string.Join("\r\n", Lines); }
            set { Lines = (value ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.None); }
        }

        /// <summary>The header is shown, the footer is not.</summary>
        internal bool Visible { get; }

        /// <summary>
        /// Writes the lines centred at the top (or bottom) of the rectangle and returns the height
        /// taken.
        /// </summary>
        internal int Draw(Graphics3D g, Rectangle r, bool bottom)
        {
            if (!Visible || Text.Trim().Length == 0)
                return 0;
            int lineHeight = g.FontHeight(Font), height = Lines.Length * lineHeight + 4;
            int y = bottom ? r.Bottom - height + 2 : r.Top + 2;
            foreach (var line in Lines)
            {
                g.TextOut(Font, r.Left + (int)(r.Width - g.TextWidth(Font, line)) / 2, y, line);
                y += lineHeight;
            }
            return height;
        }
    }
}
