// Replacement of the TeeChart library's themes (no package registry serves it): a chart in greys
// only.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class GrayscaleTheme : Theme
    {
        public GrayscaleTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// White panel, near-white wall, black texts, grey lines and series.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.White, Color.White, Color.WhiteSmoke,
                Color.Black, Color.DimGray, Color.LightGray,
                Color.Black, Color.DimGray, Color.Gray, Color.DarkGray,
                Color.Silver, Color.FromArgb(80, 80, 80), Color.FromArgb(176, 176, 176), Color.FromArgb(48, 48, 48));
        }
    }
}
