// Replacement of the TeeChart library's Russian language (no package registry serves it). The texts
// the chart writes itself are few and taken from the caller, so activating a language changes
// nothing.
namespace Steema.TeeChart.Languages
{
    public static class Russian
    {
        public static void Activate()
        {
        }
    }
}
