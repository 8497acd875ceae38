// Replacement of the TeeChart library's annotation tool (no package registry serves it): a box of
// text lines drawn over the chart, in a corner or at a set Left and Top. Subclasses may change how
// a line is written (DrawString) and how wide the text is (CalcTempWidth).
using System;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public class Annotation : Tool
    {
        private const int Padding = 3;
        private int? _left;
        private int? _top;

        public Annotation()
        {
        }

        public Annotation(Chart c) : base(c)
        {
        }

        public TextShape Shape { get; } = new TextShape();

        /// <summary>The lines of the shape as one text, joined by line breaks.</summary>
        public string Text
        {
            get { return string.Join("\r\n", Shape.Lines); }
            set { Shape.Lines = (value ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.None); }
        }

        public AnnotationPositions Position { get; set; } = AnnotationPositions.LeftTop;

        /// <summary>Whether Left and Top are pixels or percent of the chart's size.</summary>
        public PositionUnits PositionUnits { get; set; } = PositionUnits.Pixels;

        /// <summary>When true the text is cut at the box's edges.</summary>
        public bool ClipText { get; set; } = true;

        /// <summary>The box's left in pixels of the chart. Setting it fixes the box there.</summary>
        public int Left
        {
            get { return Bounds.Left; }
            set { _left = value; }
        }

        public int Top
        {
            get { return Bounds.Top; }
            set { _top = value; }
        }

        public int Width
        {
            get { return Bounds.Width; }
        }

        public int Height
        {
            get { return Bounds.Height; }
        }

        /// <summary>The box: its size follows the text, its place Left and Top or Position.</summary>
        public Rectangle Bounds
        {
            get
            {
                var g = Chart.Graphics3D;
                var font = g.Font;
                g.Font = Shape.Font;
                int lines;
                int width = CalcTempWidth(g, Text, out lines) + 2 * Padding;
                int height = Math.Max(1, lines) * g.FontHeight(Shape.Font) + 2 * Padding;
                g.Font = font;
                var chart = Chart.Bounds;
                double w = PositionUnits == PositionUnits.Pixels ? 1 : chart.Width / 100.0;
                double h = PositionUnits == PositionUnits.Pixels ? 1 : chart.Height / 100.0;
                int left = _left.HasValue ? (int)(_left.Value * w) : 10;
                int top = _top.HasValue ? (int)(_top.Value * h)
                    : Position == AnnotationPositions.LeftBottom ? chart.Height - height - 10 : 10;
                return new Rectangle(left, top, width, height);
            }
        }

        /// <summary>
        /// Writes line t (counted from 1) of the lines s, the first line's top left at (x, y), each
        /// line tmpHeight high.
        /// </summary>
        protected virtual void DrawString(Graphics3D g, int x, int y, int t, int tmpHeight, string[] s)
        {
            g.TextOut(x, y + (t - 1) * tmpHeight, 0, s[t - 1], Shape.TextFormat == TextFormat.Html);
        }

        /// <summary>The width of the widest line of the text (lines joined by "\r\n") in the current font.</summary>
        protected virtual int CalcTempWidth(Graphics3D g, string tmp, out int NumLines)
        {
            var lines = tmp.Split(new[] { "\r\n" }, StringSplitOptions.None);
            NumLines = lines.Length;
            return (int)Math.Ceiling(lines.Max(l => Shape.TextFormat == TextFormat.Html ? g.HtmlTextWidth(l) : g.TextWidth(l)));
        }

        protected internal override void Draw(Graphics3D g)
        {
            var lines = Shape.Lines;
            if (lines.Length == 0)
                return;
            var r = Bounds;
            var graphics = g.Graphics;
            if (!Shape.Transparent)
            {
                int alpha = 255 * (100 - Math.Max(0, Math.Min(100, Shape.Transparency))) / 100;
                if (Shape.Shadow.Visible)
                    using (var shadow = new SolidBrush(Color.FromArgb(alpha / 2, Color.Black)))
                        graphics.FillRectangle(shadow, r.X + 3, r.Y + 3, r.Width, r.Height);
                using (var fill = new SolidBrush(Color.FromArgb(alpha, Color.White)))
                    graphics.FillRectangle(fill, r);
                graphics.DrawRectangle(Pens.Black, r);
            }
            var clip = graphics.Clip;
            if (ClipText)
                graphics.SetClip(r);
            var font = g.Font;
            g.Font = Shape.Font;
            int lineHeight = g.FontHeight(Shape.Font);
            for (int t = 1; t <= lines.Length; t++)
                DrawString(g, r.X + Padding, r.Y + Padding, t, lineHeight, lines);
            g.Font = font;
            graphics.Clip = clip;
        }
    }
}
