using System.Drawing;
using System.Windows.Forms;

namespace MouseCursorHelper
{
    /// <summary>
    /// The size the current mouse cursor really takes on screen: a cursor's image is mostly empty
    /// (Cursor.Size is the whole image, 32 × 32 for an arrow of 12 × 19), so the image is drawn and
    /// the size is that of its drawn pixels, from the image's top left corner.
    /// </summary>
    public static class CursorActualSize
    {
        public static Size GetActualSize()
        {
            Cursor cursor = Cursor.Current ?? Cursors.Default;
            Size size = cursor.Size;
            if (size.IsEmpty)
                return size;
            using (var bitmap = new Bitmap(size.Width, size.Height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.Transparent);
                    cursor.Draw(graphics, new Rectangle(Point.Empty, size));
                }
                int width = 0, height = 0;
                for (int y = 0; y < size.Height; y++)
                {
                    for (int x = 0; x < size.Width; x++)
                    {
                        if (bitmap.GetPixel(x, y).A == 0)
                            continue;
                        width = System.Math.Max(width, x + 1);
                        height = System.Math.Max(height, y + 1);
                    }
                }
                // Nothing drawn (a cursor this platform cannot draw): the whole image counts.
                return width == 0 ? size : new Size(width, height);
            }
        }
    }
}
