// Replacement of the TeeChart library's themes (no package registry serves it): a chart in the
// colours of the XP desktop.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class XPTheme : Theme
    {
        public XPTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Panel from beige to white, white wall, black texts, XP blue lines.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.FromArgb(236, 233, 216), Color.White, Color.White,
                Color.Black, Color.FromArgb(0, 84, 227), Color.FromArgb(212, 208, 200),
                Color.FromArgb(0, 84, 227), Color.FromArgb(58, 154, 44), Color.FromArgb(227, 90, 0), Color.FromArgb(255, 200, 0),
                Color.FromArgb(122, 150, 223), Color.FromArgb(181, 42, 42), Color.OliveDrab, Color.SaddleBrown);
        }
    }
}
