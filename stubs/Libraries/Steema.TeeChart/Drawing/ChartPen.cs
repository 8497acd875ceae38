// Replacement of the TeeChart library's pen (no package registry serves it): the colour of a chart
// line (an axis line, a grid).
using System.Drawing;

namespace Steema.TeeChart.Drawing
{
    public class ChartPen
    {
        public Color Color { get; set; } = Color.Black;
    }
}
