// Replacement of the TeeChart library's themes (no package registry serves it): a light blue chart.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class BlueSkyTheme : Theme
    {
        public BlueSkyTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Panel from sky blue to white, white wall, navy texts, steel blue lines.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.LightSkyBlue, Color.White, Color.White,
                Color.Navy, Color.SteelBlue, Color.LightSteelBlue,
                Color.RoyalBlue, Color.SeaGreen, Color.Orange, Color.SlateBlue,
                Color.Turquoise, Color.Goldenrod, Color.Crimson, Color.SkyBlue);
        }
    }
}
