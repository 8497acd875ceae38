// Replacement of the LightCustomReports library's text item (no package registry serves it): text in
// a font and brush, wrapped inside the bounds, or with the bounds sized to the text.
using System.Drawing;

namespace LightCustomReports.Objects
{
    public class LCRText : BaseObject
    {
        private string _text = "Text";
        private Font _font = new Font(FontFamily.GenericSansSerif, 10);
        private bool _changeSizeBasedOnText = true;

        public LCRText(Point location) : base(new Rectangle(location, Size.Empty))
        {
            HasBorder = false;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; Bounds = Bounds; }
        }

        public Font Font
        {
            get { return _font; }
            set { _font = value; Bounds = Bounds; }
        }

        public Brush FontBrush { get; set; } = new SolidBrush(Color.Black);

        /// <summary>While set, the size follows the text and only the location can be changed.</summary>
        public bool ChangeSizeBasedOnText
        {
            get { return _changeSizeBasedOnText; }
            set { _changeSizeBasedOnText = value; Bounds = Bounds; }
        }

        public override Rectangle Bounds
        {
            get { return base.Bounds; }
            set { base.Bounds = _changeSizeBasedOnText ? new Rectangle(value.Location, MeasureText()) : value; }
        }

        private Size MeasureText()
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                return Size.Ceiling(g.MeasureString(string.IsNullOrEmpty(_text) ? " " : _text, _font));
            }
        }

        protected override void DrawContent(Graphics g)
        {
            g.DrawString(_text, _font, FontBrush, Bounds);
        }
    }
}
