// Replacement of the docking library's skin classes (plain property bags the designer fills):
// colours of a tool window's strip, with those of its active and inactive caption.
namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPaneStripToolWindowGradient : DockPaneStripGradient
    {
        public TabGradient ActiveCaptionGradient { get; set; } = new TabGradient();

        public TabGradient InactiveCaptionGradient { get; set; } = new TabGradient();
    }
}
