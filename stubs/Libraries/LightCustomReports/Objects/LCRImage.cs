// Replacement of the LightCustomReports library's image item (no package registry serves it): its
// picture is the background image; while it has none, a cross marks the empty frame.
using System.Drawing;

namespace LightCustomReports.Objects
{
    public class LCRImage : BaseObject
    {
        public LCRImage(Rectangle bounds) : base(bounds)
        {
        }

        protected override void DrawContent(Graphics g)
        {
            if (BackgroundImage != null)
                return;
            Rectangle b = Bounds;
            g.DrawLine(Pens.Gray, b.Left, b.Top, b.Right, b.Bottom);
            g.DrawLine(Pens.Gray, b.Left, b.Bottom, b.Right, b.Top);
        }
    }
}
