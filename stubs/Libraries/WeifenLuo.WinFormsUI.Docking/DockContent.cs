// Replacement of the docking library's DockContent: a form that a DockPanel shows as a tab
// (document or side pane) or as a floating window.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContent : Form, IDockContent
    {
        private string _tabText;
        private bool _closeButton = true;
        private bool _closeButtonVisible = true;

        public DockContent()
        {
            DockHandler = new DockContentHandler(this);
        }

        public DockContentHandler DockHandler { get; }

        /// <summary>
        /// When set, the close button of its pane (or of its floating window) only hides the
        /// content; it stays in DockPanel.Contents and Show brings it back. Close() closes a docked
        /// content all the same, which disposes it and takes it out of the panel.
        /// </summary>
        public bool HideOnClose { get; set; }

        /// <summary>
        /// Text of the content's tab; the form's Text while none is set.
        /// </summary>
        public string TabText
        {
            get { return string.IsNullOrEmpty(_tabText) ? Text : _tabText; }
            set
            {
                _tabText = value;
                DockPanel?.RefreshContent(this);
            }
        }

        /// <summary>
        /// Whether the close button of the pane closes this content.
        /// </summary>
        public bool CloseButton
        {
            get { return _closeButton; }
            set
            {
                _closeButton = value;
                DockPanel?.RefreshContent(this);
            }
        }

        /// <summary>
        /// Whether the pane shows a close button while this content is active.
        /// </summary>
        public bool CloseButtonVisible
        {
            get { return _closeButtonVisible; }
            set
            {
                _closeButtonVisible = value;
                DockPanel?.RefreshContent(this);
            }
        }

        /// <summary>Panel showing this content; null before the first Show(DockPanel…).</summary>
        internal DockPanel DockPanel { get; set; }

        /// <summary>Where the panel shows (or last showed) this content.</summary>
        internal DockState DockState { get; set; }

        /// <summary>Set while the content is hidden by a close with HideOnClose.</summary>
        internal bool IsHidden { get; set; }

        /// <summary>Border of the form as designed, given back when it floats.</summary>
        internal FormBorderStyle FloatBorderStyle { get; set; }

        /// <summary>
        /// Shows the content on the panel where it was last, or as a document.
        /// </summary>
        public void Show(DockPanel dockPanel)
        {
            Show(dockPanel, dockPanel == DockPanel ? DockState : DockState.Document);
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            dockPanel.ShowContent(this, dockState);
        }

        /// <summary>
        /// Shows the content as a floating window with these bounds (screen coordinates).
        /// </summary>
        public void Show(DockPanel dockPanel, System.Drawing.Rectangle floatWindowBounds)
        {
            dockPanel.ShowContent(this, DockState.Float);
            Bounds = floatWindowBounds;
        }

        /// <summary>
        /// Shows a content hidden by closing again where it was; a form not on a panel shows as usual.
        /// </summary>
        public new void Show()
        {
            if (DockPanel != null)
                DockPanel.ShowContent(this, DockState);
            else
                base.Show();
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            DockPanel?.RefreshContent(this);
        }

        /// <summary>
        /// A floating content with HideOnClose is only hidden when its window is closed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && HideOnClose && DockPanel != null && DockState == DockState.Float && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                DockPanel.HideContent(this);
            }
        }
    }
}
