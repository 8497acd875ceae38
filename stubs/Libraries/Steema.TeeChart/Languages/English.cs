// Replacement of the TeeChart library's English language (no package registry serves it). The texts
// the chart writes itself are few and taken from the caller, so activating a language changes
// nothing.
namespace Steema.TeeChart.Languages
{
    public static class English
    {
        public static void Activate()
        {
        }
    }
}
