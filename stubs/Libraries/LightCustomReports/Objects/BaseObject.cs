// Replacement of the LightCustomReports library's report item (no package registry serves it): a
// rectangle on the page with an optional border, background colour and background image, and the
// data it is bound to; LCRCanvas places, moves and draws it.
using System.Collections.Generic;
using System.Drawing;

namespace LightCustomReports.Objects
{
    public abstract class BaseObject
    {
        public virtual Rectangle Bounds { get; set; }

        public bool HasBorder { get; set; } = true;

        public Pen BorderPen { get; set; } = new Pen(Color.Black, 1);

        /// <summary>Drawn stretched over the bounds; null for none.</summary>
        public Image BackgroundImage { get; set; }

        public bool HasBackgroundColor { get; set; }

        public Brush BackgroundBrush { get; set; } = new SolidBrush(Color.White);

        /// <summary>What the item shows in the report (the designer puts IdentifyDevice entries here).</summary>
        public List<object> Data { get; set; } = new List<object>();

        protected BaseObject(Rectangle bounds)
        {
            Bounds = bounds;
        }

        /// <summary>Background colour, background image, the item's own content, then the border.</summary>
        internal void Draw(Graphics g)
        {
            if (HasBackgroundColor)
                g.FillRectangle(BackgroundBrush, Bounds);
            if (BackgroundImage != null)
                g.DrawImage(BackgroundImage, Bounds);
            DrawContent(g);
            if (HasBorder)
                g.DrawRectangle(BorderPen, Bounds);
        }

        protected virtual void DrawContent(Graphics g)
        {
        }
    }
}
