using System;

namespace PMS
{
    /// <summary>
    /// State of the client's link to the server: connected or not, offline mode or not. Each
    /// change raises its event, whose handler does the work (builds or tears down the link,
    /// shows the state).
    /// </summary>
    public class StatusSemaphoreClient
    {
        public event Action StatusChangeServerConnected;
        public event Action StatusChangeOfflineMode;

        public bool IsConnectedServer { get; private set; }
        public bool IsOfflineClient { get; private set; }

        /// <summary>
        /// Asks for the link; a client in offline mode leaves it first.
        /// </summary>
        public void ConnectServer()
        {
            if (IsOfflineClient)
            {
                IsOfflineClient = false;
                StatusChangeOfflineMode?.Invoke();
            }
            IsConnectedServer = true;
            StatusChangeServerConnected?.Invoke();
        }

        public void DisconnectServer()
        {
            if (!IsConnectedServer)
                return;
            IsConnectedServer = false;
            StatusChangeServerConnected?.Invoke();
        }

        public void SetOfflineMode()
        {
            if (IsOfflineClient)
                return;
            IsOfflineClient = true;
            StatusChangeOfflineMode?.Invoke();
        }
    }
}
