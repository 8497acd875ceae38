// Replacement of the docking library's skin classes (plain property bags the designer fills):
// colours and font of the pane strips of documents and tool windows.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPaneStripSkin
    {
        public DockPaneStripGradient DocumentGradient { get; set; } = new DockPaneStripGradient();

        public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; } = new DockPaneStripToolWindowGradient();

        public Font TextFont { get; set; } = SystemFonts.MenuFont;
    }
}
