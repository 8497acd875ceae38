using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PMS.CustomComponents
{
    /// <summary>
    /// Choice of the values a PLA device records, for its five record lists. Each list has an
    /// interval (milliseconds) and 120 bytes of flags, one bit per entry of the device's value
    /// list, most significant bit first; a device may place the entries' bits differently
    /// (BitPosition). The values are shown as a tree built from the entries' paths. The device
    /// classes below give the value list.
    /// </summary>
    public partial class uc_ValueSelector : UserControl
    {
        private const int LISTS = 5;
        private const int LIST_BYTES = 120;

        private readonly int[] _intervals = new int[LISTS];
        private readonly byte[][] _lists = Enumerable.Range(0, LISTS).Select(i => new byte[LIST_BYTES]).ToArray();
        private MyResourceManager _res;
        private int _shownList = -1;
        private bool _filling;
        private int _availableSize;
        private int _sizeForVals;

        public uc_ValueSelector()
        {
            InitializeComponent();
            for (int i = 1; i <= LISTS; i++)
                comboBoxList.Items.Add(i.ToString());
        }

        public bool IsMsecShown
        {
            get { return uc_TimeIntervalPicker.IsMsecShown; }
            set { uc_TimeIntervalPicker.IsMsecShown = value; }
        }

        /// <summary>
        /// Free memory for values on the device, in bytes.
        /// </summary>
        public int AvailableSize
        {
            get { return _availableSize; }
            set { _availableSize = value; ShowSizes(); }
        }

        /// <summary>
        /// Memory reserved for values on the device, in bytes.
        /// </summary>
        public int SizeForVals
        {
            get { return _sizeForVals; }
            set { _sizeForVals = value; ShowSizes(); }
        }

        /// <summary>
        /// The device's value list; newList selects the list of the newer firmware.
        /// </summary>
        protected virtual List<MeasurementValue> ValueList(bool newList)
        {
            return new List<MeasurementValue>();
        }

        /// <summary>
        /// Bit of the record list that holds the entry with this index.
        /// </summary>
        protected virtual int BitPosition(int entry)
        {
            return entry;
        }

        public void i18n(MyResourceManager res)
        {
            _res = res;
            labelList.Text = res.GetString("ValueSelectorList");
            labelInterval.Text = res.GetString("ValueSelectorInterval");
            uc_TimeIntervalPicker.RES = res;
            uc_TimeIntervalPicker.i18n();
            foreach (TreeNode node in AllNodes(treeViewValues.Nodes).Where(n => n.Tag == null))
                node.Text = res.GetString(node.Name) ?? node.Name;
            ShowSizes();
        }

        /// <summary>
        /// Builds the tree: one node per path part of the entries (the device part left out), the
        /// entry itself as the leaf; the placeholders ("DUMMY") are not shown.
        /// </summary>
        public void FillValuesTree(bool newList)
        {
            treeViewValues.BeginUpdate();
            treeViewValues.Nodes.Clear();
            List<MeasurementValue> values = ValueList(newList);
            for (int i = 0; i < values.Count; i++)
            {
                if (values[i].Text == "DUMMY")
                    continue;
                string[] path = values[i].ParentNode.Split('\\');
                TreeNodeCollection nodes = treeViewValues.Nodes;
                for (int p = 1; p < path.Length - 1; p++)
                {
                    TreeNode folder = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag == null && n.Name == path[p]);
                    if (folder == null)
                    {
                        folder = nodes.Add(path[p], _res == null ? path[p] : (_res.GetString(path[p]) ?? path[p]));
                    }
                    nodes = folder.Nodes;
                }
                nodes.Add(path[path.Length - 1], values[i].Text).Tag = i;
            }
            treeViewValues.EndUpdate();
            if (comboBoxList.SelectedIndex < 0)
                comboBoxList.SelectedIndex = 0;
            else
                ShowList(_shownList);
        }

        public void SetInterval(int list, int milliseconds)
        {
            _intervals[list] = milliseconds;
            if (list == _shownList)
                uc_TimeIntervalPicker.SetIntervalSec(milliseconds / 1000.0);
        }

        public int GetInterval(int list)
        {
            if (list == _shownList)
                _intervals[list] = (int)Math.Round(uc_TimeIntervalPicker.GetIntervalSec() * 1000);
            return _intervals[list];
        }

        /// <summary>
        /// Sets the flags of a list as the device stores them; show brings the list on screen.
        /// </summary>
        public void SetListByte(int list, byte[] flags, bool show)
        {
            Array.Copy(flags, _lists[list], Math.Min(LIST_BYTES, flags.Length));
            if (show)
                comboBoxList.SelectedIndex = list;
            else if (list == _shownList)
                ShowList(list);
        }

        public byte[] GetListByte(int list)
        {
            return (byte[])_lists[list].Clone();
        }

        private void comboBoxList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_shownList >= 0)
                _intervals[_shownList] = (int)Math.Round(uc_TimeIntervalPicker.GetIntervalSec() * 1000);
            ShowList(comboBoxList.SelectedIndex);
        }

        private void ShowList(int list)
        {
            _shownList = list;
            if (list < 0)
                return;
            uc_TimeIntervalPicker.SetIntervalSec(_intervals[list] / 1000.0);
            _filling = true;
            foreach (TreeNode leaf in AllNodes(treeViewValues.Nodes).Where(n => n.Tag != null))
                leaf.Checked = GetBit(_lists[list], BitPosition((int)leaf.Tag));
            _filling = false;
        }

        private void treeViewValues_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_filling || _shownList < 0)
                return;
            _filling = true;
            // A checked or cleared group checks or clears everything below it.
            foreach (TreeNode node in new[] { e.Node }.Concat(AllNodes(e.Node.Nodes)))
            {
                node.Checked = e.Node.Checked;
                if (node.Tag != null)
                    SetBit(_lists[_shownList], BitPosition((int)node.Tag), e.Node.Checked);
            }
            _filling = false;
        }

        private void ShowSizes()
        {
            if (_res == null)
                return;
            labelSizes.Text = string.Format(_res.GetString("ValueSelectorSizes"), _availableSize / 1048576f, _sizeForVals / 1048576f);
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        private static bool GetBit(byte[] flags, int bit)
        {
            return bit / 8 < flags.Length && (flags[bit / 8] & (0x80 >> (bit % 8))) != 0;
        }

        private static void SetBit(byte[] flags, int bit, bool value)
        {
            if (bit / 8 >= flags.Length)
                return;
            if (value)
                flags[bit / 8] |= (byte)(0x80 >> (bit % 8));
            else
                flags[bit / 8] &= (byte)~(0x80 >> (bit % 8));
        }
    }
}
