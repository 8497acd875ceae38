// Replacement of the TeeChart library's printer (no package registry serves it): prints the chart,
// as it is shown, on one landscape page, after a print preview.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Steema.TeeChart
{
    public class Printer
    {
        private readonly TChart _chart;

        internal Printer(TChart chart)
        {
            _chart = chart;
        }

        /// <summary>Shows the print preview dialog, from which the page can be printed.</summary>
        public void Preview()
        {
            using (var image = _chart.DrawBitmap())
            using (var document = new PrintDocument())
            using (var dialog = new PrintPreviewDialog { Document = document })
            {
                document.DefaultPageSettings.Landscape = true;
                document.PrintPage += (sender, e) =>
                {
                    var page = e.MarginBounds;
                    float scale = Math.Min((float)page.Width / image.Width, (float)page.Height / image.Height);
                    e.Graphics.DrawImage(image, page.X, page.Y, image.Width * scale, image.Height * scale);
                };
                dialog.ShowDialog(_chart.FindForm());
            }
        }
    }
}
