using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PMS
{
    /// <summary>
    /// The online pages of one PLA analyser (the Disp* pages of its page enum) as a tree under
    /// the device; a double-click on a page asks for its value page with a Hashtable of
    /// type_device, locate_device, guid, nodetag (the page) and dev_version.
    /// </summary>
    public abstract class OnlinePageTree<TPage> : DockContent where TPage : struct
    {
        private readonly TreeView _tree = new TreeView();

        protected OnlinePageTree()
        {
            _tree.Dock = DockStyle.Fill;
            _tree.NodeMouseDoubleClick += TreeNodeMouseDoubleClick;
            Controls.Add(_tree);
        }

        public TYPE_DEVICE DeviceType { get; set; }
        public string DeviceLocate { get; set; }
        public string GUID { get; set; }
        public DeviceVersion DevVersion { get; set; }
        public MyResourceManager RES { get; set; }

        /// <summary>
        /// Raises the device's event that opens the value page.
        /// </summary>
        protected abstract void ShowPage(Hashtable ht);

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TabText = Text = DevVersion + ": " + DeviceLocate;
            TreeNode device = _tree.Nodes.Add(TabText);
            foreach (Enum page in Enum.GetValues(typeof(TPage)))
                if (page.ToString().StartsWith("Disp"))
                    device.Nodes.Add(new TreeNode(page.EnumDescription(RES, CultureInfo.CurrentUICulture)) { Tag = page });
            device.Expand();
        }

        private void TreeNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!(e.Node.Tag is TPage))
                return;
            ShowPage(new Hashtable
            {
                { "type_device", DeviceType },
                { "locate_device", DeviceLocate },
                { "guid", GUID },
                { "nodetag", e.Node.Tag },
                { "dev_version", DevVersion }
            });
        }
    }
}
