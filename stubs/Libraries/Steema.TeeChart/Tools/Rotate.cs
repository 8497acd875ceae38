// Replacement of the TeeChart library's rotate tool (no package registry serves it). It is reached
// only from a hidden button through a field nobody sets, and the chart is drawn flat, so it turns
// nothing.
namespace Steema.TeeChart.Tools
{
    public class Rotate : Tool
    {
    }
}
