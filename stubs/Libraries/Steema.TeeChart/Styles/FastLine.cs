// Replacement of the TeeChart library's fast line series (no package registry serves it): the
// points joined by straight lines in the series' colour; an empty value breaks the line. Points
// falling on one pixel column are drawn as that column's first, lowest, highest and last point,
// which looks the same and keeps long series quick.
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public class FastLine : Series
    {
        /// <summary>The line's width and dash; its colour is the series' Color.</summary>
        public ChartPen LinePen { get; } = new ChartPen();

        internal override void Draw(Graphics3D g)
        {
            int first = System.Math.Max(0, FirstVisibleIndex - 1), last = System.Math.Min(XValues.Count - 1, LastVisibleIndex + 1);
            var points = new List<Point>();
            var column = new List<Point>();
            double[] xs = XValues.Values, ys = YValues.Values;
            int x0, y0;
            double xScale, yScale, xMin = GetHorizAxis.Minimum, yMin = GetVertAxis.Minimum;
            GetHorizAxis.Scale(out x0, out xScale);
            GetVertAxis.Scale(out y0, out yScale);
            using (var pen = new Pen(Color, LinePen.Width) { DashStyle = LinePen.Style })
            {
                for (int i = first; i <= last + 1; i++)
                {
                    bool empty = i > last || double.IsNaN(xs[i]) || double.IsNaN(ys[i]);
                    var point = empty ? Point.Empty : new Point(Pixel(x0 + (xs[i] - xMin) * xScale), Pixel(y0 + (ys[i] - yMin) * yScale));
                    if (column.Count > 0 && (empty || point.X != column[0].X))
                    {
                        AddColumn(points, column);
                        column.Clear();
                    }
                    if (!empty)
                    {
                        column.Add(point);
                        continue;
                    }
                    if (points.Count > 1)
                        g.Graphics.DrawLines(pen, points.ToArray());
                    points.Clear();
                }
            }
        }

        private static int Pixel(double position)
        {
            return (int)System.Math.Round(System.Math.Max(-100000, System.Math.Min(100000, position)));
        }

        /// <summary>Adds a column's first, lowest, highest and last point (each once) to the line.</summary>
        private static void AddColumn(List<Point> points, List<Point> column)
        {
            Point low = column[0], high = column[0];
            foreach (var p in column)
            {
                if (p.Y > low.Y)
                    low = p;
                if (p.Y < high.Y)
                    high = p;
            }
            var first = column[0];
            foreach (var p in first.Y < column[column.Count - 1].Y
                ? new[] { first, high, low, column[column.Count - 1] }
                : new[] { first, low, high, column[column.Count - 1] })
            {
                if (points.Count == 0 || points[points.Count - 1] != p)
                    points.Add(p);
            }
        }
    }
}
