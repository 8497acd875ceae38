// Replacement of the TeeChart library's bitmap export (no package registry serves it): the chart as
// a bitmap of the control's size.
using System.Windows.Forms;

namespace Steema.TeeChart
{
    public class BitmapExport
    {
        private readonly TChart _chart;

        internal BitmapExport(TChart chart)
        {
            _chart = chart;
        }

        /// <summary>
        /// Puts the chart, as it is shown, on the clipboard as an image (the clipboard keeps the
        /// bitmap, so it is not disposed here).
        /// </summary>
        public void CopyToClipboard()
        {
            Clipboard.SetImage(_chart.DrawBitmap());
        }
    }
}
