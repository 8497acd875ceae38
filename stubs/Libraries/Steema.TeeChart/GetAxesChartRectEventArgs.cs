// Replacement of the TeeChart library's GetAxesChartRect event data (no package registry serves
// it): the event is raised once the chart rectangle (Chart.ChartRect) is known and before the axes
// are placed in it, so handlers can set the axes' positions.
using System;

namespace Steema.TeeChart
{
    public class GetAxesChartRectEventArgs : EventArgs
    {
    }
}
