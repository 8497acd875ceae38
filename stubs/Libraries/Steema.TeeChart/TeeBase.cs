// Replacement of the TeeChart library's TeeBase (no package registry serves it): what axes, series
// and tools have in common: the chart they belong to and a tag for the caller's own data.
namespace Steema.TeeChart
{
    public class TeeBase
    {
        public Chart Chart { get; internal set; }

        public object Tag { get; set; }
    }
}
