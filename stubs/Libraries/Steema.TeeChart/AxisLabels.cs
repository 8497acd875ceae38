// Replacement of the TeeChart library's axis labels (no package registry serves it): how the values
// along an axis are written (font, number or date format, custom items) and where the last drawing
// put them.
using System.Collections;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class AxisLabels
    {
        /// <summary>
        /// The rectangles (Rectangle) of the labels as last drawn, in pixels of the chart. Callers
        /// read it by reflection under this name.
        /// </summary>
        private readonly ArrayList labelPos = new ArrayList();

        public AxisLabels(Axis axis)
        {
            Axis = axis;
        }

        internal Axis Axis { get; }

        internal ArrayList Positions
        {
            get { return labelPos; }
        }

        public ChartFont Font { get; set; } = new ChartFont();

        /// <summary>The format of date-time values (a .NET DateTime format).</summary>
        public string DateTimeFormat { get; set; } = "dd.MM.yyyy";

        /// <summary>The format of numbers (a .NET numeric format).</summary>
        public string ValueFormat { get; set; } = "#,##0.###";

        /// <summary>When true a label is broken into lines at its spaces.</summary>
        public bool MultiLine { get; set; }

        /// <summary>The width (for a vertical axis) kept for the labels; 0 keeps the widest label's.</summary>
        public int CustomSize { get; set; }

        public AxisLabelsItems Items { get; } = new AxisLabelsItems();
    }
}
