// Replacement of the TeeChart library's handler of the GetAxesChartRect event (no package registry
// serves it).
namespace Steema.TeeChart
{
    public delegate void GetAxesChartRectEventHandler(object sender, GetAxesChartRectEventArgs e);
}
