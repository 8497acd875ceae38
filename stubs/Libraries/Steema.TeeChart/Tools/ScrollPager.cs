// Replacement of the TeeChart library's scroll pager tool (no package registry serves it). It is
// reached only from a button not placed on the form through a field nobody sets, so it does nothing.
namespace Steema.TeeChart.Tools
{
    public class ScrollPager : Tool
    {
    }
}
