// Replacement of the TeeChart library's themes (no package registry serves it): a plain grey chart
// in basic colours.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class ClassicTheme : Theme
    {
        public ClassicTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Silver panel, white wall, black texts and lines, grey grid, basic colours.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.Silver, Color.Silver, Color.White,
                Color.Black, Color.Black, Color.Gray,
                Color.Red, Color.Blue, Color.Green, Color.Yellow,
                Color.Fuchsia, Color.Teal, Color.Navy, Color.Maroon);
        }
    }
}
