// Replacement of the TeeChart library's font (no package registry serves it): a chart text's font,
// painted with its brush's colour.
using System.Drawing;

namespace Steema.TeeChart.Drawing
{
    public class ChartFont
    {
        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Black };
    }
}
