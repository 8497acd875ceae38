/*
 * Routes live measurement values from the online-measurement windows to the graph window they
 * belong to, and removes event wiring when child windows close. Each graph window is found through
 * FindDocument by a tag built from "GRAPH?", the graph type name and the device GUID. A value is
 * dropped when no window with that tag and class is open. Closing a device value window recounts
 * that device's remaining windows and tells the server whether to keep reading it online. The rest
 * manages the server wait dialog, named event pairs per device, closing or disabling documents
 * from any thread, and the flash download progress bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Remoting;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PMS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// обработчик события LoadAddGraph3Fvalue окна FormPLA33Value
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="typeGraph"></param>
        /// <param name="phase"></param>
        /// <param name="val"></param>
        private void formOnline_OnGraphAdd3Fvalue(string guid, GRAPH_TYPE typeGraph, int phase, float val)
        {
            // The enum contributes its name, so for GRAPH_TYPE.UNI and GUID g the key is
            // "GRAPH?UNIg". It must match the Tag the graph window was opened with, character for
            // character.
            string key = "GRAPH?" + typeGraph + guid;
            // The sums' graphs (Total 3F) are fed by formOnline_OnGraphAddValue.
            formOnline_OnGraphAddValue(guid, typeGraph, phase, val);

            // A type that appears neither in this switch nor in the switch of
            // formOnline_OnGraphAddValue is ignored without notice.
            switch (typeGraph)
            {
                case GRAPH_TYPE.UNI:
                    // The pattern check also skips the value when no window with this tag is open
                    // or when the window has a different class.
                    if (FindDocument(key) is FrmGraphUNI f0)
                        f0.AddValue(phase, val);
                    break;
                case GRAPH_TYPE.VOLT1:
                    if (FindDocument(key) is FrmGraphVoltageType1 f1)
                        f1.AddValue(phase, val);
                    break;
                case GRAPH_TYPE.VOLT2:
                    if (FindDocument(key) is FrmGraphVoltageType2 f2)
                        f2.AddValue(phase, val);
                    break;
                case GRAPH_TYPE.THDU:
                    if (FindDocument(key) is FrmGraphTHDU f4)
                        f4.AddValue(phase, val);
                    break;
                case GRAPH_TYPE.COSFI:
                    if (FindDocument(key) is FrmGraphCosFi f5)
                        f5.AddValue(phase, val);
                    break;
                // Frequency, power factor and neutral current graphs take a single series, so the
                // phase argument is dropped for them.
                case GRAPH_TYPE.FREQ:
                    if (FindDocument(key) is FrmGraphFREQ f6)
                    {
                        f6.AddValue(val);
                    }
                    break;
                case GRAPH_TYPE.POWERFACTOR:
                    if (FindDocument(key) is FrmGraphPowerFactor f7)
                    {
                        f7.AddValue(val);
                    }
                    break;
                case GRAPH_TYPE.THDU3:
                    if (FindDocument(key) is FrmGraphCurrentType1 f8)
                    {
                        f8.AddValue(phase, val);
                    }
                    break;
                case GRAPH_TYPE.THDI:
                    if (FindDocument(key) is FrmGraphTHDI f10)
                    {
                        f10.AddValue(phase, val);
                    }
                    break;
                case GRAPH_TYPE.CURRNULL:
                    if (FindDocument(key) is FrmGraphCURRNULL fCurrNull)
                    {
                        fCurrNull.AddValue(val);
                    }
                    break;
                case GRAPH_TYPE.APPPOWER:
                    if (FindDocument(key) is FrmGraphApparentPower fApPow)
                    {
                        fApPow.AddValue(phase, val);
                    }
                    break;
                case GRAPH_TYPE.ACTPOWERCON:
                    if (FindDocument(key) is FrmGraphMainConsumption fMainConsumption)
                    {
                        fMainConsumption.AddValue(phase, val);
                    }
                    break;
                case GRAPH_TYPE.REACTPOWERCON:
                    if (FindDocument(key) is FrmGraphReactiveConsumption fReactiveConsumption)
                    {
                        fReactiveConsumption.AddValue(phase, val);
                    }
                    break;
                case GRAPH_TYPE.REACTPOWERSUP:
                    if (FindDocument(key) is FrmGraphReactiveSupply fReactiveSupply)
                    {
                        fReactiveSupply.AddValue(phase, val);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles values that carry no per-phase series: the sums' graphs receive only val. The
        /// two harmonic graphs also accept a value here, but always into row 0; other rows arrive
        /// through FormOnlineOlDonGraphAddHarmValue.
        /// </summary>
        private void formOnline_OnGraphAddValue(string guid, GRAPH_TYPE typeGraph, int phase, float val)

        {
            string key = "GRAPH?" + typeGraph + guid;

            switch (typeGraph)
            {
                case GRAPH_TYPE.APPPOWERSUM:
                    if (FindDocument(key) is FrmGraphApparentPowerSum f18)
                        f18.AddValue(val);
                    break;
                case GRAPH_TYPE.ACTPOWERSUM:
                    if (FindDocument(key) is FrmGraphActivePowerSum f19)
                        f19.AddValue(val);
                    break;
                case GRAPH_TYPE.REACTPOWERSUM:
                    if (FindDocument(key) is FrmGraphReactivePowerSum f20)
                        f20.AddValue(val);
                    break;
                case GRAPH_TYPE.COSFISUM:
                    if (FindDocument(key) is FrmGraphCosFiSum f21)
                        f21.AddValue(val);
                    break;
                case GRAPH_TYPE.APPCURRSUM:
                    if (FindDocument(key) is FrmGraphApparentCurrSum f22)
                        f22.AddValue(val);
                    break;
                case GRAPH_TYPE.THDISUM:
                    if (FindDocument(key) is FrmGraphTHDISum f23)
                        f23.AddValue(val);
                    break;
                case GRAPH_TYPE.VOLTSUM:
                    if (FindDocument(key) is FrmGraphEffectiveVoltageSum f24)
                        f24.AddValue(val);
                    break;
                case GRAPH_TYPE.THDUSUM:
                    if (FindDocument(key) is FrmGraphTHDUSum f25)
                        f25.AddValue(val);
                    break;
                // For the harmonic graphs the AddValue arguments are row, phase and value, and the
                // row is fixed to 0 on this path.
                case GRAPH_TYPE.VOLTHARM:
                    if (FindDocument(key) is FrmGraphVoltageHarm f15)
                    {
                        f15.AddValue(0, phase, val);
                    }
                    break;
                case GRAPH_TYPE.CURRHARM:
                    if (FindDocument(key) is FrmGraphCurrentHarm f17)
                    {
                        f17.AddValue(0, phase, val);
                    }
                    break;
            }
        } //formOnline_OnGraphAddValue

        /// <summary>
        /// Only UNIHARM is handled here. The whole table is passed to the 64-harmonic graph
        /// window.
        /// </summary>
        private void formOnline_OnGraphAddHarmValue(string guid, GRAPH_TYPE typeGraph, DataTable dt)
        {
            // Uses the same "GRAPH?" + type + GUID key as the other graph handlers. Any type other
            // than UNIHARM is ignored.
            string key = "GRAPH?" + typeGraph + guid;
            switch (typeGraph)
            {
                case GRAPH_TYPE.UNIHARM:
                    if (FindDocument(key) is FrmGraphUNIharm64 f15)
                    {
                        f15.AddValue(dt);
                    }
                    break;
            }
        }

        /// <summary>
        /// Событие AddGraphHarmValue добавление данных для построения графиков гармоник
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="typeGraph"></param>
        /// <param name="phase"></param>
        /// <param name="row"></param>
        /// <param name="val1"></param>
        private void FormOnlineOlDonGraphAddHarmValue(string guid, GRAPH_TYPE typeGraph, int phase, int row, float val1)
        {
            // Uses the same key rule as the other graph handlers, but the caller supplies the row.
            // For example, row 3, phase 1 and value 2.5 for VOLTHARM become AddValue(3, 1, 2.5) on
            // the open voltage harmonic graph.
            string key = "GRAPH?" + typeGraph + guid;
            switch (typeGraph)
            {
                case GRAPH_TYPE.VOLTHARM:
                    if (FindDocument(key) is FrmGraphVoltageHarm f15)
                    {
                        f15.AddValue(row, phase, val1);
                    }
                    break;
                case GRAPH_TYPE.CURRHARM:
                    if (FindDocument(key) is FrmGraphCurrentHarm f17)
                    {
                        f17.AddValue(row, phase, val1);
                    }
                    break;
             }
        } //FormOnlineOlDonGraphAddHarmValue

        /// <summary>
        /// Runs when the device list window closes. It unchecks the connect menu item and removes
        /// every handler FrmMain attached to _frmDevices, including this one, so the closed form no
        /// longer calls back into FrmMain.
        /// </summary>
        private void FormClosedFrmDevices(object sender, FormClosedEventArgs e)
        {
            connectToolStripMenuItem.Checked = false;

            // отписка от событий
            _frmDevices.DelegateShowFormReadDevice -= frmDevices_OnShowOnline;
            _frmDevices.DelegateShowFormConfigDevice -= frmDevices_OnShowConfiguration;
            _frmDevices.DelegateShowFormSQL -= frmDevices_OnShowDataEvalSQL;
            _frmDevices.PlaUsbSelectedEvent -= FrmDevices_OnSelectedDrive;
            _frmDevices.FormClosed -= FormClosedFrmDevices;
            _frmDevices.ShowOnlineDeviceInfo -= FrmDevices_OnShowOnlineDeviceInfo;
        }
        
        /// <summary>
        /// Each tree-values close handler removes only the show-form subscription; its own
        /// FormClosed subscription is left in place.
        /// </summary>
        private void FormPla44TreeValuesFormClosed(object sender, FormClosedEventArgs e)
        {
            _formPla44TreeValues.OnShowPla44Form -= formTreeValues_OnShowPLA44forms;
        }

        private void FormPla34TreeValuesFormClosed(object sender, FormClosedEventArgs e)
        {
            _formPla34TreeValues.OnShowPLA34form -= formTreeValues_OnShowPLA34forms;
        }

        private void FormPla404TreeValuesFormClosed(object sender, FormClosedEventArgs e)
        {
            _formPla404TreeValues.OnShowPla404Form -= formTreeValues_OnShowPLA404forms;
        }

        /// <summary>
        /// Runs when a PLA44 value window closes. It counts the open documents of the same device,
        /// rebuilds the device's list of online files and records in _frmDevices.OnlineWindows
        /// whether any files remain. It then sends the server an online or offline request; the
        /// PLA34 and PLA404 handlers below repeat these steps with the same Pla44SetOnlineStatus
        /// call.
        /// </summary>
        private void FormClosedFormPla44Value(object sender, FormClosedEventArgs e)
        {
            PLA44.FormPLA44Value frm = (PLA44.FormPLA44Value) sender;

            // The match is on substrings: any document whose Tag contains "DeviceType|GUID"
            // counts, whatever else the Tag holds.
            string searchWindowTag = frm.DeviceType + "|" + frm.GUID;

            // Documents with a null Tag are filtered out first. A non-null Tag must be a string,
            // or the cast throws.
            int cnt = dockPanelMain.Contents.Where(content => content.DockHandler.Form.Tag != null)
                .Count(content => ((string) content.DockHandler.Form.Tag).Contains(searchWindowTag));

            // если прибор активен и нет окнов оперативных измерений, то начать опрос в режиме НЕ ОНЛАЙН
            List<Pla44SelectedOnlineFile> listFiles = Pla44OnlineWindows.SetListOfOnlineFiles(frm.GUID, frm.NodeTag, false);

            _frmDevices.OnlineWindows[frm.GUID] = listFiles.Count > 0;

            // The server keeps reading the device online while another of its windows is open
            // (cnt counts this one too).
            if (listFiles.Count > 0 || cnt > 1)
            {
                _srv.Pla44SetOnlineStatus(frm.GUID, true, listFiles);
            }
            else
            {
                // Example: with two windows of device g open, closing one gives cnt 2, so the
                // online branch runs even with an empty file list. When the last window closes and
                // no files remain, cnt is 1 and this branch sends a one-element list holding
                // Pla44SelectedOnlineFile.Null rather than an empty list.
                _srv.Pla44SetOnlineStatus(frm.GUID, false, new List<Pla44SelectedOnlineFile>
                {
                    Pla44SelectedOnlineFile.Null
                });
            }

            // Only a close by the user unhooks the window's graph and close events. For any other
            // close reason only a trace line is written and the handlers stay attached.
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    frm.OnShowGraph -= formOnline_OnShowGraph;
                    frm.OnGraphAddValue -= formOnline_OnGraphAddValue;
                    frm.FormClosed -= FormClosedFormPla44Value;
                    break;
                default:
                    Trace.WriteLine("CloseReason.MdiFormClosing");
                    break;
            }

        } //FormClosedFormPla44Value

        /// <summary>
        /// Reads the _formConfigure field rather than sender, so the field must still hold the
        /// PLA44 configuration form when it closes; any other form there makes the cast throw.
        /// FormClosed is removed last, leaving nothing of FrmMain attached to the closed form.
        /// </summary>
        private void FormClosedPla44FormConfigure(object sender, FormClosedEventArgs e)
        {
            _sayFromServerException -= ((PLA44.FormConfigure)_formConfigure).OnServerException;

            ((PLA44.FormConfigure)_formConfigure).OnSaveStorageConfig -= frmMain_OnSaveStorageConfig;

            _formConfigure.FormClosed -= FormClosedPla44FormConfigure;
        } //FormClosedPla44FormConfigure

        /// <summary>
        /// Обработчик закрытия окна FormPLA34Value
        /// </summary>
        private void FormClosedFormPla34Value(object sender, FormClosedEventArgs e)
        {
            // Follows the same steps as FormClosedFormPla44Value with the PLA34 online-window
            // list, and uses the shared Pla44SetOnlineStatus for the server call.
            PLA34.FormPLA34Value frm = (PLA34.FormPLA34Value) sender;

            string searchWindowTag = frm.DeviceType + "|" + frm.GUID;

            int cnt = dockPanelMain.Contents.Where(content => content.DockHandler.Form.Tag != null)
                .Count(content => ((string)content.DockHandler.Form.Tag).Contains(searchWindowTag));

            // если прибор активен и нет окнов оперативных измерений, то начать опрос в режиме НЕ ОНЛАЙН
            List<Pla44SelectedOnlineFile> listFiles = Pla34OnlineWindows.SetListOfOnlineFiles(frm.GUID, frm.NodeTag, false);

            _frmDevices.OnlineWindows[frm.GUID] = listFiles.Count > 0;

            // The server keeps reading the device online while files remain or another window of
            // this device is still open.
            if (listFiles.Count > 0 || cnt > 1)
            {
                _srv.Pla44SetOnlineStatus(frm.GUID, true, listFiles);
            }
            else
            {
                _srv.Pla44SetOnlineStatus(frm.GUID, false, new List<Pla44SelectedOnlineFile>
                {
                    Pla44SelectedOnlineFile.Null
                });
            }

            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    frm.OnShowGraph -= formOnline_OnShowGraph;
                    frm.OnGraphAddValue -= formOnline_OnGraphAddValue;
                    frm.FormClosed -= FormClosedFormPla34Value;
                    break;
                default:
                    Trace.WriteLine("CloseReason.MdiFormClosing");
                    break;
            }

        } //FormClosedFormPla34Value

        /// <summary>
        /// The cast relies on _formConfigure still being the PLA34 configuration form when this
        /// handler runs.
        /// </summary>
        private void FormClosedPla34FormConfigure(object sender, FormClosedEventArgs e)
        {
            _sayFromServerException -= ((PLA34.FormConfigure)_formConfigure).OnServerException;

            ((PLA34.FormConfigure)_formConfigure).OnSaveStorageConfig -= frmMain_OnSaveStorageConfig;

            _formConfigure.FormClosed -= FormClosedPla34FormConfigure;
        } //FormClosedPla34FormConfigure

        /// <summary>
        /// Follows the same steps as FormClosedFormPla44Value with the PLA404 online-window list.
        /// </summary>
        private void FormClosedFormPla404Value(object sender, FormClosedEventArgs e)
        {
            PLA404.FormPLA404Value frm = (PLA404.FormPLA404Value) sender;

            string searchWindowTag = frm.DeviceType + "|" + frm.GUID;

            int cnt = dockPanelMain.Contents.Where(content => content.DockHandler.Form.Tag != null)
                .Count(content => ((string) content.DockHandler.Form.Tag).Contains(searchWindowTag));

            // если прибор активен и нет окнов оперативных измерений, то начать опрос в режиме НЕ ОНЛАЙН
            List<Pla44SelectedOnlineFile> listFiles =
                Pla404OnlineWindows.SetListOfOnlineFiles(frm.GUID, frm.NodeTag, false);

            _frmDevices.OnlineWindows[frm.GUID] = listFiles.Count > 0;

            if (listFiles.Count > 0 || cnt > 1)
            {
                _srv.Pla44SetOnlineStatus(frm.GUID, true, listFiles);
            }
            else
            {
                _srv.Pla44SetOnlineStatus(frm.GUID, false, new List<Pla44SelectedOnlineFile>
                {
                    Pla44SelectedOnlineFile.Null
                });
            }

            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    frm.OnShowGraph -= formOnline_OnShowGraph;
                    frm.OnGraphAddValue -= formOnline_OnGraphAddValue;
                    frm.FormClosed -= FormClosedFormPla404Value;
                    break;
                default:
                    Trace.WriteLine("CloseReason.MdiFormClosing");
                    break;
            }
        } //FormClosedFormPla404Value

        /// <summary>
        /// The cast relies on _formConfigure still being the PLA404 configuration form when this
        /// handler runs.
        /// </summary>
        private void FormClosedPla404FormConfigure(object sender, FormClosedEventArgs e)
        {
            _sayFromServerException -= ((PLA404.FormConfigure)_formConfigure).OnServerException;

            ((PLA404.FormConfigure)_formConfigure).OnSaveStorageConfig -= frmMain_OnSaveStorageConfig;

            _formConfigure.FormClosed -= FormClosedPla404FormConfigure;
        } //FormClosedPla404FormConfigure

        /// <summary>
        /// The PLA33 configuration form is also subscribed to _sayFromServer, so that subscription
        /// is removed along with the exception and save-storage handlers.
        /// </summary>
        private void FormClosed_PLA33FormConfigure(object sender, FormClosedEventArgs e)
        {
            _sayFromServer -= ((PLA33.FormConfigure)_formConfigure).MessageFromServer;
            _sayFromServerException -= ((PLA33.FormConfigure)_formConfigure).OnServerException;

            ((PLA33.FormConfigure)_formConfigure).OnSaveStorageConfig -= frmMain_OnSaveStorageConfig;

            _formConfigure.FormClosed -= FormClosed_PLA33FormConfigure;
        }

        /// <summary>
        /// обработчик события FormClosed
        /// </summary>
        private void FormClosed_FCRFormConfigure(object sender, FormClosedEventArgs e)
        {
            // FCR, GCR and ICR configuration forms have no save-storage subscription. Only the two
            // server message delegates and FormClosed are removed, again through the
            // _formConfigure field.
            _sayFromServer -= ((FCR.FormConfigure)_formConfigure).MessageFromServer;
            _sayFromServerException -= ((FCR.FormConfigure)_formConfigure).OnServerException;

            _formConfigure.FormClosed -= FormClosed_FCRFormConfigure;
        }

        /// <summary>
        /// обработчик события FormClosed
        /// </summary>
        private void FormClosed_GCRFormConfigure(object sender, FormClosedEventArgs e)
        {
            _sayFromServer -= ((GCR.FormConfigure)_formConfigure).MessageFromServer;
            _sayFromServerException -= ((GCR.FormConfigure)_formConfigure).OnServerException;

            _formConfigure.FormClosed -= FormClosed_GCRFormConfigure;
        }

        /// <summary>
        /// обработчик события FormClosed
        /// </summary>
        private void FormClosed_ICRFormConfigure(object sender, FormClosedEventArgs e)
        {
            _sayFromServer -= ((ICR.FormConfigure)_formConfigure).MessageFromServer;
            _sayFromServerException -= ((ICR.FormConfigure)_formConfigure).OnServerException;

            _formConfigure.FormClosed -= FormClosed_ICRFormConfigure;
        }

        /// <summary>
        /// обработчик события FormClosing
        /// 
        /// </summary>
        private void FrmMainFormClosing(object sender, FormClosingEventArgs e)
        {
            // When the configured server address is the loopback address and the local service is
            // not running, the handler returns early. That skips the service-mode reset and the
            // end trace line; the form still closes because e.Cancel is never set. IPAddress.Parse
            // throws if the setting is not a valid address.
            string appIpAddressString = Utilities.GetAppSetting(_configurationApp, "NetRemotingAppServerIPaddress");
            // адрес сервера какой указан
            if (Equals(IPAddress.Parse(appIpAddressString), new IPAddress(new byte[] { 127, 0, 0, 1 })))
            {
                // Reading Status asks the operating system's service control manager for the
                // service's current state.
                var sc = new ServiceController("JALVIRIA PMS server");

                ServiceControllerStatus status;
                try
                {
                    status = sc.Status;
                }
                catch (NotImplementedException)
                {
                    // Mono has no service control manager: the server runs while this client is
                    // connected to it.
                    status = _statusSemaphoreClient.IsConnectedServer ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
                }
                if (status != ServiceControllerStatus.Running)
                    return;
            }

            // In service mode, the mode is switched off with both flags false before the
            // application ends.
            if (_isServiceMode) // режим СЕРВИСА
            {
                ChangeServiceMode(false, false);
            }

            Trace.WriteLine("----------END INSTANCE APPLICATION-----------------");
        }

        /// <summary>
        /// Clearing the field lets CloseDocuments skip this window and lets a later request create
        /// a new one.
        /// </summary>
        private void FormClosed_OnlineDeviceInfo(object sender, FormClosedEventArgs e)
        {
            _onlineDeviceInfo.FormClosed -= FormClosed_OnlineDeviceInfo;

            _onlineDeviceInfo = null;
        }

        /// <summary>
        /// Polls the server every 200 ms until IsServerReady is true, showing each status text in
        /// the wait dialog. A FailedToStart status sets the dialog result to Abort and leaves the
        /// loop. Any exception ends polling silently. The finally block then shows the last status
        /// and sets ShouldCloseNow, so the dialog is released on every path.
        /// </summary>
        private void ThreadTestWaitOnlineServerDevice()
        {
            try
            {
                while (!_srv.IsServerReady)
                {
                    if (_srv != null && _pleaseWaitServerDlg != null)
                    {
                        RunningServiceStatus status = _srv.GetRunningServiceStatus();

                        if (status == RunningServiceStatus.FailedToStart)
                        {
                            _pleaseWaitServerDlg.DialogResult = DialogResult.Abort;
                            break;
                        }

                        _pleaseWaitServerDlg.Msg = GetStatusText(status);
                    }

                    Thread.Sleep(200);
                }
            }
            catch
            {
            }
            finally
            {
                // СТАТУС СЛУЖБЫ FIREBIRD
                if (_srv != null && _pleaseWaitServerDlg != null)
                {
                    RunningServiceStatus status = _srv.GetRunningServiceStatus();

                    _pleaseWaitServerDlg.Msg = GetStatusText(status);
                }

                _pleaseWaitServerDlg.ShouldCloseNow = true;
            }
        } //ThreadTestWaitOnlineServerDevice

        /// <summary>
        /// Tries up to 60 times, one second apart (about a minute), to read the server version, and
        /// retries only on RemotingException. One more call follows the loop. Any exception from
        /// that call, or of another type, is swallowed and _serverVersion keeps its previous value.
        /// ShouldCloseNow is set in finally whatever happens.
        /// </summary>
        private void ThreadGetServerVersion()
        {
            try
            {
                int numTry = 60;
                _pleaseWaitServerDlg.Msg = _res.GetString("ConnectingToServer");

                while (numTry > 0)
                {
                    try
                    {
                        _serverVersion = _srv.GetCurrentVersion();
                        break;
                    }
                    catch (RemotingException)
                    {
                        numTry--;
                        Thread.Sleep(1000);
                    }
                }

                _serverVersion = _srv.GetCurrentVersion();
            }
            catch
            {
                //-----ignore------
            }
            finally
            {
                _pleaseWaitServerDlg.ShouldCloseNow = true;
            }
        } //ThreadGetServerVersion

        /// <summary>
        /// Rebuilds the list of named Ready/Work event pairs, one pair per device of a type that
        /// has them. Nothing is done in service mode or before the device list window exists, and
        /// in those cases the device grid is not refreshed either.
        /// </summary>
        private void CreateWaitHandles()
        {
            if (_isServiceMode)
            {
                // режим СЕРВИС
                return;
            }

            if (_frmDevices == null)
            {
                return;
            }

            // Holding _lockMainCycle keeps any other code that locks on it from reading WaitHandle
            // while the list is half rebuilt.
            lock (_lockMainCycle)
            {
                foreach (MyEventHandle eventHandle in WaitHandle)
                {
                    // Closing releases this process's handles to the old events before the list is
                    // emptied, so rebuilding does not leave them open.
                    eventHandle.ReadyHandle.Close();
                    eventHandle.WorkHandle.Close();
                }

                WaitHandle.Clear();

                // Only PLA33, FCR, GCR and ICR devices get an entry; devices of other types have
                // no event pair in the list.
                foreach (MyDevice device in _frmDevices.GetDeviceList())
                {
                    switch (device.TYPE_DEVICE)
                    {
                        case TYPE_DEVICE.PLA33:
                            // The names are system-wide, so another process that opens the same
                            // name gets the same event. Example: the Ready event of a PLA33 device
                            // with GUID g is "JALVIRIA.PMS.FormReadPLA33.Ready." + g. Both events
                            // are auto-reset and start unsignalled.
                            WaitHandle.Add(new MyEventHandle(
                                device.GUID,
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadPLA33.Ready." + device.GUID),
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadPLA33.Work." + device.GUID)));
                            break;
                        case TYPE_DEVICE.FCR:
                            WaitHandle.Add(new MyEventHandle(
                                device.GUID,
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadFCR.Ready." + device.GUID),
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadFCR.Work." + device.GUID)));
                            break;
                        case TYPE_DEVICE.GCR:
                            WaitHandle.Add(new MyEventHandle(
                                device.GUID,
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadGCR.Ready." + device.GUID),
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadGCR.Work." + device.GUID)));
                            break;
                        case TYPE_DEVICE.ICR:
                            WaitHandle.Add(new MyEventHandle(
                                device.GUID,
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadICR.Ready." + device.GUID),
                                new EventWaitHandle(false, EventResetMode.AutoReset,
                                    "JALVIRIA.PMS.FormReadICR.Work." + device.GUID)));
                            break;
                    }
                }
            }

            _frmDevices.RefreshDataGrid(); // обновляем вкладки DataGridView со списком приборов
        } //CreateWaitHandles

        /// <summary>
        /// Maps a server run status to a localized resource string. An enum value without a case
        /// falls back to its name.
        /// </summary>
        private string GetStatusText(RunningServiceStatus status)
        {
            switch (status)
            {
                case RunningServiceStatus.CheckingState:
                    return _res.GetString("FirebirdCheckingState");
                case RunningServiceStatus.FailedToStart:
                    return _res.GetString("FirebirdFailedToStart");
                case RunningServiceStatus.NotInstalled:
                    return _res.GetString("FirebirdNotInstalled");
                case RunningServiceStatus.NotRunning:
                    return _res.GetString("FirebirdNotRunning");
                case RunningServiceStatus.Running:
                    return _res.GetString("FirebirdRunning");
                case RunningServiceStatus.Starting:
                    return _res.GetString("FirebirdStarting");
                case RunningServiceStatus.StartingAgain:
                    return _res.GetString("FirebirdStartingAgain");
                default:
                    return status.ToString();
            }
        } //GetStatusText

        /// <summary>
        /// Returns the open document whose Tag equals text exactly, or null if there is none. In
        /// system MDI mode it searches MdiChildren, otherwise the dock panel's contents. In both
        /// modes the Tag is cast to string, so a non-string Tag throws.
        /// </summary>
        private IDockContent FindDocument(string text)
        {
            if (dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
                // "as IDockContent" yields null for an MDI child that does not implement the
                // interface, and callers then see no window.
                return (from form in MdiChildren.Where(form => (string) form.Tag == text) select form as IDockContent).FirstOrDefault();
            }
            else
                return
                    dockPanelMain.Contents.FirstOrDefault(
                        content => (string) content.DockHandler.Form.Tag == text);
        } //FindDocument

        /// <summary>
        /// Closes child documents after first closing the online device info window and clearing
        /// its field. In dock mode, exceptListDevices true keeps the device list window, tagged
        /// "FRM_DEVICES", open. In system MDI mode every MDI child is closed regardless of the
        /// flag.
        /// </summary>
        private void CloseDocuments(bool exceptListDevices)
        {
            if (_onlineDeviceInfo != null)
            {
                _onlineDeviceInfo.Close();
                _onlineDeviceInfo = null;
            }

            if (dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form frm in MdiChildren)
                    frm.Close();
            }
            else
            {
                // Walking backwards keeps the remaining indexes valid as closed contents drop out
                // of the collection.
                for (int i = dockPanelMain.Contents.Count - 1; i >= 0; i--)
                {
                    if (dockPanelMain.Contents[i] == null)
                        continue;

                    IDockContent content = dockPanelMain.Contents[i];

                    if (exceptListDevices)
                    {
                        if ((string) content.DockHandler.Form.Tag != "FRM_DEVICES")
                        {
                            content.DockHandler.Close();
                        }
                    }
                    else
                    {
                        content.DockHandler.Close();
                    }
                }
            }
        } //CloseDocuments

        private delegate void InvokeCloseDocumentsHandler(DockPanel dp, bool exceptListDevices);

        /// <summary>
        /// Can be called from any thread: Control.Invoke re-runs it on the panel's UI thread and
        /// blocks the caller until it finishes. With exceptListDevices true nothing is closed;
        /// every document except the device list is disabled and gets a failure prefix on its tab
        /// text. With false every content is closed.
        /// </summary>
        private void InvokeCloseDocuments(DockPanel dp, bool exceptListDevices)
        {
            if (dp.InvokeRequired)
            {
                InvokeCloseDocumentsHandler d = InvokeCloseDocuments;
                dp.Invoke(d, new object[] { dp, exceptListDevices });
            }
            else
            {
                // A disposed panel's contents are not touched, so the call does nothing then.
                if (dp.IsDisposed)
                    return;

                for (int i = dp.Contents.Count - 1; i >= 0; i--)
                {
                    if (dp.Contents[i] == null)
                        continue;

                    IDockContent content = dp.Contents[i];

                    if (exceptListDevices)
                    {
                        if ((string) content.DockHandler.Form.Tag != "FRM_DEVICES")
                        {
                            // The prefix is added on each call, so a document disabled twice shows
                            // it twice.
                            content.DockHandler.TabText = @"Failed communication device. This device is disabled! " +
                                                          content.DockHandler.TabText;
                            content.DockHandler.Form.Enabled = false;
                        }
                    }
                    else
                    {
                        content.DockHandler.Close();
                    }
                }
            }
        } //InvokeCloseDocuments

        /// <summary>
        /// Writes the whole array to fileName, creating the file or overwriting it, and returns
        /// true. Any exception is printed to the console and yields false.
        /// </summary>
        private bool ByteArrayToFile(string fileName, byte[] byteArray)
        {
            try
            {
                // Open file for writing
                var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);

                // Writes a block of bytes to this stream using data from
                // a byte array.
                fileStream.Write(byteArray, 0, byteArray.Length);

                // close file stream
                fileStream.Close();

                return true;
            }
            catch (Exception exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}", exception);
            }

            // error occured, return false
            return false;
        } //ByteArrayToFile

        /// <summary>
        /// Detaches itself on the first cancel, so a later cancel from the same progress form no
        /// longer reaches FrmMain.
        /// </summary>
        private void frmProgressBar_OnCancel()
        {
            _frmProgressBar.OnCancel -= frmProgressBar_OnCancel;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="percent"></param>
        private void SetProgressBarDownloadFlash(int percent)
        {
            // Can be called from a worker thread. When the progress form needs marshalling, the
            // call is re-run through the main form's Invoke, which blocks until the UI thread has
            // set the value. A disposed progress form is skipped.
            if (_frmProgressBar.InvokeRequired)
            {
                var d = new SetProgressBarDownloadFlashCallback(SetProgressBarDownloadFlash);
                Invoke(d, new object[] { percent });
            }
            else
            {
                if (_frmProgressBar.IsDisposed)
                    return;

                _frmProgressBar.ProgressValue = percent;
            }
        } //SetProgressBarDownloadFlash

        /// <summary>
        /// 
        /// </summary>
        /// <param name="percent"></param>
        private delegate void SetProgressBarDownloadFlashCallback(int percent);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="status"></param>
        private void CloseProgressBarDownloadFlash(bool status)
        {
            // Uses the same marshalling as SetProgressBarDownloadFlash. A status of false leaves
            // the progress form open; true closes it.
            if (_frmProgressBar.InvokeRequired)
            {
                var d = new CloseProgressBarDownloadFlashCallback(CloseProgressBarDownloadFlash);
                Invoke(d, new object[] { status });
            }
            else
            {
                if (_frmProgressBar.IsDisposed)
                    return;

                if (status)
                    _frmProgressBar.Close();
            }
        } //CloseProgressBarDownloadFlash

        /// <summary>
        /// 
        /// </summary>
        /// <param name="status"></param>
        private delegate void CloseProgressBarDownloadFlashCallback(bool status);

        private void TestCrcToolStripMenuItemClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a non-modal Modbus float test window bound to the current server object _srv.
        /// </summary>
        private void TestModbusToolStripMenuItemClick(object sender, EventArgs e)
        {
            new ModbusFloatTest(_srv).Show();
        }
    }
}
