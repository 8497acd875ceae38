// Replacement of the TeeChart library's custom axis label (no package registry serves it): a label
// written at a value of the axis instead of the axis's own labels.
namespace Steema.TeeChart
{
    public class AxisLabelItem
    {
        internal AxisLabelItem(double value, string text)
        {
            Value = value;
            Text = text;
        }

        public double Value { get; }

        /// <summary>The text written; null writes the value in the labels' ValueFormat.</summary>
        internal string Text { get; }
    }
}
