// Replacement of the TeeChart library's chart panel (no package registry serves it): the background
// behind the whole chart and the margins kept free inside it.
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class ChartPanel
    {
        public ChartBrush Brush { get; } = new ChartBrush();

        public double MarginLeft { get; set; } = 3;

        public double MarginTop { get; set; } = 4;

        public double MarginRight { get; set; } = 3;

        public double MarginBottom { get; set; } = 4;

        public PanelMarginUnits MarginUnits { get; set; } = PanelMarginUnits.Percent;

        /// <summary>The rectangle inside the margins.</summary>
        internal Rectangle Inside(Rectangle r)
        {
            double w = MarginUnits == PanelMarginUnits.Pixels ? 1 : r.Width / 100.0;
            double h = MarginUnits == PanelMarginUnits.Pixels ? 1 : r.Height / 100.0;
            return Rectangle.FromLTRB(r.Left + (int)(MarginLeft * w), r.Top + (int)(MarginTop * h),
                r.Right - (int)(MarginRight * w), r.Bottom - (int)(MarginBottom * h));
        }
    }
}
