// Replacement of the TeeChart library's annotation positions (no package registry serves it): the
// corner of the chart an annotation sits in until its Left or Top is set.
namespace Steema.TeeChart.Tools
{
    public enum AnnotationPositions
    {
        LeftTop,
        LeftBottom
    }
}
