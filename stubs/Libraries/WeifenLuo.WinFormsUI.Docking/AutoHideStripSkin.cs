// Replacement of the docking library's skin classes (plain property bags the designer fills):
// colours and font of the auto-hide strip.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class AutoHideStripSkin
    {
        public DockPanelGradient DockStripGradient { get; set; } = new DockPanelGradient();

        public TabGradient TabGradient { get; set; } = new TabGradient();

        public Font TextFont { get; set; } = SystemFonts.MenuFont;
    }
}
