/*
 * Docked panel that lists configured devices in a tree and turns user actions into events for the
 * host form. ReloadDataGrid builds myDeviceList from the DataTableDevices rows, deserializing the
 * version and alarm blobs, and builds the tree from the same rows. Every later action maps the
 * selected node's Tag string back to a device through GetDeviceFromGuid. Toolbar state depends on
 * the selection, service mode, FIREBIRD and the device's USE_DEVICE flag, and is recomputed after
 * a reload, a selection change and SetServiceMode. A 500 ms timer polls for a USB/WPD connection
 * to show the USB button, and a timer set to the system double-click time separates a single click
 * (device info) from a double click (read or configure).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WeifenLuo.WinFormsUI.Docking;
namespace PMS
{
    public delegate void DelegateShowFormReadDeviceHandler(TYPE_DEVICE type, string guid, string location,
                                                           DeviceVersion version);
    public delegate void DelegateShowFormConfigDeviceHandler(TYPE_DEVICE type, string guid, string location, string serialNumber, ClassDeviceStorageParam param);
    public delegate void DelegateShowFormSqlHandler(TYPE_DEVICE type, string guid, string location, DeviceVersion version);
    public delegate void PlaUsbSelectedHandler(TYPE_DEVICE type, string guid, string location, string id);

    public partial class FrmDevices : DockContent
    {
        #region specificPrivateMember

        /// <summary>
        /// Host form whose device menu items SetVisibleMenuItem writes, so it must be set through
        /// the Form constructor before ReloadDataGrid runs.
        /// </summary>
        private FrmMain _parent;
        /// <summary>
        /// Node that TreeView1_Validating last painted as highlighted; TreeView1_AfterSelect
        /// restores its colours once another node is chosen.
        /// </summary>
        public TreeNode previousSelectedNode = null;
        /// <summary>
        /// Assigned through RES; I18n on Load and the MTP error message read it, so it must be set
        /// before the form loads.
        /// </summary>
        private MyResourceManager _res;

        /// <summary>
        /// 16x16 check-box pictures drawn once in the constructor, one checked and one unchecked,
        /// both in the disabled style.
        /// </summary>
        private readonly Bitmap _checkedImage;
        private readonly Bitmap _uncheckedImage;
        
        /// <summary>
        /// Devices in table row order, rebuilt by every ReloadDataGrid; GetDeviceList hands out
        /// this same list object, so holders see later reloads.
        /// </summary>
        private readonly List<MyDevice> myDeviceList;

        /// <summary>
        /// When true, only the configure button shows and a double click opens configuration
        /// instead of reading.
        /// </summary>
        private bool isServiceMode = false;

        /// <summary>
        /// PerformWpdCheck 
        /// </summary>
        private System.Windows.Forms.Timer _wpdTimer = new System.Windows.Forms.Timer {Interval = 500};
        /// <summary>
        /// Its interval is the system double-click time, so a tick means no second click arrived
        /// after the first.
        /// </summary>
        private System.Windows.Forms.Timer _doubleClickTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Keeps the first AfterSelect after creation from starting the click timer, so that
        /// selection does not raise ShowOnlineDeviceInfo.
        /// </summary>
        private bool _firstRun = true;
        #endregion

        #region publicMember
        /// <summary>
        /// Per-GUID flag that PerformWpdCheck reads to hide the USB button when true;
        /// ReloadDataGrid resets every entry to false, and an unknown GUID makes the indexer throw.
        /// </summary>
        public Dictionary<string, bool> OnlineWindows = new Dictionary<string, bool>();
        /// <summary>
        /// Write-only; the resource manager supplies every translated string this form shows.
        /// </summary>
        public MyResourceManager RES { set { _res = value; } }
        #endregion

        #region eventName

        /// <summary>
        /// Each event is raised only after a null check on its subscribers, with fields taken from
        /// the currently selected device.
        /// </summary>
        public event DelegateShowFormReadDeviceHandler DelegateShowFormReadDevice;
        public event DelegateShowFormConfigDeviceHandler DelegateShowFormConfigDevice;
        public event DelegateShowFormSqlHandler DelegateShowFormSQL;
        public event PlaUsbSelectedHandler PlaUsbSelectedEvent;
        public event DelegateTestOnlineHandler ShowOnlineDeviceInfo;

        /// <summary>
        /// Enables the SQL button and is also required for the USB button to be shown.
        /// </summary>
        public bool FIREBIRD { get; set; }
        /// <summary>
        /// When false, the WPD timer stops itself on its next tick instead of polling.
        /// </summary>
        public bool MtpSupport { get; set; }
        #endregion

        #region constructor
        public FrmDevices()
        {
            InitializeComponent();
            myDeviceList = new List<MyDevice>();

            // Offsetting the drawing to (0, 1) places the box inside the 16x16 bitmap.
            _checkedImage = new Bitmap(16, 16);
            _uncheckedImage = new Bitmap(16, 16);

            var g = Graphics.FromImage(_checkedImage);
            CheckBoxRenderer.DrawCheckBox(g, new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
            g = Graphics.FromImage(_uncheckedImage);
            CheckBoxRenderer.DrawCheckBox(g, new Point(0, 1), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);

            // Polling starts at construction, before Load or any reload; a tick with no selected
            // node simply hides the USB button.
            _wpdTimer.Tick += WpdTimerOnTick;
            _wpdTimer.Start();

            // Matching the system double-click time lets NodeMouseDoubleClick stop the timer
            // before it fires for the first click.
            _doubleClickTimer.Interval = SystemInformation.DoubleClickTime;
            _doubleClickTimer.Tick += DoubleClickTimerTick;
        }
        public FrmDevices(Form parent)
            : this()
        {
            // Throws InvalidCastException when the parent is not a FrmMain.
            _parent = (FrmMain)parent;
        }
        #endregion

        #region Main Form function

        /// <summary>
        /// Sets the icon and then translates the captions, which needs _res.
        /// </summary>
        private void FrmDevices_Load(object sender, EventArgs e)
        {
            InitializeMainForm();
            I18n();
        }
        private void InitializeMainForm()
        {
            Icon = Properties.Resources.xload;

        }
      
        public List<MyDevice> GetDeviceList()
        {
            return myDeviceList;
        }

        /// <summary>
        /// Rebuilds the device list, the tree, the toolbar state and OnlineWindows from one
        /// dataset, in that order.
        /// </summary>
        public void ReloadDataGrid(PMSdsServer dataset)
        {
            myDeviceList.Clear();
            // Both collections are emptied first so that list and tree always come from the same
            // set of rows.
            treeView1.Nodes.Clear();
            // Mono selects the next nodes while clearing, which starts the click timer.
            _doubleClickTimer.Stop();
            // populate nodes
            foreach (var pmSdsServerDataTableDevicesRow in dataset.DataTableDevices)
            {
                // Enum.Parse throws for a TYPE_DEVICE string that names no enum member, which ends
                // the reload with the list partly filled and the tree empty.
                var d = new MyDevice
                {
                    GUID = pmSdsServerDataTableDevicesRow.GUID,
                    USE_DEVICE = pmSdsServerDataTableDevicesRow.USE_DEVICE,
                    LOCATE = pmSdsServerDataTableDevicesRow.IsNull("LOCATE") ? string.Empty : pmSdsServerDataTableDevicesRow.LOCATE,
                    TYPE_DEVICE =
                    (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), pmSdsServerDataTableDevicesRow.TYPE_DEVICE)
                };

                // Each optional column falls back to a default both when it is null and when
                // reading it throws, so one bad column does not drop the row.
                try
                {
                    if (pmSdsServerDataTableDevicesRow.IsTYPE_STORAGENull()) d.TYPE_STORAGE = 0;
                    else d.TYPE_STORAGE = pmSdsServerDataTableDevicesRow.TYPE_STORAGE;
                }
                catch
                {
                    d.TYPE_STORAGE = 0;
                }

                try
                {
                    // The stored value is in seconds; OpenConfigureDevice turns it into a
                    // TimeSpan.
                    if (pmSdsServerDataTableDevicesRow.IsDB_SCAN_INTERVALNull()) d.DB_SCAN_INTERVAL = 0;
                    else d.DB_SCAN_INTERVAL = pmSdsServerDataTableDevicesRow.DB_SCAN_INTERVAL;
                }
                catch
                {
                    d.DB_SCAN_INTERVAL = 0;
                }

                try
                {
                    // An empty array rather than null, so the configure dialog always receives a
                    // non-null SQLvalues.
                    if (pmSdsServerDataTableDevicesRow.IsDB_SELECT_VALUESNull()) d.DB_SELECT_VALUES = new byte[0];
                    else d.DB_SELECT_VALUES = pmSdsServerDataTableDevicesRow.DB_SELECT_VALUES;
                }
                catch
                {
                    d.DB_SELECT_VALUES = new byte[0];
                }
                // The version is a BinaryFormatter blob; when it is null or fails to deserialize,
                // VERSION_DEVICE stays unset and the error only goes to the console.
                DeviceVersion v = null;
                try
                {
                    if (!pmSdsServerDataTableDevicesRow.IsVERSION_DEVICENull())
                    {
                        Byte[] b = pmSdsServerDataTableDevicesRow.VERSION_DEVICE;
                        MemoryStream stream = new MemoryStream(b);
                        BinaryFormatter formatter = new BinaryFormatter();
                        v = (DeviceVersion)formatter.Deserialize(stream);
                        d.VERSION_DEVICE = v;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception caught in process: {0}",
                                      ex.ToString());
                }
                // Alarms follow the same pattern as the version: on null or a failed deserialize,
                // ALARMS is left unset.
                List<ClassPla33EmailAlarm> l = null;
                try
                {
                    if (!pmSdsServerDataTableDevicesRow.IsLIST_OF_ALARMSNull())
                    {
                        Byte[] b = (Byte[])pmSdsServerDataTableDevicesRow.LIST_OF_ALARMS;
                        MemoryStream stream = new MemoryStream(b);
                        BinaryFormatter formatter = new BinaryFormatter();
                        l = (List<ClassPla33EmailAlarm>)formatter.Deserialize(stream);
                        d.ALARMS = l;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Exception caught in process: {0}",
                                      ex.ToString());
                }


                myDeviceList.Add(d);
            }
       

            // Tree nodes come from the same rows through Utilities.GetNodes; nodes link to devices
            // only through their Tag GUID.
            treeView1.Nodes.AddRange(Utilities.GetNodes(dataset.DataTableDevices.Rows, false, "",null).ToArray());
            treeView1.ExpandAll();

            // make sure toolbar buttons are enabled/disabled appropriately
            SetVisibleMenuItem();
            // Runs after the tree is filled, but with no node selected yet it takes the
            // no-selection branch.
            SetVisibleButton();

            // Add throws ArgumentException when two rows share a GUID, so GUIDs must be unique in
            // the table.
            OnlineWindows.Clear();
            for (var i = 0; i < myDeviceList.Count; i++)
                OnlineWindows.Add(myDeviceList[i].GUID, false);
        }

        public void RefreshDataGrid()
        {

        }

        /// <summary>
        /// SetServiceMode
        /// </summary>
        public void SetServiceMode(bool isService)
        {
            // Only the toolbar is recomputed here; the parent's menu items change at the next
            // ReloadDataGrid.
            isServiceMode = isService;
            SetVisibleButton();

        }

        #endregion

        #region Main Function

        /// <summary>
        /// I18n
        /// </summary>
        private void I18n()
        {
            // Throws NullReferenceException when RES was not assigned before Load.
            this.Text = _res.GetString("FormDevices_TEXT");

            this.toolStripButton_READ.Text = _res.GetString("FormDevices_BUTTONREAD");
            this.toolStripButton_SQL.Text = _res.GetString("FormDevices_BUTTONSQL");
            this.toolStripButton_CONFIGDEVICE.Text = _res.GetString("FormDevices_BUTTONCONFIG");
        }

        /// <summary>
        /// SetVisibleButton
        /// </summary>
        private void SetVisibleButton()
        {
            // With nothing selected, only the configure button can appear, and only in service
            // mode.
            if (treeView1.SelectedNode == null)
            {
                toolStripButton_READ.Visible = false;
                toolStripButton_SQL.Visible = false;
                toolStripButton_CONFIGDEVICE.Visible = false;

                if (isServiceMode) toolStripButton_CONFIGDEVICE.Visible = true;

                return;
            }

            // Returns null when the Tag is empty or matches no device; reading USE_DEVICE then
            // throws and is treated as inactive.
            var device = GetDeviceFromGuid((string)treeView1.SelectedNode.Tag);

            var isActive = false;
            try
            {
                isActive = device.USE_DEVICE;
            }
            catch
            {
                isActive = false;
            }
            
            if (isServiceMode)
            {
                toolStripButton_READ.Visible = false;
                toolStripButton_SQL.Visible = false;
                toolStripButton_CONFIGDEVICE.Visible = true;
                // In service mode configuration is offered only for active devices.
                toolStripButton_CONFIGDEVICE.Enabled = isActive;

            }
            else
            {
                toolStripButton_READ.Visible = true;
                if (FIREBIRD)
                {
                    toolStripButton_SQL.Visible = true;
                }
                else
                {
                    toolStripButton_SQL.Visible = false;
                }

                toolStripButton_CONFIGDEVICE.Visible = false;

                // The USB button's enabled state follows the device flag, but its visibility is
                // set separately by PerformWpdCheck.
                if (isActive)
                {
                    toolStripButton_READ.Enabled = true;
                    toolStripButton_SQL.Enabled = true;
                    toolStripButtonUsb.Enabled = true;
                }
                else
                {
                    toolStripButton_READ.Enabled = false;
                    toolStripButton_SQL.Enabled = false;
                    toolStripButtonUsb.Enabled = false;
                }
            }

        }
        /// <summary>
        /// SetVisibleMenuItem
        /// </summary>
        private void SetVisibleMenuItem()
        {
            // The device menu items are enabled only when the tree has nodes and service mode is
            // on; every other case disables them.
            if (treeView1.Nodes.Count > 0)
            {
                if (isServiceMode)
                {
                    _parent.newToolStripMenuItem.Enabled = true;
                    _parent.editDeviceToolStripMenuItem.Enabled = true;
                    _parent.removeDeviceToolStripMenuItem.Enabled = true;
                }
                else
                {
                    _parent.newToolStripMenuItem.Enabled = false;
                    _parent.editDeviceToolStripMenuItem.Enabled = false;
                    _parent.removeDeviceToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                _parent.newToolStripMenuItem.Enabled = false;
                _parent.editDeviceToolStripMenuItem.Enabled = false;
                _parent.removeDeviceToolStripMenuItem.Enabled = false;
            }
        }
 
        /// <summary>
        /// Once MtpSupport is false, the first tick stops the timer, so polling ends until
        /// something starts it again.
        /// </summary>
        private void WpdTimerOnTick(object sender, EventArgs eventArgs)
        {
            if (MtpSupport)
                PerformWpdCheck();
            else _wpdTimer.Stop();
        }

        /// <summary>
        /// With no device passed, checks the selected node's device; the button shows only when USB
        /// is connected, not in service mode, FIREBIRD is set and OnlineWindows marks that GUID
        /// false.
        /// </summary>
        private void PerformWpdCheck(MyDevice myDevice = null)
        {
            try
            {
                if (myDevice == null)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        myDevice = GetDeviceFromGuid((string)treeView1.SelectedNode.Tag);
                        // Example: connected, service mode off, FIREBIRD true, OnlineWindows[guid]
                        // false gives visible; any one of these failing hides the button.
                        toolStripButtonUsb.Visible = ((Utilities.CheckIfUsbIsConnected(myDevice)) && !isServiceMode) && FIREBIRD && !OnlineWindows[myDevice.GUID];
                    }
                    else
                    {
                        toolStripButtonUsb.Visible = false;
                    }
                }
                else toolStripButtonUsb.Visible = ((Utilities.CheckIfUsbIsConnected(myDevice)) && !isServiceMode) && FIREBIRD && !OnlineWindows[myDevice.GUID]; 
            }
            catch (COMException)
            {
                // A COM failure from the MTP layer sets the global error flag and stops polling,
                // so the message box appears once rather than every 500 ms.
                FrmMain.ErrorHappend = true;
                _wpdTimer.Stop();

                MessageBox.Show(_res.GetString("ProblemWithMTPdrivers"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception)
            {
                // Any other failure, such as a null device or a GUID missing from OnlineWindows,
                // just hides the button.
                toolStripButtonUsb.Visible = false;
            }
        }


        #endregion

        #region Button event

        /// <summary>
        /// ToolStripButton_READ_Click
        /// </summary>
        private void ToolStripButton_READ_Click(object sender, EventArgs e)
        {
            this.OpenReadOnlineDevice();





        }

        /// <summary>
        /// ToolStripButton_SQL_Click
        /// </summary>
        private void ToolStripButton_SQL_Click(object sender, EventArgs e)
        {


            // With no subscriber the click does nothing; otherwise the selected device's type,
            // GUID, location and version are passed on.
            if (DelegateShowFormSQL != null)
            {
                MyDevice device = GetDeviceFromGuid((string)treeView1.SelectedNode.Tag);

                DelegateShowFormSQL((TYPE_DEVICE)device.TYPE_DEVICE, device.GUID, device.LOCATE, device.VERSION_DEVICE);
            }
        }

        private void ToolStripButton_CONFIGDEVICE_Click(object sender, EventArgs e)
        {
            OpenConfigureDevice();

        }

        /// <summary>
        /// Builds a ClassDeviceStorageParam from the stored columns; for example a DB_SCAN_INTERVAL
        /// of 300 gives an UploadInterval of five minutes.
        /// </summary>
        private void OpenConfigureDevice()
        {
            try
            {
                if (DelegateShowFormConfigDevice != null)
                {
            

                    MyDevice device = GetDeviceFromGuid((string)treeView1.SelectedNode.Tag);

                    ClassDeviceStorageParam param = new ClassDeviceStorageParam { TypeStorage = (TYPE_STORAGE)device.TYPE_STORAGE, UploadInterval = TimeSpan.FromSeconds(device.DB_SCAN_INTERVAL), SQLvalues = device.DB_SELECT_VALUES, Alarms = device.ALARMS };

                    if (DelegateShowFormConfigDevice != null)
                    {
                        // The serial number stays empty when the device has no version or the
                        // version has no serial number.
                        string n = "";
                        if (device.VERSION_DEVICE != null && device.VERSION_DEVICE.SerialNumber != null)
                        {
                            n = device.VERSION_DEVICE.SerialNumber;
                        }
                        DelegateShowFormConfigDevice((TYPE_DEVICE)device.TYPE_DEVICE, device.GUID, device.LOCATE, n, param);
                    }
                }

            }
            catch
            {
                // Any failure, including a missing selection, ends the call without a dialog.
                Console.Write(@"a");
            }
        }

        /// <summary>
        /// Failures while looking up or raising are shown as a message box; the outer catch
        /// discards anything else.
        /// </summary>
        private void OpenReadOnlineDevice()
        {
            try
            {
                if (DelegateShowFormReadDevice != null)
                {
                    try
                    {
                        MyDevice device = GetDeviceFromGuid((string)treeView1.SelectedNode.Tag);

                        DelegateShowFormReadDevice((TYPE_DEVICE)device.TYPE_DEVICE, device.GUID, device.LOCATE, device.VERSION_DEVICE);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                    }
                }
                    
               
            }
            catch
            {
            }
        }

     

        private void ToolStripButtonUsb_Click(object sender, EventArgs e)
        {
            if (PlaUsbSelectedEvent != null)
            {
                try
                {
                    MyDevice device = GetDeviceFromGuid((string)treeView1.SelectedNode.Tag);
                    // An empty or null id means no WPD device was matched, and it is raised as an
                    // IOException so the user sees the message.
                    string id = Utilities.GetMyDeviceWpdId(device);


                    if (String.IsNullOrEmpty(id))
                    {
                        throw new IOException("Device with specified serial number was not found.");
                    }

                    PlaUsbSelectedEvent(device.TYPE_DEVICE, device.GUID, device.LOCATE, id);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }

            }

        }

        /// <summary>
        /// Restores the previous node from highlight to normal colours, or to the disabled fore
        /// colour when its device is unknown or inactive.
        /// </summary>
        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (previousSelectedNode != null)
            {
                MyDevice myDevice = GetDeviceFromGuid((string)previousSelectedNode.Tag);
                if ((myDevice != null) && myDevice.USE_DEVICE)
                {
                    previousSelectedNode.BackColor = treeView1.BackColor;
                    previousSelectedNode.ForeColor = treeView1.ForeColor;
                }
                else
                {
                    previousSelectedNode.BackColor = treeView1.BackColor;
                    previousSelectedNode.ForeColor = Utilities.DisabledDeviceForeColor;
                }
            }
            SetVisibleButton();
            // Re-checks the USB button at once for the new device instead of waiting for the next
            // timer tick.
            PerformWpdCheck(GetDeviceFromGuid((string)treeView1.SelectedNode.Tag));

            // Every selection after the first starts the click timer, just as a mouse click does.
            if (_firstRun)
            {
                _firstRun = false;
            }
            else
            {
                _doubleClickTimer.Start();
            }
        }

        /// <summary>
        /// Starts the wait; a double click stops it, otherwise DoubleClickTimerTick shows device
        /// info.
        /// </summary>
        private void TreeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            _doubleClickTimer.Start();
        }

        private void TreeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode selectedNode = e.Node;
            // Stopping the timer first keeps the pending single-click action from firing as well.
            _doubleClickTimer.Stop();

            MyDevice myDevice = GetDeviceFromGuid((string)selectedNode.Tag);
            // An unknown or inactive device ignores the double click in both modes.
            var isActive = myDevice != null && myDevice.USE_DEVICE;
            if (!isServiceMode)
            {
                if (isActive) OpenReadOnlineDevice();
            }
            else
            {
                if (isActive) OpenConfigureDevice();
            }
        }

        #endregion 

        /// <summary>
        /// Returns null for a null or empty GUID; otherwise the first device with an equal GUID, or
        /// null when none matches.
        /// </summary>
        private MyDevice GetDeviceFromGuid(string guid)
        {
            if (!String.IsNullOrEmpty(guid))
            {
                return myDeviceList.Find(device => device.GUID == guid);
            }

            return null;
        }

        /// <summary>
        /// Paints the selected node as highlighted when the tree loses focus, keeping the selection
        /// visible, and records it so the next AfterSelect can restore it.
        /// </summary>
        private void TreeView1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.BackColor = SystemColors.Highlight;
                treeView1.SelectedNode.ForeColor = Color.White;
                previousSelectedNode = treeView1.SelectedNode;
            }
        }

        /// <summary>
        /// When the panel sits in a floating window with a sizable tool-window border, that window
        /// becomes a normal sizable window without maximize or minimize boxes.
        /// </summary>
        private void FrmDevices_Resize(object sender, EventArgs e)
        {
            if (Parent != null)
            {
                var form = Parent.FindForm();

                if (form != null && (form.FormBorderStyle == FormBorderStyle.SizableToolWindow))
                {
                    form.FormBorderStyle = FormBorderStyle.Sizable;
                    form.MaximizeBox = false;
                    form.MinimizeBox = false;
                }
            }

        }

        /// <summary>
        /// Stops first so one click gives at most one info call; the selected device, which may be
        /// null, goes to ShowOnlineDeviceInfo and errors appear in a message box.
        /// </summary>
        private void DoubleClickTimerTick(object sender, EventArgs e)
        {
            _doubleClickTimer.Stop();
            try
            {
                if (ShowOnlineDeviceInfo != null)
                {
                    try
                    {
                        MyDevice device = GetDeviceFromGuid((string)treeView1.SelectedNode.Tag);

                        ShowOnlineDeviceInfo(device);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                    }
                }


            }
            catch
            {
            }
        }

        #region Disposer

        /// <summary>
        /// Releases the designer component container before the base DockContent cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }

}
