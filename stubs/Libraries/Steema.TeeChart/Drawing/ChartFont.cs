// Replacement of the TeeChart library's font (no package registry serves it): a chart text's font,
// painted with its brush's colour.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Steema.TeeChart.Drawing
{
    public class ChartFont : ICloneable
    {
        private static readonly Dictionary<Tuple<int, bool>, Font> Fonts = new Dictionary<Tuple<int, bool>, Font>();

        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Black };

        /// <summary>The colour of the text; the same as Brush.Color.</summary>
        public Color Color
        {
            get { return Brush.Color; }
            set { Brush.Color = value; }
        }

        /// <summary>Size in points.</summary>
        public int Size { get; set; } = 8;

        public bool Bold { get; set; }

        /// <summary>
        /// A copy with its own brush, so changing the copy's colour leaves this font as it is.
        /// </summary>
        public object Clone()
        {
            var font = new ChartFont { Size = Size, Bold = Bold };
            font.Brush.Color = Brush.Color;
            return font;
        }

        /// <summary>The GDI+ font of the current size and weight, shared by all fonts alike.</summary>
        internal Font DrawingFont
        {
            get
            {
                var key = Tuple.Create(Math.Max(1, Size), Bold);
                lock (Fonts)
                {
                    Font font;
                    if (!Fonts.TryGetValue(key, out font))
                        Fonts[key] = font = new Font(FontFamily.GenericSansSerif, key.Item1,
                            Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
                    return font;
                }
            }
        }
    }
}
