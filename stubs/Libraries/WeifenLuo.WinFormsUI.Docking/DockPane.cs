// Part of the docking library's replacement: one area of a DockPanel (the documents, or a side
// pane) showing its contents as tabs under a caption with the active content's text and a close
// button.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    internal class DockPane : Panel
    {
        private readonly Panel _caption = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.Control };
        private readonly Label _title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly Button _close = new Button { Dock = DockStyle.Right, Width = 22, Text = "×", Font = new Font(FontFamily.GenericSansSerif, 7f), TabStop = false };
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };

        public DockPane(bool toolWindow)
        {
            if (toolWindow)
            {
                _tabs.Alignment = TabAlignment.Bottom;
                _caption.BackColor = SystemColors.ActiveCaption;
                _title.ForeColor = SystemColors.ActiveCaptionText;
            }
            _caption.Controls.Add(_title);
            _caption.Controls.Add(_close);
            Controls.Add(_tabs);
            Controls.Add(_caption);

            _close.Click += (sender, e) =>
            {
                var content = ActiveContent;
                if (content != null && content.HideOnClose)
                    content.DockPanel.HideContent(content);
                else
                    content?.DockHandler.Close();
            };
            _tabs.SelectedIndexChanged += (sender, e) => RefreshCaption();
        }

        /// <summary>Content of the selected tab, or null.</summary>
        public DockContent ActiveContent
        {
            get { return _tabs.SelectedTab?.Tag as DockContent; }
        }

        public bool HasContents
        {
            get { return _tabs.TabPages.Count > 0; }
        }

        /// <summary>
        /// Puts the content's form into a tab of its own (or finds its tab) and selects it.
        /// </summary>
        public void Add(DockContent content)
        {
            var page = FindPage(content);
            if (page == null)
            {
                page = new TabPage(content.TabText) { Tag = content };
                content.TopLevel = false;
                content.FormBorderStyle = FormBorderStyle.None;
                content.Dock = DockStyle.Fill;
                page.Controls.Add(content);
                _tabs.TabPages.Add(page);
            }
            content.Visible = true;
            _tabs.SelectedTab = page;
            RefreshCaption();
        }

        /// <summary>
        /// Takes the content's tab away; the form itself is left to the caller.
        /// </summary>
        public void Remove(DockContent content)
        {
            var page = FindPage(content);
            if (page == null)
                return;
            if (!content.IsDisposed)
                page.Controls.Remove(content);
            _tabs.TabPages.Remove(page);
            page.Dispose();
            RefreshCaption();
        }

        public bool Contains(DockContent content)
        {
            return FindPage(content) != null;
        }

        public void Refresh(DockContent content)
        {
            var page = FindPage(content);
            if (page == null)
                return;
            page.Text = content.TabText;
            RefreshCaption();
        }

        private TabPage FindPage(DockContent content)
        {
            return _tabs.TabPages.Cast<TabPage>().FirstOrDefault(page => page.Tag == content);
        }

        private void RefreshCaption()
        {
            var content = ActiveContent;
            _title.Text = content?.TabText;
            _close.Visible = content != null && content.CloseButtonVisible;
            _close.Enabled = content != null && content.CloseButton;
        }
    }
}
