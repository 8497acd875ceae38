// Replacement of the docking library's DocumentStyle: how a DockPanel shows documents.
namespace WeifenLuo.WinFormsUI.Docking
{
    public enum DocumentStyle
    {
        /// <summary>Documents are tabs inside the dock panel (the only style this panel has).</summary>
        DockingWindow,
        /// <summary>Documents would be plain MDI children of the main form; the callers do that themselves.</summary>
        SystemMdi
    }
}
