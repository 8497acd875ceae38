// Replacement of the TeeChart library's themes (no package registry serves it): a black chart with
// light texts.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class BlackIsBackTheme : Theme
    {
        public BlackIsBackTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// Black panel and wall, white texts, grey lines, bright series.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.Black, Color.Black, Color.Black,
                Color.White, Color.Gray, Color.FromArgb(64, 64, 64),
                Color.Red, Color.Lime, Color.Yellow, Color.DodgerBlue,
                Color.Orange, Color.Magenta, Color.Cyan, Color.White);
        }
    }
}
