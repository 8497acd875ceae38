// Replacement of the docking library's skin classes (plain property bags the designer fills):
// colours of a pane strip and its active and inactive tabs.
namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPaneStripGradient
    {
        public TabGradient ActiveTabGradient { get; set; } = new TabGradient();

        public TabGradient InactiveTabGradient { get; set; } = new TabGradient();

        public DockPanelGradient DockStripGradient { get; set; } = new DockPanelGradient();
    }
}
