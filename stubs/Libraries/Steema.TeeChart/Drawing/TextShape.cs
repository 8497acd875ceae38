// Replacement of the TeeChart library's text shape (no package registry serves it): the box of an
// annotation: its lines, font, fill and shadow.
namespace Steema.TeeChart.Drawing
{
    public class TextShape
    {
        public ChartFont Font { get; } = new ChartFont();

        public string[] Lines { get; set; } = new string[0];

        public Shadow Shadow { get; } = new Shadow();

        /// <summary>How much the fill lets through, in percent (0 opaque, 100 invisible).</summary>
        public int Transparency { get; set; }

        /// <summary>When true neither fill, frame nor shadow is drawn, only the text.</summary>
        public bool Transparent { get; set; }

        public TextFormat TextFormat { get; set; } = TextFormat.Normal;
    }
}
