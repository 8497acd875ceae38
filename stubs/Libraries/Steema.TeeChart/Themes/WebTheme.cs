// Replacement of the TeeChart library's themes (no package registry serves it): a flat white chart
// in web colours.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class WebTheme : Theme
    {
        public WebTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// White panel and wall, dark grey texts, light lines, web colours.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.White, Color.White, Color.White,
                Color.FromArgb(51, 51, 51), Color.FromArgb(153, 153, 153), Color.FromArgb(224, 224, 224),
                Color.FromArgb(0, 102, 204), Color.FromArgb(255, 102, 0), Color.FromArgb(0, 153, 51), Color.FromArgb(204, 0, 0),
                Color.FromArgb(153, 51, 204), Color.FromArgb(255, 204, 0), Color.FromArgb(0, 204, 204), Color.FromArgb(102, 102, 102));
        }
    }
}
