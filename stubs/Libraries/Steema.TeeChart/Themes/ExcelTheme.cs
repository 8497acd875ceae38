// Replacement of the TeeChart library's themes (no package registry serves it): a chart in the look
// of spreadsheet charts.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
    public class ExcelTheme : Theme
    {
        public ExcelTheme(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// White panel, grey wall, black texts and lines, spreadsheet series colours.
        /// </summary>
        public override void Apply(Chart chart)
        {
            SetColors(chart,
                Color.White, Color.White, Color.FromArgb(192, 192, 192),
                Color.Black, Color.Black, Color.Black,
                Color.FromArgb(153, 153, 255), Color.FromArgb(153, 51, 102), Color.FromArgb(255, 255, 204), Color.FromArgb(204, 255, 255),
                Color.FromArgb(102, 0, 102), Color.FromArgb(255, 128, 128), Color.FromArgb(0, 102, 204), Color.FromArgb(204, 204, 255));
        }
    }
}
