// Replacement of the docking library's skin classes (plain property bags the designer fills): the
// gradient and text colour of a tab.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class TabGradient : DockPanelGradient
    {
        public Color TextColor { get; set; } = SystemColors.ControlText;

        public LinearGradientMode LinearGradientMode { get; set; } = LinearGradientMode.Horizontal;
    }
}
