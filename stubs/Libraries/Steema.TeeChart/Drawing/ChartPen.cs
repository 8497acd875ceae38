// Replacement of the TeeChart library's pen (no package registry serves it): the colour, width and
// dash of a chart line (an axis line, a grid, a tool's outline).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    public class ChartPen
    {
        public ChartPen()
        {
        }

        public ChartPen(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; } = Color.Black;

        public int Width { get; set; } = 1;

        public DashStyle Style { get; set; } = DashStyle.Solid;

        /// <summary>When false the line is not drawn.</summary>
        public bool Visible { get; set; } = true;

        /// <summary>A GDI+ pen with this pen's colour, width and dash.</summary>
        public Pen DrawingPen
        {
            get { return new Pen(Color, Width) { DashStyle = Style }; }
        }
    }
}
