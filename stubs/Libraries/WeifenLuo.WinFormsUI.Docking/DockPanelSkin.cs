// Replacement of the docking library's skin classes (plain property bags the designer fills): the
// skin of a DockPanel.
namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPanelSkin
    {
        public AutoHideStripSkin AutoHideStripSkin { get; set; } = new AutoHideStripSkin();

        public DockPaneStripSkin DockPaneStripSkin { get; set; } = new DockPaneStripSkin();
    }
}
