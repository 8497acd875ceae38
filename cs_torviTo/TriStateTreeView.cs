using System.Drawing;
using System.Windows.Forms;

namespace cs_torviTo
{
    /// <summary>
    /// A tree view whose nodes have three-state check boxes, kept in StateImageIndex: 0 not
    /// checked, 1 checked, 2 partly checked (some of its child nodes are). Checking a node checks
    /// all nodes under it, and the nodes above follow their children; a partly checked node is not
    /// Checked. AfterCheck is raised once for the node the user (or the code) changed, after the
    /// others have followed, and then OnNodesCheckedChanged with the number of checked nodes.
    /// </summary>
    public class TriStateTreeView : TreeView
    {
        public delegate void NodesCheckedChangedHandler(int nodesChecked);

        public event NodesCheckedChangedHandler OnNodesCheckedChanged;

        private const int Unchecked = 0;
        private const int Checked = 1;
        private const int PartlyChecked = 2;

        /// <summary>
        /// Set while the nodes follow a change, whose own check events are not passed on.
        /// </summary>
        private bool _updating;

        public TriStateTreeView()
        {
            CheckBoxes = false;
            StateImageList = new ImageList { ImageSize = new Size(16, 16) };
            StateImageList.Images.Add(CheckBoxImage(ButtonState.Normal));
            StateImageList.Images.Add(CheckBoxImage(ButtonState.Checked));
            StateImageList.Images.Add(CheckBoxImage(ButtonState.Checked | ButtonState.Inactive));
        }

        private static Bitmap CheckBoxImage(ButtonState state)
        {
            var bitmap = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                ControlPaint.DrawCheckBox(graphics, new Rectangle(2, 2, 13, 13), state | ButtonState.Flat);
            }
            return bitmap;
        }

        /// <summary>
        /// Nodes added before the tree is shown get the box of their Checked state.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (TreeNode node in Nodes)
                SetMissingStates(node);
        }

        private static void SetMissingStates(TreeNode node)
        {
            if (node.StateImageIndex < 0)
                node.StateImageIndex = node.Checked ? Checked : Unchecked;
            foreach (TreeNode child in node.Nodes)
                SetMissingStates(child);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && HitTest(e.Location).Location == TreeViewHitTestLocations.StateImage)
                Toggle(e.Node);
            base.OnNodeMouseClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && SelectedNode != null)
            {
                Toggle(SelectedNode);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        private static void Toggle(TreeNode node)
        {
            node.Checked = node.StateImageIndex != Checked;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (_updating)
                return;
            _updating = true;
            try
            {
                SetSubtree(e.Node, e.Node.Checked);
                for (var parent = e.Node.Parent; parent != null; parent = parent.Parent)
                    SetFromChildren(parent);
            }
            finally
            {
                _updating = false;
            }
            base.OnAfterCheck(e);
            if (OnNodesCheckedChanged != null)
                OnNodesCheckedChanged(CountChecked(Nodes));
        }

        private static void SetSubtree(TreeNode node, bool isChecked)
        {
            if (node.Checked != isChecked)
                node.Checked = isChecked;
            node.StateImageIndex = isChecked ? Checked : Unchecked;
            foreach (TreeNode child in node.Nodes)
                SetSubtree(child, isChecked);
        }

        private static void SetFromChildren(TreeNode node)
        {
            int checkedCount = 0, uncheckedCount = 0;
            foreach (TreeNode child in node.Nodes)
            {
                if (child.StateImageIndex == Checked)
                    checkedCount++;
                else if (child.StateImageIndex != PartlyChecked)
                    uncheckedCount++;
            }
            int state = checkedCount == node.Nodes.Count ? Checked : uncheckedCount == node.Nodes.Count ? Unchecked : PartlyChecked;
            if (node.Checked != (state == Checked))
                node.Checked = state == Checked;
            node.StateImageIndex = state;
        }

        private static int CountChecked(TreeNodeCollection nodes)
        {
            int count = 0;
            foreach (TreeNode node in nodes)
                count += (node.Checked ? 1 : 0) + CountChecked(node.Nodes);
            return count;
        }
    }
}
