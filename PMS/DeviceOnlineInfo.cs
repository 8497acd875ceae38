using System;
using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// Download state of one device, kept by the server's SQL worker in
    /// AbstractRemoteServer.DevicesOnlineInfo (key: device GUID) and read by the client's online
    /// info window through the remoting proxy, so it crosses the boundary by value.
    /// </summary>
    [Serializable]
    public class DeviceOnlineInfo
    {
        private int _foldersCompleted;

        public DeviceOnlineInfo()
        {
            ListOfExceptions = new List<DeviceOnlineException>();
            Oraculum = new Oraculum();
        }

        /// <summary>
        /// Errors of this device, oldest first.
        /// </summary>
        public List<DeviceOnlineException> ListOfExceptions { get; private set; }

        /// <summary>
        /// The last error recorded; null until the first one. Its message is a resource key.
        /// </summary>
        public Exception LastException { get; private set; }

        /// <summary>
        /// An error was recorded on the FTP (or register) route since the current download started.
        /// </summary>
        public bool DownloadWithErrorFtp { get; set; }

        /// <summary>
        /// An error was recorded on the USB (WPD) route since the current download started.
        /// </summary>
        public bool DownloadWithErrorWpd { get; set; }

        public DateTime LastCommunication { get; set; }
        public DateTime LastTimeFromFile { get; set; }
        public DateTime DownloadingPlanned { get; set; }
        public bool DownloadingIsPaused { get; set; }
        public string ProfileName { get; set; }

        /// <summary>
        /// Download progress: 0 to 7 the folder being downloaded, 8 completed, -1 preparing,
        /// -2 started (searching new data), -3 not downloaded (no SQL storage). Setting -2 starts a
        /// new download, so the error flags of the previous one are cleared.
        /// </summary>
        public int FoldersCompleted
        {
            get { return _foldersCompleted; }
            set
            {
                _foldersCompleted = value;
                if (value == -2)
                {
                    DownloadWithErrorFtp = false;
                    DownloadWithErrorWpd = false;
                }
            }
        }

        /// <summary>
        /// Progress and remaining-time estimate of the folder being downloaded.
        /// </summary>
        public Oraculum Oraculum { get; private set; }

        /// <summary>
        /// Records an error of the current download.
        /// </summary>
        /// <param name="exception">Error; its message is the resource key the client shows.</param>
        /// <param name="wpd">True when the error came on the USB (WPD) route.</param>
        public void AddNewException(Exception exception, bool wpd)
        {
            LastException = exception;
            ListOfExceptions.Add(new DeviceOnlineException(DateTime.Now, exception));

            if (wpd)
                DownloadWithErrorWpd = true;
            else
                DownloadWithErrorFtp = true;
        }
    }
}
