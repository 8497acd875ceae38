// Replacement of the TeeChart library's translator (no package registry serves it). The chart writes
// no texts of its own to translate (see Languages), so translating a chart changes nothing.
namespace Steema.TeeChart.Texts
{
    public static class Translator
    {
        public static void Translate(TChart chart)
        {
        }
    }
}
