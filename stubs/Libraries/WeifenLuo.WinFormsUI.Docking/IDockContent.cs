// Replacement of the docking library's IDockContent: what DockPanel.Contents lists.
namespace WeifenLuo.WinFormsUI.Docking
{
    public interface IDockContent
    {
        DockContentHandler DockHandler { get; }
    }
}
