// Replacement of the TeeChart library's legend scroll bar tool (no package registry serves it): an
// upright bar at the right of the legend whose thumb shows which of the legend's rows are shown;
// clicking above or below the thumb scrolls the rows by one.
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public class LegendScrollBar : Tool
    {
        public Bevel Bevel { get; } = new Bevel();

        public ScrollBarDrawStyle DrawStyle { get; set; } = ScrollBarDrawStyle.WhenNeeded;

        /// <summary>Only the upright bar is drawn.</summary>
        public bool Horizontal { get; set; }

        /// <summary>The frame of the bar.</summary>
        public ChartPen Pen { get; } = new ChartPen();

        /// <summary>The first legend row shown.</summary>
        public int Position { get; set; }

        /// <summary>The bar's width in pixels.</summary>
        public int Size { get; set; } = 16;

        public ChartBrush ThumbBrush { get; } = new ChartBrush { Color = Color.Silver };

        private Rectangle Bar
        {
            get
            {
                var legend = Chart.Legend.Bounds;
                return new Rectangle(legend.Right - Size - 2, legend.Top + 2, Size, Math.Max(0, legend.Height - 4));
            }
        }

        private bool Needed
        {
            get { return Chart.Legend.RowCount > Chart.Legend.MaxNumRows; }
        }

        protected internal override void Draw(Graphics3D g)
        {
            if (Chart.Legend.Bounds.IsEmpty || (DrawStyle == ScrollBarDrawStyle.WhenNeeded && !Needed))
                return;
            var bar = Bar;
            int rows = Math.Max(1, Chart.Legend.RowCount), shown = Math.Min(rows, Math.Max(1, Chart.Legend.MaxNumRows));
            var thumb = new Rectangle(bar.X, bar.Y + bar.Height * Chart.Legend.FirstRow / rows, bar.Width, Math.Max(4, bar.Height * shown / rows));
            g.Graphics.FillRectangle(SystemBrushes.Control, bar);
            ThumbBrush.Fill(g.Graphics, thumb);
            if (Bevel.Outer == BevelStyles.Raised)
                ControlPaint.DrawBorder3D(g.Graphics, thumb, Border3DStyle.Raised);
            using (var pen = Pen.DrawingPen)
                g.Graphics.DrawRectangle(pen, bar);
        }

        internal override bool MouseDown(MouseEventArgs e)
        {
            if (!Needed || !Bar.Contains(e.Location))
                return false;
            int rows = Chart.Legend.RowCount;
            int thumbTop = Bar.Y + Bar.Height * Chart.Legend.FirstRow / rows;
            Position = Math.Max(0, Math.Min(rows - Chart.Legend.MaxNumRows, Chart.Legend.FirstRow + (e.Y < thumbTop ? -1 : 1)));
            Chart.Invalidate();
            return true;
        }
    }
}
