// Replacement of the TeeChart library's Czech language (no package registry serves it). The texts
// the chart writes itself are few and taken from the caller, so activating a language changes
// nothing.
namespace Steema.TeeChart.Languages
{
    public static class Czech
    {
        public static void Activate()
        {
        }
    }
}
