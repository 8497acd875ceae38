using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Net.Sockets;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace PMS
{
    /// <summary>
    /// The server's state, its start and stop, and the channels and workers it runs.
    /// </summary>
    public partial class Server
    {
        #region Server state

        /// <summary>
        /// The server's settings (pms_service.config); see ReadConfiguration/WriteConfiguration.
        /// </summary>
        private Configuration _appSettings;
        /// <summary>
        /// The file of the settings the server was created with (the host's config), which the
        /// alarm mails (Pla33AlarmEmailSender) and the split (NewDatabaseCreator) read.
        /// </summary>
        internal static string ConfigPath { get; private set; }
        private string _connectionString;
        /// <summary>
        /// Whether the database is in use; without it nothing is logged or written.
        /// </summary>
        private bool _firebird;
        private int _sqlMinTimeout;
        private string _oldDbTempPath;
        /// <summary>
        /// Name of the Firebird service that FirebirdEnable and TryToRunFirebird start and stop.
        /// </summary>
        private string FirebirdService2;

        private PMSdsWorkFlash _dsWorkFlash = new PMSdsWorkFlash();
        private List<Pla33FlashInfo> _deviceFlashInfoBlock = new List<Pla33FlashInfo>();
        private readonly Queue<string> _listLog = new Queue<string>();
        private uint _addressHelper;

        private readonly object _locker = new object();
        private readonly object _lockerFlash = new object();
        private readonly object _oLocker = new object();
        private readonly object _lockerLog = new object();
        private readonly object _lockerClientStatus = new object();
        private readonly object _lockerCommChannels = new object();

        private BackgroundWorker _backgroudWorkerReadFlash;
        private BackgroundWorker _backgroudWorkerReadPartialFlash;
        /// <summary>
        /// The arguments the two flash workers run with, for their completion when the work
        /// failed and gave no result.
        /// </summary>
        private Hashtable _readFlashArgument, _readPartialFlashArgument;
        private BackgroundWorker _backgroudWorkerReadDirectFlash;
        private BackgroundWorker _bgwAnalysis;
        private BackgroundWorker _bgwDatabaseSplit;
        /// <summary>
        /// Runs DailyCronJobsTimerElapsed once a day.
        /// </summary>
        private System.Timers.Timer _dailyCronJobsTimer;
        /// <summary>
        /// State of the Firebird service as TryToRunFirebird last found it; the client shows it
        /// while it waits for IsServerReady.
        /// </summary>
        private RunningServiceStatus _runningServiceStatus = RunningServiceStatus.CheckingState;

        #endregion Server state

        /// <summary>
        /// appSettings is the server's configuration file.
        /// </summary>
        public Server(Configuration appSettings)
        {
            _appSettings = appSettings;
            ConfigPath = appSettings.FilePath;
            _connectionString = _appSettings.AppSettings.Settings["ConnectStringSQL"].Value;
            _sqlMinTimeout = int.Parse(_appSettings.AppSettings.Settings["SQL_MIN_TIMEOUT"].Value);
            _firebird = true;
            FirebirdService2 = "FirebirdServerDefaultInstance";

            DevicesOnlineInfo = new ConcurrentDictionary<string, DeviceOnlineInfo>();
            Res = Utilities.GetRes();
            DSserver = SinksConfigure.ReadConfiguration(_appSettings);

            _backgroudWorkerReadFlash = new BackgroundWorker { WorkerReportsProgress = true };
            _backgroudWorkerReadFlash.DoWork += BackgroudWorkerReadFlashDoWork;
            _backgroudWorkerReadFlash.ProgressChanged += BackgroudWorkerReadFlashProgressChanged;
            _backgroudWorkerReadFlash.RunWorkerCompleted += BackgroudWorkerReadFlashRunWorkerCompleted;

            // The partial download reports its progress like the full one.
            _backgroudWorkerReadPartialFlash = new BackgroundWorker { WorkerReportsProgress = true };
            _backgroudWorkerReadPartialFlash.DoWork += BackgroudWorkerReadPartialFlashDoWork;
            _backgroudWorkerReadPartialFlash.ProgressChanged += BackgroudWorkerReadFlashProgressChanged;
            _backgroudWorkerReadPartialFlash.RunWorkerCompleted += BackgroudWorkerReadPartialFlashRunWorkerCompleted;

            // DownloadDirectFlash cancels its own worker when the download is cancelled.
            _backgroudWorkerReadDirectFlash = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _backgroudWorkerReadDirectFlash.DoWork += BackgroudWorkerReadDirectFlashDoWork;
            _backgroudWorkerReadDirectFlash.ProgressChanged += BackgroudWorkerReadDirectFlashProgressChanged;
            _backgroudWorkerReadDirectFlash.RunWorkerCompleted += BackgroudWorkerReadDirectFlashRunWorkerCompleted;

            _bgwAnalysis = new BackgroundWorker { WorkerReportsProgress = true };
            _bgwAnalysis.DoWork += BgwMakeAnalysis;
            _bgwAnalysis.ProgressChanged += BgwAnalysisProgressChanged;
            _bgwAnalysis.RunWorkerCompleted += BgwAnalysisCompleted;

            _bgwDatabaseSplit = new BackgroundWorker();
            _bgwDatabaseSplit.DoWork += BgwMakeDatabaseSplit;
            _bgwDatabaseSplit.RunWorkerCompleted += BgwDatabaseSplitCompleted;

            _dailyCronJobsTimer = new System.Timers.Timer(TimeSpan.FromDays(1).TotalMilliseconds);
            _dailyCronJobsTimer.Elapsed += DailyCronJobsTimerElapsed;
            _dailyCronJobsTimer.Start();

            // StartSQLthread/StopSQLthread start and cancel the SQL and online workers, a flash
            // download pauses the device's logging and the online reading while it runs.
            StatusServerSQLthreadRunning += StatusSemaphoreStatusServerSqLsave;
            StatusServerFLASHdownload += StatusSemaphoreStatusServerFlasHdownload;
        }

        public override bool IsServerRunning()
        {
            return Is_ServerSQLthreadRunning;
        }

        /// <summary>
        /// Whether the SQL worker of the device is saving a record right now.
        /// </summary>
        public override bool GetSqlRunningStatus(string guid)
        {
            int id;
            FindModWorkersSql(guid, out id);
            return id >= 0 && WorkersSql[id].IsRunning;
        }

        /// <summary>
        /// While a client talks to the device, its SQL worker waits with its reading.
        /// </summary>
        public override void SetSqlClientActiveStatus(string guid, bool isActive)
        {
            int id;
            FindModWorkersSql(guid, out id);
            if (id >= 0)
                WorkersSql[id].IsClientActive = isActive;
        }

        public override RunningServiceStatus GetRunningServiceStatus()
        {
            return _runningServiceStatus;
        }

        public override Version GetCurrentVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Saves the channels of ds in the configuration file and reloads DSserver from it; the
        /// ports take them at the next start.
        /// </summary>
        public override void SetCommConfigure(PMSdsServer ds)
        {
            lock (_lockerFlash)
            {
                SinksConfigure.SetComConfigure(_appSettings, ds);
                DSserver = SinksConfigure.ReadConfiguration(_appSettings);
            }
        }

        /// <summary>
        /// Saves the devices of ds in the configuration file and reloads DSserver from it.
        /// </summary>
        public override void SetDevConfigure(PMSdsServer ds)
        {
            lock (_lockerFlash)
            {
                SinksConfigure.SetDevConfigure(_appSettings, ds);
                DSserver = SinksConfigure.ReadConfiguration(_appSettings);
            }
        }

        public override void RestartServer(bool isInService = false)
        {
            StopServer();
            StartServer();
        }

        /// <summary>
        /// Opens the channel of the device; false when the device is not among the open ones.
        /// </summary>
        public override bool OpenComm(string guid)
        {
            lock (_lockerCommChannels)
            {
                IDevices device = ListDevices.Find(d => d.GUID == guid);
                return device != null && device.COMMinterface.OpenComm();
            }
        }

        public override void CloseComm(string guid)
        {
            lock (_lockerCommChannels)
            {
                IDevices device = ListDevices.Find(d => d.GUID == guid);
                if (device != null)
                    device.COMMinterface.CloseComm();
            }
        }

        public override void StopServer()
        {
            IsServerReady = false;
            // Cancels the SQL and online workers (StatusSemaphoreStatusServerSqLsave).
            StopSQLthread();
            SemaphoreStopServer();
            ClosePorts();
            LogWrite(LoggingService.ELogLevel.logCONTINUE, "SERVER", DateTime.Now + " Server is stopped.");
        }

        /// <summary>
        /// Checks Firebird, opens the channels of the configuration and starts the SQL and online
        /// workers of its devices; then the server is ready.
        /// </summary>
        public override void StartServer()
        {
            LogWrite(LoggingService.ELogLevel.logCONTINUE, "SERVER", DateTime.Now + " Server is starting ...");
            TryToRunFirebird();
            SinksSQL.CreateDatabaseIfMissing(_connectionString);
            // The viewer finds the devices in the database's CONFIG table, as a split leaves them.
            DatabaseManager.NewDatabaseCreator.WriteConfigDataSet(_connectionString, DSserver, false);
            OpenPorts();
            SemaphoreStartServer();
            StartSQLthread();
            ServerStartedAt = DateTime.Now;
            IsServerReady = true;
        }

        /// <summary>
        /// Stops the online workers; sender tells who asks, for the log.
        /// </summary>
        public override void PauseOnlineRead(object sender)
        {
            LogWrite(LoggingService.ELogLevel.logCONTINUE, "SERVER", DateTime.Now + " Online read paused: " + sender);
            lock (_lockerClientStatus)
            {
                CancelONLINEworkers();
            }
        }

        /// <summary>
        /// Starts the online workers again when the server runs and they are stopped.
        /// </summary>
        public override void ResumeOnlineRead(object sender)
        {
            if (!Is_ServerSQLthreadRunning)
                return;
            LogWrite(LoggingService.ELogLevel.logCONTINUE, "SERVER", DateTime.Now + " Online read resumed: " + sender);
            lock (_lockerClientStatus)
            {
                if (WorkersOnlinePla44.Count == 0)
                    StartONLINEworkers();
            }
        }

        /// <summary>
        /// The device's online worker reads its online files while IsActive is set (the SQL
        /// worker holds its reads of the device back meanwhile); files are the client's open
        /// online pages.
        /// </summary>
        public override void Pla44SetOnlineStatus(string guid, bool activeOnline, List<Pla44SelectedOnlineFile> files)
        {
            IDevices device = ListDevices.Find(d => d.GUID == guid);
            if (device == null) return;
            device.Pla44SelectedOnlineFile = files;
            device.IsActive = activeOnline;
        }

        /// <summary>
        /// The device with this guid among the SQL workers' devices, and in worker the index of its
        /// worker in WorkersSql; null and -1 when no worker has it.
        /// </summary>
        private IDevices FindModWorkersSql(string guid, out int worker)
        {
            for (int i = 0; i < WorkersSql.Count; i++)
            {
                IDevices device = WorkersSql[i].Devices.Find(d => d.GUID == guid);
                if (device != null)
                {
                    worker = i;
                    return device;
                }
            }
            worker = -1;
            return null;
        }

        /// <summary>
        /// Index in WorkersOnlinePla44 of the online worker of the device with this guid; -1 when
        /// there is none.
        /// </summary>
        private int FindOnlineWorker(string guid)
        {
            return WorkersOnlinePla44.FindIndex(w => w.Device.GUID == guid);
        }

        /// <summary>
        /// Starts the Firebird service when it is not running.
        /// </summary>
        private void TryToRunFirebird()
        {
            _runningServiceStatus = RunningServiceStatus.CheckingState;
            try
            {
                if (!IsFirebirdRunning())
                {
                    _runningServiceStatus = RunningServiceStatus.Starting;
                    ManageFirebirdService(false);
                    WaitForFirebird(TimeSpan.FromSeconds(30));
                    if (!IsFirebirdRunning())
                    {
                        _runningServiceStatus = RunningServiceStatus.StartingAgain;
                        ManageFirebirdService(false);
                        WaitForFirebird(TimeSpan.FromSeconds(30));
                    }
                }
                _runningServiceStatus = IsFirebirdRunning() ? RunningServiceStatus.Running : RunningServiceStatus.FailedToStart;
            }
            catch (NotImplementedException)
            {
                // Mono has no service control (ServiceController): Firebird, started by the
                // system, runs when it answers on the host and port of the connection string.
                var cs = new FbConnectionStringBuilder(_connectionString);
                try
                {
                    using (new TcpClient(cs.DataSource, cs.Port))
                    {
                    }
                    _runningServiceStatus = RunningServiceStatus.Running;
                }
                catch (SocketException)
                {
                    _runningServiceStatus = RunningServiceStatus.NotRunning;
                }
            }
        }
    }
}
