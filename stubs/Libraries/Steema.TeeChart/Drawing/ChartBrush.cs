// Replacement of the TeeChart library's brush (no package registry serves it): the fill colour of a
// chart part, plainly or as a gradient.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    public class ChartBrush
    {
        public Color Color { get; set; } = Color.White;

        public Gradient Gradient { get; } = new Gradient();

        /// <summary>When false the part is not filled.</summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Fills a rectangle with this brush: the gradient top to bottom when it is visible, else the
        /// plain colour.
        /// </summary>
        internal void Fill(Graphics g, Rectangle r)
        {
            if (!Visible || r.Width <= 0 || r.Height <= 0)
                return;
            using (Brush brush = Gradient.Visible
                ? (Brush)new LinearGradientBrush(r, Gradient.StartColor, Gradient.EndColor, LinearGradientMode.Vertical)
                : new SolidBrush(Color))
                g.FillRectangle(brush, r);
        }
    }
}
