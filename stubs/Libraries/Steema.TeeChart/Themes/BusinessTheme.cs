// Replacement of the TeeChart library's themes (no package registry serves it): a dark blue chart.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class BusinessTheme : Theme
    {
        public BusinessTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Panel from midnight blue to steel blue, navy wall, white texts, light lines.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.MidnightBlue, Color.SteelBlue, Color.FromArgb(28, 44, 76),
                Color.White, Color.LightSteelBlue, Color.FromArgb(58, 74, 106),
                Color.Gold, Color.LightSkyBlue, Color.Tomato, Color.PaleGreen,
                Color.Plum, Color.Khaki, Color.Aquamarine, Color.Salmon);
        }
    }
}
