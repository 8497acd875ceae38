using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Reflection;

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
        private BackgroundWorker _backgroudWorkerReadDirectFlash;
        private BackgroundWorker _bgwAnalysis;
        private BackgroundWorker _bgwDatabaseSplit;
        /// <summary>
        /// Runs DailyCronJobsTimerElapsed once a day.
        /// </summary>
        private System.Timers.Timer _dailyCronJobsTimer;

        #endregion Server state

        /// <summary>
        /// appSettings is the server's configuration file.
        /// </summary>
        public Server(Configuration appSettings)
        {
            throw new NotImplementedException();
        }

        public override bool IsServerRunning()
        {
            return Is_ServerSQLthreadRunning;
        }

        public override bool GetSqlRunningStatus(string guid)
        {
            throw new NotImplementedException();
        }

        public override void SetSqlClientActiveStatus(string guid, bool isActive)
        {
            throw new NotImplementedException();
        }

        public override RunningServiceStatus GetRunningServiceStatus()
        {
            throw new NotImplementedException();
        }

        public override Version GetCurrentVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        public override void SetCommConfigure(PMSdsServer ds)
        {
            throw new NotImplementedException();
        }

        public override void SetDevConfigure(PMSdsServer ds)
        {
            throw new NotImplementedException();
        }

        public override void RestartServer(bool isInService = false)
        {
            throw new NotImplementedException();
        }

        public override bool OpenComm(string guid)
        {
            throw new NotImplementedException();
        }

        public override void CloseComm(string guid)
        {
            throw new NotImplementedException();
        }

        public override void StopServer()
        {
            throw new NotImplementedException();
        }

        public override void StartServer()
        {
            throw new NotImplementedException();
        }

        public override void PauseOnlineRead(object sender)
        {
            throw new NotImplementedException();
        }

        public override void ResumeOnlineRead(object sender)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }
    }
}
