// Replacement of the docking library's DockState (no usable package: the served one shows no
// content without a theme package): where a DockPanel shows a content.
namespace WeifenLuo.WinFormsUI.Docking
{
    public enum DockState
    {
        /// <summary>Own window, owned by the form of the dock panel.</summary>
        Float,
        /// <summary>Tab in the document area filling the dock panel.</summary>
        Document,
        /// <summary>Tab in the pane along the left edge.</summary>
        DockLeft,
        /// <summary>Tab in the pane along the right edge.</summary>
        DockRight
    }
}
