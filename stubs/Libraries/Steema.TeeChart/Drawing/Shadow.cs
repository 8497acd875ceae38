// Replacement of the TeeChart library's shadow (no package registry serves it): a grey copy of a
// box drawn a few pixels below and right of it.
namespace Steema.TeeChart.Drawing
{
    public class Shadow
    {
        public bool Visible { get; set; } = true;
    }
}
