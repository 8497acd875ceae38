// Replacement of the TeeChart library's chart panel (no package registry serves it): the background
// behind the whole chart.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class ChartPanel
    {
        public ChartBrush Brush { get; } = new ChartBrush();
    }
}
