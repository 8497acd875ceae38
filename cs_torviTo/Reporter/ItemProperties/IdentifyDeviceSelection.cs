/*
 * Dialog where the user picks a stored device or one of its saved profiles, ticks the quantities
 * to read, chooses a database entry and a time range, and gets back an IdentifyDevice.
 * ReloadDevice fills the device tree, adding devices known only from history and hanging profile
 * nodes under each device. A tree selection then builds the value tabs for that device's type.
 * Select walks the ticked nodes of the active tab into a column list, value entries and a table
 * name, and stores them with the dates on the selected device. The selected device, the value list
 * and the query builder are fields shared across these steps.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using PMS;

#endregion

namespace cs_torviTo.Reporter.ItemProperties
{
    /// <summary>
    ///     Form containing custom selected device controls.
    ///     Allows selecting values from SQL or FLASH database.
    /// </summary>
    public partial class IdentifyDeviceSelection : Form
    {
        #region Private members

        /// <summary>
        /// Foreground colour that marks a tree node as disabled. The form only compares node
        /// colours with it. A user selection of such a node whose tag is neither null nor a string
        /// is cancelled before it happens, and a selection that still lands on one is moved on to
        /// the next sibling.
        /// </summary>
        private readonly Color _disabledDeviceForeColor = SystemColors.GrayText;

        /// <summary>
        /// Re-entrancy guard for Pla33ValueChecked. While that handler unticks other nodes, each
        /// change raises AfterCheck again. With the flag set, those nested calls return at once
        /// instead of unticking more nodes and raising ValueTabIndexChanged a second time.
        /// </summary>
        private bool _changingProgrammatically = false;
        /// <summary>
        /// Device built from the most recent tree selection and returned by SelectedDevice. It is
        /// replaced when a node with a different 20-character GUID is chosen, and only gets a new
        /// ProfileId when the GUID is the same. It becomes null when the selected node carries no
        /// such GUID, for example an untagged month or year folder.
        /// </summary>
        private IdentifyDevice _identifyDevice;
        /// <summary>
        /// Value entries for the next query. PrepareIdentifyDevice starts a new list before walking
        /// the tree, GetNodeRecursive appends one entry per contributing node, and the list is then
        /// assigned to the device's Values, so each Select starts from an empty list.
        /// </summary>
        private List<StructValues> _values = new List<StructValues>();

        /// <summary>
        ///     Contains all items for loading to SqlDataReader
        /// </summary>
        private readonly StringBuilder _sql = new StringBuilder();

        /// <summary>
        /// Series settings and y-axis names gathered from ticked nodes. CreateQuery clears both
        /// lists before each walk, so a second Select does not keep the names of the first.
        /// </summary>
        private readonly List<SeriesSetting> _seriesSetting = new List<SeriesSetting>();
        private readonly List<string> _yAxis = new List<string>();

        #endregion

        #region Public properties

        /// <summary>
        /// Supplies every caption and the texts passed to SeriesSetting. It has to be set before
        /// the form loads, because the Load handler calls I18N, and before ReloadDevice, which
        /// reads the INTERVALTO text from it.
        /// </summary>
        public ResourceManager Res { get; set; }
        /// <summary>
        /// Device table from the last ReloadDevice call, including rows copied in for history-only
        /// devices. Profile filling and device selection look devices up in it by GUID, and the
        /// BeforeSelect handler reads its row count, so ReloadDevice has to run before the tree is
        /// used.
        /// </summary>
        public DataTable DtDevices;

        /// <summary>
        /// Device chosen in the dialog. After Select it also carries the table name, column list,
        /// value entries, dates and chart type. It is null when the last selection had no
        /// 20-character GUID; Select still closes with OK in that case and the caller gets null.
        /// </summary>
        public IdentifyDevice SelectedDevice
        {
            get { return _identifyDevice; }
        }

        #endregion

        #region Events

        /// <summary>
        ///     "Tabulka událostí", "Transienty", "Tabulka spotřebitelské energie"  form evaluation.cs
        /// </summary>
        /// <param name="tab"></param>
        public delegate void DelegateTabChangedHandler(int tab);

        /// <summary>
        /// Raised with the index of the value tab the caller should treat as active. The tab
        /// control's own change reports its selected index, and the PLA33 tick handler reports 3 or
        /// 0 depending on which group of nodes the user ticked.
        /// </summary>
        public event DelegateTabChangedHandler ValueTabIndexChanged;

        #endregion

        #region Publick methods

        /// <summary>
        /// Builds only the designer controls. Resources, device data and the tree are supplied
        /// afterwards through Res, ReloadDevice and the Load handler.
        /// </summary>
        public IdentifyDeviceSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     Reload device from tree
        /// </summary>
        /// <param name="devices"></param>
        /// <param name="tables"></param>
        /// <param name="historyDevices"></param>
        /// <param name="allProfiles"></param>
        /// <param name="interval"></param>
        /// <seealso cref="FrmMeasureValuesContinuous.FrmMeasureValuesContinuous_FormClosed" />
        /// <seealso cref="frmMeasureValues.frmMeasureValues_FormClosed" />
        /// <seealso cref="FrmDevices.LoadRecords" />
        public void ReloadDevice(PMSdsServer.DataTableDevicesDataTable devices, List<PMSdsServer.DataTableDevicesDataTable> tables, PmsDsHistory.DevicesDataTable historyDevices, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {
            // Collects devices that appear in the history table but not in the current device
            // table, keeping for each GUID the latest To value among its history rows. Example:
            // two history rows for a missing GUID with To values T1 and T2, T1 being the earlier,
            // leave T2 in the map. A GUID already present in devices is never added.
            var toAdd = new Dictionary<string, DateTime>();
            foreach (PmsDsHistory.DevicesRow row in historyDevices)
            {
                // A LIKE pattern with no wildcard only matches the same text, so an empty result
                // means the current table has no row for this history GUID.
                if (devices.Select("GUID like '" + row.Guid + "'").Length == 0)
                {
                    if (toAdd.ContainsKey(row.Guid))
                    {
                        // When a GUID occurs in several history rows, only a later To replaces the
                        // stored one, so the map ends up holding the maximum.
                        if (toAdd[row.Guid] < row.To)
                        {
                            toAdd[row.Guid] = row.To;
                        }
                    }
                    else
                    {
                        toAdd.Add(row.Guid, row.To);
                    }
                }
            }

            // Each missing GUID is looked up in the extra tables in list order. The first table
            // that has it supplies the row, and the break stops the search, so a GUID present in
            // several tables is added once. A GUID found in none adds no row but stays in the map
            // handed to GetNodes.
            foreach (KeyValuePair<string, DateTime> pair in toAdd)
            {
                foreach (PMSdsServer.DataTableDevicesDataTable table in tables)
                {
                    DataRow[] rows = table.Select("GUID like '" + pair.Key + "'");
                    if (rows.Length != 0)
                    {
                        // The matched row's values are copied item by item into a new row of the
                        // caller's devices table. This works because both rows share the
                        // DataTableDevicesDataTable column layout. The passed table itself grows
                        // by these rows.
                        PMSdsServer.DataTableDevicesRow row = devices.NewDataTableDevicesRow();
                        row.ItemArray = rows[0].ItemArray;
                        devices.AddDataTableDevicesRow(row);
                        break;
                    }
                }
            }
            PMSdsServer.DataTableDevicesDataTable deviceTable = devices;
            // Every later GUID lookup reads DtDevices, so it holds the merged table, including the
            // copied history rows.
            DtDevices = deviceTable;

            // The tree is cleared first, so calling ReloadDevice again replaces the nodes instead
            // of appending a second copy.
            treeViewDevice.Nodes.Clear();
            List<TreeNode> tree = new List<TreeNode>();
            // GetNodes receives the merged rows, false, the translated INTERVALTO text, and the
            // map of history-only GUIDs with their last To value.
            tree = Utilities.GetNodes(deviceTable.Rows, false, Res.GetString("INTERVALTO"), toAdd);

            // Profile nodes are added to the returned nodes before they go into the control, so
            // the control receives the finished tree in a single AddRange.
            FillTreeWithProfiles(ref tree, allProfiles, interval);
            treeViewDevice.Nodes.AddRange(tree.ToArray());
            // All levels are expanded, including any month or year folders created for profiles.
            treeViewDevice.ExpandAll();
        }

        /// <summary>
        ///     Fill tree with profiles from loaded profile for all devices
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="allProfiles"></param>
        /// <param name="interval"></param>
        /// <seealso cref="FrmMeasureValuesContinuous.FrmMeasureValuesContinuous_FormClosed" />
        /// <seealso cref="IdentifyDeviceSelection.ReloadDevice" />
        private void FillTreeWithProfiles(ref List<TreeNode> tree, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {
            // A null list is ignored. For each top-level node, its existing children are handled
            // first by the single-node overload. Only then are profile nodes added to the
            // top-level node itself, so the profiles added here are never visited by that child
            // loop.
            if (tree == null) return;
            foreach (TreeNode nodeDevice in tree)
            {
                foreach (TreeNode node in nodeDevice.Nodes)
                {
                    FillTreeWithProfiles(node, allProfiles, interval);
                }
                // Only nodes whose tag text is exactly 20 characters long get profiles; any other
                // tag leaves the node unchanged. The tag must not be null, because ToString is
                // called on it.
                string guid = nodeDevice.Tag.ToString();
                if (guid.Length == 20)
                {
                    string text = nodeDevice.Text.Split(' ')[0];
                    // The node text must start with a TYPE_DEVICE member name followed by a space.
                    // Enum.Parse is outside the try and throws on anything else. PLA404 skips the
                    // version check.
                    TYPE_DEVICE deviceType = (TYPE_DEVICE) Enum.Parse(typeof (TYPE_DEVICE), text);
                    if (deviceType != TYPE_DEVICE.PLA404)
                    {
                        // FirstOrDefault yields null when no row has this GUID. The DBNull test
                        // below then throws inside the try, the catch writes the exception to the
                        // console, and the device keeps its profiles.
                        PMSdsServer.DataTableDevicesRow result = DtDevices.Rows.Cast<PMSdsServer.DataTableDevicesRow>().Where(devi => (string) devi["GUID"] == guid).FirstOrDefault();
                        try
                        {
                            // A DBNull version column skips the check entirely, so such a device
                            // is treated as supporting profiles.
                            if (!result.IsVERSION_DEVICENull())
                            {
                                byte[] deviceVersionData = result.VERSION_DEVICE;
                                MemoryStream stream = new MemoryStream(deviceVersionData);
                                // DeviceVersionBinder lets the formatter load only types from
                                // DeviceVersion's assembly, string and Version. Any other type in
                                // the stream raises a SerializationException, which lands in the
                                // catch below and leaves the profiles in place.
                                var deserializer = new BinaryFormatter {Binder = new DeviceVersionBinder()};
                                var deviceVersion = (DeviceVersion) deserializer.Deserialize(stream);
                                if (deviceType == TYPE_DEVICE.PLA44)
                                {
                                    if (Version.Parse(deviceVersion.HwVersion) < new Version(0, 0, 2, 0))
                                    {
                                        // continue moves to the next top-level node. This device's
                                        // children were already handled above, so only its own
                                        // profiles are left out.
                                        continue;
                                    }
                                }
                                else if (deviceType == TYPE_DEVICE.PLA34)
                                {
                                    if (Version.Parse(deviceVersion.HwVersion) < new Version(0, 0, 2, 5))
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            //error with deserialization, eg. device doesn't have the attribute .VERSION_DEVICE
                            Console.WriteLine("Exception caught in process: {0}", e.ToString());
                        }
                    }

                    // Reached when the version check passed, was not run, or threw. Profiles must
                    // match both the device type parsed from the node text and the GUID. Several
                    // DeviceProfiles entries for the same device all add their profiles.
                    IEnumerable<DeviceProfiles> deviceProfile = allProfiles.Cast<DeviceProfiles>().Where(dp => dp.DeviceType == deviceType && dp.Guid == guid);
                    foreach (DeviceProfiles profile in deviceProfile)
                    {
                        foreach (Profile data in profile.Profiles)
                        {
                            // Each profile node carries its Profile object as its tag.
                            // TreeViewDeviceAfterSelect recognises these nodes by tag type and
                            // reads the profile's Guid and Id from it.
                            TreeNode node = new TreeNode(data.ToString()) {Tag = data};

                            // The interval setting decides the layout. Profiles go straight under
                            // the device, or into a folder for each month or year of the profile's
                            // From time. An interval value not listed here adds no node for the
                            // profile.
                            switch (interval)
                            {
                                case AutomaticFoldersIntervals.AutomaticFolderNever:
                                    nodeDevice.Nodes.Add(node);
                                    break;
                                case AutomaticFoldersIntervals.AutomaticFilderMonthly:
                                    // Folders are found by key. The two-argument Add sets both the
                                    // node name and the text to the formatted From, so a second
                                    // profile from the same month finds the existing folder.
                                    // Example: two profiles starting in the same month end up in
                                    // one folder with two children. The "Y" format gives the
                                    // current culture's year-month pattern.
                                    if (nodeDevice.Nodes.ContainsKey(data.From.ToString("Y")))
                                    {
                                        int index = nodeDevice.Nodes.IndexOfKey(data.From.ToString("Y"));
                                        nodeDevice.Nodes[index].Nodes.Add(node);
                                    }
                                    else
                                    {
                                        // The first profile of a month creates its folder. Folder
                                        // nodes have no tag, so selecting one later gives an empty
                                        // GUID and clears the selected device.
                                        TreeNode nodetmp = nodeDevice.Nodes.Add(data.From.ToString("Y"), data.From.ToString("Y"));
                                        nodetmp.Nodes.Add(node);
                                    }
                                    break;
                                case AutomaticFoldersIntervals.AutomaticFolderYearly:
                                    // Yearly folders use the four-digit year as both key and text
                                    // and follow the same find-or-create steps as the monthly
                                    // case.
                                    if (nodeDevice.Nodes.ContainsKey(data.From.ToString("yyyy")))
                                    {
                                        int index = nodeDevice.Nodes.IndexOfKey(data.From.ToString("yyyy"));
                                        nodeDevice.Nodes[index].Nodes.Add(node);
                                    }
                                    else
                                    {
                                        TreeNode nodetmp = nodeDevice.Nodes.Add(data.From.ToString("yyyy"), data.From.ToString("yyyy"));
                                        nodetmp.Nodes.Add(node);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Fill tree with profiles from loaded profile
        /// </summary>
        /// <param name="nodeDevice"></param>
        /// <param name="allProfiles"></param>
        /// <param name="interval"></param>
        /// <seealso cref="FrmLoadDeviceFromHistory.FrmLoadDeviceFromHistory_Load" />
        /// <seealso cref="IdentifyDeviceSelection.ReloadDevice" />
        private void FillTreeWithProfiles(TreeNode nodeDevice, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {
            // Handles one child of a top-level device node with the same rules as the list
            // overload, with two differences. A failed version check returns without adding
            // profiles, and the node's own children are not visited. Nodes whose tag text is not
            // 20 characters long are left unchanged.
            string guid = nodeDevice.Tag.ToString();
            if (guid.Length == 20)
            {
                string text = nodeDevice.Text.Split(' ')[0];
                TYPE_DEVICE deviceType = (TYPE_DEVICE) Enum.Parse(typeof (TYPE_DEVICE), text);
                if (deviceType != TYPE_DEVICE.PLA404)
                {
                    PMSdsServer.DataTableDevicesRow result = DtDevices.Rows.Cast<PMSdsServer.DataTableDevicesRow>().Where(devi => (string) devi["GUID"] == guid).FirstOrDefault();
                    try
                    {
                        // The version column is read without a DBNull test, so a missing version
                        // ends in an exception inside the try. The catch prints it, and the
                        // profiles are still added.
                        byte[] deviceVersionData = result.VERSION_DEVICE;
                        MemoryStream stream = new MemoryStream(deviceVersionData);
                        var deserializer = new BinaryFormatter {Binder = new DeviceVersionBinder()};
                        var deviceVersion = (DeviceVersion) deserializer.Deserialize(stream);
                        if (deviceType == TYPE_DEVICE.PLA44)
                        {
                            if (Version.Parse(deviceVersion.HwVersion) < new Version(0, 0, 2, 0))
                            {
                                // return leaves this node without profiles; there is no
                                // surrounding loop to continue.
                                return;
                            }
                        }
                        else if (deviceType == TYPE_DEVICE.PLA34)
                        {
                            if (Version.Parse(deviceVersion.HwVersion) < new Version(0, 0, 2, 5))
                            {
                                return;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        //error with deserialization, eg. device doesn't have the attribute .VERSION_DEVICE
                        Console.WriteLine("Exception caught in process: {0}", e.ToString());
                    }
                }
                // Same matching as in the list overload: profiles whose device type and GUID both
                // match this node are added, either directly or inside month or year folders.
                IEnumerable<DeviceProfiles> deviceProfile = allProfiles.Cast<DeviceProfiles>().Where(dp => dp.DeviceType == deviceType && dp.Guid == guid);
                foreach (DeviceProfiles profile in deviceProfile)
                {
                    foreach (Profile data in profile.Profiles)
                    {
                        TreeNode node = new TreeNode(data.ToString()) {Tag = data};
                        // Folder handling mirrors the list overload. It is keyed on the formatted
                        // From, so profiles of one month or year share a folder under this child
                        // node.
                        switch (interval)
                        {
                            case AutomaticFoldersIntervals.AutomaticFolderNever:
                                nodeDevice.Nodes.Add(node);
                                break;
                            case AutomaticFoldersIntervals.AutomaticFilderMonthly:
                                if (nodeDevice.Nodes.ContainsKey(data.From.ToString("Y")))
                                {
                                    int index = nodeDevice.Nodes.IndexOfKey(data.From.ToString("Y"));
                                    nodeDevice.Nodes[index].Nodes.Add(node);
                                }
                                else
                                {
                                    TreeNode nodetmp = nodeDevice.Nodes.Add(data.From.ToString("Y"), data.From.ToString("Y"));
                                    nodetmp.Nodes.Add(node);
                                }
                                break;
                            case AutomaticFoldersIntervals.AutomaticFolderYearly:
                                if (nodeDevice.Nodes.ContainsKey(data.From.ToString("yyyy")))
                                {
                                    int index = nodeDevice.Nodes.IndexOfKey(data.From.ToString("yyyy"));
                                    nodeDevice.Nodes[index].Nodes.Add(node);
                                }
                                else
                                {
                                    TreeNode nodetmp = nodeDevice.Nodes.Add(data.From.ToString("yyyy"), data.From.ToString("yyyy"));
                                    nodetmp.Nodes.Add(node);
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Change language + additional settings
        /// </summary>
        public void I18N()
        {
            // Applies the translated captions from Res. It also resets state: the database list is
            // rebuilt with its first entry selected, and the date range control is switched to
            // today.
            buttonSelect.Text = Res.GetString("BUTTONOK");
            buttonCancel.Text = Res.GetString("BUTTONCANCEL");
            groupBoxDevices.Text = Res.GetString("DEVICE");
            // The list is cleared before adding, so repeated calls do not stack duplicate entries.
            // Index 0 is the entry PrepareIdentifyDevice treats as the per-tab table choice; any
            // other index selects the _F_ table.
            toolStripComboBoxSelectDatabase.Items.Clear();
            toolStripComboBoxSelectDatabase.Items.Add(Res.GetString("DATASQL"));
            toolStripComboBoxSelectDatabase.Items.Add(Res.GetString("DATAFLASH"));
            toolStripComboBoxSelectDatabase.SelectedIndex = 0;
            groupBoxValues.Text = Res.GetString("SaveValues");
            groupBoxTimeInterval.Text = Res.GetString("INTERVAL_HEAD");
            // The date control needs Res before its own i18n call can translate its texts.
            uC_SqlDateTimeRange1.Res = Res;
            uC_SqlDateTimeRange1.i18n();
            // Today is the default range; GetDateTimefromUi reports it as SelectedRadio.Day.
            uC_SqlDateTimeRange1.radioButtonToday.Checked = true;
            // When tabs are present, the parameterless selection handler runs again for the
            // current node. If that node's GUID equals the selected device's, the handler only
            // refreshes ProfileId, and the tabs stay as they are.
            if (tabControlValue.TabCount > 0) TreeViewDeviceAfterSelect();
        }

        /// <summary>
        ///     Set GUI
        /// </summary>
        /// <param name="enable">TRUY/FALSE</param>
        public void EnableGui(bool enable)
        {
            //!disabled
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The handler is copied to a local before the null test, so it cannot become null between
        /// the test and the call. SelectedIndex is -1 when no tab is selected, and that is reported
        /// as 0.
        /// </summary>
        private void TabControlValueSelectedIndexChanged(object sender, EventArgs e)
        {
            DelegateTabChangedHandler handler = ValueTabIndexChanged;
            if (handler != null)
            {
                int ind = ((TabControl) sender).SelectedIndex;
                handler(ind == -1 ? 0 : ind);
            }
        }

        /// <summary>
        ///     After when don't select device in tree but only profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewDeviceAfterSelect(object sender, TreeViewEventArgs e)
        {
            // A selection that lands on a node painted in the disabled colour is moved to the next
            // sibling. Setting SelectedNode raises the selection events again with action Unknown,
            // which BeforeSelect does not cancel, so a run of disabled siblings is skipped one
            // node at a time.
            if (e.Node.ForeColor == _disabledDeviceForeColor)
            {
                //select other node
                treeViewDevice.SelectedNode = treeViewDevice.SelectedNode.NextNode;
            }
            else
                TreeViewDeviceAfterSelect();
        }

        /// <summary>
        ///     After when device is selected by action from UI
        /// </summary>
        /// <seealso cref="editReportForm1.cs" />
        /// <seealso cref="IdentifyDeviceSelection.TreeViewDeviceAfterSelect(object,TreeViewEventArgs)" />
        private void TreeViewDeviceAfterSelect()
        {
            // Works out the GUID and profile id of the selected node. A Profile tag gives the
            // profile's Guid and Id, a string tag is the GUID itself with profile id -1, and a
            // missing tag gives an empty GUID. The handler then keeps, clears or rebuilds the
            // device and its tabs.
            TreeNode selectedNode = treeViewDevice.SelectedNode;
            string guid;
            int profileId = -1;
            if (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof (Profile))
            {
                guid = ((Profile) selectedNode.Tag).Guid;
                profileId = ((Profile) selectedNode.Tag).Id;
            }
            else
            {
                guid = (string) selectedNode.Tag ?? string.Empty;
            }
            // Same GUID as the current device, as when moving between a device node and its
            // profiles. Only ProfileId changes, so the value tabs and their ticks stay. Choosing
            // the device node itself sets ProfileId back to -1.
            if (_identifyDevice != null && _identifyDevice.Guid == guid)
            {
                _identifyDevice.ProfileId = profileId;
            }
            else if (guid.Length != 20)
            {
                // Any GUID that is not exactly 20 characters long, including the empty one from an
                // untagged folder node, means no device. The selection is dropped and every value
                // tab is removed.
                _identifyDevice = null;
                tabControlValue.TabPages.Clear();
            }
            else
            {
                // The device row is looked up by GUID in DtDevices. When no row matches, no new
                // device is built here.
                IEnumerable<PMSdsServer.DataTableDevicesRow> result = ((PMSdsServer.DataTableDevicesDataTable) DtDevices).Cast<PMSdsServer.DataTableDevicesRow>().Where(row => row.GUID == guid);
                if (result.Any())
                {
                    PMSdsServer.DataTableDevicesRow deviceDataRows = result.First();
                    // The device type comes from the row's text column and must name an enum
                    // member; otherwise Enum.Parse throws.
                    var typeDevice = (TYPE_DEVICE) Enum.Parse(typeof (TYPE_DEVICE), deviceDataRows.TYPE_DEVICE);
                    // Profiles are assumed supported unless the version check below proves
                    // otherwise. A failure while reading the version leaves this at true.
                    bool supportsProfiles = true;
                    if (!Common.DeviceTypeIsNotG2(typeDevice))
                    {
                        try
                        {
                            byte[] deviceVersionData = deviceDataRows.VERSION_DEVICE;
                            MemoryStream stream = new MemoryStream(deviceVersionData);
                            var deserializer = new BinaryFormatter {Binder = new DeviceVersionBinder()};
                            var deviceVersion = (DeviceVersion) deserializer.Deserialize(stream);
                            if (typeDevice == TYPE_DEVICE.PLA44)
                            {
                                if (Version.Parse(deviceVersion.HwVersion) < new Version(0, 0, 2, 0))
                                {
                                    supportsProfiles = false;
                                }
                            }
                            else if (typeDevice == TYPE_DEVICE.PLA34)
                            {
                                if (Version.Parse(deviceVersion.HwVersion) < new Version(0, 0, 2, 5))
                                {
                                    supportsProfiles = false;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            //error with deserialization, eg. device doesn't have the attribute .VERSION_DEVICE
                            Console.WriteLine("Exception caught in process: {0}", e.ToString());
                        }
                    }

                    // A new device replaces the old one. It takes the GUID, the parsed type and
                    // LOCATE from the row, plus the profile id of the selected node and the
                    // support flag.
                    _identifyDevice = new IdentifyDevice(deviceDataRows.GUID, typeDevice, deviceDataRows.LOCATE)
                    {ProfileId = profileId, SupportsProfiles = supportsProfiles};
                }
                // Without a device there is nothing to show, so the existing tabs are left
                // untouched.
                if (_identifyDevice == null) return;
                // Old tabs are removed before the new ones are added. Layout is suspended until
                // all pages exist, so the control lays out once at ResumeLayout.
                tabControlValue.TabPages.Clear();
                tabControlValue.SuspendLayout();

                TriStateTreeView treeView = null;
                TriStateTreeView treeViewEnergies = null;
                // The tabs depend on the device type. PLA33, FCR, GCR and ICR get a single main
                // tab. PLA44, PLA404 and PLA34 get main, events, transients, energies and flags in
                // that order, matching the tab indices that PrepareIdentifyDevice and
                // GetNodeRecursive switch on. Any other type gets no tab, and treeView stays null.
                switch (_identifyDevice.DeviceType)
                {
                    case TYPE_DEVICE.PLA33:
                        treeView = FillTreeViewValue(_identifyDevice.DeviceType);
                        treeView.Dock = DockStyle.Fill;
                        // Only the PLA33 tree gets the check handler, which keeps energy nodes and
                        // all other values from being ticked together.
                        treeView.AfterCheck += Pla33ValueChecked;
                        TabPage tabPage0 = new TabPage(Res.GetString("DATAMAIN"))
                        {Name = "tabPageMain"};
                        tabPage0.SetAutoScrollMargin(1, 1);
                        tabPage0.Controls.Add(treeView);
                        tabControlValue.TabPages.Add(tabPage0);
                        // PLA33 is the only type for which the database list is shown, so only it
                        // can pick the second entry. Every other type hides the list with the
                        // first entry selected.
                        toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                        toolStripComboBoxSelectDatabase.Visible = true;
                        break;
                    case TYPE_DEVICE.FCR:
                        // FillTreeViewValue already docks the tree to fill, so the single-tab
                        // types need no extra Dock setting.
                        treeView = FillTreeViewValue(_identifyDevice.DeviceType);
                        TabPage tabPage1 = new TabPage(Res.GetString("DATAMAIN"))
                        {Name = "tabPageMain"};
                        tabPage1.Controls.Add(treeView);
                        tabControlValue.TabPages.Add(tabPage1);
                        toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                        toolStripComboBoxSelectDatabase.Visible = false;
                        break;
                    case TYPE_DEVICE.GCR:
                        treeView = FillTreeViewValue(_identifyDevice.DeviceType);
                        TabPage tabPage2 = new TabPage(Res.GetString("DATAMAIN"))
                        {Name = "tabPageMain"};
                        tabPage2.Controls.Add(treeView);
                        tabControlValue.TabPages.Add(tabPage2);
                        toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                        toolStripComboBoxSelectDatabase.Visible = false;
                        break;
                    case TYPE_DEVICE.ICR:
                        treeView = FillTreeViewValue(_identifyDevice.DeviceType);
                        TabPage tabPage3 = new TabPage(Res.GetString("DATAMAIN"))
                        {Name = "tabPageMain"};
                        tabPage3.Controls.Add(treeView);
                        tabControlValue.TabPages.Add(tabPage3);
                        toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                        toolStripComboBoxSelectDatabase.Visible = false;
                        break;
                    case TYPE_DEVICE.PLA44:
                    case TYPE_DEVICE.PLA404:
                        // The same builders serve PLA44 and PLA404. Each tree is created, docked
                        // and placed on its own tab.
                        treeView = FillTreeViewValue(_identifyDevice.DeviceType);
                        TriStateTreeView treeViewEvents = FillTreeViewEvents(_identifyDevice.DeviceType);
                        TriStateTreeView treeViewTransients = FillTreeViewTransients(_identifyDevice.DeviceType);
                        // The energies tree arrives with its root ticked, so this tab starts with
                        // the whole energies group selected.
                        treeViewEnergies = FillTreeViewEnergies(_identifyDevice.DeviceType);
                        TriStateTreeView treeViewFlags = FillTreeViewFlags(_identifyDevice.DeviceType);

                        treeView.Dock = DockStyle.Fill;
                        treeViewEvents.Dock = DockStyle.Fill;
                        treeViewTransients.Dock = DockStyle.Fill;
                        treeViewEnergies.Dock = DockStyle.Fill;
                        treeViewFlags.Dock = DockStyle.Fill;

                        TabPage tabPageDataMain = new TabPage(Res.GetString("DATAMAIN"))
                        {Name = "tabPageMain"};
                        tabPageDataMain.SetAutoScrollMargin(1, 1);
                        tabPageDataMain.Controls.Add(treeView);
                        tabControlValue.TabPages.Add(tabPageDataMain);
                        tabPageDataMain = new TabPage(Res.GetString("EVENTS"))
                        {Name = "tabPageEvents"};
                        tabPageDataMain.SetAutoScrollMargin(1, 1);
                        tabPageDataMain.Controls.Add(treeViewEvents);
                        tabControlValue.TabPages.Add(tabPageDataMain);
                        tabPageDataMain = new TabPage(Res.GetString("TRANSIENTS"))
                        {Name = "tabPageTransients"};
                        tabPageDataMain.SetAutoScrollMargin(1, 1);
                        tabPageDataMain.Controls.Add(treeViewTransients);
                        tabControlValue.TabPages.Add(tabPageDataMain);
                        tabPageDataMain = new TabPage(Res.GetString("PLA44_ENERGIES"))
                        {Name = "tabPageEnergies"};
                        tabPageDataMain.SetAutoScrollMargin(1, 1);
                        tabPageDataMain.Controls.Add(treeViewEnergies);
                        tabControlValue.TabPages.Add(tabPageDataMain);
                        tabPageDataMain = new TabPage(Res.GetString("FLAGS"))
                        {Name = "tabPageFlags"};
                        tabPageDataMain.SetAutoScrollMargin(1, 1);
                        tabPageDataMain.Controls.Add(treeViewFlags);
                        tabControlValue.TabPages.Add(tabPageDataMain);

                        // The list is reset to its first entry and hidden, so the table name
                        // follows the active tab.
                        toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                        toolStripComboBoxSelectDatabase.Visible = false;
                        break;
                    case TYPE_DEVICE.PLA34:
                        treeView = FillTreeViewValue(_identifyDevice.DeviceType);
                        TriStateTreeView treeViewEvents34 = FillTreeViewEvents(_identifyDevice.DeviceType);
                        TriStateTreeView treeViewTransients34 = FillTreeViewTransients(_identifyDevice.DeviceType);
                        treeViewEnergies = FillTreeViewEnergies(_identifyDevice.DeviceType);
                        TriStateTreeView treeViewFlags34 = FillTreeViewFlags(_identifyDevice.DeviceType);
                        treeView.Dock = DockStyle.Fill;
                        treeViewEvents34.Dock = DockStyle.Fill;
                        treeViewTransients34.Dock = DockStyle.Fill;
                        treeViewEnergies.Dock = DockStyle.Fill;
                        treeViewFlags34.Dock = DockStyle.Fill;

                        // PLA34 uses the same five-tab order as PLA44, which the index-based code
                        // relies on.
                        TabPage page = new TabPage(Res.GetString("DATAMAIN"))
                        {Name = "tabPageMain"};
                        page.SetAutoScrollMargin(1, 1);
                        page.Controls.Add(treeView);
                        tabControlValue.TabPages.Add(page);
                        page = new TabPage(Res.GetString("EVENTS"))
                        {Name = "tabPageEvents"};
                        page.SetAutoScrollMargin(1, 1);
                        page.Controls.Add(treeViewEvents34);
                        tabControlValue.TabPages.Add(page);
                        page = new TabPage(Res.GetString("TRANSIENTS"))
                        {Name = "tabPageTransients"};
                        page.SetAutoScrollMargin(1, 1);
                        page.Controls.Add(treeViewTransients34);
                        tabControlValue.TabPages.Add(page);
                        page = new TabPage(Res.GetString("PLA44_ENERGIES"))
                        {Name = "tabPageEnergies"};
                        page.SetAutoScrollMargin(1, 1);
                        page.Controls.Add(treeViewEnergies);
                        tabControlValue.TabPages.Add(page);
                        page = new TabPage(Res.GetString("FLAGS"))
                        {Name = "tabPageFlags"};
                        page.SetAutoScrollMargin(1, 1);
                        page.Controls.Add(treeViewFlags34);
                        tabControlValue.TabPages.Add(page);

                        toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                        toolStripComboBoxSelectDatabase.Visible = false;
                        break;
                }
                tabControlValue.ResumeLayout();
                // EnableGui is told whether the main value tree has any nodes. A type without tabs
                // leaves treeView null and counts as empty.
                if (treeView == null || treeView.Nodes.Count < 1)
                {
                    EnableGui(false);
                }
                else
                {
                    EnableGui(true);
                }
            }
        }

        /// <summary>
        ///     Don't select disabled device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewDeviceBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Selection is cancelled only when all of these hold: the device table has rows, the
            // change comes from the user rather than from code, the node's tag is neither null nor
            // a string, and the node has the disabled colour. Example: a user click on a disabled
            // profile node is stopped. A string-tagged node in that colour goes through and is
            // moved on by the AfterSelect handler.
            if (!(DtDevices.Rows.Count > 0 && e.Action != TreeViewAction.Unknown && e.Node.Tag != null
                  && e.Node.Tag.GetType() != typeof (string))
                ||
                e.Node.ForeColor != _disabledDeviceForeColor) return;
            //prevent select
            e.Cancel = true;

            // The message text is fixed in code rather than taken from Res.
            MessageBox.Show("This device is disabled.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        ///     Create tree for measured values
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns>
        ///     <see cref="TriStateTreeView" />
        /// </returns>
        private TriStateTreeView FillTreeViewValue(TYPE_DEVICE deviceType)
        {
            //measured values
            TriStateTreeView tree = new TriStateTreeView
            {
                Name = "treeViewValue",
                Dock = DockStyle.Fill
            };
            // Builds the main value tree for one device type. Group nodes carry a WithSubnodes
            // setting with a column prefix and three per-phase subnodes, and single quantities
            // carry a Root setting with the exact column name. GetNodeRecursive later reads these
            // tags to build the column list. BeginUpdate defers drawing until EndUpdate.
            tree.BeginUpdate();

            switch (deviceType)
            {
                #region PLA33

                // The order of the top-level PLA33 nodes is fixed: 25 nodes, with the six ENERGY_
                // nodes at positions 19 to 24 at the end. Pla33ValueChecked and UncheckValues rely
                // on exactly these positions, so adding or moving a top-level node here shifts
                // which nodes they treat as energies.
                case TYPE_DEVICE.PLA33:

                    #region PLA33VOLT

                    // Each row pairs an enum column name with its caption; Get3Fnodes reads
                    // exactly three rows.
                    string[,] nodesVolt =
                    {
                        {Pla33SqlColumn.VOLT_L1.ToString(), Res.GetString("PLA33VOLT_L1")},
                        {Pla33SqlColumn.VOLT_L2.ToString(), Res.GetString("PLA33VOLT_L2")},
                        {Pla33SqlColumn.VOLT_L3.ToString(), Res.GetString("PLA33VOLT_L3")}
                    };
                    // The group node gets the three phase subnodes, whose tags hold the exact
                    // column names. The group's own tag only holds the prefix VOLT_L, which
                    // GetNodeRecursive never adds to the column list.
                    TreeNode treeNode = new TreeNode(Res.GetString("PLA33VOLT"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33VOLT", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "VOLT_L", Res.GetVariableWithUnit("PLA33VOLT", true), ChartTypes.LineGraph, Res.GetString("PLA33VOLT"))
                    };
                    tree.Nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.VOLT_L1_L2.ToString(), Res.GetString("PLA33VOLT_L1_L2")},
                        {Pla33SqlColumn.VOLT_L2_L3.ToString(), Res.GetString("PLA33VOLT_L2_L3")},
                        {Pla33SqlColumn.VOLT_L3_L1.ToString(), Res.GetString("PLA33VOLT_L3_L1")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33VOLTLINE"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33VOLTLINE", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "VOLT_L_L", Res.GetVariableWithUnit("PLA33VOLTLINE", true), ChartTypes.LineGraph, Res.GetString("PLA33VOLTLINE"))
                    };
                    tree.Nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.VOLT_THDU_L1.ToString(), Res.GetString("PLA33VOLT_THDU_L1")},
                        {Pla33SqlColumn.VOLT_THDU_L2.ToString(), Res.GetString("PLA33VOLT_THDU_L2")},
                        {Pla33SqlColumn.VOLT_THDU_L3.ToString(), Res.GetString("PLA33VOLT_THDU_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33VOLT_THDU"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33VOLT_THDU", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "VOLT_THDU_L", Res.GetVariableWithUnit("PLA33VOLT_THDU", true), ChartTypes.LineGraph, Res.GetString("PLA33VOLT_THDU"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion PLA33VOLT

                    #region PLA33CURR

                    string[,] nodesCurr =
                    {
                        {Pla33SqlColumn.CURR_L1.ToString(), Res.GetString("PLA33CURR_L1")},
                        {Pla33SqlColumn.CURR_L2.ToString(), Res.GetString("PLA33CURR_L2")},
                        {Pla33SqlColumn.CURR_L3.ToString(), Res.GetString("PLA33CURR_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33CURR"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33CURR", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "CURR_L", Res.GetVariableWithUnit("PLA33CURR", true), ChartTypes.LineGraph, Res.GetString("PLA33CURR"))
                    };
                    tree.Nodes.Add(treeNode);
                    // A single quantity without phases is a Root node whose tag holds the full
                    // column name, so it goes into the column list directly when ticked.
                    treeNode = new TreeNode(Res.GetString("PLA33CURR_NULL"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.CURR_NULL.ToString(), Res.GetVariableWithUnit("PLA33CURR_NULL", true), ChartTypes.LineGraph, Res.GetString("PLA33CURR_NULL"))
                    };
                    tree.Nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.CURR_THDI_L1.ToString(), Res.GetString("PLA33CURR_THDI_L1")},
                        {Pla33SqlColumn.CURR_THDI_L2.ToString(), Res.GetString("PLA33CURR_THDI_L2")},
                        {Pla33SqlColumn.CURR_THDI_L3.ToString(), Res.GetString("PLA33CURR_THDI_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33CURR_THDI"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33CURR_THDI", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "CURR_THDI_L", Res.GetVariableWithUnit("PLA33CURR_THDI", true), ChartTypes.LineGraph, Res.GetString("PLA33CURR_THDI"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion PLA33CURR

                    #region PLA33COS

                    string[,] nodesCos =
                    {
                        {Pla33SqlColumn.COS_L1.ToString(), Res.GetString("PLA33COS_L1")},
                        {Pla33SqlColumn.COS_L2.ToString(), Res.GetString("PLA33COS_L2")},
                        {Pla33SqlColumn.COS_L3.ToString(), Res.GetString("PLA33COS_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33COS"), Get3Fnodes(nodesCos, Res.GetVariableWithUnit("PLA33COS", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "COS_L", Res.GetVariableWithUnit("PLA33COS", true), ChartTypes.LineGraph, Res.GetString("PLA33COS"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33POWER_FACTOR"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.POWER_FACTOR.ToString(), Res.GetVariableWithUnit("PLA33POWER_FACTOR", true), ChartTypes.LineGraph, Res.GetString("PLA33POWER_FACTOR"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion

                    treeNode = new TreeNode(Res.GetString("PLA33FREQUENCY"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.FREQUENCY.ToString(), Res.GetVariableWithUnit("PLA33FREQUENCY", true), ChartTypes.LineGraph, Res.GetString("PLA33FREQUENCY"))
                    };
                    tree.Nodes.Add(treeNode);

                    #region PLA33HARM_U

                    // The harmonic groups are collected first and then hung under one parent node
                    // for each harmonic family.
                    List<TreeNode> nodes = new List<TreeNode>();
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U3_L1.ToString(), Res.GetString("PLA33HARM_U3_L1")},
                        {Pla33SqlColumn.HARM_U3_L2.ToString(), Res.GetString("PLA33HARM_U3_L2")},
                        {Pla33SqlColumn.HARM_U3_L3.ToString(), Res.GetString("PLA33HARM_U3_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U3"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U3", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U3_L", Res.GetVariableWithUnit("PLA33HARM_U3", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U3"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U5_L1.ToString(), Res.GetString("PLA33HARM_U5_L1")},
                        {Pla33SqlColumn.HARM_U5_L2.ToString(), Res.GetString("PLA33HARM_U5_L2")},
                        {Pla33SqlColumn.HARM_U5_L3.ToString(), Res.GetString("PLA33HARM_U5_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U5"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U5", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U5_L", Res.GetVariableWithUnit("PLA33HARM_U5", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U5"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U7_L1.ToString(), Res.GetString("PLA33HARM_U7_L1")},
                        {Pla33SqlColumn.HARM_U7_L2.ToString(), Res.GetString("PLA33HARM_U7_L2")},
                        {Pla33SqlColumn.HARM_U7_L3.ToString(), Res.GetString("PLA33HARM_U7_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U7"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U7", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U7_L", Res.GetVariableWithUnit("PLA33HARM_U7", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U7"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U9_L1.ToString(), Res.GetString("PLA33HARM_U9_L1")},
                        {Pla33SqlColumn.HARM_U9_L2.ToString(), Res.GetString("PLA33HARM_U9_L2")},
                        {Pla33SqlColumn.HARM_U9_L3.ToString(), Res.GetString("PLA33HARM_U9_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U9"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U9", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U9_L", Res.GetVariableWithUnit("PLA33HARM_U9", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U9"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U11_L1.ToString(), Res.GetString("PLA33HARM_U11_L1")},
                        {Pla33SqlColumn.HARM_U11_L2.ToString(), Res.GetString("PLA33HARM_U11_L2")},
                        {Pla33SqlColumn.HARM_U11_L3.ToString(), Res.GetString("PLA33HARM_U11_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U11"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U11", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U11_L", Res.GetVariableWithUnit("PLA33HARM_U11", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U11"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U13_L1.ToString(), Res.GetString("PLA33HARM_U13_L1")},
                        {Pla33SqlColumn.HARM_U13_L2.ToString(), Res.GetString("PLA33HARM_U13_L2")},
                        {Pla33SqlColumn.HARM_U13_L3.ToString(), Res.GetString("PLA33HARM_U13_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U13"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U13", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U13_L", Res.GetVariableWithUnit("PLA33HARM_U13", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U13"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U15_L1.ToString(), Res.GetString("PLA33HARM_U15_L1")},
                        {Pla33SqlColumn.HARM_U15_L2.ToString(), Res.GetString("PLA33HARM_U15_L2")},
                        {Pla33SqlColumn.HARM_U15_L3.ToString(), Res.GetString("PLA33HARM_U15_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U15"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U15", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U15_L", Res.GetVariableWithUnit("PLA33HARM_U15", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U15"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U17_L1.ToString(), Res.GetString("PLA33HARM_U17_L1")},
                        {Pla33SqlColumn.HARM_U17_L2.ToString(), Res.GetString("PLA33HARM_U17_L2")},
                        {Pla33SqlColumn.HARM_U17_L3.ToString(), Res.GetString("PLA33HARM_U17_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U17"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U17", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U17_L", Res.GetVariableWithUnit("PLA33HARM_U17", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U17"))
                    };
                    nodes.Add(treeNode);
                    nodesVolt = new string[,]
                    {
                        {Pla33SqlColumn.HARM_U19_L1.ToString(), Res.GetString("PLA33HARM_U19_L1")},
                        {Pla33SqlColumn.HARM_U19_L2.ToString(), Res.GetString("PLA33HARM_U19_L2")},
                        {Pla33SqlColumn.HARM_U19_L3.ToString(), Res.GetString("PLA33HARM_U19_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_U19"), Get3Fnodes(nodesVolt, Res.GetVariableWithUnit("PLA33HARM_U19", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U19_L", Res.GetVariableWithUnit("PLA33HARM_U19", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_U19"))
                    };
                    nodes.Add(treeNode);
                    // The harmonics parent has no tag, so GetNodeRecursive returns on it, and only
                    // its ticked descendants contribute.
                    treeNode = new TreeNode(Res.GetString("PLA44HARM_U_LN_W"), nodes.ToArray());
                    tree.Nodes.Add(treeNode);
                    // The list is cleared so the current harmonics start from empty. The array
                    // already passed to the parent is a separate copy and is unaffected.
                    nodes.Clear();

                    #endregion PLA33HARM_U

                    #region PLA33HARM_A

                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A3_L1.ToString(), Res.GetString("PLA33HARM_A3_L1")},
                        {Pla33SqlColumn.HARM_A3_L2.ToString(), Res.GetString("PLA33HARM_A3_L2")},
                        {Pla33SqlColumn.HARM_A3_L3.ToString(), Res.GetString("PLA33HARM_A3_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A3"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A3", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A3_L", Res.GetVariableWithUnit("PLA33HARM_A3", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A3"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A5_L1.ToString(), Res.GetString("PLA33HARM_A5_L1")},
                        {Pla33SqlColumn.HARM_A5_L2.ToString(), Res.GetString("PLA33HARM_A5_L2")},
                        {Pla33SqlColumn.HARM_A5_L3.ToString(), Res.GetString("PLA33HARM_A5_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A5"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A5", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A5_L", Res.GetVariableWithUnit("PLA33HARM_A5", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A5"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A7_L1.ToString(), Res.GetString("PLA33HARM_A7_L1")},
                        {Pla33SqlColumn.HARM_A7_L2.ToString(), Res.GetString("PLA33HARM_A7_L2")},
                        {Pla33SqlColumn.HARM_A7_L3.ToString(), Res.GetString("PLA33HARM_A7_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A7"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A7", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A7_L", Res.GetVariableWithUnit("PLA33HARM_A7", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A7"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A9_L1.ToString(), Res.GetString("PLA33HARM_A9_L1")},
                        {Pla33SqlColumn.HARM_A9_L2.ToString(), Res.GetString("PLA33HARM_A9_L2")},
                        {Pla33SqlColumn.HARM_A9_L3.ToString(), Res.GetString("PLA33HARM_A9_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A9"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A9", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A9_L", Res.GetVariableWithUnit("PLA33HARM_A9", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A9"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A11_L1.ToString(), Res.GetString("PLA33HARM_A11_L1")},
                        {Pla33SqlColumn.HARM_A11_L2.ToString(), Res.GetString("PLA33HARM_A11_L2")},
                        {Pla33SqlColumn.HARM_A11_L3.ToString(), Res.GetString("PLA33HARM_A11_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A11"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A11", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A11_L", Res.GetVariableWithUnit("PLA33HARM_A11", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A11"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A13_L1.ToString(), Res.GetString("PLA33HARM_A13_L1")},
                        {Pla33SqlColumn.HARM_A13_L2.ToString(), Res.GetString("PLA33HARM_A13_L2")},
                        {Pla33SqlColumn.HARM_A13_L3.ToString(), Res.GetString("PLA33HARM_A13_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A13"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A13", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A13_L", Res.GetVariableWithUnit("PLA33HARM_A13", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A13"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A15_L1.ToString(), Res.GetString("PLA33HARM_A15_L1")},
                        {Pla33SqlColumn.HARM_A15_L2.ToString(), Res.GetString("PLA33HARM_A15_L2")},
                        {Pla33SqlColumn.HARM_A15_L3.ToString(), Res.GetString("PLA33HARM_A15_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A15"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A15", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A15_L", Res.GetVariableWithUnit("PLA33HARM_A15", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A15"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A17_L1.ToString(), Res.GetString("PLA33HARM_A17_L1")},
                        {Pla33SqlColumn.HARM_A17_L2.ToString(), Res.GetString("PLA33HARM_A17_L2")},
                        {Pla33SqlColumn.HARM_A17_L3.ToString(), Res.GetString("PLA33HARM_A17_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A17"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A17", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A17_L", Res.GetVariableWithUnit("PLA33HARM_A17", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A17"))
                    };
                    nodes.Add(treeNode);
                    nodesCurr = new string[,]
                    {
                        {Pla33SqlColumn.HARM_A19_L1.ToString(), Res.GetString("PLA33HARM_A19_L1")},
                        {Pla33SqlColumn.HARM_A19_L2.ToString(), Res.GetString("PLA33HARM_A19_L2")},
                        {Pla33SqlColumn.HARM_A19_L3.ToString(), Res.GetString("PLA33HARM_A19_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33HARM_A19"), Get3Fnodes(nodesCurr, Res.GetVariableWithUnit("PLA33HARM_A19", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A19_L", Res.GetVariableWithUnit("PLA33HARM_A19", true), ChartTypes.LineGraph, Res.GetString("PLA33HARM_A19"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA44HARM_I_LN_W"), nodes.ToArray());
                    tree.Nodes.Add(treeNode);

                    #endregion PLA33HARM_A

                    #region old (1:6)

                    //PLA33APPARENT_POWER
                    var nodesPower = new string[,]
                    {
                        {Pla33SqlColumn.APPARENT_POWER_L1.ToString(), Res.GetString("PLA33APPARENT_POWER_L1")},
                        {Pla33SqlColumn.APPARENT_POWER_L2.ToString(), Res.GetString("PLA33APPARENT_POWER_L2")},
                        {Pla33SqlColumn.APPARENT_POWER_L3.ToString(), Res.GetString("PLA33APPARENT_POWER_L3")}
                    };
                    // The per-phase power groups follow the voltage and current pattern: a prefix
                    // tag on the group and column names on the three subnodes.
                    treeNode = new TreeNode(Res.GetString("PLA33APPARENT_POWER"), Get3Fnodes(nodesPower, Res.GetVariableWithUnit("PLA33APPARENT_POWER", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "APPARENT_POWER_L", Res.GetVariableWithUnit("PLA33APPARENT_POWER", true), ChartTypes.LineGraph, Res.GetString("PLA33APPARENT_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    //PLA33ACTIVE_POWER
                    nodesPower = new string[,]
                    {
                        {Pla33SqlColumn.ACTIVE_POWER_L1.ToString(), Res.GetString("PLA33ACTIVE_POWER_L1")},
                        {Pla33SqlColumn.ACTIVE_POWER_L2.ToString(), Res.GetString("PLA33ACTIVE_POWER_L2")},
                        {Pla33SqlColumn.ACTIVE_POWER_L3.ToString(), Res.GetString("PLA33ACTIVE_POWER_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33ACTIVE_POWER"), Get3Fnodes(nodesPower, Res.GetVariableWithUnit("PLA33ACTIVE_POWER", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "ACTIVE_POWER_L", Res.GetVariableWithUnit("PLA33ACTIVE_POWER", true), ChartTypes.LineGraph, Res.GetString("PLA33ACTIVE_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    //PLA33REACT_POWER_CONSUMPT
                    nodesPower = new string[,]
                    {
                        {Pla33SqlColumn.REACT_POWER_CONSUMPT_L1.ToString(), Res.GetString("PLA33REACT_POWER_CONSUMPT_L1")},
                        {Pla33SqlColumn.REACT_POWER_CONSUMPT_L2.ToString(), Res.GetString("PLA33REACT_POWER_CONSUMPT_L2")},
                        {Pla33SqlColumn.REACT_POWER_CONSUMPT_L3.ToString(), Res.GetString("PLA33REACT_POWER_CONSUMPT_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33REACT_POWER_CONSUMPT"), Get3Fnodes(nodesPower, Res.GetVariableWithUnit("PLA33REACT_POWER_CONSUMPT", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "REACT_POWER_CONSUMPT_L", Res.GetVariableWithUnit("PLA33REACT_POWER_CONSUMPT", true), ChartTypes.LineGraph, Res.GetString("PLA33REACT_POWER_CONSUMPT"))
                    };
                    tree.Nodes.Add(treeNode);
                    //PLA33REACT_POWER_SUPPLY
                    nodesPower = new string[,]
                    {
                        {Pla33SqlColumn.REACT_POWER_SUPPLY_L1.ToString(), Res.GetString("PLA33REACT_POWER_SUPPLY_L1")},
                        {Pla33SqlColumn.REACT_POWER_SUPPLY_L2.ToString(), Res.GetString("PLA33REACT_POWER_SUPPLY_L2")},
                        {Pla33SqlColumn.REACT_POWER_SUPPLY_L3.ToString(), Res.GetString("PLA33REACT_POWER_SUPPLY_L3")}
                    };
                    treeNode = new TreeNode(Res.GetString("PLA33REACT_POWER_SUPPLY"), Get3Fnodes(nodesPower, Res.GetVariableWithUnit("PLA33REACT_POWER_SUPPLY", true)))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "REACT_POWER_SUPPLY_L", Res.GetVariableWithUnit("PLA33REACT_POWER_SUPPLY", true), ChartTypes.LineGraph, Res.GetString("PLA33REACT_POWER_SUPPLY"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion 1:6

                    #region PLA33TOTAL

                    // The totals are Root nodes at positions 15 to 18, just before the energy
                    // nodes.
                    treeNode = new TreeNode(Res.GetString("PLA33TOTAL_APPARENT_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_APPARENT_POWER.ToString(), Res.GetVariableWithUnit("PLA33TOTAL_APPARENT_POWER", true), ChartTypes.LineGraph, Res.GetString("PLA33TOTAL_APPARENT_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33TOTAL_ACTIVE_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_ACTIVE_POWER.ToString(), Res.GetVariableWithUnit("PLA33TOTAL_ACTIVE_POWER", true), ChartTypes.LineGraph, Res.GetString("PLA33TOTAL_ACTIVE_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33TOTAL_REACTIVE_CONSUMPTION"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_REACTIVE_CONSUMPT.ToString(), Res.GetVariableWithUnit("PLA33TOTAL_REACTIVE_CONSUMPTION", true), ChartTypes.LineGraph, Res.GetString("PLA33TOTAL_REACTIVE_CONSUMPTION"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33TOTAL_REACTIVE_SUPPLY"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_REACTIVE_SUPPLY.ToString(), Res.GetVariableWithUnit("PLA33TOTAL_REACTIVE_SUPPLY", true), ChartTypes.LineGraph, Res.GetString("PLA33TOTAL_REACTIVE_SUPPLY"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion

                    #region PLA33ENERGY0725

                    // The six energy nodes take positions 19 to 24 and are the last top-level
                    // PLA33 nodes. Unlike the other PLA33 nodes, their y-axis text is the plain
                    // caption rather than a variable with unit.
                    treeNode = new TreeNode(Res.GetString("PLA33ENERGY_ACTIVE_CONSUMPT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_ACTIVE_CONSUMPT.ToString(), Res.GetString("PLA33ENERGY_ACTIVE_CONSUMPT"), ChartTypes.LineGraph, Res.GetString("PLA33ENERGY_ACTIVE_CONSUMPT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_L"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_CONSUMPT_L.ToString(), Res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_L"), ChartTypes.LineGraph, Res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_L"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_C"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_CONSUMPT_C.ToString(), Res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_C"), ChartTypes.LineGraph, Res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_C"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33ENERGY_ACTIVE_SUPPLY"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_ACTIVE_SUPPLY.ToString(), Res.GetString("PLA33ENERGY_ACTIVE_SUPPLY"), ChartTypes.LineGraph, Res.GetString("PLA33ENERGY_ACTIVE_SUPPLY"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_L"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_SUPPLY_L.ToString(), Res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_L"), ChartTypes.LineGraph, Res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_L"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_C"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_SUPPLY_C.ToString(), Res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_C"), ChartTypes.LineGraph, Res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_C"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion

                    break;

                #endregion PLA33

                #region FCR12

                // All tagged FCR nodes are Root nodes whose tag holds an Fcr12SqlColumn member
                // name. GetNodeRecursive turns that name back into the enum number with
                // Enum.Parse, so the names must stay enum member names.
                case TYPE_DEVICE.FCR:

                    #region FCR12ACTUAL_EFFECT

                    treeNode = new TreeNode(Res.GetString("FCR12_ACTUAL_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTUAL_EFFECT.ToString(), Res.GetString("FCR12_ACTUAL_EFFECT"), ChartTypes.LineGraph, Res.GetString("FCR12_ACTUAL_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12_AVG_IND_CONSUMP_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), Res.GetString("FCR12_AVG_IND_CONSUMP_EFFECT"), ChartTypes.LineGraph, Res.GetString("FCR12_AVG_IND_CONSUMP_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12_AVG_CAP_CONSUMP_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), Res.GetString("FCR12_AVG_CAP_CONSUMP_EFFECT"), ChartTypes.LineGraph, Res.GetString("FCR12_AVG_CAP_CONSUMP_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12_AVG_IND_SUPPLY_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), Res.GetString("FCR12_AVG_IND_SUPPLY_EFFECT"), ChartTypes.LineGraph, Res.GetString("FCR12_AVG_IND_SUPPLY_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12_AVG_CAP_SUPPLY_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), Res.GetString("FCR12_AVG_CAP_SUPPLY_EFFECT"), ChartTypes.LineGraph, Res.GetString("FCR12_AVG_CAP_SUPPLY_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12_APPARENT_CURRENT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_CURRENT.ToString(), Res.GetString("FCR12_APPARENT_CURRENT"), ChartTypes.LineGraph, Res.GetString("FCR12_APPARENT_CURRENT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12CUR_THDI"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_DISTORTION.ToString(), Res.GetString("FCR12CUR_THDI"), ChartTypes.LineGraph, Res.GetString("FCR12CUR_THDI"))
                    };
                    tree.Nodes.Add(treeNode);
                    #endregion FCR12ACTUAL_EFFECT

                    #region FCR12HARM_U

                    // The current harmonics are Root nodes grouped under an untagged parent, so
                    // each ticked harmonic adds its own column while the parent adds nothing.
                    nodes = new List<TreeNode>();
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A3"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_3RD.ToString(), Res.GetString("FCR12HARM_A3"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A3"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A5"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_5RD.ToString(), Res.GetString("FCR12HARM_A5"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A5"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A7"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_7RD.ToString(), Res.GetString("FCR12HARM_A7"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A7"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A9"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_9RD.ToString(), Res.GetString("FCR12HARM_A9"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A9"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A11"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_11RD.ToString(), Res.GetString("FCR12HARM_A11"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A11"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A13"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_13RD.ToString(), Res.GetString("FCR12HARM_A13"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A13"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A15"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_15RD.ToString(), Res.GetString("FCR12HARM_A15"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A15"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A17"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_17RD.ToString(), Res.GetString("FCR12HARM_A17"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A17"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_A19"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_19RD.ToString(), Res.GetString("FCR12HARM_A19"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_A19"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA44HARM_I_LN_W"), nodes.ToArray());
                    tree.Nodes.Add(treeNode);

                    #endregion FCR12HARM_U

                    #region FCR12VOLT

                    treeNode = new TreeNode(Res.GetString("FCR12VOLT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.EFFECTIVE_VOLTAGE.ToString(), Res.GetString("FCR12VOLT"), ChartTypes.LineGraph, Res.GetString("FCR12VOLT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12VOLT_THDU"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_DISTORTION.ToString(), Res.GetString("FCR12VOLT_THDU"), ChartTypes.LineGraph, Res.GetString("FCR12VOLT_THDU"))
                    };
                    tree.Nodes.Add(treeNode);
                    // The list is reused for the voltage harmonics after clearing; the earlier
                    // ToArray copy keeps the current harmonics intact.
                    nodes.Clear();
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U3"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_3RD.ToString(), Res.GetString("FCR12HARM_U3"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U3"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U5"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_5RD.ToString(), Res.GetString("FCR12HARM_U5"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U5"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U7"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_7RD.ToString(), Res.GetString("FCR12HARM_U7"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U7"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U9"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_9RD.ToString(), Res.GetString("FCR12HARM_U9"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U9"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U11"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_11RD.ToString(), Res.GetString("FCR12HARM_U11"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U11"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U13"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_13RD.ToString(), Res.GetString("FCR12HARM_U13"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U13"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U15"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_15RD.ToString(), Res.GetString("FCR12HARM_U15"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U15"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U17"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_17RD.ToString(), Res.GetString("FCR12HARM_U17"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U17"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12HARM_U19"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_19RD.ToString(), Res.GetString("FCR12HARM_U19"), ChartTypes.LineGraph, Res.GetString("FCR12HARM_U19"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA44HARM_U_LN_W"), nodes.ToArray());
                    tree.Nodes.Add(treeNode);

                    #endregion FCR12VOLT

                    #region FCR12ROOT

                    treeNode = new TreeNode(Res.GetString("FCR12APPARENT_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_POWER.ToString(), Res.GetString("FCR12APPARENT_POWER"), ChartTypes.LineGraph, Res.GetString("FCR12APPARENT_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12ACTIVE_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTIVE_POWER.ToString(), Res.GetString("FCR12ACTIVE_POWER"), ChartTypes.LineGraph, Res.GetString("FCR12ACTIVE_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12FREQUENCY"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.VOLTAGE_FREQUENCY.ToString(), Res.GetString("FCR12FREQUENCY"), ChartTypes.LineGraph, Res.GetString("FCR12FREQUENCY"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("FCR12TEMPERATURE"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ENV_TEMPERATURE.ToString(), Res.GetString("FCR12TEMPERATURE"), ChartTypes.LineGraph, Res.GetString("FCR12TEMPERATURE"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion FCR12ROOT

                    break;

                #endregion

                #region GCR12

                // GCR reads the FCR column names. Its tags use the column name itself as y-axis
                // text instead of a translated caption; only the series caption is translated.
                case TYPE_DEVICE.GCR:

                    #region GCR12ACTUAL_EFFECT

                    treeNode = new TreeNode(Res.GetString("GCR12_ACTUAL_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTUAL_EFFECT.ToString(), Fcr12SqlColumn.ACTUAL_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12_ACTUAL_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12_AVG_IND_CONSUMP_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), Fcr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12_AVG_IND_CONSUMP_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12_AVG_CAP_CONSUMP_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), Fcr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12_AVG_CAP_CONSUMP_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12_AVG_IND_SUPPLY_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), Fcr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12_AVG_IND_SUPPLY_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12_AVG_CAP_SUPPLY_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), Fcr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12_AVG_CAP_SUPPLY_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12_APPARENT_CURRENT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_CURRENT.ToString(), Fcr12SqlColumn.APPARENT_CURRENT.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12_APPARENT_CURRENT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12CUR_THDI"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_DISTORTION.ToString(), Fcr12SqlColumn.HARM_CURRENT_DISTORTION.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12CUR_THDI"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion GCR12ACTUAL_EFFECT

                    #region GCR12HARM_U

                    nodes = new List<TreeNode>();
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A3"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_3RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_3RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A3"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A5"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_5RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_5RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A5"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A7"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_7RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_7RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A7"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A9"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_9RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_9RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A9"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A11"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_11RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_11RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A11"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A13"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_13RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_13RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A13"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A15"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_15RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_15RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A15"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A17"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_17RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_17RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A17"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_A19"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_19RD.ToString(), Fcr12SqlColumn.HARM_CURRENT_19RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_A19"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA44HARM_I_LN_W"), nodes.ToArray());
                    tree.Nodes.Add(treeNode);

                    #endregion GCR12HARM_U

                    #region GCR12VOLT

                    treeNode = new TreeNode(Res.GetString("GCR12VOLT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.EFFECTIVE_VOLTAGE.ToString(), Fcr12SqlColumn.EFFECTIVE_VOLTAGE.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12VOLT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12VOLT_THDU"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_DISTORTION.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_DISTORTION.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12VOLT_THDU"))
                    };
                    tree.Nodes.Add(treeNode);
                    nodes.Clear();
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U3"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_3RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_3RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U3"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U5"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_5RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_5RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U5"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U7"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_7RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_7RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U7"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U9"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_9RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_9RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U9"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U11"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_11RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_11RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U11"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U13"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_13RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_13RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U13"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U15"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_15RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_15RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U15"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U17"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_17RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_17RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U17"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12HARM_U19"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_19RD.ToString(), Fcr12SqlColumn.HARM_VOLTAGE_19RD.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12HARM_U19"))
                    };
                    nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("PLA44HARM_U_LN_W"), nodes.ToArray());
                    tree.Nodes.Add(treeNode);

                    #endregion

                    #region GCR12ROOT

                    treeNode = new TreeNode(Res.GetString("GCR12APPARENT_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_POWER.ToString(), Fcr12SqlColumn.APPARENT_POWER.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12APPARENT_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12ACTIVE_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTIVE_POWER.ToString(), Fcr12SqlColumn.ACTIVE_POWER.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12ACTIVE_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12FREQUENCY"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.VOLTAGE_FREQUENCY.ToString(), Fcr12SqlColumn.VOLTAGE_FREQUENCY.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12FREQUENCY"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("GCR12TEMPERATURE"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ENV_TEMPERATURE.ToString(), Fcr12SqlColumn.ENV_TEMPERATURE.ToString(), ChartTypes.LineGraph, Res.GetString("GCR12TEMPERATURE"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion

                    break;

                #endregion

                #region ICR12

                // ICR has only Root nodes built from Icr12SqlColumn names, with no groups or
                // harmonics.
                case TYPE_DEVICE.ICR:

                    #region ICR12ACTUAL_EFFECT

                    treeNode = new TreeNode(Res.GetString("ICR12_ACTUAL_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.ACTUAL_EFFECT.ToString(), Icr12SqlColumn.ACTUAL_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12_ACTUAL_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("ICR12_AVG_IND_CONSUMP_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), Icr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12_AVG_IND_CONSUMP_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("ICR12_AVG_CAP_CONSUMP_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), Icr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12_AVG_CAP_CONSUMP_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("ICR12_AVG_IND_SUPPLY_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), Icr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12_AVG_IND_SUPPLY_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("ICR12_AVG_CAP_SUPPLY_EFFECT"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), Icr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12_AVG_CAP_SUPPLY_EFFECT"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("ICR12ACTIVE_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.ACTIVE_POWER.ToString(), Icr12SqlColumn.ACTIVE_POWER.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12ACTIVE_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("ICR12REACTIVE_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.REACTIVE_POWER.ToString(), Icr12SqlColumn.REACTIVE_POWER.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12REACTIVE_POWER"))
                    };
                    tree.Nodes.Add(treeNode);
                    treeNode = new TreeNode(Res.GetString("ICR12ALLOWED_REACTIVE_POWER"))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.ALLOWED_REACTIVE_POWER.ToString(), Icr12SqlColumn.ALLOWED_REACTIVE_POWER.ToString(), ChartTypes.LineGraph, Res.GetString("ICR12ALLOWED_REACTIVE_POWER"))
                    };
                    tree.Nodes.Add(treeNode);

                    #endregion ICR12ACTUAL_EFFECT

                    break;

                #endregion

                #region PLA34

                // PLA34 values come from the Pla34 builder. GetNodeRecursive looks their rows up
                // in MeasuredValues34Table by position, so that builder's node order must follow
                // the table.
                case TYPE_DEVICE.PLA34:
                    FrmDevicesFillTreeView.Pla34(Res, ref tree);
                    break;

                #endregion PLA34

                #region PLA44

                // PLA44 and PLA404 share one tree, and its node positions index
                // MeasuredValues44Table.
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:
                    FrmDevicesFillTreeView.Pla44(Res, ref tree);
                    break;

                #endregion PLA44
            }
            // EndUpdate matches the BeginUpdate above. A type outside the cases returns an empty
            // tree.
            tree.EndUpdate();
            return tree;
        }

        /// <summary>
        ///     Create tree for events
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns>
        ///     <see cref="TriStateTreeView" />
        /// </returns>
        private TriStateTreeView FillTreeViewEvents(TYPE_DEVICE deviceType)
        {
            // Builds the events tree: one WithSubnodes root named EVENTS with a subnode for each
            // event type. All subnodes share the data member EVENTS, so GetNodeRecursive tells
            // them apart only by their position in the list below.
            TriStateTreeView tree = new TriStateTreeView
            {
                Name = "treeViewEvents",
                Dock = DockStyle.Fill
            };
            // Starts as an empty node, so a type outside the cases still gets one blank root.
            // TreeViewDeviceAfterSelect builds this tab only for PLA44, PLA404 and PLA34.
            TreeNode treeNode = new TreeNode();

            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:
                case TYPE_DEVICE.PLA34:
                    // The order of this list defines the index sent for each ticked event. For
                    // example, DIP is entry 2, so ticking it adds a value with index 2 and letter
                    // E.
                    List<string> eventTypes = new List<string>
                    {
                        "RVC",
                        "INT",
                        "DIP",
                        "SWELL",
                        "IMAX"
                    };
                    treeNode = new TreeNode(Res.GetString("EVENTS"), GetFnodes(eventTypes.ToArray(), "EVENTS", string.Empty))
                    {
                        // The root tag is WithSubnodes; on the events tab such a group adds no
                        // value of its own.
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "EVENTS", "EVENTS", ChartTypes.LineGraph, "EVENTS")
                    };
                    break;
            }
            tree.Nodes.Add(treeNode);
            return tree;
        }

        /// <summary>
        ///     Create tree for transients
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns>
        ///     <see cref="TriStateTreeView" />
        /// </returns>
        private TriStateTreeView FillTreeViewTransients(TYPE_DEVICE deviceType)
        {
            // Builds the transients tree the same way as the events tree, with TRANSIENTS as the
            // shared data member. A type outside the cases again gets one blank root.
            TriStateTreeView tree = new TriStateTreeView
            {
                Name = "treeViewTransients",
                Dock = DockStyle.Fill
            };
            TreeNode treeNode = new TreeNode();

            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:
                case TYPE_DEVICE.PLA34:
                    // The position in this list is the index sent for a ticked transient, with
                    // letter T. ABS-I, for example, is entry 2.
                    List<string> eventTypes = new List<string>
                    {
                        "ABS-U",
                        "DIF-U",
                        "ABS-I",
                        "DIF-I"
                    };
                    treeNode = new TreeNode(Res.GetString("TRANSIENTS"), GetFnodes(eventTypes.ToArray(), "TRANSIENTS", string.Empty))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "TRANSIENTS", "TRANSIENTS", ChartTypes.LineGraph, "TRANSIENTS")
                    };
                    break;
            }
            tree.Nodes.Add(treeNode);
            return tree;
        }

        /// <summary>
        ///     Fill Treeview for Energies
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        private TriStateTreeView FillTreeViewEnergies(TYPE_DEVICE deviceType)
        {
            // Builds the energies tree: one ENERGIES root whose subnodes carry translated
            // captions. As in the other trees, the position identifies each energy.
            TriStateTreeView tree = new TriStateTreeView
            {
                Name = "treeViewEnergies",
                Dock = DockStyle.Fill
            };
            TreeNode treeNode = new TreeNode();

            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:
                case TYPE_DEVICE.PLA34:
                    List<string> energyTypes = new List<string>
                    {
                        Res.GetString("ACTIVE_CONSUMPTION"),
                        Res.GetString("IND_CONSUMPTION"),
                        Res.GetString("CAP_CONSUMPTION"),
                        Res.GetString("ACTIVE_DISTRIBUTION"),
                        Res.GetString("IND_DISTRIBUTION"),
                        Res.GetString("CAP_DISTRIBUTION")
                    };
                    treeNode = new TreeNode(Res.GetString("PLA44_ENERGIES"), GetFnodes(energyTypes.ToArray(), "ENERGIES", string.Empty))
                    {
                        Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "ENERGIES", "ENERGIES", ChartTypes.LineGraph, "ENERGIES")
                    };
                    break;
            }
            tree.Nodes.Add(treeNode);
            // The root is ticked by default. GetNodeRecursive then sends the group entry with
            // index 0 and letter W, and subnodes of a ticked root add no W entry of their own.
            tree.Nodes[0].Checked = true;
            return tree;
        }

        /// <summary>
        /// Builds the flags tree with a measures root and a settings root, in that order.
        /// GetNodeRecursive maps entries under the settings root, at position 1, to numbers from
        /// 1100. Other types get an empty tree rather than a blank root.
        /// </summary>
        private TriStateTreeView FillTreeViewFlags(TYPE_DEVICE deviceType)
        {
            TriStateTreeView tree = new TriStateTreeView
            {
                Name = "treeViewFlags",
                Dock = DockStyle.Fill
            };
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:
                case TYPE_DEVICE.PLA34:
                    tree.Nodes.Add(GetDeviceMeasuresNode());
                    tree.Nodes.Add(GetDeviceSettingsNode());
                    break;
            }
            return tree;
        }

        /// <summary>
        ///     Create tree for device measurement
        /// </summary>
        /// <returns>
        ///     <see cref="TreeNode" />
        /// </returns>
        private TreeNode GetDeviceMeasuresNode()
        {
            List<string> flags = new List<string>();
            // Rows of Flags44Table with Id below 28 become the measure entries. Column 1 holds the
            // resource key of each caption.
            flags.AddRange(MeasuredValues.Flags44Table.Select("Id < 28").Select(item => Res.GetString(item[1].ToString())));
            return (new TreeNode(Res.GetString("DEVICE_MEASURES"), GetFnodes(flags.ToArray(), "DEVICE_MEASURES", string.Empty))
            {
                Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "DEVICE_MEASURES", "DEVICE_MEASURES", ChartTypes.LineGraph, "DEVICE_MEASURES")
            });
        }

        /// <summary>
        ///     Create tree for device settings
        /// </summary>
        /// <returns>
        ///     <see cref="TreeNode" />
        /// </returns>
        private TreeNode GetDeviceSettingsNode()
        {
            List<string> flags = new List<string>();
            // Rows with Id 1100 or more become the settings entries. GetNodeRecursive sends a
            // ticked one as its position plus 1100, so the second entry gives 1101.
            flags.AddRange(MeasuredValues.Flags44Table.Select("Id >= 1100").Select(item => Res.GetString(item[1].ToString())));
            return (new TreeNode(Res.GetString("DEVICE_SETTINGS"), GetFnodes(flags.ToArray(), "DEVICE_SETTINGS", string.Empty))
            {
                Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "DEVICE_SETTINGS", "DEVICE_SETTINGS", ChartTypes.LineGraph, "DEVICE_SETTINGS")
            });
        }

        /// <summary>
        ///     Get sublathings with 3 phases
        /// </summary>
        /// <param name="l"></param>
        /// <param name="yAxisName"></param>
        /// <returns>
        ///     <see cref="TreeNode" />
        /// </returns>
        private static TreeNode[] Get3Fnodes(string[,] l, string yAxisName)
        {
            // Builds exactly three phase nodes from rows 0 to 2 of the array. In each row, column
            // 0 gives the data member and column 1 the caption and series name, and all three
            // nodes share the group's y-axis text. An array with fewer than three rows throws
            // IndexOutOfRangeException.
            List<TreeNode> nodes = new List<TreeNode>();
            for (int i = 0; i < 3; i++)
            {
                TreeNode node = new TreeNode(l[i, 1]) {Tag = new SeriesSetting(NODE_TYPE.Subnode, l[i, 0], yAxisName, ChartTypes.LineGraph, l[i, 1])};
                nodes.Add(node);
            }
            return nodes.ToArray();
        }

        /// <summary>
        ///     Get sublathings for events etc.
        /// </summary>
        /// <param name="l"></param>
        /// <param name="origL"></param>
        /// <param name="yAxisName"></param>
        /// <returns>
        ///     <see cref="TreeNode" />
        /// </returns>
        private static TreeNode[] GetFnodes(string[] l, string origL, string yAxisName)
        {
            // Builds one Subnode per string, in order. Every node gets the group name origL as its
            // data member and the string as its caption, so the entries differ only in text and
            // position. GetNodeRecursive uses the position as the value index.
            List<TreeNode> nodes = new List<TreeNode>();
            for (int i = 0; i < l.GetLength(0); i++)
            {
                TreeNode node = new TreeNode(l[i]) {Tag = new SeriesSetting(NODE_TYPE.Subnode, origL, yAxisName, ChartTypes.LineGraph, l[i])};
                nodes.Add(node);
            }
            return nodes.ToArray();
        }

        /// <summary>
        ///     Programically changed...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pla33ValueChecked(object sender, TreeViewEventArgs e)
        {
            // Runs for every tick change in the PLA33 tree, unticks as well as ticks, and chooses
            // a branch only by the node's position among its siblings. Calls raised by its own
            // unticking return here.
            if (_changingProgrammatically) return;

            TriStateTreeView treeView = (TriStateTreeView) sender;
            _changingProgrammatically = true;
            // Positions 19 to 24 are the energy nodes. Ticking one clears every non-energy value;
            // ticking anything else clears the energies. Subnodes sit at positions below 19 within
            // their parent, so a phase node counts as a non-energy value.
            if (e.Node.Index >= 19 && e.Node.Index <= 24)
            {
                UncheckValues(false, treeView);
                if (ValueTabIndexChanged != null)
                {
                    // Reports 3, the index the energies tab has in the PLA44 and PLA34 layout,
                    // although the PLA33 view has a single tab.
                    ValueTabIndexChanged(3);
                }
            }
            else
            {
                UncheckValues(true, treeView);
                if (ValueTabIndexChanged != null)
                {
                    ValueTabIndexChanged(0);
                }
            }
            // The flag is cleared before the final check, so later user clicks are handled again.
            _changingProgrammatically = false;
            // Only top-level nodes are checked. When none of them is ticked, the caller is told to
            // fall back to tab 0.
            bool atLeastOneNodeIsChecked = treeView.Nodes.Cast<TreeNode>().Any(node => node.Checked);
            if (atLeastOneNodeIsChecked) return;
            if (ValueTabIndexChanged != null)
            {
                ValueTabIndexChanged(0);
            }
        }

        /// <summary>
        ///     Uncheck values
        ///     only 1 subnode can be selected
        /// </summary>
        /// <param name="uncheckEnergies"></param>
        /// <param name="treeView"></param>
        private void UncheckValues(bool uncheckEnergies, TriStateTreeView treeView)
        {
            // With uncheckEnergies set, the six energy nodes at positions 19 to 24 are unticked.
            // Otherwise the first 19 top-level nodes are cleared: a node with state image 2 has
            // its ticked children unticked one by one, and a node with state image 1 is unticked
            // as a whole. The tree must have at least 25 top-level nodes, as the PLA33 tree does.
            if (uncheckEnergies)
            {
                // Each unticking raises AfterCheck, which the guard flag in Pla33ValueChecked
                // turns into an immediate return.
                if (treeView.Nodes[19].Checked)
                {
                    treeView.Nodes[19].Checked = false;
                }
                if (treeView.Nodes[20].Checked)
                {
                    treeView.Nodes[20].Checked = false;
                }
                if (treeView.Nodes[21].Checked)
                {
                    treeView.Nodes[21].Checked = false;
                }
                if (treeView.Nodes[22].Checked)
                {
                    treeView.Nodes[22].Checked = false;
                }
                if (treeView.Nodes[23].Checked)
                {
                    treeView.Nodes[23].Checked = false;
                }
                if (treeView.Nodes[24].Checked)
                {
                    treeView.Nodes[24].Checked = false;
                }
            }
            else
            {
                for (int i = 0; i < 19; i++)
                {
                    if (treeView.Nodes[i].StateImageIndex == 2)
                    {
                        foreach (TreeNode node in treeView.Nodes[i].Nodes)
                        {
                            if (node.Checked)
                            {
                                node.Checked = false;
                            }
                        }
                    }
                    else if (treeView.Nodes[i].StateImageIndex == 1)
                    {
                        treeView.Nodes[i].Checked = false;
                    }
                }
            }
        }

        /// <summary>
        ///     Load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IdentifyDeviceSelection_Load(object sender, EventArgs e)
        {
            // The GUI starts disabled, and the designer's database entries are removed before I18N
            // adds the translated ones.
            EnableGui(false);
            toolStripComboBoxSelectDatabase.Items.Clear();
            I18N();
        }

        /// <summary>
        ///     Prepare new device
        /// </summary>
        private void PrepareIdentifyDevice()
        {
            // Gathers everything a Select needs. A new value list is created first because
            // CreateQuery appends to it. The dates are read before the device check, so the date
            // control's To is refreshed even when no device is selected.
            _values = new List<StructValues>();

            // GetDateTimefromUi always assigns both values through ref, so these initial values
            // never reach the device.
            var at23H = new DateTime(1999, 1, 1);
            var to23Hi = new DateTime(1999, 1, 1);
            SelectedRadio radio = GetDateTimefromUi(ref at23H, ref to23Hi);

            // Without a selected device nothing else is filled, and the dialog still closes with
            // OK.
            if (_identifyDevice == null) return;

            // Each tab page holds only its tree, so the first control of the active page is the
            // tree to read.
            TreeView treeView = (TreeView)tabControlValue.SelectedTab.Controls[0];
            string sql = CreateQuery(treeView);
            string tableName;
            // The first database entry picks a table for each tab; any other entry picks the _F_
            // table for every tab.
            if (toolStripComboBoxSelectDatabase.SelectedIndex == 0)
            {
                tableName = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                // The table name is the device type's enum name, an infix chosen by tab index, and
                // the GUID. Example: a PLA44 on the transients tab, index 2, reads from PLA44_T_
                // followed by its GUID. An index without a case keeps the plain type_GUID name.
                switch (tabControlValue.SelectedIndex)
                {
                    case 0:
                        tableName = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                        break;
                    case 1:
                        tableName = _identifyDevice.DeviceType + "_E_" + _identifyDevice.Guid;
                        break;
                    case 2:
                        tableName = _identifyDevice.DeviceType + "_T_" + _identifyDevice.Guid;
                        break;
                    case 3:
                        tableName = _identifyDevice.DeviceType + "_W_" + _identifyDevice.Guid;
                        break;
                    case 4:
                        tableName = _identifyDevice.DeviceType + "_R_" + _identifyDevice.Guid;
                        break;
                    case 5:
                        tableName = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;
                        break;
                }
            }
            else
                tableName = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;

            // The device now carries the query details. The chart type is always set to Table
            // here.
            _identifyDevice.TableName = tableName;
            _identifyDevice.From = at23H;
            _identifyDevice.To = to23Hi;
            _identifyDevice.Sql = sql;
            _identifyDevice.Values = _values;
            _identifyDevice.ChartType = ChartTypes.Table;
            _identifyDevice.SelectedRadio = radio;
        }

        /// <summary>
        ///     Create query for selected database
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns>
        ///     SQL query
        /// </returns>
        private string CreateQuery(TreeView treeView)
        {
            // Builds a comma-separated column list from every ticked node of one tree. _sql, the
            // series list and the y-axis list are reset first, but the value list is not, so
            // callers must renew it before calling. The trailing comma and space are removed:
            // ticked VOLT_L1 and FREQUENCY give "VOLT_L1, FREQUENCY". With nothing ticked, the
            // result is an empty string.
            string sqlQuery = string.Empty;
            _sql.Length = 0;
            TreeNodeCollection nodes = treeView.Nodes;
            _seriesSetting.Clear();
            _yAxis.Clear();
            foreach (TreeNode node in nodes)
            {
                GetNodeRecursive(node);
            }
            if (_sql.Length > 2)
            {
                sqlQuery = _sql.ToString().Remove(_sql.Length - 2);
                return sqlQuery;
            }
            return sqlQuery;
        }

        /// <summary>
        /// Walks a subtree children first, so a group's entries are appended after those of its
        /// subnodes. A node contributes only if it is ticked, or has state image 2 on a type where
        /// Common.DeviceTypeIsNotG2 is true, and only if its tag is a SeriesSetting. What it adds
        /// depends on the node type and the active tab index.
        /// </summary>
        private void GetNodeRecursive(TreeNode node)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                GetNodeRecursive(childNode);
            }
            if (!(node.Checked || (Common.DeviceTypeIsNotG2(_identifyDevice.DeviceType) && node.StateImageIndex == 2)
                  || (Common.DeviceTypeIsNotG2(_identifyDevice.DeviceType) && node.StateImageIndex == 2))
            ) return;

            var deviceValue = node.Tag as SeriesSetting;
            if (deviceValue == null) return;
            switch (deviceValue.NodeType)
            {
                case NODE_TYPE.Subnode:
                    // Every contributing subnode appends its data member, so on the event,
                    // transient, energy and flag tabs the group name repeats once per ticked
                    // entry, for example "EVENTS, EVENTS" for two events.
                    _sql.Append(deviceValue.DataMember + ", ");
                    TreeNode parentNode = node.Parent;
                    switch (tabControlValue.SelectedIndex)
                    {
                        case 1: //Events (EVENTS)
                            // Events and transients send the subnode's position with letter E or
                            // T, so ticking the third event type sends index 2.
                            _values.Add(new StructValues(node.Index, "E"));
                            break;
                        case 2: //Transients (TRANSIENTS)
                            _values.Add(new StructValues(node.Index, "T"));
                            break;
                        case 3: //Energies (PLA33_ENERGY)
                            //Checked subnodes can't be when there are checked more rooty nodes
                            if (!parentNode.Checked)
                            {
                                _values.Add(new StructValues(node.Index, "W"));
                                if (!_yAxis.Contains(deviceValue.YAxisName)) _yAxis.Add(deviceValue.YAxisName);
                            }
                            break;
                        case 4: //Measurement + settings
                            // Flags send the parent's position and the entry number. Under the
                            // settings parent, at position 1, an entry at position 4 becomes 1104;
                            // under the measures parent the position is used unchanged.
                            int index = (parentNode.Index == 1) ? node.Index + 1100 : node.Index;
                            _values.Add(new StructValues(parentNode.Index, index, "F"));
                            break;
                        default: //Main values
                            // When the parent group is ticked on PLA44 or PLA34, the group sends
                            // itself and its subnodes add no value. The FCR12, GCR12, ICR12 and
                            // PLA33 subnodes still send their columns by name.
                            if (!parentNode.Checked)
                            {
                                // PLA44, PLA404 and PLA34 send the number stored in column 0 of
                                // the table row at the parent's position, together with the
                                // subnode's position. Example: ticking the phase at position 1 of
                                // the group at position 3 sends row 3's number with 1.
                                switch (_identifyDevice.DeviceType)
                                {
                                    case TYPE_DEVICE.PLA44:
                                    case TYPE_DEVICE.PLA404:
                                        _values.Add(new StructValues((int) MeasuredValues.MeasuredValues44Table.Rows[parentNode.Index][0],
                                            node.Index, ""));
                                        break;
                                    case TYPE_DEVICE.PLA34:
                                        _values.Add(new StructValues((int) MeasuredValues.MeasuredValues34Table.Rows[parentNode.Index][0],
                                            node.Index, ""));
                                        break;
                                }
                                // The y-axis name is added once per distinct name. It is not added
                                // at all when the parent has state image 2 on a type where
                                // Common.DeviceTypeIsNotG2 is true.
                                if (!_yAxis.Contains(deviceValue.YAxisName))
                                {
                                    if (!(Common.DeviceTypeIsNotG2(_identifyDevice.DeviceType) && node.Parent.StateImageIndex == 2))
                                    {
                                        _yAxis.Add(deviceValue.YAxisName);
                                    }
                                }
                            }
                            else
                            {
                                switch (_identifyDevice.DeviceType)
                                {
                                    case TYPE_DEVICE.FCR:
                                        // FCR and GCR both parse the name against Fcr12SqlColumn.
                                        // The data member must be a member name of that enum, or
                                        // Enum.Parse throws.
                                        _values.Add(new StructValues((int) Enum.Parse(typeof (Fcr12SqlColumn), deviceValue.DataMember), -1, ""));
                                        break;
                                    case TYPE_DEVICE.GCR:
                                        _values.Add(new StructValues((int) Enum.Parse(typeof (Fcr12SqlColumn), deviceValue.DataMember),
                                            -1, ""));
                                        break;
                                    case TYPE_DEVICE.ICR:
                                        _values.Add(new StructValues((int) Enum.Parse(typeof (Icr12SqlColumn), deviceValue.DataMember),
                                            -1, ""));
                                        break;
                                    case TYPE_DEVICE.PLA33:
                                        _values.Add(new StructValues((int) Enum.Parse(typeof (Pla33SqlColumn), deviceValue.DataMember),
                                            -1, ""));
                                        break;
                                }
                            }
                            break;
                    }
                    // Every contributing subnode is recorded in the series list, whatever the tab.
                    _seriesSetting.Add(node.Tag as SeriesSetting);
                    break;

                case NODE_TYPE.Root:
                    // A Root node appends its column on every tab, but only tab indices other than
                    // 1, 2 and 3 add a value entry. Its y-axis name is added each time, even when
                    // it is already in the list.
                    _sql.Append(deviceValue.DataMember + ", ");
                    switch (tabControlValue.SelectedIndex)
                    {
                        case 1: //Events (EVENTS)
                        case 2: //Transients (TRANSIENTS)
                        case 3: //Energies (PLA33_ENERGY)
                            break;
                        default:
                            switch (_identifyDevice.DeviceType)
                            {
                                case TYPE_DEVICE.PLA44:
                                case TYPE_DEVICE.PLA404:
                                    // For PLA44 and PLA404, the row at the node's own position in
                                    // MeasuredValues44Table supplies the number; the other types
                                    // parse the column name back into their enum.
                                    _values.Add(new StructValues((int) MeasuredValues.MeasuredValues44Table.Rows[node.Index][0], -1,
                                        ""));
                                    break;
                                case TYPE_DEVICE.PLA34:
                                    _values.Add(new StructValues((int) MeasuredValues.MeasuredValues34Table.Rows[node.Index][0], -1,
                                        ""));
                                    break;
                                case TYPE_DEVICE.FCR:
                                    _values.Add(new StructValues((int) Enum.Parse(typeof (Fcr12SqlColumn), deviceValue.DataMember), -1,
                                        ""));
                                    break;
                                case TYPE_DEVICE.GCR:
                                    _values.Add(new StructValues((int) Enum.Parse(typeof (Fcr12SqlColumn), deviceValue.DataMember), -1,
                                        ""));
                                    break;
                                case TYPE_DEVICE.ICR:
                                    _values.Add(new StructValues((int) Enum.Parse(typeof (Icr12SqlColumn), deviceValue.DataMember), -1,
                                        ""));
                                    break;
                                case TYPE_DEVICE.PLA33:
                                    _values.Add(new StructValues((int) Enum.Parse(typeof (Pla33SqlColumn), deviceValue.DataMember), -1,
                                        ""));
                                    break;
                            }
                            break;
                    }
                    _yAxis.Add(deviceValue.YAxisName);
                    _seriesSetting.Add(node.Tag as SeriesSetting);
                    break;

                // A group with its own tick sends its position with letter W on the energies tab,
                // and nothing on the events, transients and flags tabs. On other tabs, a group
                // whose first child is itself a group is skipped, so only leaf groups send values.
                case NODE_TYPE.WithSubnodes:
                    switch (tabControlValue.SelectedIndex)
                    {
                        case 3: //Energies (PLA33_ENERGY) 
                            _values.Add(new StructValues(node.Index, "W"));
                            _yAxis.Add(deviceValue.YAxisName);
                            break;
                        // Event, transient and flag groups add nothing; only their ticked entries
                        // are sent.
                        case 1: //Events (EVENTS)
                        case 2: //Transients (TRANSIENTS)
                        case 4:
                            break;
                        default:
                            if (((SeriesSetting) node.Nodes[0].Tag).NodeType == NODE_TYPE.WithSubnodes)
                                break;
                            switch (_identifyDevice.DeviceType)
                            {
                                case TYPE_DEVICE.PLA44:
                                case TYPE_DEVICE.PLA404:
                                    //64 -  measures in each Subnode
                                    //"+ node.Parent.Index % 40 * 64" -it means group by 40
                                    int ind44;
                                    // For a group nested under another node, the row index is the
                                    // group's position plus 40, plus 64 times the parent's
                                    // position modulo 40. Example: position 3 under a parent at
                                    // position 1 gives 3 + 40 + 64 = 107, and a parent at position
                                    // 41 gives the same 107. A top-level group uses its own
                                    // position.
                                    if (node.Parent != null)
                                    {
                                        ind44 = node.Index + 40 + ((node.Parent.Index % 40) * 64);
                                    }
                                    else
                                    {
                                        ind44 = node.Index;
                                    }
                                    _values.Add(new StructValues((int) MeasuredValues.MeasuredValues44Table.Rows[ind44][0], -1, ""));
                                    _yAxis.Add(deviceValue.YAxisName);
                                    break;
                                case TYPE_DEVICE.PLA34:
                                    int ind45;
                                    if (node.Parent != null)
                                    {
                                        // PLA34 uses the same layout with 35 in place of 40:
                                        // position 3 under a parent at position 2 gives 3 + 35 +
                                        // 128 = 166 in MeasuredValues34Table.
                                        ind45 = node.Index + 35 + ((node.Parent.Index % 35) * 64);
                                    }
                                    else
                                    {
                                        ind45 = node.Index;
                                    }
                                    _values.Add(new StructValues((int) MeasuredValues.MeasuredValues34Table.Rows[ind45][0], -1, ""));
                                    _yAxis.Add(deviceValue.YAxisName);
                                    break;
                                default:
                                    // For PLA33 and the other types, a ticked group only adds its
                                    // y-axis name and series setting; its columns come from its
                                    // subnodes.
                                    _yAxis.Add(deviceValue.YAxisName);
                                    _seriesSetting.Add(node.Tag as SeriesSetting);
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        ///     Get enumlike number of selected radio
        /// </summary>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        /// <returns>
        ///     <see cref="SelectedRadio" />
        /// </returns>
        private SelectedRadio GetDateTimefromUi(ref DateTime dtFrom, ref DateTime dtTo)
        {
            // From is always taken from the control. To comes from the control only when the
            // interval option is chosen. Otherwise To is the current time, and the control's To
            // picker is refreshed and set to now so it shows the same end.
            dtFrom = uC_SqlDateTimeRange1.From;
            if (uC_SqlDateTimeRange1.radioButtonInterval.Checked)
            {
                dtTo = uC_SqlDateTimeRange1.To;
            }
            else
            {
                dtTo = DateTime.Now;
                uC_SqlDateTimeRange1.RefreshTo();
                uC_SqlDateTimeRange1.dateTimePickerTo.Value = DateTime.Now;
            }

            // The first checked preset option wins. The interval option, or no option checked,
            // gives SelectedRadio.None.
            if (uC_SqlDateTimeRange1.radioButtonToday.Checked)
            {
                return SelectedRadio.Day;
            }
            if (uC_SqlDateTimeRange1.radioButtonLastweek.Checked)
            {
                return SelectedRadio.Week;
            }
            if (uC_SqlDateTimeRange1.radioButtonLastmonth.Checked)
            {
                return SelectedRadio.Month;
            }
            if (uC_SqlDateTimeRange1.radioButtonLastYear.Checked)
            {
                return SelectedRadio.Year;
            }
            return SelectedRadio.None;
        }

        /// <summary>
        ///     Ok button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // The device is filled before DialogResult is set, which closes a modal dialog. The
            // dialog closes with OK even when no device was selected, so callers check
            // SelectedDevice for null.
            PrepareIdentifyDevice();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///     Cancel dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the selected device as the last tree selection built it, without new
            // query details.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        ///     Restricts deserialization of stored device version data to the expected types
        /// </summary>
        internal sealed class DeviceVersionBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves each type named in the stream by its assembly-qualified name. A type that
            /// cannot be found, or that lies outside DeviceVersion's assembly and is neither string
            /// nor Version, raises SerializationException. The callers' catch blocks then leave
            /// profiles shown and support assumed.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes Type.GetType return null instead of throwing when the type
                // cannot be loaded, so that case reaches the check below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null ||
                    (type.Assembly != typeof (DeviceVersion).Assembly && type != typeof (string) && type != typeof (Version)))
                {
                    throw new SerializationException("Unexpected type in device version data: " + typeName);
                }
                return type;
            }
        }

        #endregion
    }
}
