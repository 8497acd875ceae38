/*
 * Builds the device panel: a tree of devices and their saved profiles and, for the chosen device,
 * tabs of check-box trees listing the quantities it records. ReloadDevice fills the device tree.
 * Selecting a node creates the shared _identifyDevice and rebuilds the tabs, whose check handlers
 * stop incompatible quantities from being checked together. Toolbar buttons call ShowTable,
 * ShowChart, LoadReport, ExportToPqdif or ShowPueSelect. These read the range from the date panel,
 * run CreateQuery over the checked nodes, copy the result, a table name and a view kind onto
 * _identifyDevice, and raise OnSelectSql. Res must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Data;
using System.Windows.Forms;
using cs_torviTo.Export;
using PMS;
using DataTableDevicesDataTable = PMS.PMSdsServer.DataTableDevicesDataTable;
using DataTableDevicesRow = PMS.PMSdsServer.DataTableDevicesRow;
using WeifenLuo.WinFormsUI.Docking;

namespace cs_torviTo
{
    /// <summary>
    /// Docks as a tool window whose close button is switched off in InitializeComponent. It runs no
    /// queries of its own. Every request for data leaves through OnSelectSql, and refresh, rename
    /// and delete leave through their argument-less events, so the host decides what actually
    /// happens.
    /// </summary>
    public class FrmDevices : DockContent
    {
        /// <summary>
        /// Must be assigned before the form loads, because FrmDevicesLoad calls I18N, which reads
        /// strings from it. The static tree builders get this same manager passed in from
        /// TreeViewDeviceAfterSelect.
        /// </summary>
        public ResourceManager Res { get; set; }
        /// <summary>
        /// Holds the Profile behind the selected tree node. It is set back to null whenever a node
        /// tagged with a plain string is selected. Being public, it is what a handler of
        /// RenameProfile or DeleteProfile can read, since those events carry no arguments.
        /// </summary>
        public Profile SelectedProfile = null;
        /// <summary>
        /// Returns the device object of the current selection. The instance is kept while only the
        /// profile changes, and each Show method overwrites its query fields before raising
        /// OnSelectSql, so a holder of this reference sees the fields of the last request.
        /// </summary>
        public IdentifyDevice SelectedDevice {
            get { return _identifyDevice; }
        }
        /// <summary>
        /// Written by ExportToPqdif from the save dialog just before OnSelectSql is raised with
        /// ChartTypes.Pqdif, so a handler of that request can read the target path here.
        /// </summary>
        public string PqdifFile { get; set; }

        /// <summary>
        /// Stays null until a device node whose GUID is found in DtDevices is selected. It is reset
        /// to null when a node tagged with a string that is not 20 characters long is selected.
        /// Most toolbar actions return early while it is null.
        /// </summary>
        private IdentifyDevice _identifyDevice;
        /// <summary>
        /// For PLA34 devices, the first top-level index in the values tree where the right-click
        /// odd/even menu is offered and from which a group may not be combined with other top-level
        /// groups. It is also the base of the row arithmetic into MeasuredValues34Table in
        /// GetNodeRecursive.
        /// </summary>
        private const int HarmIndexPla34 = 35;
        /// <summary>
        /// Same role for PLA44 and PLA404. In GetNodeRecursive, a leaf whose grandparent has index
        /// 41 and whose parent has index 2 gives row 41 % 40 * 64 + 40 + 2 = 1 * 64 + 42 = 106 of
        /// MeasuredValues44Table.
        /// </summary>
        private const int HarmIndexPla44 = 40;
        public TreeNode previousSelectedNode = null;
        /// <summary>
        /// Set by ReloadDevice to the devices table, including any rows copied in for history
        /// devices. TreeViewDeviceAfterSelect casts it to DataTableDevicesDataTable, so it must
        /// hold that typed table. Its rows are also searched for version data and handed to
        /// FormPueSelect.
        /// </summary>
        public DataTable DtDevices;

        // delegate defenitions
        public delegate void DelegateSelectSqlHandler(Object param);
        /// <summary>
        /// SetDateTime is raised with a profile's From and To when a profile node is selected. The
        /// signature fits FrmDateTime.SetValuesDateTime, which shows such a span on the date panel.
        /// </summary>
        public delegate void DelegateSetDateTimeHandler(DateTime from, DateTime to);
        /// <summary>
        /// The value passed is what PlaG2GetIndex returns, from 0 to 5, for devices built with
        /// tabs. For PLA33 it is 0 or 3 from Pla33ValueChecked, so 3 stands for the energy view in
        /// both cases.
        /// </summary>
        public delegate void DelegateTabChangedHandler(int tab);
        public delegate void DelegateRefreshDevicesHandler();
        public delegate void DelegateRenameProfileHandler();
        public delegate void DelegateDeleteProfileHandler();
        // events
        public event DelegateSelectSqlHandler OnSelectSql;
        /// <summary>
        /// Raised after every tab switch and after each handled check, so a listener can follow
        /// which kind of view (values, events, transients, energies, flags, ripple) a request would
        /// load.
        /// </summary>
        public event DelegateTabChangedHandler ValueTabIndexChanged;
        /// <summary>
        /// These three events carry no data. The host must read SelectedDevice or SelectedProfile
        /// itself to know what to refresh, rename or delete.
        /// </summary>
        public event DelegateRefreshDevicesHandler RefreshDevices;
        public event DelegateSetDateTimeHandler SetDateTime;
        public event DelegateRenameProfileHandler RenameProfile;
        public event DelegateDeleteProfileHandler DeleteProfile;

        /// <summary>
        /// Reused by every CreateQuery call, which truncates it to length 0 first. GetNodeRecursive
        /// appends each checked column name followed by ", ".
        /// </summary>
        private readonly StringBuilder _sql = new StringBuilder();
        /// <summary>
        /// Replaced by a new list at the start of each Show and report method, not cleared.
        /// GetNodeRecursive appends to it, and the list is then handed to _identifyDevice.Values.
        /// Replacing it means a list already given to an earlier request is left untouched.
        /// </summary>
        private List<StructValues> _values = new List<StructValues>();
        /// <summary>
        /// Cleared, not replaced, by CreateQuery and refilled by GetNodeRecursive. ShowChart hands
        /// this same instance to _identifyDevice.Series, so the device object and this form share
        /// one list.
        /// </summary>
        private readonly List<SeriesSetting> _seriesSetting = new List<SeriesSetting>();
        /// <summary>
        /// Axis names collected by GetNodeRecursive. Subnodes add a name only if it is not yet
        /// present, but Root nodes add theirs unconditionally, so repeated names are possible. It
        /// is shared with _identifyDevice.YAxis in the same way as _seriesSetting.
        /// </summary>
        private readonly List<string> _yAxis = new List<string>();

        /// <summary>
        /// Re-entrancy guard for the check handlers. Setting Checked from inside an AfterCheck
        /// handler raises AfterCheck again. While this flag is true the handlers return at once, so
        /// unchecking other nodes does not re-apply the rules or raise ValueTabIndexChanged once
        /// per node.
        /// </summary>
        private bool _changingProgrammatically = false;

        /// <summary>
        /// The English texts here are replaced in I18N with the SelectOdd and SelectEven resources.
        /// </summary>
        private MenuItem _harmMenuOdd = new MenuItem("Check odd");
        private MenuItem _harmMenuEven = new MenuItem("Check even");
        /// <summary>
        /// Context menu for the values tree, shown by TreeViewValueNodeMouseClick. Its two items
        /// act on the children of _selectedNode.
        /// </summary>
        private ContextMenu _harmMenu = new ContextMenu();

        /// <summary>
        /// The fore colour that marks a device node as disabled, compared with node colours in
        /// TreeViewDeviceBeforeSelect.
        /// </summary>
        private readonly Color _disabledDeviceForeColor = SystemColors.GrayText;

        /// <summary>
        /// Res is not known yet here, so localising the menu texts and toolbar waits for the Load
        /// event, which calls I18N.
        /// </summary>
        public FrmDevices()
        {
            InitializeComponent();
            _harmMenu.MenuItems.Add(_harmMenuOdd);
            _harmMenu.MenuItems.Add(_harmMenuEven);
            _harmMenuOdd.Click += HarmMenuOddClick;
            _harmMenuEven.Click += HarmMenuEvenClick;
        }

        /// <summary>
        /// Checks the children of the right-clicked top-level node at zero-based even indexes (the
        /// first, third, fifth, and so on) and unchecks the rest. With five children, indexes 0, 2
        /// and 4 end up checked. Each assignment raises AfterCheck, so the tree's check handler
        /// runs once per child.
        /// </summary>
        void HarmMenuOddClick(object sender, EventArgs e)
        {
            if (_selectedNode != null)
            {
                for (int index = 0; index < _selectedNode.Nodes.Count; index++)
                {
                    _selectedNode.Nodes[index].Checked = index % 2 == 0;
                }
            }
        }

        /// <summary>
        /// The complement of HarmMenuOddClick. With five children, only indexes 1 and 3 end up
        /// checked. Nothing happens if no node has been right-clicked yet.
        /// </summary>
        void HarmMenuEvenClick(object sender, EventArgs e)
        {
            if (_selectedNode != null)
            {
                for (int index = 0; index < _selectedNode.Nodes.Count; index++)
                {
                    _selectedNode.Nodes[index].Checked = index % 2 == 1;                    
                }
            }
        }

        /// <summary>
        /// Disables the view buttons until a device is selected. The combo is emptied here and
        /// refilled with localised entries by I18N, which also selects its first item.
        /// </summary>
        private void FrmDevicesLoad(object sender, EventArgs e)
        {
            EnableGui(false);
            toolStripComboBoxSelectDatabase.Items.Clear();
            I18N();
        }

        /// <summary>
        /// Makes the device tree show both current devices and devices known only from history. For
        /// every history device missing from devices, one row is copied in from the first table in
        /// tables that has it. The tree is then rebuilt from the combined rows, and the profiles
        /// are hung under it in the chosen folder layout.
        /// </summary>
        public void ReloadDevice(DataTableDevicesDataTable devices, List<DataTableDevicesDataTable> tables, PMS.PmsDsHistory.DevicesDataTable historyDevices, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {
            // Maps each GUID that occurs in historyDevices but not in devices to the latest To
            // among its history rows. The map is passed to Utilities.GetNodes together with the
            // INTERVALTO text.
            var d = new Dictionary<string, DateTime>();
            foreach (var row in historyDevices)
            {
                // A like pattern without wildcards matches only the identical GUID, so this asks
                // whether the current devices table already has the history device.
                if(devices.Select("GUID like '" + row.Guid + "'").Length==0)
                {
                    if (d.ContainsKey(row.Guid))
                    {
                        // Keeps the maximum. If a device has two history rows ending at T1 and T2
                        // with T2 later, the map ends up holding T2 whatever the row order.
                        if (d[row.Guid] < row.To)
                            d[row.Guid] = row.To;
                    }
                    else
                        d.Add(row.Guid, row.To);
                }
            }
             
            // For each missing GUID, the tables are searched in list order, and break stops at the
            // first one holding it. An earlier table therefore wins, and a GUID found in none of
            // them gets no row, though it stays in d.
            foreach (var tbl in d)
            {
                foreach (var t in tables)
                {
                    var rowfind = t.Select("GUID like '" + tbl.Key +"'");
                    if (rowfind.Length>0)
                    {
                        // The ItemArray copy assumes the source table has the same column layout
                        // as devices. A different column count makes the assignment throw.
                        var rw = devices.NewDataTableDevicesRow();
                        rw.ItemArray = rowfind[0].ItemArray;
                        devices.AddDataTableDevicesRow(rw);
                        break;
                    }
                } 
            }

            // The rows are appended to the table passed in, so DtDevices and the caller's table
            // are the same object from here on.
            var devicesTable = devices;
            DtDevices = devicesTable;

            // Clears the whole device tree. The previous nodes and their selection are gone, so a
            // selection change follows once the new nodes are added.
            treeViewDevice.Nodes.Clear();
            var nodeTree = new List<TreeNode>();
            // Utilities.GetNodes builds the device nodes from the rows. The false flag, the
            // INTERVALTO text and the history map are passed on as they are.
            nodeTree = Utilities.GetNodes(devicesTable.Rows, false,Res.GetString("INTERVALTO"),d);
            // Profiles are attached to the node list before it enters the TreeView, so the
            // finished tree is added in one AddRange call.
            FillTreeWithProfiles(ref nodeTree, allProfiles, interval);
            treeViewDevice.Nodes.AddRange(nodeTree.ToArray());
            // Expands everything so the profiles and their month or year folders are visible
            // straight away.
            treeViewDevice.ExpandAll();
        }

        /// <summary>
        /// Hangs profile nodes under device nodes. Each top-level node is treated as a possible
        /// device, and each of its direct children is handed to the single-node overload. Devices
        /// are therefore found at the top level or one level below, not deeper.
        /// </summary>
        private void FillTreeWithProfiles(ref List<TreeNode> tree, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {
            if (tree != null)
            {
                foreach (var nodeDevice in tree)
                {
                    // Children are processed before their parent, so folders the overload adds
                    // under a child are not among the nodes this loop visits.
                    foreach (TreeNode node in nodeDevice.Nodes)
                    {
                        FillTreeWithProfiles(node, allProfiles, interval);
                    }
                    // A device node is recognised by a Tag whose text is exactly 20 characters
                    // long. Group nodes with other texts fall through without profiles.
                    var guid = nodeDevice.Tag.ToString();
                    if (guid.Length == 20)
                    {
                        // The device type is the first space-separated word of the node text. A
                        // text that does not start with a TYPE_DEVICE name makes Enum.Parse throw
                        // here, outside the try block.
                        var name = nodeDevice.Text.Split(' ')[0];
                        TYPE_DEVICE deviceType = (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), name);
                        // PLA404 skips the version check and always receives its profiles.
                        if (deviceType != TYPE_DEVICE.PLA404)
                        {
                            // FirstOrDefault gives null when the GUID is not in DtDevices. The
                            // null row then throws inside the try below, the exception is logged,
                            // and the device still gets its profiles.
                            var dtrw = (from devi in DtDevices.Rows.Cast<DataTableDevicesRow>()
                                        where (string)devi["GUID"] == guid
                                        select devi).FirstOrDefault();
                            try
                            {
                                // A row without version data is not checked and keeps its
                                // profiles.
                                if (!dtrw.IsVERSION_DEVICENull())
                                {
                                    var m = dtrw.VERSION_DEVICE;
                                    var ms = new MemoryStream(m);
                                    // The stored version is a BinaryFormatter stream, and
                                    // DeviceVersionBinder decides which type the stream's type
                                    // names are bound to during deserialisation.
                                    var formatter = new BinaryFormatter {Binder = new Reporter.ItemProperties.IdentifyDeviceSelection.DeviceVersionBinder()};
                                    var deviceVers = (DeviceVersion)formatter.Deserialize(ms);
                                    if (deviceType == TYPE_DEVICE.PLA44 && Version.Parse(deviceVers.HwVersion) < new Version(0, 0, 2, 0))
                                        continue;
                                    else if (deviceType == TYPE_DEVICE.PLA34 && Version.Parse(deviceVers.HwVersion) < new Version(0, 0, 2, 5))
                                        continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure while reading the version is written to the console
                                // and swallowed, and the code after the try still lists the
                                // profiles.
                                Console.WriteLine("Exception caught in process: {0}", ex.ToString());
                            }
                        }
                        // Takes only the profile sets whose device type and GUID both match this
                        // node. Several matching sets are all listed.
                        var profiles = allProfiles.Cast<DeviceProfiles>().Where(dp => dp.DeviceType == deviceType && dp.Guid == guid);
                        foreach (var pro in profiles)
                        {
                            foreach (var prof in pro.Profiles)
                            {
                                // The Profile object itself is the Tag, which is how
                                // TreeViewDeviceAfterSelect tells profile nodes from device nodes.
                                var profNode = new TreeNode(prof.ToString()) { Tag = prof };
                                // Values of interval not named here add no profile nodes at all.
                                switch (interval)
                                {
                                    case AutomaticFoldersIntervals.AutomaticFolderNever:
                                    nodeDevice.Nodes.Add(profNode);
                                    break;
                                    case AutomaticFoldersIntervals.AutomaticFilderMonthly:
                                    // Monthly folders are keyed and labelled with the culture's
                                    // year-month pattern ("Y" format). Key and text are the same
                                    // string, so the next profile from the same month finds the
                                    // folder by key. Folders appear in the order their first
                                    // profile arrives.
                                    if (nodeDevice.Nodes.ContainsKey(prof.From.ToString("Y")))
                                    {
                                        var nodeIndex = nodeDevice.Nodes.IndexOfKey(prof.From.ToString("Y"));
                                        nodeDevice.Nodes[nodeIndex].Nodes.Add(profNode);
                                    }
                                    else
                                    {
                                        var newNode = nodeDevice.Nodes.Add(prof.From.ToString("Y"), prof.From.ToString("Y"));
                                        newNode.Nodes.Add(profNode);
                                    }
                                    break;
                                    case AutomaticFoldersIntervals.AutomaticFolderYearly:
                                    // Yearly folders use the four-digit year as key and text, so
                                    // every profile whose From falls in the same year lands in one
                                    // folder.
                                    if (nodeDevice.Nodes.ContainsKey(prof.From.ToString("yyyy")))
                                    {
                                        var nodeIndex = nodeDevice.Nodes.IndexOfKey(prof.From.ToString("yyyy"));
                                        nodeDevice.Nodes[nodeIndex].Nodes.Add(profNode);
                                    }
                                    else
                                    {
                                        var newNode = nodeDevice.Nodes.Add(prof.From.ToString("yyyy"), prof.From.ToString("yyyy"));
                                        newNode.Nodes.Add(profNode);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-node form of the profile filling. It follows the same steps, using return where
        /// the list version uses continue. It reads VERSION_DEVICE without a null test, so a
        /// missing version throws inside the try, is logged, and the profiles are still added.
        /// </summary>
        private void FillTreeWithProfiles(TreeNode nodeDevice, List<DeviceProfiles> allProfiles, AutomaticFoldersIntervals interval)
        {            
            var guid = nodeDevice.Tag.ToString();
            if (guid.Length == 20)
            {
                var name = nodeDevice.Text.Split(' ')[0];
                var deviceType = (TYPE_DEVICE) Enum.Parse(typeof (TYPE_DEVICE), name);
                if (deviceType != TYPE_DEVICE.PLA404)
                {
                    var dtrw = (from devi in DtDevices.Rows.Cast<DataTableDevicesRow>()
                                where (string) devi["GUID"] == guid
                                select devi).FirstOrDefault();
                    try
                    {
                        var m = dtrw.VERSION_DEVICE;
                        var ms = new MemoryStream(m);
                        var formatter = new BinaryFormatter {Binder = new Reporter.ItemProperties.IdentifyDeviceSelection.DeviceVersionBinder()};
                        var deviceVers = (DeviceVersion) formatter.Deserialize(ms);
                        if (deviceType == TYPE_DEVICE.PLA44 && Version.Parse(deviceVers.HwVersion) < new Version(0, 0, 2, 0))
                            return;
                        else if (deviceType == TYPE_DEVICE.PLA34 && Version.Parse(deviceVers.HwVersion) < new Version(0, 0, 2, 5))
                            return;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception caught in process: {0}", ex.ToString());
                    }
                }
                var profiles = allProfiles.Cast<DeviceProfiles>().Where(dp => dp.DeviceType == deviceType && dp.Guid == guid);
                foreach (var pro in profiles)
                {
                    foreach (var prof in pro.Profiles)
                    {
                        var profNode = new TreeNode(prof.ToString()) {Tag = prof};
                        switch (interval)
                        {
                            case AutomaticFoldersIntervals.AutomaticFolderNever:
                                nodeDevice.Nodes.Add(profNode);
                                break;
                            case AutomaticFoldersIntervals.AutomaticFilderMonthly:
                                if (nodeDevice.Nodes.ContainsKey(prof.From.ToString("Y")))
                                {
                                    var nodeIndex = nodeDevice.Nodes.IndexOfKey(prof.From.ToString("Y"));
                                    nodeDevice.Nodes[nodeIndex].Nodes.Add(profNode);
                                }
                                else
                                {
                                    var newNode = nodeDevice.Nodes.Add(prof.From.ToString("Y"), prof.From.ToString("Y"));
                                    newNode.Nodes.Add(profNode);
                                }
                                break;
                            case AutomaticFoldersIntervals.AutomaticFolderYearly:
                                if (nodeDevice.Nodes.ContainsKey(prof.From.ToString("yyyy")))
                                {
                                    var nodeIndex = nodeDevice.Nodes.IndexOfKey(prof.From.ToString("yyyy"));
                                    nodeDevice.Nodes[nodeIndex].Nodes.Add(profNode);
                                }
                                else
                                {
                                    var newNode = nodeDevice.Nodes.Add(prof.From.ToString("yyyy"), prof.From.ToString("yyyy"));
                                    newNode.Nodes.Add(profNode);
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The chart button needs both the enable flag and a chartable view. PlaG2GetIndex must be
        /// at most 0 (values) or exactly 3 (energies). Events, transients and flags can only be
        /// shown as a table.
        /// </summary>
        public void EnableGui(bool enable)
        {
            toolStripButtonTable.Enabled = enable;
            toolStripButtonChart.Enabled = enable && (PlaG2GetIndex() <= 0 || PlaG2GetIndex() == 3);
            toolStripButtonReports.Enabled = enable;
            toolStripButtonExport.Enabled = enable;
            toolStripButtonPue.Enabled = enable;
        }

        /// <summary>
        /// Rebuilds the combo entries and sets its selection back to the first entry, the SQL
        /// source, so a flash choice is reset after a language switch.
        /// </summary>
        public void I18N()
        {
            Text = Res.GetString("DEVICE");
            toolStripComboBoxSelectDatabase.Items.Clear();
            toolStripComboBoxSelectDatabase.Items.Add(Res.GetString("DATASQL"));
            toolStripComboBoxSelectDatabase.Items.Add(Res.GetString("DATAFLASH"));
            toolStripComboBoxSelectDatabase.SelectedIndex = 0;
            toolStripButtonTable.ToolTipText = Res.GetString("DATATABLE");
            toolStripButtonChart.ToolTipText = Res.GetString("DATAGRAF");
            toolStripButtonRefreshDevices.ToolTipText = Res.GetString("ButtonRefresh");
            toolStripButtonRenameProfile.ToolTipText = Res.GetString("ButtonRenameProfile");
            toolStripButtonDeleteProfile.ToolTipText = Res.GetString("ButtonDeleteProfile");
            // Tabs exist only while a device is shown. The selection handler then refreshes the
            // profile buttons and the date span for the selected node.
            if (tabControlValue.TabCount > 0)
                TreeViewDeviceAfterSelect();
            _harmMenuOdd.Text = Res.GetString("SelectOdd");
            _harmMenuEven.Text = Res.GetString("SelectEven");
        }

        /// <summary>
        /// Designer-wired AfterSelect handler. The parameterless overload lets I18N re-run the same
        /// logic without event arguments.
        /// </summary>
        private void TreeViewDeviceAfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeViewDeviceAfterSelect();
        }

        /// <summary>
        /// Turns the selected node into a device and profile choice. Profile nodes also show the
        /// rename and delete buttons and send their span to the date panel. Selecting the same
        /// device again only updates the profile id. A new device gets a fresh IdentifyDevice and a
        /// rebuilt set of value tabs.
        /// </summary>
        private void TreeViewDeviceAfterSelect()
        {
            var nodeTag = treeViewDevice.SelectedNode;
            var profileId = -1;
            string guid;
            // Month and year folders have no Tag, so selecting one changes nothing, and the
            // previous device and its tabs stay in place.
            if (nodeTag == null || nodeTag.Tag == null)
                return;
            // An exact type comparison, so only nodes tagged with a Profile instance count as
            // profiles.
            if (nodeTag.Tag.GetType() == typeof(Profile))
            {
                var profile = (Profile)nodeTag.Tag;
                guid = profile.Guid;
                profileId = profile.Id;
                toolStripButtonDeleteProfile.Visible = true;
                toolStripButtonRenameProfile.Visible = true;
                // Raised before SelectedProfile is set, so a handler sees the previous profile
                // there.
                if (SetDateTime != null)
                    SetDateTime(profile.From, profile.To);
                SelectedProfile = profile;
            }
            else
            {
                guid = (string)nodeTag.Tag;
                toolStripButtonDeleteProfile.Visible = false;
                toolStripButtonRenameProfile.Visible = false;
                SelectedProfile = null;
            }
            // Moving between a device node and its own profiles keeps the tabs and the user's
            // checks. Going from the device node to a profile with Id 7 just sets ProfileId from
            // -1 to 7.
            if (_identifyDevice != null && _identifyDevice.Guid == guid)
            {
                _identifyDevice.ProfileId = profileId;
                return;
            }
            // A string tag of any other length is taken as "no device": the device is dropped and
            // all value tabs are removed.
            if (guid.Length != 20)
            {
                _identifyDevice = null;
                tabControlValue.TabPages.Clear();
                return;
            }            
            // Casting DtDevices to the typed table is required, and the GUID must match exactly.
            var rows = ((DataTableDevicesDataTable)DtDevices).Cast<DataTableDevicesRow>().Where(row => row.GUID == guid);
            if (rows.Any())
            {
                var firstRow = rows.First();
                var deviceType = (TYPE_DEVICE) Enum.Parse(typeof(TYPE_DEVICE), firstRow.TYPE_DEVICE);
                var supportProfiles = true;
                // Only G2 devices, those for which DeviceTypeIsNotG2 is false, have their hardware
                // version checked. If reading the version fails, supportProfiles stays true.
                if (!Utilities.DeviceTypeIsNotG2(deviceType))
                {
                    try
                    {
                        var m = firstRow.VERSION_DEVICE;
                        var ms = new MemoryStream(m);
                        var formatter = new BinaryFormatter {Binder = new Reporter.ItemProperties.IdentifyDeviceSelection.DeviceVersionBinder()};
                        var deviceVers = (DeviceVersion) formatter.Deserialize(ms);
                        if (deviceType == TYPE_DEVICE.PLA44 && Version.Parse(deviceVers.HwVersion) < new Version(0, 0, 2, 0))
                            supportProfiles = false;
                        else if (deviceType == TYPE_DEVICE.PLA34 && Version.Parse(deviceVers.HwVersion) < new Version(0,0,2,5))
                            supportProfiles = false;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Exception caught in process: {0}", ex.ToString());
                    }   
                }
                // A new object replaces the previous device. A device node carries ProfileId -1,
                // and a profile node carries its Id.
                _identifyDevice = new IdentifyDevice(firstRow.GUID, deviceType, firstRow.LOCATE) {ProfileId = profileId, SupportsProfiles = supportProfiles};
            }
            if (_identifyDevice == null)
                return;
            // The export button is shown only for G2 devices. The reports button is hidden for
            // every device type.
            if (Utilities.DeviceTypeIsNotG2(_identifyDevice.DeviceType))
            {
                toolStripButtonExport.Visible = false;
                toolStripButtonReports.Visible = false;
            }
            else
            {
                toolStripButtonExport.Visible = true;
                toolStripButtonReports.Visible = false;
            }

            // The old tabs and their trees, with the handlers attached to them, are dropped before
            // new ones are built. SuspendLayout batches the layout work until ResumeLayout.
            tabControlValue.TabPages.Clear();
            tabControlValue.SuspendLayout();
            TriStateTreeView treeValue=null, treeEnergies = null;
            // The new trees start with nothing checked, so the PUE button is hidden until the tree
            // reports exactly one checked node.
            TreeViewValueOnNodesCheckedChanged(0);
            switch (_identifyDevice.DeviceType)
            {
                // PLA33 gets a single values tab handled by Pla33ValueChecked. It is the only type
                // whose database combo stays visible, so only PLA33 can read the flash tables.
                case TYPE_DEVICE.PLA33:                    
                    treeValue = FillTreeViewValue(_identifyDevice.DeviceType, Res);
                    treeValue.Dock = DockStyle.Fill;
                    treeValue.AfterCheck += Pla33ValueChecked;
                    var tabPageMain = new TabPage(Res.GetString("DATAMAIN")) {Name = "tabPageMain"};
                    tabPageMain.SetAutoScrollMargin(1,1);
                    tabPageMain.Controls.Add(treeValue);
                    tabControlValue.TabPages.Add(tabPageMain);
                        
                    toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                    toolStripComboBoxSelectDatabase.Visible = true;
                    break;
                // FCR, GCR and ICR get one tab and no check handler, so any mix of their nodes may
                // be checked. With the combo hidden and set to index 0, their requests always name
                // the SQL table.
                case TYPE_DEVICE.FCR:
                    treeValue = FillTreeViewValue(_identifyDevice.DeviceType, Res);
                        tabPageMain = new TabPage(Res.GetString("DATAMAIN")) { Name = "tabPageMain" };
                    tabPageMain.Controls.Add(treeValue);
                    tabControlValue.TabPages.Add(tabPageMain);
                    toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                    toolStripComboBoxSelectDatabase.Visible = false;
                    break;
                case TYPE_DEVICE.GCR:
                    treeValue = FillTreeViewValue(_identifyDevice.DeviceType, Res);
                    tabPageMain = new TabPage(Res.GetString("DATAMAIN")) { Name = "tabPageMain" };
                    tabPageMain.Controls.Add(treeValue);
                    tabControlValue.TabPages.Add(tabPageMain);
                    toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                    toolStripComboBoxSelectDatabase.Visible = false;
                    break;
                case TYPE_DEVICE.ICR:
                    treeValue = FillTreeViewValue(_identifyDevice.DeviceType, Res);
                    tabPageMain= new TabPage(Res.GetString("DATAMAIN")) { Name = "tabPageMain" };
                    tabPageMain.Controls.Add(treeValue);
                    tabControlValue.TabPages.Add(tabPageMain);
                    toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                    toolStripComboBoxSelectDatabase.Visible = false;
                    break;
                // PLA44 and PLA404 get five tabs in a fixed order: values 0, events 1, transients
                // 2, energies 3, others 4. PlaG2GetIndex and the table suffixes in the Show
                // methods depend on this order.
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:
                    treeValue = FillTreeViewValue(_identifyDevice.DeviceType, Res);
                    var treeEvents = FillTreeViewEvents(_identifyDevice.DeviceType, Res);
                    var treeTransients = FillTreeViewTransients(_identifyDevice.DeviceType, Res);
                    treeEnergies = FillTreeViewEnergies(_identifyDevice.DeviceType, Res);
                    // The others tab has two top-level nodes. FLAGS at index 0 holds the measures
                    // and settings groups, and the ripple control node at index 1 sits beside it.
                    // PlaG2GetIndex maps them to 4 and 5, which select the _F_ and _R_ tables.
                    var flagsNode = new TreeNode(Res.GetString("FLAGS")) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "FLAGS", "FLAGS", ChartTypes.LineGraph, "FLAGS") };
                    flagsNode.Nodes.AddRange(AddTreeViewFlags(_identifyDevice.DeviceType, Res).ToArray());
                    var rippleCtrlNode = new TreeNode(Res.GetString("PLA44RIPPLE_CONTROL_LN")) { Tag = new SeriesSetting(NODE_TYPE.Root, "RIPPLE_CONTROL", "RIPPLE_CONTROL", ChartTypes.LineGraph, "RIPPLE_CONTROL") };
                    var treeFlags = new TriStateTreeView { Name = "treeViewFlags", Dock = DockStyle.Fill };
                    treeFlags.Nodes.Add(flagsNode);
                    treeFlags.Nodes.Add(rippleCtrlNode);
                    treeValue.Dock = DockStyle.Fill;
                    treeEvents.Dock = DockStyle.Fill;
                    treeTransients.Dock = DockStyle.Fill;
                    treeEnergies.Dock = DockStyle.Fill;
                    treeFlags.Dock = DockStyle.Fill;
                    // Only the values and others trees enforce exclusive selection. The events,
                    // transients and energies trees accept any combination.
                    treeValue.AfterCheck += PlaG2ValueChecked;
                    treeFlags.AfterCheck += PlaG2ValueChecked;                    
                    tabPageMain = new TabPage(Res.GetString("DATAMAIN")) {Name = "tabPageMain"};
                    tabPageMain.SetAutoScrollMargin(1,1);
                    tabPageMain.Controls.Add(treeValue);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("EVENTS")) { Name = "tabPageEvents" };
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeEvents);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("TRANSIENTS")) { Name = "tabPageTransients" };
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeTransients);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("PLA44_ENERGIES")) { Name = "tabPageEnergies" };
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeEnergies);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("Others")){Name = "tabPageFlags"};
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeFlags);
                    tabControlValue.TabPages.Add(tabPageMain);
                    toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                    toolStripComboBoxSelectDatabase.Visible = false;
                    break;
                // PLA34 builds exactly the same five tabs, in the same order, as PLA44, so the
                // same index rules apply.
                case TYPE_DEVICE.PLA34:
                    treeValue = FillTreeViewValue(_identifyDevice.DeviceType, Res);
                    treeEvents = FillTreeViewEvents(_identifyDevice.DeviceType, Res);
                    treeTransients = FillTreeViewTransients(_identifyDevice.DeviceType, Res);
                    treeEnergies = FillTreeViewEnergies(_identifyDevice.DeviceType, Res);
                    flagsNode = new TreeNode(Res.GetString("FLAGS")) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "FLAGS", "FLAGS", ChartTypes.LineGraph, "FLAGS") };
                    flagsNode.Nodes.AddRange(AddTreeViewFlags(_identifyDevice.DeviceType, Res).ToArray());
                    rippleCtrlNode = new TreeNode(Res.GetString("PLA44RIPPLE_CONTROL_LN")) { Tag = new SeriesSetting(NODE_TYPE.Root, "RIPPLE_CONTROL", "RIPPLE_CONTROL", ChartTypes.LineGraph, "RIPPLE_CONTROL") };
                    treeFlags = new TriStateTreeView { Name = "treeViewFlags", Dock = DockStyle.Fill };
                    treeFlags.Nodes.Add(flagsNode);
                    treeFlags.Nodes.Add(rippleCtrlNode);
                    treeValue.Dock = DockStyle.Fill;
                    treeEvents.Dock = DockStyle.Fill;
                    treeTransients.Dock = DockStyle.Fill;
                    treeEnergies.Dock = DockStyle.Fill;
                    treeFlags.Dock = DockStyle.Fill;
                    treeValue.AfterCheck += PlaG2ValueChecked;
                    treeFlags.AfterCheck += PlaG2ValueChecked;           
                    tabPageMain = new TabPage(Res.GetString("DATAMAIN")) {Name = "tabPageMain"};
                    tabPageMain.SetAutoScrollMargin(1,1);
                    tabPageMain.Controls.Add(treeValue);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("EVENTS")) { Name = "tabPageEvents" };
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeEvents);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("TRANSIENTS")) { Name = "tabPageTransients" };
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeTransients);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("PLA44_ENERGIES")) { Name = "tabPageEnergies" };
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeEnergies);
                    tabControlValue.TabPages.Add(tabPageMain);
                    tabPageMain = new TabPage(Res.GetString("Others")) { Name = "tabPageFlags" };
                    tabPageMain.SetAutoScrollMargin(1, 1);
                    tabPageMain.Controls.Add(treeFlags);
                    tabControlValue.TabPages.Add(tabPageMain);
                    toolStripComboBoxSelectDatabase.SelectedIndex = 0;
                    toolStripComboBoxSelectDatabase.Visible = false;
                    break;
            }
            tabControlValue.ResumeLayout();
            // A device type without a case in the switch leaves treeValue null, and
            // FillTreeViewValue may return an empty tree. Either way the view buttons are
            // disabled.
            if (treeValue == null || treeValue.Nodes.Count < 1)
            {
                EnableGui(false);
                return;
            }

            EnableGui(true);
            // The PUE button follows the number of checked nodes in the values tree and, for G2
            // devices, the energies tree.
            treeValue.OnNodesCheckedChanged += TreeViewValueOnNodesCheckedChanged;
            if (treeEnergies != null)
            {
                treeEnergies.OnNodesCheckedChanged += TreeViewValueOnNodesCheckedChanged;
            }

            // The odd/even context menu is offered only on the values tree.
            treeValue.NodeMouseClick += TreeViewValueNodeMouseClick;
        }

        /// <summary>
        /// The top-level node last right-clicked in the values tree. HarmMenuOddClick and
        /// HarmMenuEvenClick act on its children.
        /// </summary>
        private TreeNode _selectedNode;

        /// <summary>
        /// Offers the odd/even menu on a right click. Devices that are not G2 are ignored.
        /// </summary>
        private void TreeViewValueNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right || Utilities.DeviceTypeIsNotG2(SelectedDevice.DeviceType))
            {
                return;
            }

            var treeView = (TreeView)sender;
            var node = e.Node;
            var index = SelectedDevice.DeviceType == TYPE_DEVICE.PLA34
                            ? HarmIndexPla34
                            : HarmIndexPla44;
            // Only a top-level node at or after the type's threshold (35 for PLA34, otherwise 40)
            // opens the menu. Right-clicking a child or an earlier group does nothing.
            if (node.Parent == null && node.Index >= index)
            {
                _selectedNode = node;
                _harmMenu.Show(treeView, e.Location);               
            }

        }

        /// <summary>
        /// Shows the PUE comparison button only when the tree reports exactly one checked node, so
        /// the comparison always concerns a single quantity.
        /// </summary>
        private void TreeViewValueOnNodesCheckedChanged(int nodesChecked)
        {
            toolStripButtonPue.Visible = nodesChecked == 1;    
        }

        private void TreeViewDeviceBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!(DtDevices.Rows.Count > 0 && e.Action != TreeViewAction.Unknown && e.Node.Tag != null && e.Node.Tag.GetType() == typeof (string) && e.Node.ForeColor == _disabledDeviceForeColor) || e.Node.ForeColor == _disabledDeviceForeColor)
                return;
            e.Cancel = true;
            MessageBox.Show("This device is disabled.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        
        /// <summary>
        /// Builds a fresh values tree for one device type. It is static, so it can be reused
        /// outside this form. PLA34, PLA44 and PLA404 are delegated to FrmDevicesFillTreeView. Any
        /// other type gives an empty tree, which makes TreeViewDeviceAfterSelect disable the
        /// toolbar.
        /// </summary>
        internal static TriStateTreeView FillTreeViewValue(TYPE_DEVICE deviceType, ResourceManager res)
        {
            var treeView = new TriStateTreeView { Name = "treeViewValue", Dock = DockStyle.Fill };
            // BeginUpdate and EndUpdate keep the tree from repainting for each of the many nodes
            // added below.
            treeView.BeginUpdate();
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA33:
                    // Each three-row array gives one phase per row. Column 0 is the Pla33SqlColumn
                    // name, which goes into the child's tag. Column 1 is the localised caption,
                    // used as node text and as the tag's last argument.
                    var _3FnodesTree = new[,] {{Pla33SqlColumn.VOLT_L1.ToString(), res.GetString("PLA33VOLT_L1")}, {Pla33SqlColumn.VOLT_L2.ToString(), res.GetString("PLA33VOLT_L2")}, {Pla33SqlColumn.VOLT_L3.ToString(), res.GetString("PLA33VOLT_L3")}};
                    // The parent is tagged WithSubnodes with a group name such as VOLT_L, and its
                    // three children are Subnodes. This is top-level index 0 of PLA33.
                    // Pla33ValueChecked and UncheckValues rely on the fixed positions of these
                    // top-level nodes.
                    var localNode = new TreeNode(res.GetString("PLA33VOLT"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33VOLT", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "VOLT_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33VOLT", true), ChartTypes.LineGraph, res.GetString("PLA33VOLT"))};
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.VOLT_L1_L2.ToString(), res.GetString("PLA33VOLT_L1_L2")}, {Pla33SqlColumn.VOLT_L2_L3.ToString(), res.GetString("PLA33VOLT_L2_L3")}, {Pla33SqlColumn.VOLT_L3_L1.ToString(), res.GetString("PLA33VOLT_L3_L1")}};
                    localNode = new TreeNode(res.GetString("PLA33VOLTLINE"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33VOLTLINE", true)))
                                    {
                                        Tag =
                                            new SeriesSetting(NODE_TYPE.WithSubnodes, "VOLT_L_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33VOLTLINE", true), ChartTypes.LineGraph, res.GetString("PLA33VOLTLINE"))
                                    };                    
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.VOLT_THDU_L1.ToString(), res.GetString("PLA33VOLT_THDU_L1")}, {Pla33SqlColumn.VOLT_THDU_L2.ToString(), res.GetString("PLA33VOLT_THDU_L2")}, {Pla33SqlColumn.VOLT_THDU_L3.ToString(), res.GetString("PLA33VOLT_THDU_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33VOLT_THDU"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33VOLT_THDU", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "VOLT_THDU_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33VOLT_THDU", true), ChartTypes.LineGraph, res.GetString("PLA33VOLT_THDU")) };                    
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.CURR_L1.ToString(), res.GetString("PLA33CURR_L1")}, {Pla33SqlColumn.CURR_L2.ToString(), res.GetString("PLA33CURR_L2")}, {Pla33SqlColumn.CURR_L3.ToString(), res.GetString("PLA33CURR_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33CURR"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33CURR", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "CURR_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33CURR", true), ChartTypes.LineGraph, res.GetString("PLA33CURR")) };
                    treeView.Nodes.Add(localNode);

                    // Quantities without phases are single Root nodes. Their tag carries the
                    // Pla33SqlColumn name, which GetNodeRecursive parses back into the enum.
                    localNode = new TreeNode(res.GetString("PLA33CURR_NULL")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.CURR_NULL.ToString(), ExtensionMethods.GetVariableWithUnit(res, "PLA33CURR_NULL", true), ChartTypes.LineGraph, res.GetString("PLA33CURR_NULL")) };
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.CURR_THDI_L1.ToString(), res.GetString("PLA33CURR_THDI_L1")}, {Pla33SqlColumn.CURR_THDI_L2.ToString(), res.GetString("PLA33CURR_THDI_L2")}, {Pla33SqlColumn.CURR_THDI_L3.ToString(), res.GetString("PLA33CURR_THDI_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33CURR_THDI"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33CURR_THDI", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "CURR_THDI_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33CURR_THDI", true), ChartTypes.LineGraph, res.GetString("PLA33CURR_THDI")) };
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.COS_L1.ToString(), res.GetString("PLA33COS_L1")}, {Pla33SqlColumn.COS_L2.ToString(), res.GetString("PLA33COS_L2")}, {Pla33SqlColumn.COS_L3.ToString(), res.GetString("PLA33COS_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33COS"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33COS", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "COS_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33COS", true), ChartTypes.LineGraph, res.GetString("PLA33COS")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33POWER_FACTOR")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.POWER_FACTOR.ToString(), ExtensionMethods.GetVariableWithUnit(res, "PLA33POWER_FACTOR", true), ChartTypes.LineGraph, res.GetString("PLA33POWER_FACTOR")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33FREQUENCY")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.FREQUENCY.ToString(), ExtensionMethods.GetVariableWithUnit(res, "PLA33FREQUENCY", true), ChartTypes.LineGraph, res.GetString("PLA33FREQUENCY")) };
                    treeView.Nodes.Add(localNode);

                    // The voltage harmonic groups are collected into localNodes and placed under
                    // one untagged node at top-level index 9. An untagged node adds nothing to a
                    // query itself, only its descendants do.
                    var localNodes = new List<TreeNode>();
                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U3_L1.ToString(), res.GetString("PLA33HARM_U3_L1")}, {Pla33SqlColumn.HARM_U3_L2.ToString(), res.GetString("PLA33HARM_U3_L2")}, {Pla33SqlColumn.HARM_U3_L3.ToString(), res.GetString("PLA33HARM_U3_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U3"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U3", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U3_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U3", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U3")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U5_L1.ToString(), res.GetString("PLA33HARM_U5_L1")}, {Pla33SqlColumn.HARM_U5_L2.ToString(), res.GetString("PLA33HARM_U5_L2")}, {Pla33SqlColumn.HARM_U5_L3.ToString(), res.GetString("PLA33HARM_U5_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U5"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U5", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U5_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U5", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U5")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U7_L1.ToString(), res.GetString("PLA33HARM_U7_L1")}, {Pla33SqlColumn.HARM_U7_L2.ToString(), res.GetString("PLA33HARM_U7_L2")}, {Pla33SqlColumn.HARM_U7_L3.ToString(), res.GetString("PLA33HARM_U7_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U7"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U7", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U7_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U7", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U7")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U9_L1.ToString(), res.GetString("PLA33HARM_U9_L1")}, {Pla33SqlColumn.HARM_U9_L2.ToString(), res.GetString("PLA33HARM_U9_L2")}, {Pla33SqlColumn.HARM_U9_L3.ToString(), res.GetString("PLA33HARM_U9_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U9"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U9", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U9_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U9", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U9")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U11_L1.ToString(), res.GetString("PLA33HARM_U11_L1")}, {Pla33SqlColumn.HARM_U11_L2.ToString(), res.GetString("PLA33HARM_U11_L2")}, {Pla33SqlColumn.HARM_U11_L3.ToString(), res.GetString("PLA33HARM_U11_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U11"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U11", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U11_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U11", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U11")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U13_L1.ToString(), res.GetString("PLA33HARM_U13_L1")}, {Pla33SqlColumn.HARM_U13_L2.ToString(), res.GetString("PLA33HARM_U13_L2")}, {Pla33SqlColumn.HARM_U13_L3.ToString(), res.GetString("PLA33HARM_U13_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U13"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U13", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U13_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U13", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U13")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U15_L1.ToString(), res.GetString("PLA33HARM_U15_L1")}, {Pla33SqlColumn.HARM_U15_L2.ToString(), res.GetString("PLA33HARM_U15_L2")}, {Pla33SqlColumn.HARM_U15_L3.ToString(), res.GetString("PLA33HARM_U15_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U15"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U15", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U15_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U15", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U15")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U17_L1.ToString(), res.GetString("PLA33HARM_U17_L1")}, {Pla33SqlColumn.HARM_U17_L2.ToString(), res.GetString("PLA33HARM_U17_L2")}, {Pla33SqlColumn.HARM_U17_L3.ToString(), res.GetString("PLA33HARM_U17_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U17"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U17", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U17_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U17", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U17")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_U19_L1.ToString(), res.GetString("PLA33HARM_U19_L1")}, {Pla33SqlColumn.HARM_U19_L2.ToString(), res.GetString("PLA33HARM_U19_L2")}, {Pla33SqlColumn.HARM_U19_L3.ToString(), res.GetString("PLA33HARM_U19_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_U19"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U19", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_U19_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_U19", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_U19")) };
                    localNodes.Add(localNode);

                    // The harmonic parent has no Tag, so GetNodeRecursive returns on it after
                    // processing its checked children.
                    localNode = new TreeNode(res.GetString("PLA44HARM_U_LN_W"), localNodes.ToArray());
                    treeView.Nodes.Add(localNode);


                    // Clearing is safe because ToArray above copied the nodes out. The current
                    // harmonics go under the next untagged node, at top-level index 10.
                    localNodes.Clear();
                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A3_L1.ToString(), res.GetString("PLA33HARM_A3_L1")}, {Pla33SqlColumn.HARM_A3_L2.ToString(), res.GetString("PLA33HARM_A3_L2")}, {Pla33SqlColumn.HARM_A3_L3.ToString(), res.GetString("PLA33HARM_A3_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A3"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A3", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A3_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A3", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A3")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A5_L1.ToString(), res.GetString("PLA33HARM_A5_L1")}, {Pla33SqlColumn.HARM_A5_L2.ToString(), res.GetString("PLA33HARM_A5_L2")}, {Pla33SqlColumn.HARM_A5_L3.ToString(), res.GetString("PLA33HARM_A5_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A5"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A5", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A5_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A5", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A5")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A7_L1.ToString(), res.GetString("PLA33HARM_A7_L1")}, {Pla33SqlColumn.HARM_A7_L2.ToString(), res.GetString("PLA33HARM_A7_L2")}, {Pla33SqlColumn.HARM_A7_L3.ToString(), res.GetString("PLA33HARM_A7_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A7"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A7", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A7_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A7", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A7")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A9_L1.ToString(), res.GetString("PLA33HARM_A9_L1")}, {Pla33SqlColumn.HARM_A9_L2.ToString(), res.GetString("PLA33HARM_A9_L2")}, {Pla33SqlColumn.HARM_A9_L3.ToString(), res.GetString("PLA33HARM_A9_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A9"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A9", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A9_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A9", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A9")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A11_L1.ToString(), res.GetString("PLA33HARM_A11_L1")}, {Pla33SqlColumn.HARM_A11_L2.ToString(), res.GetString("PLA33HARM_A11_L2")}, {Pla33SqlColumn.HARM_A11_L3.ToString(), res.GetString("PLA33HARM_A11_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A11"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A11", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A11_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A11", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A11")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A13_L1.ToString(), res.GetString("PLA33HARM_A13_L1")}, {Pla33SqlColumn.HARM_A13_L2.ToString(), res.GetString("PLA33HARM_A13_L2")}, {Pla33SqlColumn.HARM_A13_L3.ToString(), res.GetString("PLA33HARM_A13_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A13"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A13", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A13_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A13", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A13")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A15_L1.ToString(), res.GetString("PLA33HARM_A15_L1")}, {Pla33SqlColumn.HARM_A15_L2.ToString(), res.GetString("PLA33HARM_A15_L2")}, {Pla33SqlColumn.HARM_A15_L3.ToString(), res.GetString("PLA33HARM_A15_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A15"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A15", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A15_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A15", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A15")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A17_L1.ToString(), res.GetString("PLA33HARM_A17_L1")}, {Pla33SqlColumn.HARM_A17_L2.ToString(), res.GetString("PLA33HARM_A17_L2")}, {Pla33SqlColumn.HARM_A17_L3.ToString(), res.GetString("PLA33HARM_A17_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A17"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A17", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A17_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A17", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A17")) };
                    localNodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.HARM_A19_L1.ToString(), res.GetString("PLA33HARM_A19_L1")}, {Pla33SqlColumn.HARM_A19_L2.ToString(), res.GetString("PLA33HARM_A19_L2")}, {Pla33SqlColumn.HARM_A19_L3.ToString(), res.GetString("PLA33HARM_A19_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33HARM_A19"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A19", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "HARM_A19_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33HARM_A19", true), ChartTypes.LineGraph, res.GetString("PLA33HARM_A19")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA44HARM_I_LN_W"), localNodes.ToArray());
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.APPARENT_POWER_L1.ToString(), res.GetString("PLA33APPARENT_POWER_L1")}, {Pla33SqlColumn.APPARENT_POWER_L2.ToString(), res.GetString("PLA33APPARENT_POWER_L2")}, {Pla33SqlColumn.APPARENT_POWER_L3.ToString(), res.GetString("PLA33APPARENT_POWER_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33APPARENT_POWER"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33APPARENT_POWER", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "APPARENT_POWER_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33APPARENT_POWER", true), ChartTypes.LineGraph, res.GetString("PLA33APPARENT_POWER")) };
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.ACTIVE_POWER_L1.ToString(), res.GetString("PLA33ACTIVE_POWER_L1")}, {Pla33SqlColumn.ACTIVE_POWER_L2.ToString(), res.GetString("PLA33ACTIVE_POWER_L2")}, {Pla33SqlColumn.ACTIVE_POWER_L3.ToString(), res.GetString("PLA33ACTIVE_POWER_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33ACTIVE_POWER"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33ACTIVE_POWER", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "ACTIVE_POWER_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33ACTIVE_POWER", true), ChartTypes.LineGraph, res.GetString("PLA33ACTIVE_POWER")) };
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.REACT_POWER_CONSUMPT_L1.ToString(), res.GetString("PLA33REACT_POWER_CONSUMPT_L1")}, {Pla33SqlColumn.REACT_POWER_CONSUMPT_L2.ToString(), res.GetString("PLA33REACT_POWER_CONSUMPT_L2")}, {Pla33SqlColumn.REACT_POWER_CONSUMPT_L3.ToString(), res.GetString("PLA33REACT_POWER_CONSUMPT_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33REACT_POWER_CONSUMPT"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33REACT_POWER_CONSUMPT", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "REACT_POWER_CONSUMPT_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33REACT_POWER_CONSUMPT", true), ChartTypes.LineGraph, res.GetString("PLA33REACT_POWER_CONSUMPT")) };
                    treeView.Nodes.Add(localNode);

                    _3FnodesTree = new[,] {{Pla33SqlColumn.REACT_POWER_SUPPLY_L1.ToString(), res.GetString("PLA33REACT_POWER_SUPPLY_L1")}, {Pla33SqlColumn.REACT_POWER_SUPPLY_L2.ToString(), res.GetString("PLA33REACT_POWER_SUPPLY_L2")}, {Pla33SqlColumn.REACT_POWER_SUPPLY_L3.ToString(), res.GetString("PLA33REACT_POWER_SUPPLY_L3")}};
                    localNode = new TreeNode(res.GetString("PLA33REACT_POWER_SUPPLY"), Get3Fnodes(_3FnodesTree, ExtensionMethods.GetVariableWithUnit(res, "PLA33REACT_POWER_SUPPLY", true))) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "REACT_POWER_SUPPLY_L", ExtensionMethods.GetVariableWithUnit(res, "PLA33REACT_POWER_SUPPLY", true), ChartTypes.LineGraph, res.GetString("PLA33REACT_POWER_SUPPLY")) };
                    treeView.Nodes.Add(localNode);


                    localNode = new TreeNode(res.GetString("PLA33TOTAL_APPARENT_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_APPARENT_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "PLA33TOTAL_APPARENT_POWER", true), ChartTypes.LineGraph, res.GetString("PLA33TOTAL_APPARENT_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33TOTAL_ACTIVE_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_ACTIVE_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "PLA33TOTAL_ACTIVE_POWER", true), ChartTypes.LineGraph, res.GetString("PLA33TOTAL_ACTIVE_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33TOTAL_REACTIVE_CONSUMPTION")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_REACTIVE_CONSUMPT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "PLA33TOTAL_REACTIVE_CONSUMPTION", true), ChartTypes.LineGraph, res.GetString("PLA33TOTAL_REACTIVE_CONSUMPTION")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33TOTAL_REACTIVE_SUPPLY")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.TOTAL_REACTIVE_SUPPLY.ToString(), ExtensionMethods.GetVariableWithUnit(res, "PLA33TOTAL_REACTIVE_SUPPLY", true), ChartTypes.LineGraph, res.GetString("PLA33TOTAL_REACTIVE_SUPPLY")) };
                    treeView.Nodes.Add(localNode);

                    // Top-level nodes 19 to 24 are these six energy counters, the range
                    // Pla33ValueChecked keeps apart from nodes 0 to 18. Their axis name is the
                    // plain resource text, not GetVariableWithUnit.
                    localNode = new TreeNode(res.GetString("PLA33ENERGY_ACTIVE_CONSUMPT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_ACTIVE_CONSUMPT.ToString(), res.GetString("PLA33ENERGY_ACTIVE_CONSUMPT"), ChartTypes.LineGraph, res.GetString("PLA33ENERGY_ACTIVE_CONSUMPT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_L")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_CONSUMPT_L.ToString(), res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_L"), ChartTypes.LineGraph, res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_L")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_C")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_CONSUMPT_C.ToString(), res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_C"), ChartTypes.LineGraph, res.GetString("PLA33ENERGY_REACTIVE_CONSUMPT_C")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33ENERGY_ACTIVE_SUPPLY")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_ACTIVE_SUPPLY.ToString(), res.GetString("PLA33ENERGY_ACTIVE_SUPPLY"), ChartTypes.LineGraph, res.GetString("PLA33ENERGY_ACTIVE_SUPPLY")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_L")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_SUPPLY_L.ToString(), res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_L"), ChartTypes.LineGraph, res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_L")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_C")) { Tag = new SeriesSetting(NODE_TYPE.Root, Pla33SqlColumn.ENERGY_REACTIVE_SUPPLY_C.ToString(), res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_C"), ChartTypes.LineGraph, res.GetString("PLA33ENERGY_REACTIVE_SUPPLY_C")) };
                    treeView.Nodes.Add(localNode);
                    break;

                // Every FCR quantity is a Root node keyed by a Fcr12SqlColumn name. The two
                // harmonic groups are untagged parents of Root nodes, so each harmonic counts as a
                // single quantity.
                case TYPE_DEVICE.FCR:
                    localNode = new TreeNode(res.GetString("FCR12_ACTUAL_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTUAL_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12_ACTUAL_EFFECT", true), ChartTypes.LineGraph, res.GetString("FCR12_ACTUAL_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12_AVG_IND_CONSUMP_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12_AVG_IND_CONSUMP_EFFECT", true), ChartTypes.LineGraph, res.GetString("FCR12_AVG_IND_CONSUMP_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12_AVG_CAP_CONSUMP_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12_AVG_CAP_CONSUMP_EFFECT", true), ChartTypes.LineGraph, res.GetString("FCR12_AVG_CAP_CONSUMP_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12_AVG_IND_SUPPLY_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12_AVG_IND_SUPPLY_EFFECT", true), ChartTypes.LineGraph, res.GetString("FCR12_AVG_IND_SUPPLY_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12_AVG_CAP_SUPPLY_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12_AVG_CAP_SUPPLY_EFFECT", true), ChartTypes.LineGraph, res.GetString("FCR12_AVG_CAP_SUPPLY_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12_APPARENT_CURRENT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_CURRENT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12_APPARENT_CURRENT", true), ChartTypes.LineGraph, res.GetString("FCR12_APPARENT_CURRENT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12CUR_THDI")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_DISTORTION.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12CUR_THDI", true), ChartTypes.LineGraph, res.GetString("FCR12CUR_THDI")) };
                    treeView.Nodes.Add(localNode);

                    // A new list, since localNodes may still be null when the PLA33 case did not
                    // run.
                    localNodes = new List<TreeNode>();
                    localNode = new TreeNode(res.GetString("FCR12HARM_A3")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_3RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A3", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A3")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A5")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_5RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A5", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A5")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A7")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_7RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A7", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A7")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A9")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_9RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A9", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A9")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A11")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_11RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A11", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A11")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A13")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_13RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A13", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A13")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A15")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_15RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A15", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A15")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A17")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_17RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A17", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A17")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_A19")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_19RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_A19", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_A19")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA44HARM_I_LN_W"), localNodes.ToArray());
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12VOLT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.EFFECTIVE_VOLTAGE.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12VOLT", true), ChartTypes.LineGraph, res.GetString("FCR12VOLT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12VOLT_THDU")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_DISTORTION.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12VOLT_THDU", true), ChartTypes.LineGraph, res.GetString("FCR12VOLT_THDU")) };
                    treeView.Nodes.Add(localNode);

                    localNodes.Clear();
                    localNode = new TreeNode(res.GetString("FCR12HARM_U3")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_3RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U3", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U3")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U5")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_5RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U5", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U5")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U7")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_7RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U7", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U7")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U9")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_9RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U9", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U9")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U11")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_11RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U11", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U11")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U13")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_13RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U13", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U13")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U15")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_15RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U15", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U15")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U17")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_17RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U17", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U17")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12HARM_U19")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_19RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12HARM_U19", true), ChartTypes.LineGraph, res.GetString("FCR12HARM_U19")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA44HARM_U_LN_W"), localNodes.ToArray());
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12APPARENT_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12APPARENT_POWER", true), ChartTypes.LineGraph, res.GetString("FCR12APPARENT_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12ACTIVE_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTIVE_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12ACTIVE_POWER", true), ChartTypes.LineGraph, res.GetString("FCR12ACTIVE_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12FREQUENCY")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.VOLTAGE_FREQUENCY.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12FREQUENCY", true), ChartTypes.LineGraph, res.GetString("FCR12FREQUENCY")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("FCR12TEMPERATURE")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ENV_TEMPERATURE.ToString(), ExtensionMethods.GetVariableWithUnit(res, "FCR12TEMPERATURE", true), ChartTypes.LineGraph, res.GetString("FCR12TEMPERATURE")) };
                    treeView.Nodes.Add(localNode);

                    break;
                // GCR uses the same Fcr12SqlColumn columns as FCR, with only the resource keys
                // differing. GetNodeRecursive parses GCR data members with Fcr12SqlColumn too.
                case TYPE_DEVICE.GCR:
                    localNode = new TreeNode(res.GetString("GCR12_ACTUAL_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTUAL_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12_ACTUAL_EFFECT", true), ChartTypes.LineGraph, res.GetString("GCR12_ACTUAL_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12_AVG_IND_CONSUMP_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12_AVG_IND_CONSUMP_EFFECT", true), ChartTypes.LineGraph, res.GetString("GCR12_AVG_IND_CONSUMP_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12_AVG_CAP_CONSUMP_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12_AVG_CAP_CONSUMP_EFFECT", true), ChartTypes.LineGraph, res.GetString("GCR12_AVG_CAP_CONSUMP_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12_AVG_IND_SUPPLY_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12_AVG_IND_SUPPLY_EFFECT", true), ChartTypes.LineGraph, res.GetString("GCR12_AVG_IND_SUPPLY_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12_AVG_CAP_SUPPLY_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12_AVG_CAP_SUPPLY_EFFECT", true), ChartTypes.LineGraph, res.GetString("GCR12_AVG_CAP_SUPPLY_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12_APPARENT_CURRENT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_CURRENT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12_APPARENT_CURRENT", true), ChartTypes.LineGraph, res.GetString("GCR12_APPARENT_CURRENT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12CUR_THDI")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_DISTORTION.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12CUR_THDI", true), ChartTypes.LineGraph, res.GetString("GCR12CUR_THDI")) };
                    treeView.Nodes.Add(localNode);

                    localNodes = new List<TreeNode>();
                    localNode = new TreeNode(res.GetString("GCR12HARM_A3")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_3RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A3", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A3")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A5")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_5RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A5", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A5")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A7")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_7RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A7", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A7")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A9")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_9RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A9", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A9")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A11")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_11RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A11", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A11")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A13")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_13RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A13", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A13")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A15")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_15RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A15", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A15")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A17")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_17RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A17", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A17")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_A19")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_CURRENT_19RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_A19", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_A19")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA44HARM_I_LN_W"), localNodes.ToArray());
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12VOLT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.EFFECTIVE_VOLTAGE.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12VOLT", true), ChartTypes.LineGraph, res.GetString("GCR12VOLT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12VOLT_THDU")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_DISTORTION.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12VOLT_THDU", true), ChartTypes.LineGraph, res.GetString("GCR12VOLT_THDU")) };
                    treeView.Nodes.Add(localNode);

                    localNodes.Clear();
                    localNode = new TreeNode(res.GetString("GCR12HARM_U3")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_3RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U3", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U3")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U5")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_5RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U5", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U5")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U7")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_7RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U7", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U7")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U9")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_9RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U9", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U9")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U11")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_11RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U11", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U11")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U13")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_13RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U13", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U13")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U15")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_15RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U15", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U15")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U17")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_17RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U17", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U17")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12HARM_U19")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.HARM_VOLTAGE_19RD.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12HARM_U19", true), ChartTypes.LineGraph, res.GetString("GCR12HARM_U19")) };
                    localNodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("PLA44HARM_U_LN_W"), localNodes.ToArray());
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12APPARENT_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.APPARENT_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12APPARENT_POWER", true), ChartTypes.LineGraph, res.GetString("GCR12APPARENT_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12ACTIVE_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ACTIVE_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12ACTIVE_POWER", true), ChartTypes.LineGraph, res.GetString("GCR12ACTIVE_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12FREQUENCY")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.VOLTAGE_FREQUENCY.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12FREQUENCY", true), ChartTypes.LineGraph, res.GetString("GCR12FREQUENCY")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("GCR12TEMPERATURE")) { Tag = new SeriesSetting(NODE_TYPE.Root, Fcr12SqlColumn.ENV_TEMPERATURE.ToString(), ExtensionMethods.GetVariableWithUnit(res, "GCR12TEMPERATURE", true), ChartTypes.LineGraph, res.GetString("GCR12TEMPERATURE")) };
                    treeView.Nodes.Add(localNode);
                    break;
                // ICR has eight Root quantities and no groups, keyed by Icr12SqlColumn.
                case TYPE_DEVICE.ICR:
                    localNode = new TreeNode(res.GetString("ICR12_ACTUAL_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.ACTUAL_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12_ACTUAL_EFFECT", true), ChartTypes.LineGraph, res.GetString("ICR12_ACTUAL_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("ICR12_AVG_IND_CONSUMP_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_IND_CONSUMP_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12_AVG_IND_CONSUMP_EFFECT", true), ChartTypes.LineGraph, res.GetString("ICR12_AVG_IND_CONSUMP_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("ICR12_AVG_CAP_CONSUMP_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_CAP_CONSUMP_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12_AVG_CAP_CONSUMP_EFFECT", true), ChartTypes.LineGraph, res.GetString("ICR12_AVG_CAP_CONSUMP_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("ICR12_AVG_IND_SUPPLY_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_IND_SUPPLY_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12_AVG_IND_SUPPLY_EFFECT", true), ChartTypes.LineGraph, res.GetString("ICR12_AVG_IND_SUPPLY_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("ICR12_AVG_CAP_SUPPLY_EFFECT")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.AVG_CAP_SUPPLY_EFFECT.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12_AVG_CAP_SUPPLY_EFFECT", true), ChartTypes.LineGraph, res.GetString("ICR12_AVG_CAP_SUPPLY_EFFECT")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("ICR12ACTIVE_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.ACTIVE_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12ACTIVE_POWER", true), ChartTypes.LineGraph, res.GetString("ICR12ACTIVE_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("ICR12REACTIVE_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.REACTIVE_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12REACTIVE_POWER", true), ChartTypes.LineGraph, res.GetString("ICR12REACTIVE_POWER")) };
                    treeView.Nodes.Add(localNode);

                    localNode = new TreeNode(res.GetString("ICR12ALLOWED_REACTIVE_POWER")) { Tag = new SeriesSetting(NODE_TYPE.Root, Icr12SqlColumn.ALLOWED_REACTIVE_POWER.ToString(), ExtensionMethods.GetVariableWithUnit(res, "ICR12ALLOWED_REACTIVE_POWER", true), ChartTypes.LineGraph, res.GetString("ICR12ALLOWED_REACTIVE_POWER")) };
                    treeView.Nodes.Add(localNode);
                    break;
                case TYPE_DEVICE.PLA34:
                    // The PLA34 tree is built elsewhere. Its layout must match HarmIndexPla34 and
                    // the MeasuredValues34Table row arithmetic in GetNodeRecursive.
                    FrmDevicesFillTreeView.Pla34(res, ref treeView);
                    break;
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA404:
                    // PLA44 and PLA404 share one tree layout, which must match HarmIndexPla44 and
                    // MeasuredValues44Table.
                    FrmDevicesFillTreeView.Pla44(res, ref treeView);
                    break;
            }
            treeView.EndUpdate();
            return treeView;
        }

        /// <summary>
        /// Builds the events tree. For the three G2 types, one EVENTS root holds five fixed
        /// children.
        /// </summary>
        internal static TriStateTreeView FillTreeViewEvents(TYPE_DEVICE deviceType, ResourceManager res)
        {
            var treeView = new TriStateTreeView { Name = "treeViewEvents", Dock = DockStyle.Fill };
            // Other device types get a tree holding this one blank node.
            var node = new TreeNode();
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                    // The five codes are shown as raw text, not localised. Every child has the
                    // data member EVENTS, and GetNodeRecursive records each by its child index
                    // with the letter E.
                    var events = new List<string> { "RVC", "INT", "DIP", "SWELL", "IMAX" };
                    node = new TreeNode(res.GetString("EVENTS"), GetFnodes(events.ToArray(), "EVENTS", string.Empty)) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "EVENTS", "EVENTS", ChartTypes.LineGraph, "EVENTS") };
                    break;
            }
            treeView.Nodes.Add(node);
            return treeView;
        }

        /// <summary>
        /// Transients tree with five codes, ending in GEN. Children are recorded by index with the
        /// letter T.
        /// </summary>
        internal static TriStateTreeView FillTreeViewTransients(TYPE_DEVICE deviceType, ResourceManager res)
        {
            var treeView = new TriStateTreeView { Name = "treeViewTransients", Dock = DockStyle.Fill };
            var node = new TreeNode();
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                    var events = new List<string> {"ABS-U", "DIF-U", "ABS-I", "DIF-I", "GEN"};
                    node = new TreeNode(res.GetString("TRANSIENTS"), GetFnodes(events.ToArray(), "TRANSIENTS", string.Empty)) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "TRANSIENTS", "TRANSIENTS", ChartTypes.LineGraph, "TRANSIENTS") };
                        break;
            }

            treeView.Nodes.Add(node);
            return treeView;
        }
        /// <summary>
        /// Energies tree whose six captions are localised. Children share the data member and axis
        /// name ENERGIES, so a chart on this tab gets one ENERGIES axis. Children are recorded by
        /// index with the letter W.
        /// </summary>
        internal static TriStateTreeView FillTreeViewEnergies(TYPE_DEVICE deviceType, ResourceManager res)
        {
            var treeView = new TriStateTreeView { Name = "treeViewEnergies", Dock = DockStyle.Fill };
            var node = new TreeNode();
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                    var l = new List<string>() { res.GetString("ACTIVE_CONSUMPTION"), res.GetString("IND_CONSUMPTION"), res.GetString("CAP_CONSUMPTION"), res.GetString("ACTIVE_DISTRIBUTION"), res.GetString("IND_DISTRIBUTION"), res.GetString("CAP_DISTRIBUTION") };
                    node = new TreeNode(res.GetString("PLA44_ENERGIES"), GetFnodes(l.ToArray(), "ENERGIES", "ENERGIES")) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "ENERGIES", "ENERGIES", ChartTypes.LineGraph, "ENERGIES") };
                        break;
            }

            treeView.Nodes.Add(node);
            return treeView;
        }

        /// <summary>
        /// Builds a standalone flags tree with the measures and settings groups as top-level nodes.
        /// The others tab built in TreeViewDeviceAfterSelect instead nests them under a FLAGS node
        /// through AddTreeViewFlags.
        /// </summary>
        private TriStateTreeView FillTreeViewFlags(TYPE_DEVICE deviceType, ResourceManager res)
        {
            var treeView = new TriStateTreeView { Name = "treeViewFlags", Dock = DockStyle.Fill };
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                    treeView.Nodes.Add(GetDeviceMeasuresNode(res));
                    treeView.Nodes.Add(GetDeviceSettingsNode(res));
                    break;
            }
            return treeView;
        }

        /// <summary>
        /// List form of the transients root with four codes, without GEN, and using the instance
        /// Res rather than a passed manager.
        /// </summary>
        private List<TreeNode> AddTreeViewTransients(TYPE_DEVICE deviceType)
        {
            var tn = new List<TreeNode>();
            var node = new TreeNode();
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                    var events = new List<string> { "ABS-U", "DIF-U", "ABS-I", "DIF-I" };
                    node = new TreeNode(Res.GetString("TRANSIENTS"), GetFnodes(events.ToArray(), "TRANSIENTS", string.Empty)) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "TRANSIENTS", "TRANSIENTS", ChartTypes.LineGraph, "TRANSIENTS") };
                    break;
            }
            tn.Add(node);
            return tn;
        }
        /// <summary>
        /// List form of the energies root. Unlike FillTreeViewEnergies, its children carry an empty
        /// axis name.
        /// </summary>
        private List<TreeNode> AddTreeViewEnergies(TYPE_DEVICE deviceType)
        {
            var tn = new List<TreeNode>();
            var node = new TreeNode();
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                    var l = new List<string>() { Res.GetString("ACTIVE_CONSUMPTION"), Res.GetString("IND_CONSUMPTION"), Res.GetString("CAP_CONSUMPTION"), Res.GetString("ACTIVE_DISTRIBUTION"), Res.GetString("IND_DISTRIBUTION"), Res.GetString("CAP_DISTRIBUTION") };
                    node = new TreeNode(Res.GetString("PLA44_ENERGIES"), GetFnodes(l.ToArray(), "ENERGIES", string.Empty)) { Tag = new SeriesSetting(NODE_TYPE.WithSubnodes, "ENERGIES", "ENERGIES", ChartTypes.LineGraph, "ENERGIES") };
                    break;                
            }
            tn.Add(node);
            return tn;
        }

        /// <summary>
        /// Returns measures first and settings second. GetNodeRecursive relies on this order: a
        /// flag whose parent has index 1 is a settings flag and gets 1100 added to its index.
        /// </summary>
        internal static List<TreeNode> AddTreeViewFlags(TYPE_DEVICE deviceType, ResourceManager res)
        {
            var tn = new List<TreeNode>();
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA44:
                case TYPE_DEVICE.PLA34:
                case TYPE_DEVICE.PLA404:
                    tn.Add(GetDeviceMeasuresNode(res));
                    tn.Add(GetDeviceSettingsNode(res));
                    break;
            }

            return tn;
        }

        /// <summary>
        /// Check handler for the G2 values and others trees. On the events, transients, energies
        /// and others tabs only one top-level group may be selected. On the values tab, a group at
        /// or after the threshold may not be mixed with any other group. It then updates the chart
        /// button and reports the view.
        /// </summary>
        private void PlaG2ValueChecked(object sender, TreeViewEventArgs e)
        {
            if (_changingProgrammatically)
                return;

            // Covers tabs 1 to 3 and the flags or ripple views. Only the values and others trees
            // have this handler attached, so in practice this branch runs on the others tab.
            if (PlaG2GetIndex() > 0)
            {
                // By the way this code reads state images, 1 and 2 both mean the node is at least
                // partly selected.
                if (e.Node.StateImageIndex >= 1)
                {
                    _changingProgrammatically = true;
                    // The first control of each tab page is its tree, so this is the tree of the
                    // tab the user is on.
                    var currentTree = (TriStateTreeView) tabControlValue.SelectedTab.Controls[0];
                    for (var i = 0; i < currentTree.Nodes.Count; i++)
                    {
                        var node = currentTree.Nodes[i];
                        if (node == e.Node)
                            continue;
                        // Unchecks every other top-level node except the root of the changed node.
                        // Checking a measures flag (FLAGS, then measures, then leaf) keeps FLAGS
                        // and unchecks the ripple node. Checking the ripple node unchecks FLAGS.
                        if (e.Node.Parent == null || (e.Node.Parent.Parent == null && node != e.Node.Parent) || (e.Node.Parent.Parent != null && node != e.Node.Parent.Parent))
                            node.Checked = false;
                    }
                    _changingProgrammatically = false;
                }

            }
            else if (PlaG2GetIndex() == 0)
            {
                // Only checking is handled on the values tab. Unchecking never forces changes
                // elsewhere.
                if (e.Node.Checked)
                {
                    var parentNode = e.Node;
                    while (parentNode.Parent != null)
                        parentNode = parentNode.Parent;
                    var index = SelectedDevice.DeviceType == TYPE_DEVICE.PLA34
                                ? HarmIndexPla34
                                : HarmIndexPla44;
                    // Suppose a PLA44 has threshold 40. Checking a child of top node 41 unchecks
                    // all other top nodes. Checking node 3 while node 42 is selected gives
                    // GetHighestSelectedIndex 42, which is at least 40, so everything except node
                    // 3 is unchecked.
                    if (parentNode.Index >= index || GetHighestSelectedIndex(parentNode.TreeView) >= index)
                    {
                        _changingProgrammatically = true;
                        for (var i = 0; i < parentNode.TreeView.Nodes.Count; i++)
                        {
                            if (i == parentNode.Index)
                                continue;
                            parentNode.TreeView.Nodes[i].Checked = false;
                        }
                        _changingProgrammatically = false;
                    }
                }
            }
            // Recomputed after the changes because the selected flags group may have moved the
            // view between 4 and 5.
            toolStripButtonChart.Enabled = PlaG2GetIndex() <= 0 || PlaG2GetIndex() == 3;
            if (ValueTabIndexChanged != null)
                ValueTabIndexChanged(PlaG2GetIndex());
        }

        /// <summary>
        /// Returns the highest top-level index whose state image is 1 or more, or -1 when none is.
        /// The loop keeps overwriting, so the last match wins.
        /// </summary>
        int GetHighestSelectedIndex(TreeView treeView)
        {
            var selectedIndex = -1;
            for (var i = 0; i < treeView.Nodes.Count; i++)
            {
                if (treeView.Nodes[i].StateImageIndex >= 1)
                {
                    selectedIndex = i;
                }
            }
            return selectedIndex;
        }

        /// <summary>
        /// Maps the tab and, on the others tab, its selection to a view number. Tab 0 or none gives
        /// 0, and tabs 1 to 3 give their own index. From tab 4 on, the first selected top node i
        /// gives i + 4. FLAGS gives 4, the ripple node gives 5, and no selection gives 4.
        /// </summary>
        private int PlaG2GetIndex()
        {
            var selectedIndex = tabControlValue.SelectedIndex;
            if (selectedIndex <= 0)
                return 0;
            if (selectedIndex < 4)
                return selectedIndex;

            var tree = (TriStateTreeView) tabControlValue.SelectedTab.Controls[0];
            for (var i = 0; i < tree.Nodes.Count; i++)
            {
                if (tree.Nodes[i].StateImageIndex >= 1)
                    return i + 4;
            }
            return 4;
        }
        /// <summary>
        /// Check handler for the PLA33 values tree, run for both checks and unchecks. Energy
        /// counters and other quantities cannot be checked together. It reports 3 for energies and
        /// 0 for the rest, and falls back to 0 when nothing stays checked.
        /// </summary>
        private void Pla33ValueChecked(object sender, TreeViewEventArgs e)
        {
            if (_changingProgrammatically)
                return;

            var treeView = (TriStateTreeView)sender;
            _changingProgrammatically = true;
            // Indexes 19 to 24 are the six energy Root nodes. Only top-level nodes take this path,
            // because a checked child has its own index inside its group.
            if (e.Node.Index >= 19 && e.Node.Index <= 24)
            {
                UncheckValues(false, treeView);
                if (ValueTabIndexChanged != null)
                    ValueTabIndexChanged(3);
            }
            else
            {
                UncheckValues(true, treeView);
                if (ValueTabIndexChanged != null)
                    ValueTabIndexChanged(0);                
            }
                        
            
            _changingProgrammatically = false;
            // Only top-level Checked flags are tested. When the last node is unchecked, the view
            // drops back to 0 even if energies were shown.
            if (treeView.Nodes.Cast<TreeNode>().Any(node => node.Checked))
            {
                return;
            }
            if (ValueTabIndexChanged != null)
                ValueTabIndexChanged(0);

        }

        /// <summary>
        /// Clears one of the two PLA33 groups. It assumes the 25-node top level that
        /// FillTreeViewValue builds for PLA33, so a shorter tree would make the fixed indexes
        /// throw.
        /// </summary>
        private void UncheckValues(bool uncheckEnergies, TriStateTreeView treeView)
        {
            // energie separate
            if (uncheckEnergies)
            {
                // Each node is unchecked only if checked, to avoid raising AfterCheck for nodes
                // already clear.
                if (treeView.Nodes[19].Checked)
                    treeView.Nodes[19].Checked = false;
                if (treeView.Nodes[20].Checked)
                    treeView.Nodes[20].Checked = false;
                if (treeView.Nodes[21].Checked)
                    treeView.Nodes[21].Checked = false;
                if (treeView.Nodes[22].Checked)
                    treeView.Nodes[22].Checked = false;
                if (treeView.Nodes[23].Checked)
                    treeView.Nodes[23].Checked = false;
                if (treeView.Nodes[24].Checked)
                    treeView.Nodes[24].Checked = false;
            }
            else
            {
                // Nodes 0 to 18 are every non-energy quantity. For state 2 the children are
                // cleared one by one. For state 1 the node itself is unchecked, which the
                // tri-state tree may pass on to its children.
                for (var n = 0; n < 19; n++)
                {
                    if (treeView.Nodes[n].StateImageIndex == 2)
                    {
                        foreach (TreeNode node in treeView.Nodes[n].Nodes)
                        {
                            if (node.Checked)
                                node.Checked = false;
                        }
                    }
                    else if (treeView.Nodes[n].StateImageIndex == 1)
                        treeView.Nodes[n].Checked = false;
                }
            }
        }

        /// <summary>
        /// Measures flags are the Flags44Table rows with Id below 28. Column 1 of each row is a
        /// resource key for the caption. The order of the children is the order Select returns the
        /// rows in.
        /// </summary>
        private static TreeNode GetDeviceMeasuresNode(ResourceManager res)
        {
            var events = new List<string>();
            events.AddRange(MeasuredValues.Flags44Table.Select("Id < 28").Select(item => res.GetString(item[1].ToString())));
            return new TreeNode(res.GetString("DEVICE_MEASURES"), GetFnodes(events.ToArray(), "DEVICE_MEASURES", string.Empty))
                {
                    Tag =
                        new SeriesSetting(NODE_TYPE.WithSubnodes, "DEVICE_MEASURES", "DEVICE_MEASURES", ChartTypes.LineGraph, "DEVICE_MEASURES")
                };
        }

        /// <summary>
        /// Settings flags are the rows with Id 1100 and above. The matching offset of 1100 is added
        /// back in GetNodeRecursive when such a flag is recorded.
        /// </summary>
        private static TreeNode GetDeviceSettingsNode(ResourceManager res)
        {
            var events = new List<string>();
            events.AddRange(MeasuredValues.Flags44Table.Select("Id >= 1100").Select(item => res.GetString(item[1].ToString())));
            return new TreeNode(res.GetString("DEVICE_SETTINGS"), GetFnodes(events.ToArray(), "DEVICE_SETTINGS", string.Empty))
            {
                Tag =
                    new SeriesSetting(NODE_TYPE.WithSubnodes, "DEVICE_SETTINGS", "DEVICE_SETTINGS", ChartTypes.LineGraph, "DEVICE_SETTINGS")
            };
        }

        /// <summary>
        /// Turns exactly the first three rows of a two-column array into Subnode children that
        /// share one axis name. An array with fewer than three rows throws.
        /// </summary>
        private static TreeNode[] Get3Fnodes(string[,] l, string yAxisName)
        {
            var tree = new List<TreeNode>();
            for (var i = 0; i < 3; i++)
            {
                var node = new TreeNode(l[i, 1]) { Tag = new SeriesSetting(NODE_TYPE.Subnode, l[i, 0], yAxisName, ChartTypes.LineGraph, l[i, 1]) };
                tree.Add(node);
            }

            return tree.ToArray();
        }
        
        /// <summary>
        /// One Subnode per string. Every child gets the same data member origL, so the children
        /// differ only by caption and by their index, which is what GetNodeRecursive records.
        /// </summary>
        private static TreeNode[] GetFnodes(string[] l, string origL, string yAxisName)
        {
            var tree = new List<TreeNode>();
            for (var i = 0; i < l.GetLength(0); i++)
            {
                var node = new TreeNode(l[i]) { Tag = new SeriesSetting(NODE_TYPE.Subnode, origL, yAxisName, ChartTypes.LineGraph, l[i]) };
                tree.Add(node);
            }

            return tree.ToArray();
        }

        /// <summary>
        /// Asks the host for a table view of the checked quantities on the current tab. Passing PUE
        /// devices turns it into a PUE table comparing those devices.
        /// </summary>
        private void ShowTable(List<IdentifyDevice> pueDevices = null)
        {
            _values = new List<StructValues>();
            // These defaults survive only when the form has no parent form, because
            // GetDateTimefromUi leaves the references untouched then.
            var dtFrom = new DateTime(1999, 1, 1);
            var dtTo = new DateTime(1999, 1, 1);
            // The range is read before the null check, so a missing device still costs one lookup
            // of the date panel.
            var selectedRadio = GetDateTimefromUi(ref dtFrom, ref dtTo);
            if (_identifyDevice == null)
                return;

            // Each tab page holds its tree as its only control.
            var treeView = (TreeView) tabControlValue.SelectedTab.Controls[0];
            var query = CreateQuery(treeView);            
            string local;
            // Index 0 is the SQL source. The table name is type, optional view letter and GUID.
            // For a PLA44 with GUID G on the energies tab this gives "PLA44_W_G". For the flash
            // source every view reads "PLA44_F_G".
            if (toolStripComboBoxSelectDatabase.SelectedIndex == 0)
            {
                local = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                switch (PlaG2GetIndex())
                {
                    case 0:
                        local = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                        break;
                    case 1:
                        local = _identifyDevice.DeviceType + "_E_" + _identifyDevice.Guid;
                        break;
                    case 2:
                        local = _identifyDevice.DeviceType + "_T_" + _identifyDevice.Guid;
                        break;
                    case 3:
                        local = _identifyDevice.DeviceType + "_W_" + _identifyDevice.Guid;
                        break;
                    case 4:
                        local = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;
                        break;
                    case 5:
                        local = _identifyDevice.DeviceType + "_R_" + _identifyDevice.Guid;
                        break;
                }
            }
            else 
                local = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;
            // The request is made only when a listener exists and at least one column is checked.
            // An empty tree selection quietly does nothing.
            if (OnSelectSql != null && query.Any())
            {
                _identifyDevice.TableName = local;
                _identifyDevice.From = dtFrom;
                _identifyDevice.To = dtTo;
                _identifyDevice.Sql = query;
                _identifyDevice.Values = _values;
                // The same device object is reused. Devices is set back to null for a plain table,
                // so PUE companions from an earlier request do not linger.
                _identifyDevice.ChartType = pueDevices == null ? ChartTypes.Table : ChartTypes.PueTable;
                _identifyDevice.SelectedRadio = selectedRadio;
                _identifyDevice.Devices = pueDevices;
                OnSelectSql(_identifyDevice);
            }
        }
        /// <summary>
        /// Chart counterpart of ShowTable. It also hands over the series settings and axis names
        /// collected by CreateQuery, and may switch the chart kind by view.
        /// </summary>
        private void ShowChart(List<IdentifyDevice> pueDevices = null)
        {
            _values = new List<StructValues>();
            var dtFrom = new DateTime(1999, 1, 1);
            var dtTo = new DateTime(1999, 1, 1);
            var selectedRadio = GetDateTimefromUi(ref dtFrom, ref dtTo);
            if (_identifyDevice == null)
                return;
            
            // CreateQuery must run before the PLA33 test below, since that test reads the _values
            // it fills.
            var query = CreateQuery((TreeView) tabControlValue.SelectedTab.Controls[0]);            
            string local;
            var chartType = (pueDevices == null ? ChartTypes.LineGraph : ChartTypes.PueGraph);
            if (toolStripComboBoxSelectDatabase.SelectedIndex == 0)
            {
                local = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                switch (PlaG2GetIndex())
                {
                    case 0:
                        local = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                        if (_identifyDevice.DeviceType==TYPE_DEVICE.PLA33)
                        {
                            // For PLA33, any collected value with RootNode from 92 to 97 turns the
                            // chart into TwoBarGraphs. This happens even when PUE devices were
                            // given.
                            var yAxe2 = _values.Any(value => value.RootNode >= 92 && value.RootNode <= 97);
                            if (yAxe2)
                            {
                                chartType = ChartTypes.TwoBarGraphs;
                            }
                        }
                        break;
                    case 1: local = _identifyDevice.DeviceType + "_E_" + _identifyDevice.Guid; break;
                    case 2: local = _identifyDevice.DeviceType + "_T_" + _identifyDevice.Guid; break;
                    // The energies view is drawn as bars, or as PUE bars for a comparison. Views 4
                    // and 5 keep their view-less table name, since this switch has no case for
                    // them.
                    case 3:
                        local = _identifyDevice.DeviceType + "_W_" + _identifyDevice.Guid;
                        chartType = (pueDevices == null ? ChartTypes.BarGraph : ChartTypes.PueBarGraph);
                        break;
                }
            }
            else 
                local = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;
            // Unlike ShowTable, this also passes Series and YAxis. Both are the form's own lists,
            // shared with the device object.
            if (OnSelectSql != null && query.Any())
            {
                _identifyDevice.TableName = local;
                _identifyDevice.From = dtFrom;
                _identifyDevice.To = dtTo;
                _identifyDevice.Sql = query;
                _identifyDevice.Values = _values;
                _identifyDevice.ChartType = chartType;
                _identifyDevice.Series = _seriesSetting;
                _identifyDevice.YAxis = _yAxis;
                _identifyDevice.SelectedRadio = selectedRadio;
                _identifyDevice.Devices = pueDevices;
                OnSelectSql(_identifyDevice);
            }
        }

        private void ShowReport()
        {
        }

       /// <summary>
       /// Report request over the first tab's tree, whatever tab is shown, with a table name that
       /// has no view letter. The value list comes from the caller. The event is raised even when
       /// no column is checked. An export type without a case keeps the device's previous
       /// ChartType.
       /// </summary>
       private  void ShowReport(List<StructValues> values, ExportSelection.ExportTypes exportType)
        {
            _values = new List<StructValues>();
            var dtFrom = new DateTime(1999, 1, 1);
            var dtTo = new DateTime(1999, 1, 1);
            GetDateTimefromUi(ref dtFrom,ref dtTo);
            if (_identifyDevice == null)
                return;
            
            var treeView = (TreeView) tabControlValue.TabPages[0].Controls[0];
            var query = CreateQuery(treeView);
            string local;
            if (toolStripComboBoxSelectDatabase.SelectedIndex == 0)
                local = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
            else 
                local = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;
            if (OnSelectSql != null)
            {
                _identifyDevice.TableName = local;
                _identifyDevice.From = dtFrom;
                _identifyDevice.To = dtTo;
                _identifyDevice.Sql = query;
                _identifyDevice.Values = values;
                switch (exportType)
                {
                    case ExportSelection.ExportTypes.En50160:
                        _identifyDevice.ChartType = ChartTypes.En50160;
                        break;
                    case ExportSelection.ExportTypes.PGC69kV:
                        _identifyDevice.ChartType = ChartTypes.PGC69kV;
                        break;
                    case ExportSelection.ExportTypes.PGC115_230kV:
                        _identifyDevice.ChartType = ChartTypes.PGC115_230kV;
                        break;
                    case ExportSelection.ExportTypes.PGC500kV:
                        _identifyDevice.ChartType = ChartTypes.PGC500kV;
                        break;
                    case ExportSelection.ExportTypes.PDC:
                        _identifyDevice.ChartType = ChartTypes.PDC;
                        break;
                    case ExportSelection.ExportTypes.PGC69kV_short:
                        _identifyDevice.ChartType = ChartTypes.PGC69kV_short;
                        break;
                    case ExportSelection.ExportTypes.PGC115_230kV_short:
                        _identifyDevice.ChartType = ChartTypes.PGC115_230kV_short;
                        break;
                    case ExportSelection.ExportTypes.PGC500kV_short:
                        _identifyDevice.ChartType = ChartTypes.PGC500kV_short;
                        break;
                    case ExportSelection.ExportTypes.PDC_short:
                        _identifyDevice.ChartType = ChartTypes.PDC_short;
                        break;
                    
                }
            
                OnSelectSql(_identifyDevice);
            }
        }

        /// <summary>
        /// Asks the report question dialog and, only on Yes, sends a fixed list of value ids for
        /// the chosen report family to ShowReport. The PGC variants and the PDC variants share one
        /// list per family.
        /// </summary>
        private void LoadReport(ExportSelection.ExportTypes exportType)
        {
            switch (exportType)
            {
                case ExportSelection.ExportTypes.En50160:
                    var q = new En50160Question(Res, ExportSelection.ExportTypes.En50160);
                    if (q.ShowDialog() != DialogResult.Yes)
                        return;

                    // A fixed set of measured-value ids with index -1, followed by three entries
                    // tagged E. The ids are passed on unchanged.
                    var values = new List<StructValues>
                                     {
                                         new StructValues(0, -1, ""),
                                         new StructValues(10, -1, ""),
                                         new StructValues(27, -1, ""),
                                         new StructValues(31, -1, ""),
                                         new StructValues(61, -1, ""),
                                         new StructValues(62, -1, ""),
                                         new StructValues(63, -1, ""),
                                         new StructValues(64, -1, ""),
                                         new StructValues(65, -1, ""),
                                         new StructValues(66, -1, ""),
                                         new StructValues(67, -1, ""),
                                         new StructValues(68, -1, ""),
                                         new StructValues(69, -1, ""),
                                         new StructValues(70, -1, ""),
                                         new StructValues(71, -1, ""),
                                         new StructValues(72, -1, ""),
                                         new StructValues(73, -1, ""),
                                         new StructValues(74, -1, ""),
                                         new StructValues(75, -1, ""),
                                         new StructValues(76, -1, ""),
                                         new StructValues(77, -1, ""),
                                         new StructValues(78, -1, ""),
                                         new StructValues(79, -1, ""),
                                         new StructValues(80, -1, ""),
                                         new StructValues(81, -1, ""),
                                         new StructValues(82, -1, ""),
                                         new StructValues(83, -1, ""),
                                         new StructValues(84, -1, ""),
                                         new StructValues(1, "E"),
                                         new StructValues(2, "E"),
                                         new StructValues(3, "E"),
                                     };
                    ShowReport(values, ExportSelection.ExportTypes.En50160);
                    break;
                case ExportSelection.ExportTypes.PGC69kV:
                case ExportSelection.ExportTypes.PGC115_230kV:
                case ExportSelection.ExportTypes.PGC500kV:
                case ExportSelection.ExportTypes.PGC69kV_short:
                case ExportSelection.ExportTypes.PGC115_230kV_short:
                case ExportSelection.ExportTypes.PGC500kV_short:
                    q = new En50160Question(Res, exportType);
                    if (q.ShowDialog() != DialogResult.Yes)
                        return;

                    // Fixed id list shared by all six PGC report types, ending with two entries
                    // tagged E.
                    var values2 = new List<StructValues>
                                      {
                                          new StructValues(1, -1, ""),
                                          new StructValues(3, -1, ""),
                                          new StructValues(7, -1, ""),
                                          new StructValues(8, -1, ""),
                                          new StructValues(10, -1, ""),
                                          new StructValues(27, -1, ""),
                                          new StructValues(30, -1, ""),
                                          new StructValues(31, -1, ""),
                                          new StructValues(32, -1, ""),
                                          new StructValues(56, -1, ""),
                                          new StructValues(573, -1, ""),
                                          new StructValues(574, -1, ""),
                                          new StructValues(575, -1, ""),
                                          new StructValues(576, -1, ""),
                                          new StructValues(577, -1, ""),
                                          new StructValues(578, -1, ""),
                                          new StructValues(579, -1, ""),
                                          new StructValues(580, -1, ""),
                                          new StructValues(581, -1, ""),
                                          new StructValues(582, -1, ""),
                                          new StructValues(583, -1, ""),
                                          new StructValues(584, -1, ""),
                                          new StructValues(585, -1, ""),
                                          new StructValues(586, -1, ""),
                                          new StructValues(587, -1, ""),
                                          new StructValues(588, -1, ""),
                                          new StructValues(589, -1, ""),
                                          new StructValues(590, -1, ""),
                                          new StructValues(591, -1, ""),
                                          new StructValues(592, -1, ""),
                                          new StructValues(593, -1, ""),
                                          new StructValues(594, -1, ""),
                                          new StructValues(595, -1, ""),
                                          new StructValues(596, -1, ""),
                                          new StructValues(253, -1, ""),
                                          new StructValues(254, -1, ""),
                                          new StructValues(255, -1, ""),
                                          new StructValues(256, -1, ""),
                                          new StructValues(257, -1, ""),
                                          new StructValues(258, -1, ""),
                                          new StructValues(259, -1, ""),
                                          new StructValues(260, -1, ""),
                                          new StructValues(261, -1, ""),
                                          new StructValues(262, -1, ""),
                                          new StructValues(263, -1, ""),
                                          new StructValues(264, -1, ""),
                                          new StructValues(265, -1, ""),
                                          new StructValues(266, -1, ""),
                                          new StructValues(267, -1, ""),
                                          new StructValues(268, -1, ""),
                                          new StructValues(269, -1, ""),
                                          new StructValues(270, -1, ""),
                                          new StructValues(271, -1, ""),
                                          new StructValues(272, -1, ""),
                                          new StructValues(273, -1, ""),
                                          new StructValues(274, -1, ""),
                                          new StructValues(275, -1, ""),
                                          new StructValues(276, -1, ""),
                                          new StructValues(2, "E"),
                                          new StructValues(3, "E"),
                                      };
                    ShowReport(values2, exportType);
                    break;

                case ExportSelection.ExportTypes.PDC:
                case ExportSelection.ExportTypes.PDC_short:
                    q = new En50160Question(Res, exportType);
                    if (q.ShowDialog() != DialogResult.Yes)
                        return;

                    // Fixed id list for both PDC report types, also ending with two entries tagged
                    // E.
                    var values3 = new List<StructValues>
                                      {
                                          new StructValues(0, -1, ""),
                                          new StructValues(2, -1, ""),
                                          new StructValues(7, -1, ""),
                                          new StructValues(8, -1, ""),
                                          new StructValues(10, -1, ""),
                                          new StructValues(27, -1, ""),
                                          new StructValues(30, -1, ""),
                                          new StructValues(31, -1, ""),
                                          new StructValues(32, -1, ""),
                                          new StructValues(56, -1, ""),
                                          new StructValues(61, -1, ""),
                                          new StructValues(62, -1, ""),
                                          new StructValues(63, -1, ""),
                                          new StructValues(64, -1, ""),
                                          new StructValues(65, -1, ""),
                                          new StructValues(66, -1, ""),
                                          new StructValues(67, -1, ""),
                                          new StructValues(68, -1, ""),
                                          new StructValues(69, -1, ""),
                                          new StructValues(70, -1, ""),
                                          new StructValues(71, -1, ""),
                                          new StructValues(72, -1, ""),
                                          new StructValues(73, -1, ""),
                                          new StructValues(74, -1, ""),
                                          new StructValues(75, -1, ""),
                                          new StructValues(76, -1, ""),
                                          new StructValues(77, -1, ""),
                                          new StructValues(78, -1, ""),
                                          new StructValues(79, -1, ""),
                                          new StructValues(80, -1, ""),
                                          new StructValues(81, -1, ""),
                                          new StructValues(82, -1, ""),
                                          new StructValues(83, -1, ""),
                                          new StructValues(84, -1, ""),
                                          new StructValues(253, -1, ""),
                                          new StructValues(254, -1, ""),
                                          new StructValues(255, -1, ""),
                                          new StructValues(256, -1, ""),
                                          new StructValues(257, -1, ""),
                                          new StructValues(258, -1, ""),
                                          new StructValues(259, -1, ""),
                                          new StructValues(260, -1, ""),
                                          new StructValues(261, -1, ""),
                                          new StructValues(262, -1, ""),
                                          new StructValues(263, -1, ""),
                                          new StructValues(264, -1, ""),
                                          new StructValues(265, -1, ""),
                                          new StructValues(266, -1, ""),
                                          new StructValues(267, -1, ""),
                                          new StructValues(268, -1, ""),
                                          new StructValues(269, -1, ""),
                                          new StructValues(270, -1, ""),
                                          new StructValues(271, -1, ""),
                                          new StructValues(272, -1, ""),
                                          new StructValues(273, -1, ""),
                                          new StructValues(274, -1, ""),
                                          new StructValues(275, -1, ""),
                                          new StructValues(276, -1, ""),
                                          new StructValues(2, "E"),
                                          new StructValues(3, "E"),

                                      };
                    ShowReport(values3, exportType);
                    break;

            }
        }

        /// <summary>
        /// Lets the user pick companion devices for a PUE comparison of the single checked
        /// quantity. The dialog leaves out the current device. Cancelling does nothing, and OK
        /// routes the picked list to ShowChart or ShowTable.
        /// </summary>
        private void ShowPueSelect()
        {
            var form = new FormPueSelect(Res,DtDevices,_identifyDevice.Guid);
            if (form.ShowDialog() != DialogResult.OK)
                return;
            var l = form.SelectedList;
            switch (form.ShowType)
            {
                case ChartTypes.PueGraph:
                    ShowChart(l);
                    break;
                case ChartTypes.PueTable:
                    ShowTable(l);
                    break;
            }
        }

        /// <summary>
        /// Collects the checked nodes of a tree into a comma-separated column list, resetting the
        /// series and axis lists first. Checked VOLT_L1 and VOLT_L2 give "VOLT_L1, VOLT_L2, ",
        /// trimmed to "VOLT_L1, VOLT_L2". With nothing checked the result is empty. _values is not
        /// reset here, so callers renew it first.
        /// </summary>
        private string CreateQuery(TreeView treeView)
        {
            var retStr = string.Empty;
            _sql.Length = 0;
            var nodes = treeView.Nodes;
            _seriesSetting.Clear();
            _yAxis.Clear();
            foreach (TreeNode node in nodes)
            {
                GetNodeRecursive(node);
            }
            // Removes the trailing ", " that GetNodeRecursive leaves after the last column.
            if (_sql.Length > 2)
            {
                retStr = _sql.ToString().Remove(_sql.Length - 2);
                return retStr;
            }
            return retStr;
        }

        /// <summary>
        /// Records one node and, before it, its descendants. A checked leaf adds its column to
        /// _sql, a descriptor to _values and its setting to _seriesSetting. What it adds depends on
        /// the node type, the view from PlaG2GetIndex and the device type.
        /// </summary>
        private void GetNodeRecursive(TreeNode node)
        {
            // Post-order: children are recorded before their parent, which fixes the order of
            // columns and values.
            foreach (TreeNode tn in node.Nodes)
            {
                GetNodeRecursive(tn);
            }
            // Unchecked nodes are skipped, except a state-2 node of a device that is not G2. That
            // lets a partly checked PLA33, FCR, GCR or ICR group add its axis and series.
            if (!node.Checked)
            {
                if (!(Utilities.DeviceTypeIsNotG2(_identifyDevice.DeviceType) && node.StateImageIndex == 2))
                {
                    return;
                }
            }

            // Untagged grouping nodes end here, after their children have been processed.
            var ss = node.Tag as SeriesSetting;
            if (ss == null)
                return;
            switch (ss.NodeType)
            {
                // A leaf. Its column is always appended. What goes into _values depends on the
                // view.
                case NODE_TYPE.Subnode:
                    _sql.Append(ss.DataMember + ", ");
                    var parentNode = node.Parent;
                    switch (PlaG2GetIndex())
                    {
                        case 1:
                            _values.Add(new StructValues(node.Index, "E"));
                            break;
                        case 2:
                            _values.Add(new StructValues(node.Index, "T"));
                            break;
                        case 3:
                            _values.Add(new StructValues(node.Index, "W"));
                            if (!_yAxis.Contains(ss.YAxisName)) _yAxis.Add(ss.YAxisName);
                            break;
                        case 4:
                            // Flags are recorded with their group index and their own index.
                            // Settings flags (group 1) get 1100 added, matching the Id >= 1100
                            // rows they were built from. The third settings flag becomes (1, 1102,
                            // "F").
                            var index = parentNode.Index == 1 ? node.Index + 1100 : node.Index;
                            _values.Add(new StructValues(parentNode.Index, index, "F"));
                            break;
                        case 5:
                            // The ripple view has no subnodes, since its node is a Root.
                            break;
                        default:
                            // Only some children of the parent are checked, so each leaf is
                            // recorded on its own with its child index.
                            if (!parentNode.Checked)
                            {
                                switch (_identifyDevice.DeviceType)
                                {
                                    case TYPE_DEVICE.PLA44:
                                    case TYPE_DEVICE.PLA404:
                                        // For a nested group, the row is grandparent index % 40 *
                                        // 64 + 40 + parent index. For a top-level group, the row
                                        // is the parent index. Column 0 of that row is the
                                        // recorded id.
                                        if (parentNode.Parent != null)
                                        {
                                            _values.Add(
                                                new StructValues((int)MeasuredValues.MeasuredValues44Table.Rows[parentNode.Parent.Index % HarmIndexPla44 * 64 + HarmIndexPla44 +
                                                    parentNode.Index][0], node.Index, ""));
                                        }
                                        else
                                        {
                                            _values.Add(
                                                new StructValues((int)MeasuredValues.MeasuredValues44Table.Rows[parentNode.Index][0], node.Index, ""));
                                        }
                                        break;
                                    case TYPE_DEVICE.PLA34:
                                        if (parentNode.Parent != null)
                                        {
                                            _values.Add(
                                                new StructValues((int)MeasuredValues.MeasuredValues34Table.Rows[parentNode.Parent.Index % HarmIndexPla34 * 64 + HarmIndexPla34 +
                                                    parentNode.Index][0], node.Index, ""));
                                        }
                                        else
                                        {
                                            _values.Add(
                                                new StructValues((int)MeasuredValues.MeasuredValues34Table.Rows[parentNode.Index][0], node.Index, ""));
                                        }
                                        break;
                                }
                                // The axis is skipped when a non-G2 leaf's parent is in state 2.
                                // In that case the parent's WithSubnodes branch adds the axis once
                                // for the whole group.
                                if (!_yAxis.Contains(ss.YAxisName))
                                    if (Utilities.DeviceTypeIsNotG2(_identifyDevice.DeviceType) && node.Parent.StateImageIndex == 2)
                                    {
                                    }
                                    else
                                    {
                                        _yAxis.Add(ss.YAxisName);
                                    }
                            }
                            else
                            {
                                // The whole group is checked. Non-G2 leaves record their own
                                // column enum value. G2 leaves record nothing here, because their
                                // parent records the group's row.
                                switch (_identifyDevice.DeviceType)
                                {
                                    case TYPE_DEVICE.FCR:
                                        _values.Add(new StructValues((int)Enum.Parse(typeof(Fcr12SqlColumn), ss.DataMember), -1, ""));
                                        break;
                                    case TYPE_DEVICE.GCR:
                                        _values.Add(new StructValues((int)Enum.Parse(typeof(Fcr12SqlColumn), ss.DataMember), -1, ""));
                                        break;
                                    case TYPE_DEVICE.ICR:
                                        _values.Add(new StructValues((int)Enum.Parse(typeof(Icr12SqlColumn), ss.DataMember), -1, ""));
                                        break;
                                    case TYPE_DEVICE.PLA33:
                                        _values.Add(new StructValues((int)Enum.Parse(typeof(Pla33SqlColumn), ss.DataMember), -1, ""));
                                        break;
                                }
                            }
                            break;
                    }
                    // Every checked leaf contributes its series setting, in every view.
                    _seriesSetting.Add(node.Tag as SeriesSetting);
                    break;
                // A single quantity. Its column is appended, and the ripple view records it by
                // index with the letter R.
                case NODE_TYPE.Root:
                    _sql.Append(ss.DataMember + ", ");
                    switch (PlaG2GetIndex())
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            _values.Add(new StructValues(node.Index, "R"));
                            break;
                        default:
                            switch (_identifyDevice.DeviceType)
                            {
                                case TYPE_DEVICE.PLA44:
                                case TYPE_DEVICE.PLA404:                                
                                    _values.Add(new StructValues((int)MeasuredValues.MeasuredValues44Table.Rows[node.Index][0],-1,""));
                                    break;
                                case TYPE_DEVICE.PLA34:
                                    _values.Add(new StructValues((int)MeasuredValues.MeasuredValues34Table.Rows[node.Index][0], -1, ""));
                                    break;
                                case TYPE_DEVICE.FCR:
                                    _values.Add(new StructValues((int)Enum.Parse(typeof(Fcr12SqlColumn), ss.DataMember), -1, ""));
                                    break;
                                case TYPE_DEVICE.GCR:
                                    _values.Add(new StructValues((int)Enum.Parse(typeof(Fcr12SqlColumn), ss.DataMember), -1, ""));
                                    break;
                                case TYPE_DEVICE.ICR:
                                    _values.Add(new StructValues((int)Enum.Parse(typeof(Icr12SqlColumn), ss.DataMember), -1, ""));
                                    break;
                                case TYPE_DEVICE.PLA33:
                                    _values.Add(new StructValues((int)Enum.Parse(typeof(Pla33SqlColumn), ss.DataMember), -1, ""));
                                    break;
                            }
                            break;
                    }
                    // Added without a duplicate check, so two Root quantities with the same unit
                    // give the axis name twice.
                    _yAxis.Add(ss.YAxisName);
                    _seriesSetting.Add(node.Tag as SeriesSetting);
                    break;
                // A group node. It contributes only in the values view, and only when its children
                // are leaves, not nested groups.
                case NODE_TYPE.WithSubnodes:
                    switch (PlaG2GetIndex())
                    {
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            break;
                        case 4:
                            break;
                        case 5:
                            break;
                        default:
                            if (((SeriesSetting)node.Nodes[0].Tag).NodeType != NODE_TYPE.WithSubnodes)
                            {
                                switch (_identifyDevice.DeviceType)
                                {
                                    case TYPE_DEVICE.PLA44:
                                    case TYPE_DEVICE.PLA404:
                                        // For a nested G2 group the row is node index + threshold
                                        // + parent index % threshold * 64. For a top-level group
                                        // the row is its own index. Its column 0 becomes the
                                        // recorded id with index -1.
                                        var index = node.Parent != null
                                            ? node.Index + HarmIndexPla44 + node.Parent.Index % HarmIndexPla44 * 64
                                            : node.Index;
                                        _values.Add(new StructValues((int)MeasuredValues.MeasuredValues44Table.Rows[index][0], -1, ""));
                                        _yAxis.Add(ss.YAxisName);
                                        // G2 groups return without adding a series setting, since
                                        // each of their checked leaves already added one.
                                        return;
                                    case TYPE_DEVICE.PLA34:
                                        index = node.Parent != null
                                            ? node.Index + HarmIndexPla34 + node.Parent.Index % HarmIndexPla34 * 64
                                            : node.Index;
                                        _values.Add(new StructValues((int)MeasuredValues.MeasuredValues34Table.Rows[index][0], -1, ""));
                                        _yAxis.Add(ss.YAxisName);
                                        return;
                                }
                                // Non-G2 groups add one axis and one series setting for the whole
                                // group.
                                _yAxis.Add(ss.YAxisName);
                                _seriesSetting.Add(node.Tag as SeriesSetting);
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads the load range from the date panel and returns which quick range is chosen. The
        /// energy period is used while it is shown. With no date panel docked, the range is the
        /// first of the current month to now. With no parent form, the caller's values are left as
        /// they are.
        /// </summary>
        private SelectedRadio GetDateTimefromUi(ref DateTime dtFrom, ref DateTime dtTo)
        {
            var parentForm = ParentForm;
            if (parentForm != null)
            {
                // Finds the dock panel among the parent form's direct controls, then the date
                // panel document registered as FRM_DATETIME.
                var pnl = parentForm.Controls.Cast<object>().Where(c => c.GetType() == typeof(DockPanel)).OfType<DockPanel>().FirstOrDefault();
                var tool = Common.FindDocument(pnl, null, "FRM_DATETIME") as FrmDateTime;
                if (tool != null)
                {
                    // While the energies tab is active, the date panel shows the energy period,
                    // and its own control reports the chosen range kind.
                    if (tool.IsEnergyVisible)
                    {
                        dtFrom = tool.uC_EnergySqlDateTimeRange1.From;
                        dtTo = tool.uC_EnergySqlDateTimeRange1.To;
                        return tool.uC_EnergySqlDateTimeRange1.GetSelectedRadio();
                        
                    }
                    // From and To are taken from the value range whether or not the free interval
                    // option is chosen.
                    dtFrom = tool.uC_SqlDateTimeRange1.From;
                    if (tool.uC_SqlDateTimeRange1.radioButtonInterval.Checked)
                    {
                        dtTo = tool.uC_SqlDateTimeRange1.To;
                    }
                    else
                    {
                        dtTo = tool.uC_SqlDateTimeRange1.To;
                    }
                    // Today, last week, last month and last year map to Day, Week, Month and Year.
                    // The free interval and any other choice give None.
                    if (tool.uC_SqlDateTimeRange1.radioButtonToday.Checked)
                    {
                        return SelectedRadio.Day;
                    }
                    if (tool.uC_SqlDateTimeRange1.radioButtonLastweek.Checked)
                    {
                        return SelectedRadio.Week;
                    }
                    if (tool.uC_SqlDateTimeRange1.radioButtonLastmonth.Checked)
                    {
                        return SelectedRadio.Month;
                    }
                    if (tool.uC_SqlDateTimeRange1.radioButtonLastYear.Checked)
                    {
                        return SelectedRadio.Year;
                    }
                }
                else
                {
                    // Fallback when the date panel is not open: the start of the current month at
                    // midnight up to the current moment.
                    dtFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    dtTo = DateTime.Now;
                }
                return  SelectedRadio.None;
            }
            return SelectedRadio.None;
        }

        /// <summary>
        /// Exports to PQDIF. First a dialog picks the values, then a save dialog picks the file.
        /// The request is sent through OnSelectSql with an empty column list and ChartTypes.Pqdif.
        /// Cancelling either dialog does nothing.
        /// </summary>
        private void ExportToPqdif()
        {
            
            // The dialog is built from the current device, and its Values become the request's
            // value list instead of anything from the value trees.
            var dlg = new ExportValuesSelection(_identifyDevice, Res);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
              
            }
            else
            {
                // Suggests a .pqd file. The chosen path is stored in PqdifFile before the request
                // is raised.
                var fileDlg = new SaveFileDialog { DefaultExt = "pqd", Filter = "PQDIF (*.pqd)|*.pqd", FileName = "pqdif export" };
                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    PqdifFile = fileDlg.FileName;
                    var dtFrom = new DateTime(1999, 1, 1);
                    var dtTo = new DateTime(1999, 1, 1);
                    // The range comes from the date panel, as for tables and charts, so the export
                    // covers the same period.
                    SelectedRadio selectedRadio = GetDateTimefromUi(ref dtFrom, ref dtTo);
                    if (_identifyDevice == null)
                        return;
                    string local;
                    if (toolStripComboBoxSelectDatabase.SelectedIndex == 0)
                    {
                        local = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                        switch (PlaG2GetIndex())
                        {
                            case 0:
                                local = _identifyDevice.DeviceType + "_" + _identifyDevice.Guid;
                                break;
                            case 1:
                                local = _identifyDevice.DeviceType + "_E_" + _identifyDevice.Guid;
                                break;
                            case 2:
                                local = _identifyDevice.DeviceType + "_T_" + _identifyDevice.Guid;
                                break;
                            case 3:
                                local = _identifyDevice.DeviceType + "_W_" + _identifyDevice.Guid;
                                break;
                            case 4:
                                local = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;
                                break;
                            case 5:
                                local = _identifyDevice.DeviceType + "_R_" + _identifyDevice.Guid;
                                break;
                        }
                    }
                    else
                        local = _identifyDevice.DeviceType + "_F_" + _identifyDevice.Guid;
                    // Devices is cleared, so PUE companions from an earlier comparison are not
                    // exported.
                    if (OnSelectSql != null)
                    {
                        _identifyDevice.TableName = local;
                        _identifyDevice.From = dtFrom;
                        _identifyDevice.To = dtTo;
                        _identifyDevice.Sql = string.Empty;
                        _identifyDevice.Values = dlg.Values;
                        _identifyDevice.ChartType = ChartTypes.Pqdif;
                        _identifyDevice.SelectedRadio = selectedRadio;
                        _identifyDevice.Devices = null;
                        OnSelectSql(_identifyDevice);
                    }
                }
            }
        }
        #region events
        /// <summary>
        /// Shows the checked quantities of the current tab as a table.
        /// </summary>
        private void ToolStripButtonTableClick(object sender, EventArgs e)
        {
            ShowTable();
        }

        /// <summary>
        /// Shows the checked quantities as a chart. The button is enabled only for the values and
        /// energies views.
        /// </summary>
        private void ToolStripButtonChartClick(object sender, EventArgs e)
        {
            ShowChart();
        }

        /// <summary>
        /// The reports button is hidden for every device type in TreeViewDeviceAfterSelect.
        /// </summary>
        private void ToolStripButtonReportsClick(object sender, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Lets the user choose an export. Every report type goes through LoadReport, and PQDIF
        /// through ExportToPqdif. Cancelling the chooser does nothing.
        /// </summary>
        private void ToolStripButtonExportClick(object sender, EventArgs e)
        {
            var dlg = new ExportSelection(Res);
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            switch (dlg.SelectedExportType)
            {
                case ExportSelection.ExportTypes.En50160:
                case ExportSelection.ExportTypes.PDC:
                case ExportSelection.ExportTypes.PGC69kV:
                case ExportSelection.ExportTypes.PGC115_230kV:
                case ExportSelection.ExportTypes.PGC500kV:
                case ExportSelection.ExportTypes.PDC_short:
                case ExportSelection.ExportTypes.PGC69kV_short:
                case ExportSelection.ExportTypes.PGC115_230kV_short:
                case ExportSelection.ExportTypes.PGC500kV_short:
                    LoadReport(dlg.SelectedExportType);
                    break;
                case ExportSelection.ExportTypes.Pqdif:
                    ExportToPqdif();
                    break;
            }
        }
        /// <summary>
        /// The PUE button is visible only while exactly one node is checked.
        /// </summary>
        private void ToolStripButtonPueClick(object sender, EventArgs e)
        {
            ShowPueSelect();
        }

        /// <summary>
        /// Refresh, rename and delete are left to the host. Nothing is raised when no handler is
        /// attached.
        /// </summary>
        private void ToolStripButtonRefreshDevices_Click(object sender, EventArgs e)
        {
            if (RefreshDevices != null)
                RefreshDevices();
        }

        private void ToolStripButtonRenameProfile_Click(object sender, EventArgs e)
        {
            if (RenameProfile != null)
                RenameProfile();
        }

        private void ToolStripButtonDeleteProfile_Click(object sender, EventArgs e)
        {
            if (DeleteProfile != null)
                DeleteProfile();
        }

        /// <summary>
        /// Switching tabs changes the view number, so the chart button and listeners are updated.
        /// Checks already made on other tabs are kept.
        /// </summary>
        private void TabControlValueSelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripButtonChart.Enabled = PlaG2GetIndex() == 0 || PlaG2GetIndex() == 3;
            if (ValueTabIndexChanged != null)
                ValueTabIndexChanged(PlaG2GetIndex());
        }
        #endregion

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base
        /// DockContent is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the profile toolbar on top, the device tree docked under it, a
        /// splitter, and a panel holding the view toolbar and the value tabs. The order in which
        /// the four controls are added decides their docking. Export, PUE, reports, rename and
        /// delete start hidden until a selection shows them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cs_torviTo.FrmDevices));
            this.treeViewDevice = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tabControlValue = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxSelectDatabase = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonTable = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReports = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPue = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefreshDevices = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRenameProfile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteProfile = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewDevice
            // 
            this.treeViewDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeViewDevice.HideSelection = false;
            this.treeViewDevice.Location = new System.Drawing.Point(0, 31);
            this.treeViewDevice.Name = "treeViewDevice";
            this.treeViewDevice.Size = new System.Drawing.Size(292, 230);
            this.treeViewDevice.TabIndex = 0;
            this.treeViewDevice.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewDeviceBeforeSelect);
            this.treeViewDevice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewDeviceAfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 261);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(292, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // tabControlValue
            // 
            this.tabControlValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlValue.Location = new System.Drawing.Point(0, 39);
            this.tabControlValue.Name = "tabControlValue";
            this.tabControlValue.SelectedIndex = 0;
            this.tabControlValue.Size = new System.Drawing.Size(292, 313);
            this.tabControlValue.TabIndex = 3;
            this.tabControlValue.SelectedIndexChanged += new System.EventHandler(this.TabControlValueSelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControlValue);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 264);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 352);
            this.panel1.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxSelectDatabase,
            this.toolStripButtonTable,
            this.toolStripButtonChart,
            this.toolStripButtonReports,
            this.toolStripButtonExport,
            this.toolStripButtonPue});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(292, 39);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripComboBoxSelectDatabase
            // 
            this.toolStripComboBoxSelectDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxSelectDatabase.Items.AddRange(new object[] {
            "Online databáze",
            "Flash databáze"});
            this.toolStripComboBoxSelectDatabase.Name = "toolStripComboBoxSelectDatabase";
            this.toolStripComboBoxSelectDatabase.Size = new System.Drawing.Size(121, 39);
            // 
            // toolStripButtonTable
            // 
            this.toolStripButtonTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTable.Image")));
            this.toolStripButtonTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTable.Name = "toolStripButtonTable";
            this.toolStripButtonTable.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonTable.Text = "table";
            this.toolStripButtonTable.ToolTipText = "Table view";
            this.toolStripButtonTable.Click += new System.EventHandler(this.ToolStripButtonTableClick);
            // 
            // toolStripButtonChart
            // 
            this.toolStripButtonChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChart.Image")));
            this.toolStripButtonChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChart.Name = "toolStripButtonChart";
            this.toolStripButtonChart.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonChart.Text = "graph";
            this.toolStripButtonChart.ToolTipText = "Line graph";
            this.toolStripButtonChart.Click += new System.EventHandler(this.ToolStripButtonChartClick);
            // 
            // toolStripButtonReports
            // 
            this.toolStripButtonReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReports.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReports.Image")));
            this.toolStripButtonReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReports.Name = "toolStripButtonReports";
            this.toolStripButtonReports.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonReports.Text = "report";
            this.toolStripButtonReports.Visible = false;
            this.toolStripButtonReports.Click += new System.EventHandler(this.ToolStripButtonReportsClick);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExport.Enabled = false;
            this.toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExport.Image")));
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.Visible = false;
            this.toolStripButtonExport.Click += new System.EventHandler(this.ToolStripButtonExportClick);
            // 
            // toolStripButtonPue
            // 
            this.toolStripButtonPue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPue.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPue.Image")));
            this.toolStripButtonPue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPue.Name = "toolStripButtonPue";
            this.toolStripButtonPue.Size = new System.Drawing.Size(36, 36);
            this.toolStripButtonPue.Text = "Pue";
            this.toolStripButtonPue.Visible = false;
            this.toolStripButtonPue.Click += new System.EventHandler(this.ToolStripButtonPueClick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefreshDevices,
            this.toolStripButtonRenameProfile,
            this.toolStripButtonDeleteProfile});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(292, 31);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonRefreshDevices
            // 
            this.toolStripButtonRefreshDevices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefreshDevices.Image = global::cs_torviTo.Properties.Resources.update;
            this.toolStripButtonRefreshDevices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefreshDevices.Name = "toolStripButtonRefreshDevices";
            this.toolStripButtonRefreshDevices.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonRefreshDevices.Text = "Refresh";
            this.toolStripButtonRefreshDevices.Click += new System.EventHandler(this.ToolStripButtonRefreshDevices_Click);
            // 
            // toolStripButtonRenameProfile
            // 
            this.toolStripButtonRenameProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRenameProfile.Image = global::cs_torviTo.Properties.Resources.textfield_rename;
            this.toolStripButtonRenameProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRenameProfile.Name = "toolStripButtonRenameProfile";
            this.toolStripButtonRenameProfile.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonRenameProfile.Text = "Rename";
            this.toolStripButtonRenameProfile.Visible = false;
            this.toolStripButtonRenameProfile.Click += new System.EventHandler(this.ToolStripButtonRenameProfile_Click);
            // 
            // toolStripButtonDeleteProfile
            // 
            this.toolStripButtonDeleteProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteProfile.Image = global::cs_torviTo.Properties.Resources.bin_closed;
            this.toolStripButtonDeleteProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteProfile.Name = "toolStripButtonDeleteProfile";
            this.toolStripButtonDeleteProfile.Size = new System.Drawing.Size(28, 28);
            this.toolStripButtonDeleteProfile.Text = "Delete";
            this.toolStripButtonDeleteProfile.Visible = false;
            this.toolStripButtonDeleteProfile.Click += new System.EventHandler(this.ToolStripButtonDeleteProfile_Click);
            // 
            // FrmDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 616);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeViewDevice);
            this.Controls.Add(this.toolStrip2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmDevices";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmDevices";
            this.Load += new System.EventHandler(this.FrmDevicesLoad);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Stays null unless the designer adds components. Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView treeViewDevice;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Its tab pages are created at run time by TreeViewDeviceAfterSelect, one tree per page as
        /// the first control.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonTable;
        /// <summary>
        /// Its designer items are replaced by the localised entries in I18N. Index 0 selects the
        /// SQL tables, and any other index selects the flash tables.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSelectDatabase;
        private System.Windows.Forms.ToolStripButton toolStripButtonChart;
        private System.Windows.Forms.ToolStripButton toolStripButtonReports;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonPue;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefreshDevices;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteProfile;
        private System.Windows.Forms.ToolStripButton toolStripButtonRenameProfile;
    }
}
