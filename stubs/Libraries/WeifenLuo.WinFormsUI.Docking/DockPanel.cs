// Replacement of the docking library's DockPanel (no usable package: the served one shows no
// content without a theme package): a panel that shows DockContent forms as tabbed documents, as
// tabs of a pane docked to its left or right edge, or as floating windows.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockPanel : Panel
    {
        private readonly List<IDockContent> _contents = new List<IDockContent>();
        private readonly DockPane _documents = new DockPane(false) { Dock = DockStyle.Fill };
        private readonly DockPane _left = new DockPane(true) { Dock = DockStyle.Left, Visible = false };
        private readonly DockPane _right = new DockPane(true) { Dock = DockStyle.Right, Visible = false };
        private readonly Splitter _leftSplitter = new Splitter { Dock = DockStyle.Left, Visible = false };
        private readonly Splitter _rightSplitter = new Splitter { Dock = DockStyle.Right, Visible = false };

        public DockPanel()
        {
            Contents = new ReadOnlyCollection<IDockContent>(_contents);
            // Fill is added first so the edge panes and their splitters take their room before it.
            Controls.Add(_documents);
            Controls.Add(_leftSplitter);
            Controls.Add(_rightSplitter);
            Controls.Add(_left);
            Controls.Add(_right);
            _leftSplitter.SplitterMoved += (sender, e) => DockLeftPortion = KeepPortion(DockLeftPortion, _left.Width);
            _rightSplitter.SplitterMoved += (sender, e) => DockRightPortion = KeepPortion(DockRightPortion, _right.Width);
        }

        /// <summary>
        /// Every content shown on this panel and not closed, hidden ones included, in the order
        /// first shown.
        /// </summary>
        public ReadOnlyCollection<IDockContent> Contents { get; }

        /// <summary>
        /// Documents are always tabs inside this panel.
        /// </summary>
        public DocumentStyle DocumentStyle
        {
            get { return DocumentStyle.DockingWindow; }
        }

        /// <summary>
        /// Background of the document area while no document is shown.
        /// </summary>
        public Color DockBackColor
        {
            get { return _documents.BackColor; }
            set { _documents.BackColor = value; }
        }

        /// <summary>
        /// Width of the left pane as it opens: pixels when above 1, else a share of the panel's width.
        /// </summary>
        public double DockLeftPortion { get; set; } = 0.25;

        /// <summary>
        /// Width of the right pane as it opens: pixels when above 1, else a share of the panel's width.
        /// </summary>
        public double DockRightPortion { get; set; } = 0.25;

        /// <summary>
        /// Colours and fonts as the designer sets them; kept as given.
        /// </summary>
        public DockPanelSkin Skin { get; set; } = new DockPanelSkin();

        /// <summary>
        /// Suspends the layout of the panel and its panes, and with allWindows that of the floating
        /// contents too.
        /// </summary>
        public void SuspendLayout(bool allWindows)
        {
            SuspendLayout();
            foreach (var pane in new Control[] { _documents, _left, _right })
                pane.SuspendLayout();
            if (allWindows)
                foreach (var content in FloatingContents())
                    content.SuspendLayout();
        }

        /// <summary>
        /// Undoes SuspendLayout(allWindows).
        /// </summary>
        public void ResumeLayout(bool performLayout, bool allWindows)
        {
            if (allWindows)
                foreach (var content in FloatingContents())
                    content.ResumeLayout(performLayout);
            foreach (var pane in new Control[] { _documents, _left, _right })
                pane.ResumeLayout(performLayout);
            ResumeLayout(performLayout);
        }

        /// <summary>
        /// Shows the content in the given state, taking it out of wherever it was before.
        /// </summary>
        internal void ShowContent(DockContent content, DockState dockState)
        {
            bool wasFloating = content.DockPanel == this && content.DockState == DockState.Float;
            if (content.DockPanel != this)
            {
                content.DockPanel?.RemoveContent(content);
                content.FloatBorderStyle = content.FormBorderStyle;
                content.DockPanel = this;
                content.Disposed += (sender, e) => RemoveContent(content);
                _contents.Add(content);
            }
            else if (content.DockState != dockState)
            {
                Undock(content);
            }
            content.DockState = dockState;
            content.IsHidden = false;

            var pane = PaneOf(dockState);
            if (pane != null)
            {
                content.Owner = null;
                pane.Add(content);
                RefreshPanes();
                return;
            }
            if (!content.TopLevel)
            {
                content.Dock = DockStyle.None;
                content.TopLevel = true;
                content.FormBorderStyle = content.FloatBorderStyle;
            }
            if (!wasFloating)
            {
                // Each new floating window opens a little below and right of the one before.
                int offset = 30 * FloatingContents().Count();
                content.StartPosition = FormStartPosition.Manual;
                content.Location = PointToScreen(new Point(offset, offset));
            }
            if (content.Owner == null)
                content.Owner = FindForm();
            content.Visible = true;
            content.Activate();
        }

        /// <summary>
        /// Hides the content (its pane's close button with HideOnClose); it stays in Contents.
        /// </summary>
        internal void HideContent(DockContent content)
        {
            content.IsHidden = true;
            Undock(content);
            content.Visible = false;
        }

        internal void RefreshContent(DockContent content)
        {
            PaneOf(content.DockState)?.Refresh(content);
        }

        private void RemoveContent(DockContent content)
        {
            if (!_contents.Remove(content))
                return;
            content.DockPanel = null;
            if (!IsDisposed && !Disposing)
                Undock(content);
        }

        /// <summary>
        /// Takes the content out of its pane, if it is in one.
        /// </summary>
        private void Undock(DockContent content)
        {
            var pane = PaneOf(content.DockState);
            if (pane == null || !pane.Contains(content))
                return;
            pane.Remove(content);
            RefreshPanes();
        }

        private DockPane PaneOf(DockState dockState)
        {
            switch (dockState)
            {
                case DockState.Document:
                    return _documents;
                case DockState.DockLeft:
                    return _left;
                case DockState.DockRight:
                    return _right;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Side panes (and their splitters) show only while they hold a tab; a pane that opens
        /// gets the width of its portion.
        /// </summary>
        private void RefreshPanes()
        {
            if (!_left.Visible && _left.HasContents)
                _left.Width = PortionWidth(DockLeftPortion);
            if (!_right.Visible && _right.HasContents)
                _right.Width = PortionWidth(DockRightPortion);
            _left.Visible = _leftSplitter.Visible = _left.HasContents;
            _right.Visible = _rightSplitter.Visible = _right.HasContents;
        }

        private IEnumerable<DockContent> FloatingContents()
        {
            return _contents.OfType<DockContent>().Where(c => c.DockState == DockState.Float && !c.IsHidden).ToList();
        }

        private int PortionWidth(double portion)
        {
            return portion > 1 ? (int)portion : (int)(Width * portion);
        }

        /// <summary>
        /// A portion dragged with the splitter stays in the unit it was given in.
        /// </summary>
        private double KeepPortion(double portion, int width)
        {
            return portion > 1 || Width == 0 ? width : (double)width / Width;
        }
    }
}
