// Replacement of the TeeChart library's axis title (no package registry serves it): an axis's
// caption, its font and angle.
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class AxisTitle
    {
        private readonly Axis _axis;

        internal AxisTitle(Axis axis)
        {
            _axis = axis;
        }

        public ChartFont Font { get; set; } = new ChartFont();

        /// <summary>The caption; the same as Text.</summary>
        public string Caption { get; set; } = "";

        public string Text
        {
            get { return Caption; }
            set { Caption = value; }
        }

        /// <summary>Degrees counter-clockwise; 90 reads bottom to top beside a vertical axis.</summary>
        public int Angle { get; set; }

        /// <summary>The height of the caption's line, or 0 without a caption.</summary>
        public int Height
        {
            get { return string.IsNullOrEmpty(Caption) ? 0 : _axis.Chart.Graphics3D.FontHeight(Font); }
        }
    }
}
