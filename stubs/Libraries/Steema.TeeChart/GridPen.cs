// Replacement of the TeeChart library's grid pen (no package registry serves it): the lines drawn
// across the plotting area at an axis's labels.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class GridPen : ChartPen
    {
        /// <summary>A grid line is drawn at every this many labels (1: at each).</summary>
        public int DrawEvery { get; set; } = 1;
    }
}
