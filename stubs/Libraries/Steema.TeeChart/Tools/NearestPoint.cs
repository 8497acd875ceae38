// Replacement of the TeeChart library's nearest point tool (no package registry serves it): follows
// the mouse over the chart, keeps the index of its series' shown point nearest to it (Point, -1 for
// none),
// raises Change when that point changes and marks the point with a circle.
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Tools
{
    public class NearestPoint : Tool
    {
        private Point _mouse;

        public NearestPoint(Series s)
        {
            Series = s;
        }

        public event EventHandler Change;

        public Series Series { get; }

        /// <summary>The index of the nearest point, or -1.</summary>
        public int Point { get; private set; } = -1;

        /// <summary>The fill of the circle.</summary>
        public ChartBrush Brush { get; set; } = new ChartBrush();

        /// <summary>The outline of the circle.</summary>
        public ChartPen Pen { get; set; } = new ChartPen();

        /// <summary>The circle's radius in pixels.</summary>
        public int Size { get; set; } = 10;

        public NearestPointDirection Direction { get; set; } = NearestPointDirection.Both;

        /// <summary>When true a line joins the mouse and the point.</summary>
        public bool DrawLine { get; set; } = true;

        public Axis GetHorizAxis
        {
            get { return Series.GetHorizAxis; }
        }

        public Axis GetVertAxis
        {
            get { return Series.GetVertAxis; }
        }

        internal override void MouseMove(MouseEventArgs e)
        {
            _mouse = e.Location;
            int nearest = -1;
            double best = double.MaxValue;
            if (Series.Active)
            {
                for (int i = Math.Max(0, Series.FirstVisibleIndex); i <= Series.LastVisibleIndex; i++)
                {
                    if (double.IsNaN(Series.XValues[i]) || double.IsNaN(Series.YValues[i]))
                        continue;
                    int y = Series.CalcYPosValue(Series.YValues[i]);
                    if (y < GetVertAxis.IStartPos || y > GetVertAxis.IEndPos)
                        continue;
                    double dx = Series.CalcXPos(i) - e.X, dy = y - e.Y;
                    if (dx * dx + dy * dy < best)
                    {
                        best = dx * dx + dy * dy;
                        nearest = i;
                    }
                }
            }
            if (nearest != Point)
            {
                Point = nearest;
                Change?.Invoke(this, EventArgs.Empty);
            }
        }

        protected internal override void Draw(Graphics3D g)
        {
            if (Point < 0 || Point >= Series.XValues.Count || !Series.Active)
                return;
            int x = Series.CalcXPos(Point), y = Series.CalcYPosValue(Series.YValues[Point]);
            var circle = new Rectangle(x - Size, y - Size, 2 * Size, 2 * Size);
            using (var brush = new SolidBrush(Brush.Color))
                g.Graphics.FillEllipse(brush, circle);
            using (var pen = Pen.DrawingPen)
            {
                if (Pen.Visible)
                    g.Graphics.DrawEllipse(pen, circle);
                if (DrawLine)
                    g.Graphics.DrawLine(pen, _mouse.X, _mouse.Y, x, y);
            }
        }
    }
}
