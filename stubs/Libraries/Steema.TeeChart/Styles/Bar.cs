// Replacement of the TeeChart library's bar series (no package registry serves it): a bar from zero
// (or the nearer axis end) to each value, the bars of the chart's active bar series side by side
// around each point's X.
using System;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public class Bar : Series
    {
        public Bar()
        {
        }

        public Bar(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// The rectangle of a point's bar: 70 % of the room per visible point is shared by the active
        /// bar series, this one taking its place among them.
        /// </summary>
        protected virtual Rectangle CalcBarBounds(int valueIndex)
        {
            var bars = Chart.Series.OfType<Bar>().Where(s => s.Active).ToList();
            int count = Math.Max(1, bars.Count), id = Math.Max(0, bars.IndexOf(this));
            int visible = Math.Max(1, LastVisibleIndex - FirstVisibleIndex + 1);
            int width = Math.Max(1, (GetHorizAxis.IEndPos - GetHorizAxis.IStartPos) * 7 / (10 * visible * count));
            int x = CalcXPos(valueIndex) - count * width / 2 + id * width;
            var axis = GetVertAxis;
            int y = CalcYPosValue(YValues[valueIndex]);
            int zero = CalcYPosValue(Math.Max(axis.Minimum, Math.Min(0, axis.Maximum)));
            return Rectangle.FromLTRB(x, Math.Min(y, zero), x + width, Math.Max(y, zero));
        }

        internal override void Draw(Graphics3D g)
        {
            using (var brush = new SolidBrush(Color))
            {
                for (int i = FirstVisibleIndex; i <= LastVisibleIndex && i < XValues.Count; i++)
                    if (!double.IsNaN(YValues[i]))
                        g.Graphics.FillRectangle(brush, CalcBarBounds(i));
            }
        }
    }
}
