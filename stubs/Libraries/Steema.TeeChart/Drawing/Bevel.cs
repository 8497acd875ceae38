// Replacement of the TeeChart library's bevel (no package registry serves it): the edge drawn
// around a part such as a scroll bar.
namespace Steema.TeeChart.Drawing
{
    public class Bevel
    {
        public BevelStyles Outer { get; set; } = BevelStyles.None;
    }
}
