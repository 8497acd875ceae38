/*
 * Handles the main window's menu commands (communication setup, server restart, about, update,
 * firmware and help) and manages the docked windows for online device monitoring. The device panel
 * is looked up by its tag and reused if it exists; otherwise it is built, wired to the main form's
 * handlers and docked. The panel opens a tree window per device, and a page chosen in that tree
 * raises a hashtable that the PLA44, PLA34 or PLA404 handler turns into a value window keyed by
 * type, guid and page. Opening a value window builds that page's list of online files, marks the
 * device in the panel and passes the list to the server. PLA44 FTP file selections are kept in
 * _listOnlineFtpFiles as one bit mask per guid; a restart clears the masks, and the mask is sent
 * to the server after each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PMS
    {
    public partial class FrmMain : Form
        {
        #region Event CommunicationToolStripMenuItemClick
        /// <summary>
        /// Settings are edited on a copy of the server dataset, so cancelling the dialog leaves
        /// _srv.DSserver untouched. Only OK with changes pushes the copy into the server and
        /// restarts it.
        /// </summary>
        private void CommunicationToolStripMenuItemClick( object sender, EventArgs e )
            {
            // The using block disposes the dialog also on the early return and when an exception
            // is caught below.
            using( var frmEditComm = new frmEditComm() )
                {
                frmEditComm.RES = _res;

                // Any exception from the copy, the dialog, the configuration calls or the restart
                // ends up in the catch, which resets the cursor and shows the message.
                try
                    {
                    // Create copy of original dataset before showing window 
                    frmEditComm.DataSetServer = (PMSdsServer)_srv.DSserver.Copy();

                    // Show setting form
                    if( frmEditComm.ShowDialog() != DialogResult.OK )
                        return;

                    // With OK but no changes the server keeps running, and only the menu state
                    // below is refreshed.
                    if( frmEditComm.IsCommSetupChanged )
                        {
                        // Zobrazit kurzor premavajici "Wait"
                        PMSInvoke.InvokeSetWaitCursor( this, Cursors.WaitCursor );

                        // User hit OK and we have changes 
                        _srv.SetDevConfigure( frmEditComm.DataSetServer );
                        // Device and communication configuration both come from the same edited
                        // copy. The stop and start that follow make the server run with it.
                        _srv.SetCommConfigure( frmEditComm.DataSetServer );

                        // The device panel is reloaded only after StartServer returns, so it reads
                        // the dataset of the restarted server.
                        _srv.StopServer();
                        _srv.StartServer();

                        // Aktualizovat form pozorovatele o zmene
                        _frmDevices.ReloadDataGrid( _srv.DSserver );
                        // The cursor is reset here only on the changed path, because only that
                        // path set the wait cursor.
                        PMSInvoke.InvokeSetWaitCursor( this, Cursors.Default );
                        }

                    // Editing a device needs at least one communication entry, so an empty comm
                    // table disables the menu item. This runs after any OK, changed or not, and
                    // reads the edited copy.
                    editDeviceToolStripMenuItem.Enabled = frmEditComm.DataSetServer.DataTableComm.Count > 0;
                    }
                catch( Exception ex )
                    {
                    // The failure may have happened after the wait cursor was set, so the cursor
                    // is reset in every error case.
                    PMSInvoke.InvokeSetWaitCursor( this, Cursors.Default );
                    MessageBox.Show( ex.Message, _res.GetString( "APP_CAPTION" ), MessageBoxButtons.OK,
                        MessageBoxIcon.Error );
                    }
                }
            }
        #endregion

        #region Event RestartServerToolStripMenuItemClick
        /// <summary>
        /// Asks for confirmation, then turns off every bit in each tracked PLA44 FTP mask before
        /// restarting, so no file selection from before the restart stays set in
        /// _listOnlineFtpFiles.
        /// </summary>
        private void RestartServerToolStripMenuItemClick( object sender, EventArgs e )
            {
            if( MessageBox.Show( "Really restart Contoso PMS server?", "PMS server", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question ) != DialogResult.Yes )
                return;

            // The GuidBitArray entries stay in the list with all bits off; later selections for
            // the same guid reuse them.
            foreach( GuidBitArray p44GuidBit in _listOnlineFtpFiles )
                p44GuidBit.SetBitAllOff();

            _srv.RestartServer( false );
            }
        #endregion

        #region Event AboutToolStripMenuItemClick
        /// <summary>
        /// The about box is modal and gets the same resource set as the main form.
        /// </summary>
        private void AboutToolStripMenuItemClick( object sender, EventArgs e )
            {
            using( var frmAbout = new frmAbout() )
                {
                frmAbout.Res = _res;
                frmAbout.ShowDialog();
                }
            }
        #endregion

        #region Event UpdateInfoToolStripMenuItemClick
        /// <summary>
        /// Passes no update info, so frmUpdate keeps its own default UpdateInfo.
        /// </summary>
        private void UpdateInfoToolStripMenuItemClick( object sender, EventArgs e )
            {
            ShowUpdateForm();
            }

        /// <summary>
        /// A null updateInfo leaves the dialog's UpdateInfo property as it is instead of assigning
        /// null to it.
        /// </summary>
        private void ShowUpdateForm(UpdateInfo updateInfo = null)
        {
            using (var frmUpdate = new frmUpdate())
            {
                frmUpdate.Res = _res;
                if (updateInfo != null)
                {
                    frmUpdate.UpdateInfo = updateInfo;
                }
                frmUpdate.ShowDialog();
            }
        }
        #endregion

        #region Event CheckFirmwareUpdatesToolStripMenuItemClick
        /// <summary>
        /// The firmware update dialog is modal and is disposed when it closes.
        /// </summary>
        private void checkFirmwareUpdatesToolStripMenuItem_Click( object sender, EventArgs e )
            {
            using( var frmUpdateFirmware = new frmUpdateFirmware() )
                {
                frmUpdateFirmware.Res = _res;
                frmUpdateFirmware.ShowDialog();
                }
            }
        #endregion

        #region Event HelpToolStripMenuItemHelpClick
        private void helpToolStripMenuItemHelp_Click( object sender, EventArgs e )
            {
            // The path is built from the executable's directory, so the manual must sit in a Help
            // folder next to it. Process.Start opens the file with the viewer registered for PDF
            // files.
            System.Diagnostics.Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + @"\Help\pmshelp.pdf");
            }
        #endregion

        #region Method ShowFrmDevices
        /// <summary>
        /// Shows the device panel. A document tagged FRM_DEVICES is reused; otherwise, if needed,
        /// the method waits for the server, then builds the panel, wires its events, docks it and
        /// loads its grid. MtpSupport is set on both paths.
        /// </summary>
        private void ShowFrmDevices()
            {
            _frmDevices = FindDocument("FRM_DEVICES") as FrmDevices;

            if( _frmDevices != null )
                {
                // A reused panel is taken out of service mode and refreshed from the server's
                // current dataset.
                _frmDevices.SetServiceMode( false );
                _frmDevices.Show();
                _frmDevices.ReloadDataGrid( _srv.DSserver );
                }
            else
                {
                // A new panel is built only when the server is ready. A background thread watches
                // the server while the modal wait dialog blocks the UI thread.
                if( !_srv.IsServerReady )
                    {
                    _pleaseWaitServerDlg = new PleaseWaitServerDlg();
                    var thr = new Thread( ThreadTestWaitOnlineServerDevice );
                    // As a background thread it does not keep the process alive if the main window
                    // closes.
                    thr.IsBackground = true;
                    thr.Start();
                    // Abort from the wait dialog means the server did not come up. The user sees
                    // the FirebirdFailedToStart message, the main form closes and no panel is
                    // built.
                    if( _pleaseWaitServerDlg.ShowDialog() == DialogResult.Abort )
                        {
                        MessageBox.Show( _res.GetString( "FirebirdFailedToStart" ),
                            _res.GetString( "Error" ),
                            MessageBoxButtons.OK, MessageBoxIcon.Error );
                        Close();
                        return;
                        }
                    }

                // The FRM_DEVICES Tag is the key used by FindDocument above, so the next call
                // finds this panel and takes the reuse path.
                _frmDevices = new FrmDevices( this )
                                  {
                                      Tag = "FRM_DEVICES",
                                      RES = _res,
                                      FIREBIRD = _firebird,
                                      Text = _res.GetString( "TEXTPANELLEFT" )
                                  };

                _frmDevices.SetServiceMode( false );
                // These handlers send the panel's requests for the online, configuration, SQL, USB
                // drive and online device info views to the main window.
                _frmDevices.DelegateShowFormReadDevice += frmDevices_OnShowOnline;
                _frmDevices.DelegateShowFormConfigDevice += frmDevices_OnShowConfiguration;
                _frmDevices.DelegateShowFormSQL += frmDevices_OnShowDataEvalSQL;
                _frmDevices.PlaUsbSelectedEvent += FrmDevices_OnSelectedDrive;
                _frmDevices.FormClosed += FormClosedFrmDevices;

                _frmDevices.ShowOnlineDeviceInfo += FrmDevices_OnShowOnlineDeviceInfo;

                // Layout stays suspended while the panel is attached and is resumed only after the
                // first data load.
                dockPanelMain.SuspendLayout( true );
                // In system MDI mode the panel is a plain MDI child. In docking mode it docks on
                // the left, and HideOnClose hides it instead of disposing it when the user closes
                // it.
                if( dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi )
                    {
                    _frmDevices.MdiParent = this;
                    _frmDevices.Show();
                    }
                else
                    {
                    _frmDevices.Size = new Size( 100, 600 );
                    _frmDevices.HideOnClose = true;
                    _frmDevices.Show( dockPanelMain, DockState.DockLeft );
                    }

                // A failed first load is only written to the console. The panel stays shown and
                // the layout is still resumed.
                try
                    {
                    _frmDevices.ReloadDataGrid( _srv.DSserver );
                    }
                catch( Exception exception )
                    {
                    Console.WriteLine( exception.Message );
                    }

                dockPanelMain.ResumeLayout( true, true );
                }

            // Set on both the reuse and the create path, so the panel always has the current MTP
            // setting.
            _frmDevices.MtpSupport = _mtpSupport;
            }
        #endregion

        /// <summary>
        /// Monitoring of a device (button or double click in the device panel): for a PLA44,
        /// PLA34 or PLA404 the tree of its online pages, one window per device; a page chosen in
        /// the tree opens its value window. The other types have no online pages.
        /// </summary>
        private void frmDevices_OnShowOnline( TYPE_DEVICE typeDevice, string guid, string locate, DeviceVersion devVersion )
            {
            // Tree windows are keyed by type, "?TREE" and guid (for example "PLA44?TREE" followed
            // by the guid), so each device has at most one tree. A tree that already exists is
            // only shown again.
            DockContent tree = FindDocument( typeDevice + "?TREE" + guid ) as DockContent;
            if( tree == null )
                {
                switch( typeDevice )
                    {
                    case TYPE_DEVICE.PLA44:
                        // The new tree is also stored in _formPla44TreeValues, so this field holds
                        // the tree created last for any PLA44 device. The PLA34 and PLA404 fields
                        // below work the same way.
                        _formPla44TreeValues = new PLA44.FormPLA44TreeValues { DeviceType = typeDevice, DeviceLocate = locate, GUID = guid, DevVersion = devVersion, RES = _res };
                        _formPla44TreeValues.OnShowPla44Form += formTreeValues_OnShowPLA44forms;
                        _formPla44TreeValues.FormClosed += FormPla44TreeValuesFormClosed;
                        tree = _formPla44TreeValues;
                        break;
                    case TYPE_DEVICE.PLA34:
                        _formPla34TreeValues = new PLA34.FormPLA34TreeValues { DeviceType = typeDevice, DeviceLocate = locate, GUID = guid, DevVersion = devVersion, RES = _res };
                        _formPla34TreeValues.OnShowPLA34form += formTreeValues_OnShowPLA34forms;
                        _formPla34TreeValues.FormClosed += FormPla34TreeValuesFormClosed;
                        tree = _formPla34TreeValues;
                        break;
                    case TYPE_DEVICE.PLA404:
                        _formPla404TreeValues = new PLA404.FormPLA404TreeValues { DeviceType = typeDevice, DeviceLocate = locate, GUID = guid, DevVersion = devVersion, RES = _res };
                        _formPla404TreeValues.OnShowPla404Form += formTreeValues_OnShowPLA404forms;
                        _formPla404TreeValues.FormClosed += FormPla404TreeValuesFormClosed;
                        tree = _formPla404TreeValues;
                        break;
                    // Other device types have no tree, so nothing is created or shown.
                    default:
                        return;
                    }
                // Tag and TabText are set only on a new tree. The Tag must match the key searched
                // above.
                tree.Tag = typeDevice + "?TREE" + guid;
                tree.TabText = typeDevice + ": " + locate;
                }
            // DockRight is requested on every call, including for a tree that was found again.
            tree.Show( dockPanelMain, DockState.DockRight );
            }

        /// <summary>
        /// Event od formTreeValues zobrazit on-line o PLA44
        /// </summary>
        /// <param name="ht"></param>
        private void formTreeValues_OnShowPLA44forms( Hashtable ht )
            {
            DockContent findedPlaForm = null;

            // The tree's hashtable carries type_device, locate_device, guid, nodetag and
            // dev_version. Each entry is cast directly, so a missing or wrongly typed entry throws
            // here.
            TYPE_DEVICE typeDevice = (TYPE_DEVICE)ht[ "type_device" ];
            string locateDevice = (string)ht[ "locate_device" ];
            string guid = (string)ht[ "guid" ];
            PLA44Enum.ONLINE_PAGE nodeTag = (PLA44Enum.ONLINE_PAGE)ht[ "nodetag" ];

            var devVersion = (DeviceVersion)ht[ "dev_version" ];

            // Only the PLA44 type searches for an open window. For any other type findedPlaForm
            // stays null and a new PLA44 value window is built.
            switch( typeDevice )
                {
                case TYPE_DEVICE.PLA44:
                    // Value windows are keyed by type, guid and page joined with "|" (for example
                    // "PLA44|" + guid + "|DispPower"), so each page of a device has at most one
                    // window.
                    findedPlaForm = FindDocument( typeDevice + "|" + guid + "|" + nodeTag ) as PLA44.FormPLA44Value;
                    break;
                }

            if( findedPlaForm != null )
                {
                findedPlaForm.Show( dockPanelMain );
                }
            else
                {
                // Refresh interval, digit style and number of valid digits are passed from the
                // main form's online settings when the window is constructed.
                _formPla44Value = new PLA44.FormPLA44Value( _onlineRefreshInterval, _onlineDigitsStyle, _onlineValidDigits )
                                  {
                                      Tag = typeDevice + "|" + guid + "|" + nodeTag,
                                      NodeTag = nodeTag,
                                      DeviceType = typeDevice,
                                      DeviceLocate = locateDevice,
                                      SRV = _srv,
                                      RES = _res,
                                      RES_Common = _resCommon,
                                      GUID = guid,
                                      DevVersion = devVersion,
                                  };

                _formPla44Value.FormClosed += FormClosedFormPla44Value;

                // Graph events are wired by page. Value, common, power and energy pages feed
                // three-phase values. Harmonic and interharmonic pages feed harmonic values. The
                // interharmonic spectrum page uses the three-phase feed. Voltage, current, 3F, PQ,
                // frequency and phasor pages get no graph events, and neither does any page not
                // listed.
                switch( nodeTag )
                    {
                    case PLA44Enum.ONLINE_PAGE.DispPQval:
                        _formPla44Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla44Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispCommon:
                        _formPla44Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla44Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispPower:
                        _formPla44Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla44Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispEnergy:
                        _formPla44Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla44Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispUN:
                    case PLA44Enum.ONLINE_PAGE.DispIN:
                    case PLA44Enum.ONLINE_PAGE.DispPQ3F:
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispPQf:
                    case PLA44Enum.ONLINE_PAGE.DispPQUI:
                    case PLA44Enum.ONLINE_PAGE.DispVIP:
                    case PLA44Enum.ONLINE_PAGE.DispFreq:
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispHarmonicsU:
                    case PLA44Enum.ONLINE_PAGE.DispHarmonicsI:
                    case PLA44Enum.ONLINE_PAGE.DispInHarmonicsU:
                    case PLA44Enum.ONLINE_PAGE.DispInHarmonicsI:
                    case PLA44Enum.ONLINE_PAGE.DispHarmonicsMeter:
                    case PLA44Enum.ONLINE_PAGE.DispHarmonicsPhasor:
                    case PLA44Enum.ONLINE_PAGE.DispInter_HarmonicsU:
                    case PLA44Enum.ONLINE_PAGE.DispInter_HarmonicsI:
                    case PLA44Enum.ONLINE_PAGE.DispInter_HarmonicsP:
                    case PLA44Enum.ONLINE_PAGE.DispInterHarmWindow1:
                    case PLA44Enum.ONLINE_PAGE.DispInterHarmWindow2:
                        _formPla44Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla44Value.OnGraphAddHarmValue += formOnline_OnGraphAddHarmValue;
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispInter_HarmonicsSpectrum:
                        _formPla44Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla44Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA44Enum.ONLINE_PAGE.DispPhasor:
                        break;
                    }


                // The page's list of online files is built before the window is shown. The device
                // is marked as having online windows only when that list is not empty, and the
                // server is set online for this guid with the same list.
                List<Pla44SelectedOnlineFile> tempc = Pla44OnlineWindows.SetListOfOnlineFiles( guid, nodeTag, true );
                _frmDevices.OnlineWindows[ guid ] = tempc.Count > 0;

                _srv.Pla44SetOnlineStatus( guid, true, tempc );
                // New windows dock as tabbed documents. A window found again above is shown
                // without a dock state.
                _formPla44Value.Show( dockPanelMain, DockState.Document );
                }
            }

        /// <summary>
        /// Event od formTreeValues zobrazit on-line o PLA34
        /// </summary>
        /// <param name="ht"></param>
        private void formTreeValues_OnShowPLA34forms( Hashtable ht )
            {
            DockContent findedPlaForm = null;

            // Same steps as the PLA44 handler, with the PLA34 page enum and value window. The same
            // hashtable keys and direct casts apply, so a missing entry throws.
            TYPE_DEVICE typeDevice = (TYPE_DEVICE)ht[ "type_device" ];
            string locateDevice = (string)ht[ "locate_device" ];
            string guid = (string)ht[ "guid" ];
            PLA34Enum.ONLINE_PAGE nodeTag = (PLA34Enum.ONLINE_PAGE)ht[ "nodetag" ];

            var devVersion = (DeviceVersion)ht[ "dev_version" ];

            switch( typeDevice )
                {
                case TYPE_DEVICE.PLA34:
                    // Same key format as for PLA44, so PLA34 page windows are unique per device
                    // and page.
                    findedPlaForm = FindDocument( typeDevice + "|" + guid + "|" + nodeTag ) as PLA34.FormPLA34Value;
                    break;
                }

            if( findedPlaForm != null )
                {
                findedPlaForm.Show( dockPanelMain );
                }
            else
                {
                _formPla34Value = new PLA34.FormPLA34Value( _onlineRefreshInterval, _onlineDigitsStyle, _onlineValidDigits )
                                  {
                                      Tag = typeDevice + "|" + guid + "|" + nodeTag,
                                      NodeTag = nodeTag,
                                      DeviceType = typeDevice,
                                      DeviceLocate = locateDevice,
                                      SRV = _srv,
                                      RES = _res,
                                      RES_Common = _resCommon,
                                      GUID = guid,
                                      DevVersion = devVersion,
                                  };

                _formPla34Value.FormClosed += FormClosedFormPla34Value;

                // Pages are grouped as for PLA44. DispInterHarmSpec uses the three-phase value
                // feed, and DispPhasor gets no graph events.
                switch( nodeTag )
                    {
                    case PLA34Enum.ONLINE_PAGE.DispPQval:
                        _formPla34Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla34Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispCommon:
                        _formPla34Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla34Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispPower:
                        _formPla34Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla34Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispEnergy:
                        _formPla34Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla34Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispUN:
                    case PLA34Enum.ONLINE_PAGE.DispIN:
                    case PLA34Enum.ONLINE_PAGE.DispPQ3f:
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispPQf:
                    case PLA34Enum.ONLINE_PAGE.DispPQUI:
                    case PLA34Enum.ONLINE_PAGE.DispVIP:
                    case PLA34Enum.ONLINE_PAGE.DispFreq:
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispHarmonicsU:
                    case PLA34Enum.ONLINE_PAGE.DispHarmonicsI:
                    case PLA34Enum.ONLINE_PAGE.DispInHarmonicsU:
                    case PLA34Enum.ONLINE_PAGE.DispInHarmonicsI:
                    case PLA34Enum.ONLINE_PAGE.DispHarmonicsMeter:
                    case PLA34Enum.ONLINE_PAGE.DispHarmonicsPhasor:
                    case PLA34Enum.ONLINE_PAGE.DispInterHarmU:
                    case PLA34Enum.ONLINE_PAGE.DispInterHarmI:
                    case PLA34Enum.ONLINE_PAGE.DispInterHarmP:
                    case PLA34Enum.ONLINE_PAGE.DispInterHarmWindow1:
                    case PLA34Enum.ONLINE_PAGE.DispInterHarmWindow2:
                        _formPla34Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla34Value.OnGraphAddHarmValue += formOnline_OnGraphAddHarmValue;
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispInterHarmSpec:
                        _formPla34Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla34Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA34Enum.ONLINE_PAGE.DispPhasor:
                        break;
                    }


                // The PLA34 file list has the Pla44SelectedOnlineFile element type and goes to the
                // same Pla44SetOnlineStatus call as PLA44 devices. An empty list still sets the
                // status but leaves the panel flag false.
                List<Pla44SelectedOnlineFile> tempc = Pla34OnlineWindows.SetListOfOnlineFiles( guid, nodeTag, true );
                _frmDevices.OnlineWindows[ guid ] = tempc.Count > 0;

                _srv.Pla44SetOnlineStatus( guid, true, tempc );

                _formPla34Value.Show( dockPanelMain, DockState.Document );
                }
            }

        /// <summary>
        /// Event od formTreeValues zobrazit on-line o PLA404
        /// </summary>
        /// <param name="ht"></param>
        private void formTreeValues_OnShowPLA404forms( Hashtable ht )
            {
            DockContent findedPlaForm = null;

            // Same steps as the PLA44 handler, with the PLA404 page enum and value window.
            TYPE_DEVICE typeDevice = (TYPE_DEVICE)ht[ "type_device" ];
            string locateDevice = (string)ht[ "locate_device" ];
            string guid = (string)ht[ "guid" ];
            PLA404Enum.ONLINE_PAGE nodeTag = (PLA404Enum.ONLINE_PAGE)ht[ "nodetag" ];

            var devVersion = (DeviceVersion)ht[ "dev_version" ];

            switch( typeDevice )
                {
                case TYPE_DEVICE.PLA404:
                    findedPlaForm = FindDocument( typeDevice + "|" + guid + "|" + nodeTag ) as PLA404.FormPLA404Value;
                    break;
                }

            if( findedPlaForm != null )
                {
                findedPlaForm.Show( dockPanelMain );
                }
            else
                {
                _formPla404Value = new PLA404.FormPLA404Value( _onlineRefreshInterval, _onlineDigitsStyle, _onlineValidDigits )
                                   {
                                       Tag = typeDevice + "|" + guid + "|" + nodeTag,
                                       NodeTag = nodeTag,
                                       DeviceType = typeDevice,
                                       DeviceLocate = locateDevice,
                                       SRV = _srv,
                                       RES = _res,
                                       RES_Common = _resCommon,
                                       GUID = guid,
                                       DevVersion = devVersion,
                                   };

                _formPla404Value.FormClosed += FormClosedFormPla404Value;

                // There is no energy or phasor case here, so those pages, like any page not
                // listed, get no graph events.
                switch( nodeTag )
                    {
                    case PLA404Enum.ONLINE_PAGE.DispPQval:
                        _formPla404Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla404Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA404Enum.ONLINE_PAGE.DispCommon:
                        _formPla404Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla404Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA404Enum.ONLINE_PAGE.DispPower:
                        _formPla404Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla404Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    case PLA404Enum.ONLINE_PAGE.DispUN:
                    case PLA404Enum.ONLINE_PAGE.DispIN:
                    case PLA404Enum.ONLINE_PAGE.DispPQ3f:
                        break;
                    case PLA404Enum.ONLINE_PAGE.DispPQf:
                    case PLA404Enum.ONLINE_PAGE.DispPQUI:
                    case PLA404Enum.ONLINE_PAGE.DispVIP:
                    case PLA404Enum.ONLINE_PAGE.DispFreq:
                        break;
                    case PLA404Enum.ONLINE_PAGE.DispHarmonicsU:
                    case PLA404Enum.ONLINE_PAGE.DispHarmonicsI:
                    case PLA404Enum.ONLINE_PAGE.DispInHarmonicsU:
                    case PLA404Enum.ONLINE_PAGE.DispInHarmonicsI:
                    case PLA404Enum.ONLINE_PAGE.DispHarmonicsMeter:
                    case PLA404Enum.ONLINE_PAGE.DispHarmonicsPhasor:
                    case PLA404Enum.ONLINE_PAGE.DispInterHarmU:
                    case PLA404Enum.ONLINE_PAGE.DispInterHarmI:
                    case PLA404Enum.ONLINE_PAGE.DispInterHarmP:
                    case PLA404Enum.ONLINE_PAGE.DispInterHarmWindow1:
                    case PLA404Enum.ONLINE_PAGE.DispInterHarmWindow2:
                        _formPla404Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla404Value.OnGraphAddHarmValue += formOnline_OnGraphAddHarmValue;
                        break;
                    case PLA404Enum.ONLINE_PAGE.DispInterHarmSpec:
                        _formPla404Value.OnShowGraph += formOnline_OnShowGraph;
                        _formPla404Value.OnGraphAddValue += formOnline_OnGraphAdd3Fvalue;
                        break;
                    }


                // As for PLA34, the file list is passed to Pla44SetOnlineStatus, and the device is
                // flagged as online only when the list has entries.
                List<Pla44SelectedOnlineFile> tempc = Pla404OnlineWindows.SetListOfOnlineFiles( guid, nodeTag, true );
                _frmDevices.OnlineWindows[ guid ] = tempc.Count > 0;

                _srv.Pla44SetOnlineStatus( guid, true, tempc );

                _formPla404Value.Show( dockPanelMain, DockState.Document );
                }
            }

        /// <summary>
        /// Event od frmMain o změne stavu vybraného souboru FTP z PLA44 v on-line
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="indexFile"></param>
        /// <param name="status"></param>
        private void frmMain_OnSelectOnlineFTPfiles( string guid, int indexFile, bool status )
            {
            // There is one GuidBitArray per device guid. An entry is added only when none exists,
            // so Find always sees at most one match.
            var temp = _listOnlineFtpFiles.Find( p => p.Guid == guid );

            // A window id is tracked only after its first file is selected; a deselect for an
            // unknown guid has no mask to change.
            if( temp == null && !status )
                return;

            // First selection for a guid: a mask with one bit per PLA44 FTP file is created with
            // all bits off, and only the chosen index is set. For example, with 5 FTP files and
            // index 2, only bit 2 of bits 0 to 4 is on.
            if( temp == null & status )
                {
                var bt = new BitArray( PLA44class.FTPfiles().Count );
                temp = new GuidBitArray( guid, bt );
                temp.SetBit( indexFile, true );
                _listOnlineFtpFiles.Add( temp );
                }
            else
                {
                if( !status )
                    {
                    // Counts this device's open PLA44 value windows whose IndexFile is 0, by
                    // matching their Tag against "PLA44|" plus the guid. Contents with a null Tag
                    // are skipped.
                    var countHistory = dockPanelMain.Contents.Select( content => new { content, s = (string)content.DockHandler.Form.Tag } )
                        .Where( c => c.s != null && c.s.Contains( "PLA44" + "|" + guid ) )
                        .Select( c => c.content )
                        .Count( content => ( content as PLA44.FormPLA44Value ).IndexFile == 0 );
                    // A deselect clears the bit only while fewer than two such windows are open.
                    // For example, with two windows at IndexFile 0 the count is 2 and the bit
                    // stays set.
                    if( countHistory < 2 )
                        temp.SetBit( indexFile, false );
                    }
                else
                    {
                    temp.SetBit( indexFile, true );
                    }
                }

            // The whole mask for the guid is sent to the server after every accepted change,
            // including the first selection.
            _srv.Pla44SetFtpDeviceBitMask( guid, temp.BitArray );
            }
        }
    }
