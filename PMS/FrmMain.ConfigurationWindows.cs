/*
 * Opens device configuration windows and starts related tools in response to events from the
 * device list. For a configuration request it first looks for an open window tagged with the
 * device type and guid and, if one exists, shows it again. Otherwise it builds a read request and
 * runs it on the shared _bgwReadConfig worker while a modal wait dialog holds the UI thread, then
 * checks under _locker the packets left in _config. Only when the packet passes a per-type length
 * check does it create the matching FormConfigure, connect it to the server delegates and the save
 * and close handlers, give it the data read, and show it. The other two handlers start an external
 * evaluation program and a USB download with a progress dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PMS
{
	public partial class FrmMain : Form
	{
        /// <summary>
        /// Handles a request to configure one device. There is at most one configuration window per
        /// device type and guid pair. The method either brings back the existing window or reads
        /// the configuration from the server and opens a new one. Every early return leaves no new
        /// window on screen.
        /// </summary>
        private void frmDevices_OnShowConfiguration(TYPE_DEVICE typeDevice, string guid, string locate, string serialNumber, ClassDeviceStorageParam storageParam)
        {
            // Typed as DockContent so the lookup can hold any of the seven FormConfigure classes
            // and take a single Show call.
            DockContent c = null;
            // The lookup key is the enum name plus "?CONFIG" plus the guid. For example, PLA44
            // with guid "abc" gives "PLA44?CONFIGabc". This is the same string later written to
            // _formConfigure.Tag, which is how a window opened here is found again. The "as" cast
            // means a document with that tag but of another class counts as not found.
            switch (typeDevice)
            {
                case TYPE_DEVICE.PLA44:
                    c = FindDocument(typeDevice + "?CONFIG" + guid) as PLA44.FormConfigure;
                    break;
                case TYPE_DEVICE.PLA34:
                    c = FindDocument(typeDevice + "?CONFIG" + guid) as PLA34.FormConfigure;
                    break;
                case TYPE_DEVICE.PLA404:
                    c = FindDocument(typeDevice + "?CONFIG" + guid) as PLA404.FormConfigure;
                    break;
                case TYPE_DEVICE.PLA33:
                    c = FindDocument(typeDevice + "?CONFIG" + guid) as PLA33.FormConfigure;
                    break;
                case TYPE_DEVICE.FCR:
                    c = FindDocument(typeDevice + "?CONFIG" + guid) as FCR.FormConfigure;
                    break;
                case TYPE_DEVICE.GCR:
                    c = FindDocument(typeDevice + "?CONFIG" + guid) as GCR.FormConfigure;
                    break;
                case TYPE_DEVICE.ICR:
                    c = FindDocument(typeDevice + "?CONFIG" + guid) as ICR.FormConfigure;
                    break;
            }

            // An open window for this device is only activated on the dock panel. No new read is
            // sent to the server.
            if (c != null)
            {
                c.Show(dockPanelMain);
                return;
            }
            // This runs only when no matching window was found, and before any server read.
            CloseDocuments(true);
            switch (typeDevice)
            {
                case TYPE_DEVICE.PLA33:
                    {
                        // The result list is replaced before the read so that a packet left over
                        // from an earlier device cannot pass the check below.
                        _config = new List<byte[]> { };
                        var data = new List<Hashtable> ();
                        // Request for PLA33 with function code 65, start 1 and count 100. Unlike
                        // the PLA44, PLA404 and PLA34 requests, it carries no serial number.
                        var param = new Hashtable
                                    {
                                        { "type_device", typeDevice},
                                        { "isServiceMode", true},
                                        { "srv", _srv},
                                        { "guid", guid},
                                        { "fce", (byte) 65},
                                        { "start", (UInt16) 1},
                                        { "num", (UInt16) 100}
                                    };
                        data.Add(param);
                        // If a read is already running, the method returns without any message and
                        // no window opens. By this point _config has already been cleared.
                        if (_bgwReadConfig.IsBusy) return;
                        if(_debug) MessageBox.Show(@"PLA33 (" + guid + ") - before read configure", @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("LOADING_CONFIG") };
                        // The worker gets the request list as its argument. ShowDialog then keeps
                        // the UI thread in a modal loop until the wait dialog is closed, so the
                        // code after it sees the state left when the read finished.
                        _bgwReadConfig.RunWorkerAsync(data);
                        _waitDlg.ShowDialog();
                        _waitDlg.Dispose();
                        // _config is read under _locker, the same lock used around it elsewhere in
                        // this method, because it is shared with the read.
                        lock (_locker)
                        {
                            // PLA33 needs a first packet of at least 100 bytes, the same figure as
                            // the count requested. An empty or shorter packet ends with a warning
                            // and no window.
                            if (_config.Count == 0 || _config[0].Length < 100)
                            {
                                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // HideOnClose is false, so closing the tab closes the form instead of
                        // hiding it. A later request therefore finds nothing under the tag and
                        // reads the device again.
                        _formConfigure = new PLA33.FormConfigure { HideOnClose = false };
                        // The += adds this form's handlers to any already attached to the shared
                        // server delegates.
                        _sayFromServer += ((PLA33.FormConfigure)_formConfigure).MessageFromServer;
                        _sayFromServerException += ((PLA33.FormConfigure)_formConfigure).OnServerException;
                        _formConfigure.Tag = typeDevice + "?CONFIG" + guid;
                        _formConfigure.TabText = typeDevice + @": " + locate;

                        ((PLA33.FormConfigure)_formConfigure).Debug = _debug;
                        ((PLA33.FormConfigure)_formConfigure).Srv = _srv;
                        ((PLA33.FormConfigure)_formConfigure).Res = _res;
                        ((PLA33.FormConfigure)_formConfigure).UnitResources = _resCommon;
                        ((PLA33.FormConfigure)_formConfigure).Guid = guid;
                        ((PLA33.FormConfigure)_formConfigure).DeviceLocate = locate;
                        ((PLA33.FormConfigure)_formConfigure).DeviceType = typeDevice;
                        ((PLA33.FormConfigure)_formConfigure).StorageParam = storageParam;
                        ((PLA33.FormConfigure)_formConfigure).ConfigurationPacket = _config[0];
                        ((PLA33.FormConfigure)_formConfigure).OnSaveStorageConfig += frmMain_OnSaveStorageConfig;
                        ((PLA33.FormConfigure)_formConfigure).FormClosed += FormClosed_PLA33FormConfigure;
                    }
                    break;
                case TYPE_DEVICE.PLA44:
                    {
                        // PLA44 request: function code, start and count are all zero, and the
                        // device's serial number is added. PLA404 and PLA34 use the same request.
                        _config = new List<byte[]> { };
                        var data = new List<Hashtable>();
                        var param = new Hashtable
                                    {
                                        { "type_device", typeDevice},
                                        { "isServiceMode", true},
                                        { "srv", _srv},
                                        { "guid", guid},
                                        { "fce", (byte) 0},
                                        { "start", (UInt16) 0},
                                        { "num", (UInt16) 0},
                                        { "serialNumber", serialNumber}
                                    };
                        data.Add(param);
                        if (_bgwReadConfig.IsBusy) return;
                        if (_debug) MessageBox.Show(@"PLA44 (" + guid + ") - before read configure", @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("LOADING_CONFIG") };
                        _bgwReadConfig.RunWorkerAsync(data);
                        _waitDlg.ShowDialog();
                        _waitDlg.Dispose();
                        lock (_locker)
                        {
                            // Here any non-empty first packet is accepted. There is no minimum
                            // length as there is for PLA33.
                            if (_config.Count == 0 || _config[0].Length == 0)
                            {
                                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        _formConfigure = new PLA44.FormConfigure { HideOnClose = false };
                        // Only the exception delegate is attached for PLA44. The form is not added
                        // to _sayFromServer.
                        _sayFromServerException += ((PLA44.FormConfigure)_formConfigure).OnServerException;
                        _formConfigure.Tag = typeDevice + "?CONFIG" + guid;
                        _formConfigure.TabText = typeDevice + @": " + locate;
                        ((PLA44.FormConfigure)_formConfigure).Debug = _debug;
                        ((PLA44.FormConfigure)_formConfigure).Srv = _srv;
                        ((PLA44.FormConfigure)_formConfigure).Res = _res;
                        ((PLA44.FormConfigure)_formConfigure).Guid = guid;
                        ((PLA44.FormConfigure)_formConfigure).DeviceLocate = locate;
                        ((PLA44.FormConfigure)_formConfigure).DeviceType = typeDevice;
                        ((PLA44.FormConfigure)_formConfigure).StorageParam = storageParam;
                        ((PLA44.FormConfigure)_formConfigure).ConfigurationPacket = _config[0];
                        ((PLA44.FormConfigure)_formConfigure).OnSaveStorageConfig += frmMain_OnSaveStorageConfig;
                        ((PLA44.FormConfigure)_formConfigure).FormClosed += FormClosedPla44FormConfigure;
                    }
                    break;
                case TYPE_DEVICE.PLA404:
                    {
                        // PLA404 follows the PLA44 path step by step. Only the form class and its
                        // close handler differ.
                        _config = new List<byte[]>();
                        var data = new List<Hashtable>();
                        var param = new Hashtable
                                    {
                                        { "type_device", typeDevice},
                                        { "isServiceMode", true},
                                        { "srv", _srv},
                                        { "guid", guid},
                                        { "fce", (byte) 0},
                                        { "start", (UInt16) 0},
                                        { "num", (UInt16) 0},
                                        { "serialNumber", serialNumber}
                                    };
                        data.Add(param);
                        if (_bgwReadConfig.IsBusy) return;
                        if (_debug) MessageBox.Show(@"PLA404 (" + guid + ") - before read configure", @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("LOADING_CONFIG") };
                        _bgwReadConfig.RunWorkerAsync(data);
                        _waitDlg.ShowDialog();
                        _waitDlg.Dispose();
                        lock (_locker)
                        {
                            if (_config.Count == 0 || _config[0].Length == 0)
                            {
                                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        _formConfigure = new PLA404.FormConfigure { HideOnClose = false };
                        // As with PLA44, only the exception delegate is attached.
                        _sayFromServerException += ((PLA404.FormConfigure)_formConfigure).OnServerException;
                        _formConfigure.Tag = typeDevice + "?CONFIG" + guid;
                        _formConfigure.TabText = typeDevice + @": " + locate;
                        ((PLA404.FormConfigure)_formConfigure).Debug = _debug;
                        ((PLA404.FormConfigure)_formConfigure).Srv = _srv;
                        ((PLA404.FormConfigure)_formConfigure).Res = _res;
                        ((PLA404.FormConfigure)_formConfigure).Guid = guid;
                        ((PLA404.FormConfigure)_formConfigure).DeviceLocate = locate;
                        ((PLA404.FormConfigure)_formConfigure).DeviceType = typeDevice;
                        ((PLA404.FormConfigure)_formConfigure).StorageParam = storageParam;
                        ((PLA404.FormConfigure)_formConfigure).ConfigurationPacket = _config[0];
                        ((PLA404.FormConfigure)_formConfigure).OnSaveStorageConfig += frmMain_OnSaveStorageConfig;
                        ((PLA404.FormConfigure)_formConfigure).FormClosed += FormClosedPla404FormConfigure;
                    }
                    break;
                case TYPE_DEVICE.PLA34:
                    {
                        // PLA34 also follows the PLA44 path, with its own form class and close
                        // handler.
                        _config = new List<byte[]> { };
                        var data = new List<Hashtable> ();
                        var param = new Hashtable
                                    {
                                        { "type_device", typeDevice},
                                        { "isServiceMode", true},
                                        { "srv", _srv},
                                        { "guid", guid},
                                        { "fce", (byte) 0},
                                        { "start", (UInt16) 0},
                                        { "num", (UInt16) 0},
                                        { "serialNumber", serialNumber}
                                    };
                        data.Add(param);
                        if (_bgwReadConfig.IsBusy) return;
                        if (_debug) MessageBox.Show(@"PLA34 (" + guid + ") - before read configure", @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("LOADING_CONFIG") };
                        _bgwReadConfig.RunWorkerAsync(data);
                        _waitDlg.ShowDialog();
                        _waitDlg.Dispose();
                        lock (_locker)
                        {
                            if (_config.Count == 0 || _config[0].Length == 0)
                            {
                                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        _formConfigure = new PLA34.FormConfigure { HideOnClose = false };
                        _sayFromServerException += ((PLA34.FormConfigure)_formConfigure).OnServerException;
                        _formConfigure.Tag = typeDevice + "?CONFIG" + guid;
                        _formConfigure.TabText = typeDevice + @": " + locate;
                        ((PLA34.FormConfigure)_formConfigure).Debug = _debug;
                        ((PLA34.FormConfigure)_formConfigure).Srv = _srv;
                        ((PLA34.FormConfigure)_formConfigure).Res = _res;
                        ((PLA34.FormConfigure)_formConfigure).Guid = guid;
                        ((PLA34.FormConfigure)_formConfigure).DeviceLocate = locate;
                        ((PLA34.FormConfigure)_formConfigure).DeviceType = typeDevice;
                        ((PLA34.FormConfigure)_formConfigure).StorageParam = storageParam;
                        ((PLA34.FormConfigure)_formConfigure).ConfigurationPacket = _config[0];
                        ((PLA34.FormConfigure)_formConfigure).OnSaveStorageConfig += frmMain_OnSaveStorageConfig;
                        ((PLA34.FormConfigure)_formConfigure).FormClosed += FormClosedPla34FormConfigure;
                    }
                    break;
                case TYPE_DEVICE.FCR:
                    {
                        // Here the reset of _config is done under _locker, and the request list
                        // comes from HWVersion.FCR_prepareReadConfig rather than a hand-built
                        // table.
                        lock (_locker) { _config = new List<byte[]> { }; }
                        if (_bgwReadConfig.IsBusy) return;
                        _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("LOADING_CONFIG") };
                        var data = HWVersion.FCR_prepareReadConfig(_srv, guid, typeDevice, true);
                        _bgwReadConfig.RunWorkerAsync(data);
                        _waitDlg.ShowDialog();
                        _waitDlg.Dispose();
                        lock (_locker)
                        {
                            if (_config.Count == 0 || _config[0].Length == 0)
                            {
                                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // The stage count is the byte at index 4 of the first packet. For example,
                        // a packet that starts 00 00 00 00 03 gives 3 stages. The check above only
                        // proves the packet is non-empty.
                        int numstage = _config[0][4];
                        if (_debug) MessageBox.Show(@"NUMSTAGE: " + numstage, @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _formConfigure = new FCR.FormConfigure { HideOnClose = false };
                        if (_debug) MessageBox.Show(@"formConfigure = new FCR.FormConfigure()", @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Unlike the other cases, these two lines use plain assignment. They
                        // replace every handler already on _sayFromServer and
                        // _sayFromServerException with this form's handlers.
                        _sayFromServer = ((FCR.FormConfigure)_formConfigure).MessageFromServer;
                        _sayFromServerException = ((FCR.FormConfigure)_formConfigure).OnServerException;
                        _formConfigure.Tag = typeDevice + "?CONFIG" + guid;
                        _formConfigure.TabText = typeDevice + @": " + locate;
                        ((FCR.FormConfigure)_formConfigure).Srv = _srv;
                        ((FCR.FormConfigure)_formConfigure).Res = _res;
                        ((FCR.FormConfigure)_formConfigure).Guid = guid;
                        ((FCR.FormConfigure)_formConfigure).DeviceLocate = locate;
                        ((FCR.FormConfigure)_formConfigure).DevVersion = HWVersion.FCR_GetVersion(guid, _config);

                        // Version 6.21 stops here with a warning. The form has already been
                        // created and attached to the delegates, but it is not shown and its save
                        // and close handlers are not connected.
                        if(((FCR.FormConfigure)_formConfigure).DevVersion.Major==6 && ((FCR.FormConfigure)_formConfigure).DevVersion.Minor==21)
                        {
                            MessageBox.Show("Configuration disabled!", "JALVIRIA PMS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        ((FCR.FormConfigure)_formConfigure).NumStages = numstage;
                        ((FCR.FormConfigure)_formConfigure).StorageParam = storageParam;
                        ((FCR.FormConfigure)_formConfigure).OnSaveStorageConfig += frmMain_OnSaveStorageConfig;
                        ((FCR.FormConfigure)_formConfigure).FormClosed += FormClosed_FCRFormConfigure;
                    }
                    break;
                case TYPE_DEVICE.GCR:
                    {
                        // Assumes newer hardware until the read shows otherwise. The flag decides
                        // below whether DevVersion is set.
                        bool hwNewVersion= true;
                        lock (_locker) { _config = new List<byte[]> { }; }
                        if (_bgwReadConfig.IsBusy) return;

                        _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("LOADING_CONFIG") };
                        // GCR first uses the same request builder as FCR, with its own device
                        // type.
                        var data = HWVersion.FCR_prepareReadConfig(_srv, guid, typeDevice, true);
                        _bgwReadConfig.RunWorkerAsync(data);
                        _waitDlg.ShowDialog();
                        _waitDlg.Dispose();
                        lock (_locker)
                        {
                            if (_config.Count == 0 || _config[0].Length == 0)
                            {
                                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        // Read from the first packet as for FCR. In this case the value is only
                        // shown in debug mode.
                        int numstage = _config[0][4];
                        if (_debug) MessageBox.Show(@"NUMSTAGE: " + numstage, @"DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // A missing or empty second packet marks older hardware. The read is then
                        // repeated with the smaller request that ICR uses: function code 3, start
                        // 20, count 2. That packet replaces the first one as the packet given to
                        // the form.
                        if (_config.Count <= 1 || _config[1].Length == 0)
                        {
                            hwNewVersion = false;
                            _config = new List<byte[]> { };
                            data = new List<Hashtable> ();
                            var param = new Hashtable
                                        {
                                            { "type_device", typeDevice},
                                            { "isServiceMode", true},
                                            { "srv", _srv},
                                            { "guid", guid},
                                            { "fce", (byte) 3},
                                            { "start", (UInt16) 20},
                                            { "num", (UInt16) 2}
                                        };
                            data.Add(param);
                            if (_bgwReadConfig.IsBusy) return;
                            _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("LOADING_CONFIG") };
                            _bgwReadConfig.RunWorkerAsync(data);
                            _waitDlg.ShowDialog();
                            _waitDlg.Dispose();
                            lock (_locker)
                            {
                                // The fallback reply must be at least 5 bytes long. Otherwise the
                                // method ends with the warning and no window.
                                if (_config.Count == 0 || _config[0].Length < 5)
                                {
                                    MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }

                        _formConfigure = new GCR.FormConfigure { HideOnClose = false };
                        _sayFromServer += ((GCR.FormConfigure)_formConfigure).MessageFromServer;
                        _sayFromServerException += ((GCR.FormConfigure)_formConfigure).OnServerException;
                        _formConfigure.Tag = typeDevice + "?CONFIG" + guid;
                        _formConfigure.TabText = typeDevice + @": " + locate;
                        ((GCR.FormConfigure)_formConfigure).Srv = _srv;
                        ((GCR.FormConfigure)_formConfigure).Res = _res;
                        ((GCR.FormConfigure)_formConfigure).Guid = guid;
                        ((GCR.FormConfigure)_formConfigure).DeviceLocate = locate;
                        ((GCR.FormConfigure)_formConfigure).DeviceType = typeDevice;
                        ((GCR.FormConfigure)_formConfigure).StorageParam = storageParam;
                        ((GCR.FormConfigure)_formConfigure).ConfigurationPacket = _config[0];

                        // Only newer hardware gets a DevVersion, from HWVersion.GCR_GetVersion
                        // over every packet read. After the fallback the property is left at
                        // whatever the form starts with.
                        if (hwNewVersion)
                        {
                            ((GCR.FormConfigure)_formConfigure).DevVersion = HWVersion.GCR_GetVersion(guid, _config);
                        }

                        ((GCR.FormConfigure)_formConfigure).OnSaveStorageConfig += frmMain_OnSaveStorageConfig;
                        ((GCR.FormConfigure)_formConfigure).FormClosed += FormClosed_GCRFormConfigure;
                    }
                    break;
                case TYPE_DEVICE.ICR:
                    {
                        // ICR reads only the short request with function code 3, start 20 and
                        // count 2. It is accepted from 5 bytes upward, the same threshold as the
                        // GCR fallback.
                        _config = new List<byte[]> { };
                        var data = new List<Hashtable> ();
                        var param = new Hashtable
                                    {
                                        { "type_device", typeDevice},
                                        { "isServiceMode", true},
                                        { "srv", _srv},
                                        { "guid", guid},
                                        { "fce", (byte) 3},
                                        { "start", (UInt16) 20},
                                        { "num", (UInt16) 2}
                                    };
                        data.Add(param);
                        if (_bgwReadConfig.IsBusy) return;
                        _waitDlg = new PleaseWaitServerDlg {Msg = _res.GetString("LOADING_CONFIG")};
                        _bgwReadConfig.RunWorkerAsync(data);
                        _waitDlg.ShowDialog();
                        _waitDlg.Dispose();
                        lock (_locker)
                        {
                            if (_config.Count == 0 || _config[0].Length < 5)
                            {
                                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), @"Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        _formConfigure = new ICR.FormConfigure { HideOnClose = false };
                        _sayFromServer += ((ICR.FormConfigure)_formConfigure).MessageFromServer;
                        _sayFromServerException += ((ICR.FormConfigure)_formConfigure).OnServerException;
                        _formConfigure.Tag = typeDevice + "?CONFIG" + guid;
						_formConfigure.TabText = typeDevice + @": " + locate;
                        ((ICR.FormConfigure)_formConfigure).Srv = _srv;
                        ((ICR.FormConfigure)_formConfigure).Res = _res;
                        ((ICR.FormConfigure)_formConfigure).Guid = guid;
                        ((ICR.FormConfigure)_formConfigure).DeviceLocate = locate;
                        ((ICR.FormConfigure)_formConfigure).DeviceType = typeDevice;
                        ((ICR.FormConfigure)_formConfigure).StorageParam = storageParam;
                        ((ICR.FormConfigure)_formConfigure).ConfigurationPacket = _config[0];
                        ((ICR.FormConfigure)_formConfigure).OnSaveStorageConfig += frmMain_OnSaveStorageConfig;
                        ((ICR.FormConfigure)_formConfigure).FormClosed += FormClosed_ICRFormConfigure;
                    }
                    break;
            }
            // With system MDI document style, the form becomes an ordinary MDI child of this
            // window. Otherwise it is docked into the main dock panel as a document tab.
            if (dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
                _formConfigure.MdiParent = this;
                _formConfigure.Show();
            }
            else
            {
                _formConfigure.Show(dockPanelMain, DockState.Document);
            }
            // Runs after the new form is shown, on both display paths.
            dockPanelMain.ResumeLayout(true, true);
        }

        /// <summary>
        /// Starts the separate evaluation executable. The device type, guid, location and version
        /// passed in are not used.
        /// </summary>
        private void frmDevices_OnShowDataEvalSQL(TYPE_DEVICE typeDevice, string guid, string locate, DeviceVersion devVersion)
        {
            try
            {
                // The executable is looked for in the directory of the running application. The
                // path of this application's configuration file is passed as its only argument.
                string program = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "torviTo.exe");
                Process.Start(program, _configFile.ExeConfigFilename);
            }
            catch
            {
                MessageBox.Show(@"Nelze nalézt modul PMS Eval", _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Zavola se pokud uzivatel vybral disk ze seznamu disku.
        /// Zavola se dialog pro stahovani dat a zahaji se stahovani dat.
        /// </summary>
        /// <param name="selectedDeviceId">Interni identifikator disku v OS Windows</param>
        private void FrmDevices_OnSelectedDrive(TYPE_DEVICE typeDevice, string guid, string locate, string selectedDeviceId)
        {
            // The download is started on the server before the dialog opens. The modal progress
            // form is given the same server object and guid, and the handler returns only when
            // that form is closed.
            _srv.StartDownloadingDataFromPlaUsb(typeDevice, guid, locate, selectedDeviceId);
            var dlg = new WpdDownloadProgressForm(_res, guid) { Server = _srv };
            dlg.ShowDialog();
        }
	}
}
