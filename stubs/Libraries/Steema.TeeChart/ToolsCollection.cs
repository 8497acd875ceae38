// Replacement of the TeeChart library's tool list (no package registry serves it): the tools of a
// chart, drawn in this order (a tool added last is drawn over the others).
using System.Collections.ObjectModel;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    public class ToolsCollection : Collection<Tool>
    {
        private readonly Chart _chart;

        internal ToolsCollection(Chart chart)
        {
            _chart = chart;
        }

        protected override void InsertItem(int index, Tool item)
        {
            item.Chart = _chart;
            base.InsertItem(index, item);
            _chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _chart.Invalidate();
        }
    }
}
