// Replacement of the TeeChart library's text formats (no package registry serves it): how a text
// box reads its lines.
namespace Steema.TeeChart.Drawing
{
    public enum TextFormat
    {
        /// <summary>The lines are written as they are.</summary>
        Normal,
        /// <summary>Text between &lt;b&gt; and &lt;/b&gt; is bold; other tags are not written.</summary>
        Html
    }
}
