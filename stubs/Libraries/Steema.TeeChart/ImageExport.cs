// Replacement of the TeeChart library's image export (no package registry serves it): the image
// formats the chart is given in.
namespace Steema.TeeChart
{
    public class ImageExport
    {
        internal ImageExport(TChart chart)
        {
            Bitmap = new BitmapExport(chart);
        }

        public BitmapExport Bitmap { get; }
    }
}
