/*
 * Runs the main window of a client that reaches a measuring server over .NET Remoting and shows
 * its data in docked windows. The constructor reads a mapped configuration file from the common
 * application data folder and sets up logging, culture, phase colours, online display settings,
 * the chart theme and Firebird detection; most of it is skipped when the file is absent. Load then
 * stops the program without that file, or prepares the menus, optionally asks the status semaphore
 * to connect, and starts an update check. Connect and disconnect events from StatusSemaphoreClient
 * drive ConnectAppServer and DisconnectAppServer. These build or tear down the TCP channels, the
 * remote proxies and the NotifySink that passes server messages on to the _sayFromServer
 * delegates. The configuration must be read before Load, and _srv is usable only between a
 * successful ConnectAppServer and the next DisconnectAppServer.
 */
#define DEBUG

#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Net.NetworkInformation;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels.Tcp;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using PMS.Properties;
using WeifenLuo.WinFormsUI.Docking;
using log4net;
using log4net.Config;
using System.ComponentModel;

#endregion

namespace PMS
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// One logger for the class; its records reach the appenders only after RegisterLog4Net has
        /// configured log4net from the mapped file.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(FrmMain));

        /// <summary>
        /// Set when the portable-device (MTP) drivers failed.
        /// </summary>
        public static bool ErrorHappend;

        /// <summary>
        /// The named Ready/Work event pairs of the devices' read forms (CreateWaitHandles).
        /// </summary>
        private readonly List<MyEventHandle> WaitHandle = new List<MyEventHandle>();

        /// <summary>
        /// Both workers can be cancelled and can report progress; their handlers are attached in
        /// the constructor and nothing here starts them.
        /// </summary>
        private readonly BackgroundWorker _bgwReadConfig;
        private readonly BackgroundWorker _bgwCreateSqlTables;
        /// <summary>
        /// Filled from MTPSupport, which falls back to true when missing or unparseable, while
        /// _debug falls back to false.
        /// </summary>
        private bool _mtpSupport;        
        private bool _debug;
        /// <summary>
        /// True when a service with the name FirebirdService1 is installed; its running state is
        /// not checked. The value sets the window title and is passed to the server after each
        /// connect.
        /// </summary>
        private bool _firebird;
        private const string FirebirdService1 = "FirebirdServerDefaultInstance";
        private const string FirebirdService2 = "FirebirdGuardianDefaultInstance";        
        
        /// <summary>
        /// The NotifySink lambdas read these fields when a message arrives, not when the link is
        /// built, so handlers assigned after connecting still receive messages; while a field is
        /// null the message is dropped.
        /// </summary>
        private DelegateSayFromServer _sayFromServer;
        private DelegateSayFromServerExceptionHandler _sayFromServerException;        

        private PleaseWaitServerDlg _waitDlg;
        private FrmDevices _frmDevices;
        private DockContent _formConfigure;
        private PLA44.FormPLA44TreeValues _formPla44TreeValues;
        private PLA44.FormPLA44Value _formPla44Value;
        private PLA34.FormPLA34TreeValues _formPla34TreeValues;
        private PLA34.FormPLA34Value _formPla34Value;
        private PLA404.FormPLA404TreeValues _formPla404TreeValues;
        private PLA404.FormPLA404Value _formPla404Value;
        private FrmGraphUNI _frmGraphUni;
        private FrmGraphVoltageType1 _frmGraphVoltageType1;
        private FrmGraphVoltageType2 _frmGraphVoltageType2;
        private FrmGraphTHDU _frmGraphThdu;
        private FrmGraphFREQ _frmGraphFreq;
        private FrmGraphPowerFactor _frmGraphPowerFactor;
        private FrmGraphCurrentType1 _frmGraphCurrentType1;
        private FrmGraphTHDI _frmGraphThdi;
        private FrmGraphCURRNULL _frmGraphCurrnull;
        private FrmGraphVoltageHarm _frmGraphVoltageHarm;
        private FrmGraphUNIharm64 _frmGraphUniHarm64;
        private FrmGraphCurrentHarm _frmGraphCurrentHarm;
        private FrmGraphApparentPower _frmGraphApparentPower;
        private FrmGraphMainConsumption _frmGraphMainConsumption;
        private FrmGraphReactiveConsumption _frmGraphReactiveConsumption;
        private FrmGraphReactiveSupply _frmGraphReactiveSupply;
        private FrmGraphCosFi _frmGraphCosFi;
        private FrmGraphApparentPowerSum _frmGraphApparentPowerSum;
        private FrmGraphActivePowerSum _frmGraphActivePowerSum;
        private FrmGraphReactivePowerSum _frmGraphReactivePowerSum;
        private FrmGraphCosFiSum _frmGraphCosFiSum;
        private FrmGraphApparentCurrSum _frmGraphApparentCurrSum;
        private FrmGraphTHDISum _frmGraphThdiSum;
        private FrmGraphEffectiveVoltageSum _frmGraphEffectiveVoltageSum;
        private FrmGraphTHDUSum _frmGraphThduSum;
        /// <summary>
        /// The two channels and the proxies exist only between ConnectAppServer and
        /// DisconnectAppServer; a null channel is what makes ConnectAppServer create and register
        /// it again.
        /// </summary>
        private TcpClientChannel _tcpChannelServer;
        private TcpChannel _tcpChannelEvents;
        private ICallsToServer _mRemoteObject;
        /// <summary>
        /// Read again from NetRemotingAppServerPortListen on every connect; the events channel
        /// listens on this port for the server's calls back.
        /// </summary>
        private int _portListenEvent;
        private AbstractRemoteServer _srv;
        private NotifySink _notifySink;
        /// <summary>
        /// Its connected and offline status events are subscribed in the constructor and drive the
        /// whole connect and disconnect flow.
        /// </summary>
        private readonly StatusSemaphoreClient _statusSemaphoreClient;
        /// <summary>
        /// The same file serves as the application configuration and as the log4net configuration
        /// in RegisterLog4Net.
        /// </summary>
        private readonly ExeConfigurationFileMap _configFile;
        private Configuration _configurationApp;
        private readonly MyResourceManager _res;
        private readonly MyResourceManager _resCommon;
        /// <summary>
        /// Stays null when the Locale setting is missing or not a known culture name; the thread
        /// then keeps its default culture.
        /// </summary>
        private readonly CultureInfo _cultureInfo;
        /// <summary>
        /// Decides in FrmMainLoad whether the program goes on or exits.
        /// </summary>
        private readonly bool _isExistsConfig;
        private bool _isServiceMode;
        private PleaseWaitServerDlg _pleaseWaitServerDlg;
        private readonly FormProgressBar _frmProgressBar;
        private FrmOnlineDeviceInfo _onlineDeviceInfo;
        private Version _currentVersion;
        private Version _serverVersion;

        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem communicationToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private StatusStrip statusStripMain;
        private ToolStripStatusLabel toolStripStatusLabelConnect;
        private ToolStripMenuItem connectToolStripMenuItem;
        public ToolStripMenuItem newToolStripMenuItem;
        public MenuStrip menuStrip;
        public ToolStripMenuItem editDeviceToolStripMenuItem;
        public ToolStripMenuItem removeDeviceToolStripMenuItem;
        private ToolStripMenuItem startStopOnlineMeasureToolStripMenuItem;
        private DockPanel dockPanelMain;
        private ToolStripMenuItem startStopSQLMeasureToolStripMenuItem;
        private ToolStripMenuItem restartServerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem settingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem servisToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem MeasurViewToolStripMenuItem;
        private ToolStripMenuItem updateInfoToolStripMenuItem;
        private ToolStripMenuItem testCrcToolStripMenuItem;
        private ToolStripMenuItem testModbusToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelSQL;
        private ToolStripMenuItem testCrossControlsToolStripMenuItem;
        private ToolStripMenuItem testPLAToolStripMenuItem;
        private ToolStripMenuItem pLA33LoadOldBinFileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItemHelp;
        private ToolStripMenuItem checkFirmwareUpdatesToolStripMenuItem;

        /// <summary>
        /// These defaults are written again in the constructor's catch blocks, so a bad setting and
        /// an absent configuration give the same values.
        /// </summary>
        private int _onlineRefreshInterval = 5000;
        private int _onlineDigitsStyle = 0;
        private int _onlineValidDigits = 4;
        /// <summary>
        /// Volatile makes every read see the latest list reference; it does not guard the list's
        /// contents.
        /// </summary>
        private volatile List<byte[]> _config = new List<byte[]>();
        private readonly object _locker = new object();
        private readonly object _lockMainCycle = new object();
        private AutoResetEvent _resetEventWorker = new AutoResetEvent(false);
        private readonly AutoResetEvent _resetEventErrorSql = new AutoResetEvent(false);
        /// <summary>
        /// Both service settings are set together: when either one fails to read, both return to
        /// these defaults.
        /// </summary>
        private bool _isPasswordRemoved = true;
        private byte[] _servicePassword = Utilities.PredefinedPassword;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread every 500 ms once enabled; the
        /// constructor only attaches the handler.
        /// </summary>
        private System.Windows.Forms.Timer _wpdTimer = new System.Windows.Forms.Timer {Interval = 500};
        private List<string> _wpdDeviceIds = new List<string>();
        /// <summary>
        /// Its OnVersionArrived event is subscribed in FrmMainLoad, and only when a network
        /// interface is available.
        /// </summary>
        private UpdatesChecker _updatesChecker = new UpdatesChecker();
        private readonly List<GuidBitArray> _listOnlineFtpFiles = new List<GuidBitArray>();
        private IContainer components = null;

        /// <summary>
        /// Without the configuration file almost nothing here runs: _res stays null and the
        /// settings keep their field defaults. FrmMainLoad therefore exits before anything uses
        /// them.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            
            //setup unhandled exception
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // The handler can only show the message; the runtime still ends the process after an
            // unhandled exception.
            currentDomain.UnhandledException += MyGlobalAppProblem;            

            // Makes the form a container for the child windows shown in dockPanelMain.
            IsMdiContainer = true;

            #region BackgroundWorker - Connections
            _bgwReadConfig = new BackgroundWorker {WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            _bgwReadConfig.DoWork += BgwReadConfigDoWork;
            _bgwReadConfig.RunWorkerCompleted += BgwReadConfigRunWorkerCompleted;            
            #endregion            

            #region BackgroundWorker - Documents

            _bgwCreateSqlTables = new BackgroundWorker {WorkerSupportsCancellation = true, WorkerReportsProgress = true};
            _bgwCreateSqlTables.DoWork += BgwCreateSqlTablesDoWork;
            _bgwCreateSqlTables.ProgressChanged += BgwCreateSqlTablesProgressChanged;
            _bgwCreateSqlTables.RunWorkerCompleted += BgwCreateSqlTablesRunWorkerCompleted;
            #endregion
                        
            // The path is fixed below the machine-wide common application data folder, so every
            // Windows user of the machine shares one configuration.
            _configFile = new ExeConfigurationFileMap {ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\PMS.exe.config"};

            if (File.Exists(_configFile.ExeConfigFilename))
            {
                _isExistsConfig = true;
                // ConfigurationUserLevel.None opens just the mapped file, with no per-user
                // settings on top of it.
                _configurationApp = ConfigurationManager.OpenMappedExeConfiguration(_configFile, ConfigurationUserLevel.None);

                // Logging is set up before the start banner, so those lines already reach the
                // configured appenders.
                RegisterLog4Net();

                Log.Info("--------------------------------------");
                Log.Info("START PMS CLIENT");
                Log.Info("--------------------------------------");

                // All loads share one catch, so the first assembly that cannot be loaded ends the
                // version logging for the ones after it. _currentVersion is set before any of
                // them, from this executable.
                try
                {
                    var startPath = Path.GetDirectoryName(Application.ExecutablePath);
                    var ass = Assembly.GetExecutingAssembly();
                    Version ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);
                    _currentVersion = ver2;

                    ass = Assembly.LoadFile(startPath + "\\PMS_remoteObject.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);

                    ass = Assembly.LoadFile(startPath + "\\FtdAdapter.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);

                    ass = Assembly.LoadFile(startPath + "\\FCR.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);

                    ass = Assembly.LoadFile(startPath + "\\GCR.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);

                    ass = Assembly.LoadFile(startPath + "\\ICR.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);

                    ass = Assembly.LoadFile(startPath + "\\PLA33.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);

                    ass = Assembly.LoadFile(startPath + "\\PLA44.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);


                    ass = Assembly.LoadFile(startPath + "\\TeeChart.dll");
                    ver2 = ass.GetName().Version;
                    Log.Info("Assembly: " + ass.GetName() + " version:" + ver2);
                }
                catch
                {
                    Log.Info("Assembly - cannot retrieve information!");
                }

                #region DEBUG

                try
                {
                    // bool.Parse throws on a missing value or on text other than True or False,
                    // and the catch then turns debug mode off.
                    _debug = bool.Parse(Utilities.GetAppSetting(_configurationApp, "DebugMode"));                    
                }
                catch
                {
                    _debug = false;
                }

                #endregion

                #region MTP

                try
                {
                    _mtpSupport = bool.Parse(Utilities.GetAppSetting(_configurationApp, "MTPSupport"));
                }
                catch
                {
                    _mtpSupport = true;
                }

                #endregion

                // Both resource managers read the PMS.Locale resource of the executing assembly.
                _res = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());
                // The shared texts (units and the like) are in the same resource of this assembly,
                // which holds the shared library's code too.
                _resCommon = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());

                try
                {
                    // A missing Locale key throws when .Value is read, and an unknown name throws
                    // in the CultureInfo constructor; both cases reach the catch and show the
                    // warning in the default culture.
                    var lng = _configurationApp.AppSettings.Settings["Locale"].Value;
                    _cultureInfo = new CultureInfo(lng);
                    Thread.CurrentThread.CurrentCulture = _cultureInfo;
                    Thread.CurrentThread.CurrentUICulture = _cultureInfo;
                }
                catch
                {
                    MessageBox.Show(_res.GetString("ERROR2"), @"JALVIRIA PMS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // The handlers are attached here, before FrmMainLoad can call ConnectServer, so
                // the first status change is not missed.
                _statusSemaphoreClient = new StatusSemaphoreClient();
                _statusSemaphoreClient.StatusChangeServerConnected += StatusChangeConnectedServerStatusChange;                
                _statusSemaphoreClient.StatusChangeOfflineMode += StatusSemaphoreClientStatusChangeOfFlineMode;

                // Each phase colour starts from its current PHASE_COLOR value and is replaced only
                // when the setting converts. For example, colorL1 = -65536 is 0xFFFF0000, which is
                // opaque red. The finally block writes back either the new or the unchanged
                // colour, and errors go only to the console.
                var color = PHASE_COLOR.L1;
                try
                {
                    color = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL1"].Value));
                }
                catch (Exception eCol)
                {
                    Console.WriteLine(eCol.Message);
                }                
                finally
                {
                    PHASE_COLOR.L1 = color;                    
                }

                color = PHASE_COLOR.L2;
                try
                {
                    color = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL2"].Value));
                }
                catch (Exception eCol)
                {
                    Console.WriteLine(eCol.Message);
                }
                finally
                {
                    PHASE_COLOR.L2 = color;
                }

                color = PHASE_COLOR.L3;
                try
                {
                    color = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL3"].Value));
                }
                catch (Exception eCol)
                {
                    Console.WriteLine(eCol.Message);
                }
                finally
                {
                    PHASE_COLOR.L3 = color;
                }

                color = PHASE_COLOR.L4;
                try
                {
                    color = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL4"].Value));
                }
                catch (Exception eCol)
                {
                    Console.WriteLine(eCol.Message);
                }
                finally
                {
                    PHASE_COLOR.L4 = color;
                }

                color = PHASE_COLOR.L5;
                try
                {
                    color = Color.FromArgb(Convert.ToInt32(_configurationApp.AppSettings.Settings["colorL5"].Value));
                }
                catch (Exception eCol)
                {
                    Console.WriteLine(eCol.Message);
                }
                finally
                {
                    PHASE_COLOR.L5 = color;
                }

                #region Online settings

                // Only an exception restores a default here; any value that converts, including 0,
                // is kept as it is.
                try
                {
                    _onlineRefreshInterval = Convert.ToInt32(Utilities.GetAppSetting(_configurationApp, "OnlineRefresh"));
                }
                catch
                {
                    _onlineRefreshInterval = 5000;
                }

                try
                {
                    _onlineDigitsStyle = Convert.ToInt32(Utilities.GetAppSetting(_configurationApp, "OnlineDigitsStyle"));
                }
                catch
                {
                    _onlineDigitsStyle = 0;
                }

                try
                {
                    _onlineValidDigits = Convert.ToInt32(Utilities.GetAppSetting(_configurationApp, "OnlineValidDigits"));
                }
                catch
                {
                    _onlineValidDigits = 4;
                }

                #endregion

                try
                {
                    // A missing ChartTheme key or non-numeric text throws and selects theme 7
                    // instead.
                    ChartTheme.Theme = ChartTheme.GetTheme(Convert.ToInt32(_configurationApp.AppSettings.Settings["ChartTheme"].Value));
                }
                catch
                {                    
                    ChartTheme.Theme = ChartTheme.GetTheme(7);                    
                }

                try
                {
                    // The password setting is stored as Base64; text that is not valid Base64
                    // throws a FormatException and both service settings go back to their
                    // defaults.
                    _servicePassword = Convert.FromBase64String(Utilities.GetAppSetting(_configurationApp, "ServicePassword"));
                    _isPasswordRemoved = Convert.ToBoolean(Utilities.GetAppSetting(_configurationApp, "IsServicePasswordRemoved"));                    
                }
                catch
                {
                    _servicePassword = Utilities.PredefinedPassword;
                    _isPasswordRemoved = true;
                }

                // The folder the update checks read the published version files from.
                UpdatesChecker.UpdatesUrl = _configurationApp.AppSettings.Settings["UpdatesUrl"]?.Value;
            }
            else
            {
                _isExistsConfig = false;
            }

            try
            {
                // The check matches the installed service names exactly.
                _firebird = ServiceController.GetServices().Any(s => s.ServiceName == FirebirdService1);
            }
            catch (NotImplementedException)
            {
                // Mono has no service control manager: the SQLmode setting tells whether the
                // Firebird database is there.
                _firebird = _isExistsConfig && bool.TryParse(_configurationApp.AppSettings.Settings["SQLmode"]?.Value, out var sqlMode) && sqlMode;
            }

            // The progress form is built even without a configuration; its cancel event goes to
            // frmProgressBar_OnCancel.
            _frmProgressBar = new FormProgressBar();
            _frmProgressBar.OnCancel += frmProgressBar_OnCancel;

            // Attaching the handler does not start the timer; it ticks only after being enabled.
            _wpdTimer.Tick += new EventHandler(WpdTimerOnTick);
        }

        //============================
        // 02.07.2013 FORM LOAD
        //============================
        private void FrmMainLoad(object sender, EventArgs e)
        {
            Icon = Resources.pms_klient_16x16;

            // The text is hard-coded because _res was never created without the configuration
            // file; the return keeps the rest of Load from running while Application.Exit unwinds.
            if (!_isExistsConfig)
            {
                MessageBox.Show(@"Cannot find configuration file: (" + Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\JALVIRIA_PMS\Config\PMS.exe.config). Application will be terminated!", @"PMS application", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Application.Exit();
                return;
            }
                
            // The menus are localized and disabled before any connect attempt, so the connected
            // handler starts from a known menu state.
            InitializeMainForm();

            // StartupOnline is parsed with no fallback, so the setting has to hold True or False.
            var startupOnline = bool.Parse(Utilities.GetAppSetting(_configurationApp, "StartupOnline"));
            if (startupOnline)
            {
                // The server link itself is built in StatusChangeConnectedServerStatusChange when
                // the semaphore reports the connected state.
                _statusSemaphoreClient.ConnectServer();
            }

            // Network availability is checked once, at load; without it no update check runs for
            // the rest of the session.
            if (IsAvailableNetworkActive())
            {
                // The handler is attached before the asynchronous request starts, so a quick reply
                // still finds it.
                _updatesChecker.OnVersionArrived += OnVersionArrived;
                _updatesChecker.GetVersionAsync(VersionFor.PMS);
            }
        }

        /// <summary>
        /// The database check after an update, run once the server is reached. A missing or
        /// unreadable flag counts as a first run, so the question is asked once more rather than
        /// skipped.
        /// </summary>
        private void CheckDatabaseAfterUpdate()
        {
            // A missing or unreadable flag leaves this at true.
            var isFirstRunAfterUpdate = true;
            try
            {
                isFirstRunAfterUpdate = Convert.ToBoolean(Utilities.GetAppSetting(_configurationApp, "IsFirstRunAfterUpdate"));
            }
            catch
            {
            }

            if (isFirstRunAfterUpdate)
            {
                // The structure check runs against the current _srv, which is why this method is
                // called only after a successful connect.
                if (MessageBox.Show(_res.GetString("DatabaseUpdateQuestion"), _res.GetString("QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var checker = new UpdateDatabaseStructure();
                    checker.RunCheck(_srv, _res);
                }

                // The flag is cleared whether the user answered Yes or No, so the question comes
                // once per update.
                Utilities.UpdateAppSettings(_configurationApp, "IsFirstRunAfterUpdate", false.ToString());
            }
        }

        /// <summary>
        /// A reply without a version or with major version 0 is treated as no version information;
        /// only a strictly newer version opens the update form.
        /// </summary>
        private void OnVersionArrived(UpdateInfo updateInfo)
        {
            // The lifted comparison is false for a null Version. For example, 2.1 against a
            // current 2.0.5 opens the form, while an equal version does nothing.
            if (updateInfo.Version?.Major > 0)
            {
                Version currentVersion = _updatesChecker.GetCurrentVersion();
                if (updateInfo.Version > currentVersion)
                {
                    ShowUpdateForm(updateInfo);
                }
            }
        }

        /// <summary>
        /// Puts the form into the disconnected state: the title shows the Firebird result, the
        /// measure menus follow the semaphore, and the device and service menus stay off until a
        /// connect enables them.
        /// </summary>
        private void InitializeMainForm()
        {
            if (_firebird)
                Text = Application.CompanyName + @" " + Application.ProductName + @" (" + Application.ProductVersion + @") - Firebird SQL active";
            else
                Text = Application.CompanyName + @" " + Application.ProductName + @" (" + Application.ProductVersion + @") - SQL unsupported mode";

            I18N();

            startStopOnlineMeasureToolStripMenuItem.Enabled = _statusSemaphoreClient.IsConnectedServer;
            startStopSQLMeasureToolStripMenuItem.Enabled = _statusSemaphoreClient.IsConnectedServer;

            servisToolStripMenuItem.Enabled = false;
            servisToolStripMenuItem.Checked = false;
            newToolStripMenuItem.Enabled = false;
            editDeviceToolStripMenuItem.Enabled = false;
            removeDeviceToolStripMenuItem.Enabled = false;
            communicationToolStripMenuItem.Enabled = false;
            restartServerToolStripMenuItem.Enabled = false;

            PMSInvoke.InvokeSetStatusLabel(statusStripMain, toolStripStatusLabelConnect.Name, _res.GetString("FormMain_STATUSLABEL_COMMUNICATINGOFFLINE"), Color.Black);
        }

        /// <summary>
        /// Each text is looked up in _res under the UI culture set in the constructor.
        /// </summary>
        private void I18N()
        {
            fileToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMFILE");
            connectToolStripMenuItem.Text = _res.GetString("FormMain_MENUCONNECT");
            MeasurViewToolStripMenuItem.Text = _res.GetString("FLASH_FILELIST");
            settingToolStripMenuItem.Text = _res.GetString("FormMain_MENUSETTINGS");
            servisToolStripMenuItem.Text = _res.GetString("FormMain_MENUSERVICE");

            startStopOnlineMeasureToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMRESTARTSERVER");
            startStopSQLMeasureToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMSQLSTARTSTOP");
            
            exitToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMEXIT");

            deviceToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMDEVICE");
            newToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMNEWDEVICE");
            editDeviceToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMEDITDEVICE");
            removeDeviceToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMDELDEVICE");
            communicationToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMSETCOMMUNICATION");

            restartServerToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMRESTARTSERVER");

            helpToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMHELP");
            aboutToolStripMenuItem.Text = _res.GetString("FormMain_MENUITEMABOUT");

            updateInfoToolStripMenuItem.Text = _res.GetString("CHECK_UPDATE");
            checkFirmwareUpdatesToolStripMenuItem.Text = _res.GetString("ShowLatestFirmware");            
        }

        //**********************
        // 14.7.2013 register log
        //**********************
        private void RegisterLog4Net()
        {
            // The log file path is built as the common application data folder followed by the
            // LogPathString setting, which therefore begins with a backslash.
            string logPath = string.Empty;
            try
            {
                logPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + _configurationApp.AppSettings.Settings["LogPathString"].Value;
            }
            catch
            {
                logPath = "\\JALVIRIA_PMS\\Logs\\log_PMSclient.txt";
            }
            finally
            {
                // The LogName property is set before configuring, so the log4net configuration
                // read next can refer to it.
                GlobalContext.Properties["LogName"] = logPath;

                var configFile = new FileInfo(_configFile.ExeConfigFilename);
                // ConfigureAndWatch also reloads the log settings whenever the configuration file
                // changes on disk.
                XmlConfigurator.ConfigureAndWatch(configFile);
            }
        }

        private static void MyGlobalAppProblem(object sender, UnhandledExceptionEventArgs args)
        {
            // The exception may come from any thread, and the box is shown from there.
            Exception exception = (Exception)args.ExceptionObject;
            MessageBox.Show(@"Software resulted in an unexpected error: " + exception.Message, @"PMS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //***************************
        #region Eventhandlers
        //***************************

        //*************************
        // Connected StatusChange
        //*************************
        private void StatusChangeConnectedServerStatusChange()
        {
            // The lost-connection branch: measuring menus go off, open documents close, and the
            // remoting link is dropped.
            if (!_statusSemaphoreClient.IsConnectedServer)
            {
                PMSInvoke.InvokeSetStatusLabel(statusStripMain, toolStripStatusLabelConnect.Name, _res.GetString("FormMain_STATUSLABEL_COMMUNICATINGOFFLINE"), Color.Black);

                servisToolStripMenuItem.Enabled = false;
                startStopOnlineMeasureToolStripMenuItem.Enabled = false;
                startStopSQLMeasureToolStripMenuItem.Enabled = false;

                PMSInvoke.InvokeSetWaitCursor(this, Cursors.WaitCursor);

                CloseDocuments(false);
                
                try
                {
                    // DisconnectAppServer can meet objects that are already disposed during
                    // shutdown; that case is written to debug output only.
                    DisconnectAppServer();
                }
                catch(ObjectDisposedException e)
                {
                    Debug.WriteLine(e.Message);
                }

                PMSInvoke.InvokeSetWaitCursor(this, Cursors.Default);                

                PMSInvoke.InvokeSetStatusLabel(statusStripMain, toolStripStatusLabelConnect.Name, _res.GetString("FormMain_STATUSLABEL_COMMUNICATINGOFFLINE"), Color.Black);
            }
            else
            {
                // Called with false, so channels that already exist are reused instead of being
                // re-registered.
                if (ConnectAppServer(false))
                {
                    PMSInvoke.InvokeSetWaitCursor(this, Cursors.WaitCursor);                    

                    PMSInvoke.InvokeSetStatusLabel(statusStripMain, toolStripStatusLabelConnect.Name, _res.GetString("FormMain_MENUCONNECT"), Color.Black);

                    connectToolStripMenuItem.Text = _res.GetString("FormMain_MENUCONNECT");
                    connectToolStripMenuItem.Checked = true;

                    servisToolStripMenuItem.Enabled = true;
                    startStopOnlineMeasureToolStripMenuItem.Enabled = true;
                    startStopSQLMeasureToolStripMenuItem.Enabled = true;
                    _srv.IsServerRunning();
                    // Tells the server whether this machine has the Firebird service installed.
                    if (_srv != null) _srv.FirebirdEnable(_firebird);

                    ShowFrmDevices();
                    
                    // Outside service mode the devices' wait handles are created; in service mode
                    // the service state is applied again.
                    if (!_isServiceMode)
                    {
                        CreateWaitHandles();
                    }
                    else
                    {
                        ChangeServiceMode(true, true);
                    }              

                    PMSInvoke.InvokeSetWaitCursor(this, Cursors.Default);

                    // The database check comes last because it calls the server through _srv.
                    CheckDatabaseAfterUpdate();
                }
                else
                {
                    connectToolStripMenuItem.Checked = false;
                    // A failed connect can leave registered channels behind, because they are set
                    // up before the first remote call fails. DisconnectAppServer releases them so
                    // the next attempt can register and bind again.
                    _statusSemaphoreClient.SetOfflineMode();
                    DisconnectAppServer();

                    MessageBox.Show(@"Server not responding!", _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        //****************************
        // StatusChange OFFLINE mode
        //***************************
        private void StatusSemaphoreClientStatusChangeOfFlineMode()
        {
            // Going offline also asks the semaphore to drop the server connection, and that tears
            // down the remoting link.
            if (_statusSemaphoreClient.IsOfflineClient)
            {
                PMSInvoke.InvokeSetStatusLabel(statusStripMain, toolStripStatusLabelConnect.Name, _res.GetString("OFFLINE mode"), Color.Black);
                _statusSemaphoreClient.DisconnectServer();
            }
            else
            {
                PMSInvoke.InvokeSetStatusLabel(statusStripMain, toolStripStatusLabelConnect.Name, _res.GetString("ONLINE mode"), Color.Black);
            } 
        }

        /// <summary>
        /// File > Connect: connects to the server, or disconnects when connected.
        /// </summary>
        private void ConnectToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (_statusSemaphoreClient.IsConnectedServer)
                _statusSemaphoreClient.DisconnectServer();
            else
                _statusSemaphoreClient.ConnectServer();
        }

        #endregion

        /// <summary>
        /// Builds the link to the server at NetRemotingAppServerIPaddress: the server object
        /// (tcp://IP:NetRemotingAppServerPort/Server), its message object
        /// (tcp://IP:NetRemotingAppServerPortEvents/ClientMessages), and this client's callback
        /// channel on NetRemotingAppServerPortListen, through which the server's messages reach
        /// the windows. With reconnect an existing link is dropped first. False, with the error
        /// logged, when the server does not answer.
        /// </summary>
        private bool ConnectAppServer(bool reconnect)
        {
            // Proxies and channels are created only when null, so a reconnect has to clear them
            // first to get fresh ones.
            if (reconnect)
                DisconnectAppServer();
            try
            {
                string ip = Utilities.GetAppSetting(_configurationApp, "NetRemotingAppServerIPaddress");
                // A missing or non-numeric port setting throws here and ends in the catch,
                // returning false.
                int port = Convert.ToInt32(Utilities.GetAppSetting(_configurationApp, "NetRemotingAppServerPort"));
                int portEvents = Convert.ToInt32(Utilities.GetAppSetting(_configurationApp, "NetRemotingAppServerPortEvents"));
                _portListenEvent = Convert.ToInt32(Utilities.GetAppSetting(_configurationApp, "NetRemotingAppServerPortListen"));

                if (_tcpChannelServer == null)
                {
                    // Remoting refuses two channels registered under the same name, so each one is
                    // registered only once and DisconnectAppServer unregisters it.
                    _tcpChannelServer = new TcpClientChannel(new Hashtable { { "name", "PmsClient" }, { "priority", 2 } }, new BinaryClientFormatterSinkProvider());
                    ChannelServices.RegisterChannel(_tcpChannelServer, false);
                }
                if (_tcpChannelEvents == null)
                {
                    // The server's messages bring this client's sink with them, so the channel
                    // deserializes any type.
                    var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
                    // The events channel needs a server side because the server calls back into
                    // this client on _portListenEvent.
                    _tcpChannelEvents = new TcpChannel(new Hashtable { { "name", "PmsClientEvents" }, { "port", _portListenEvent } }, new BinaryClientFormatterSinkProvider(), serverProvider);
                    ChannelServices.RegisterChannel(_tcpChannelEvents, false);
                }

                // Activator.GetObject only builds proxies and sends nothing, so a wrong address or
                // a stopped server shows up at the first call below.
                _srv = (AbstractRemoteServer)Activator.GetObject(typeof(AbstractRemoteServer), "tcp://" + ip + ":" + port + "/Server");
                _mRemoteObject = (ICallsToServer)Activator.GetObject(typeof(ICallsToServer), "tcp://" + ip + ":" + portEvents + "/ClientMessages");

                // The first call tells whether the server answers.
                Log.Info("Server: " + _srv.GetCurrentVersion() + ", " + _mRemoteObject.SomeSimpleFunction(0));

                // The sink forwards through lambdas, so the delegate fields can change while the
                // link stays up.
                _notifySink = new NotifySink(s => _sayFromServer?.Invoke(s), (b, s) => _sayFromServerException?.Invoke(b, s));
                // Subscribing passes the sink to the server's event, and the server later calls it
                // over the events channel.
                _mRemoteObject.Notify += _notifySink.FireNotifyCallback;
                _mRemoteObject.NotifyException += _notifySink.FireNotifyCallbackException;
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Cannot connect to the server: " + ex);
                return false;
            }
        }

        /// <summary>
        /// Drops the link to the server; nothing happens when there is none.
        /// </summary>
        private void DisconnectAppServer()
        {
            // Unsubscribing needs the proxy, so it comes before the fields are cleared. A server
            // that is already gone makes it throw; that is logged and the cleanup continues.
            if (_mRemoteObject != null && _notifySink != null)
            {
                try
                {
                    _mRemoteObject.Notify -= _notifySink.FireNotifyCallback;
                    _mRemoteObject.NotifyException -= _notifySink.FireNotifyCallbackException;
                }
                catch (Exception ex)
                {
                    Log.Info("Server messages not unsubscribed: " + ex.Message);
                }
            }
            if (_notifySink != null)
                RemotingServices.Disconnect(_notifySink);
            _notifySink = null;
            _mRemoteObject = null;
            _srv = null;

            if (_tcpChannelEvents != null)
            {
                // Listening is stopped before unregistering so that the port is freed and the next
                // connect can bind it again.
                _tcpChannelEvents.StopListening(null);
                ChannelServices.UnregisterChannel(_tcpChannelEvents);
                _tcpChannelEvents = null;
            }
            if (_tcpChannelServer != null)
            {
                ChannelServices.UnregisterChannel(_tcpChannelServer);
                _tcpChannelServer = null;
            }
        }

        /// <summary>
        /// True when a network interface is up (the update check needs one).
        /// </summary>
        private static bool IsAvailableNetworkActive()
        {
            // The result only says that some interface is up; it says nothing about whether the
            // update location can be reached.
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
