// Replacement of the TeeChart library's paint event handler (no package registry serves it): raised
// at the steps of drawing a chart with the canvas being drawn on.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public delegate void PaintChartEventHandler(object sender, Graphics3D g);
}
