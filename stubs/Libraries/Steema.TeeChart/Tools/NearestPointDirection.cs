// Replacement of the TeeChart library's nearest point directions (no package registry serves it):
// the point nearest to the mouse is found by its distance in both directions.
namespace Steema.TeeChart.Tools
{
    public enum NearestPointDirection
    {
        Both
    }
}
