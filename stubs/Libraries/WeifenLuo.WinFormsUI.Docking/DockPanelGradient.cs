// Replacement of the docking library's skin classes (plain property bags the designer fills): a
// two-colour gradient.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPanelGradient
    {
        public Color StartColor { get; set; } = SystemColors.Control;

        public Color EndColor { get; set; } = SystemColors.Control;
    }
}
