// Replacement of the TeeChart library's walls (no package registry serves it): the walls around the
// plotting area.
namespace Steema.TeeChart
{
    public class Walls
    {
        /// <summary>The wall behind the series.</summary>
        public Wall Back { get; } = new Wall();

        /// <summary>When false no wall is drawn.</summary>
        public bool Visible { get; set; } = true;
    }
}
