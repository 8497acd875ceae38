// Replacement of the TeeChart library's custom axis labels (no package registry serves it): when the
// list holds items, the axis writes these labels only.
using System.Collections.Generic;

namespace Steema.TeeChart
{
    public class AxisLabelsItems : List<AxisLabelItem>
    {
        public AxisLabelItem Add(double value)
        {
            return Add(value, null);
        }

        public AxisLabelItem Add(double value, string text)
        {
            var item = new AxisLabelItem(value, text);
            Add(item);
            return item;
        }
    }
}
