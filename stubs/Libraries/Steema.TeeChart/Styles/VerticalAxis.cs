// Replacement of the TeeChart library's vertical axis choice (no package registry serves it): a
// series without a custom vertical axis is drawn against the left axis.
namespace Steema.TeeChart.Styles
{
    public enum VerticalAxis
    {
        Left
    }
}
