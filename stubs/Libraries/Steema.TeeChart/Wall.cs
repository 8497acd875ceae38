// Replacement of the TeeChart library's wall (no package registry serves it): one wall of the
// plotting area and its fill.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class Wall
    {
        public ChartBrush Brush { get; } = new ChartBrush();

        /// <summary>When true the wall is not filled.</summary>
        public bool Transparent { get; set; }

        public bool Visible { get; set; } = true;
    }
}
