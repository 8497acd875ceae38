// Replacement of the TeeChart library's themes (no package registry serves it): a warm sand-
// coloured chart.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class OperaTheme : Theme
    {
        public OperaTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Panel from old lace to wheat, ivory wall, brown texts and lines, warm series.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.OldLace, Color.Wheat, Color.Ivory,
                Color.SaddleBrown, Color.Sienna, Color.Tan,
                Color.Firebrick, Color.DarkOrange, Color.Goldenrod, Color.OliveDrab,
                Color.Teal, Color.Indigo, Color.Chocolate, Color.DarkKhaki);
        }
    }
}
