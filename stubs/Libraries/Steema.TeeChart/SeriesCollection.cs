// Replacement of the TeeChart library's series list (no package registry serves it): the series of a
// chart, drawn in this order.
using System.Collections.ObjectModel;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart _chart;

        internal SeriesCollection(Chart chart)
        {
            _chart = chart;
        }

        public void RemoveAllSeries()
        {
            Clear();
        }

        /// <summary>
        /// A series added joins the chart; one without a colour takes the palette colour of its
        /// place.
        /// </summary>
        protected override void InsertItem(int index, Series item)
        {
            item.Chart = _chart;
            if (item.Color.IsEmpty && _chart.ColorPalette.Length > 0)
                item.Color = _chart.ColorPalette[Count % _chart.ColorPalette.Length];
            base.InsertItem(index, item);
            _chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _chart.Invalidate();
        }
    }
}
