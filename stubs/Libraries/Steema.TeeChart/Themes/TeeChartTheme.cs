// Replacement of the TeeChart library's themes (no package registry serves it): a light grey chart,
// the library's everyday look.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class TeeChartTheme : Theme
    {
        public TeeChartTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Panel from white to light grey, white wall, dark grey texts, grey lines.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.White, Color.Gainsboro, Color.White,
                Color.FromArgb(64, 64, 64), Color.Gray, Color.Gainsboro,
                Color.SteelBlue, Color.DarkOrange, Color.OrangeRed, Color.CadetBlue,
                Color.DarkSlateBlue, Color.SeaGreen, Color.DarkRed, Color.Goldenrod);
        }
    }
}
