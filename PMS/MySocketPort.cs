using System.Collections;
using System.Net.NetworkInformation;

namespace PMS
{
    /// <summary>
    /// TCP channel behind IComm. CommIdentification is a Hashtable with "ip" (string), "port" (int) and
    /// "withPing" (bool); CommInterface is the MasterRTU or MasterTCP chosen by PROTOCOL. IsOpen is
    /// true while the channel was opened and its socket is still connected.
    /// </summary>
    class MySocketPort : IComm
    {
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private bool _isOpen;

        #region IComm Members

        public object CommInterface { get; set; }
        public object CommIdentification { get; set; }
        public bool Use { get; set; }
        public TYPE_COMM TYPE_COMM { get; set; }
        public TYPE_PROTOCOL PROTOCOL { get; set; }
        public int ID { get; set; }

        public bool IsOpen
        {
            get { return _isOpen && CommInterface != null && ((AbstractModbusProtocol)CommInterface).GetStatusConnected(); }
            set { _isOpen = value; }
        }

        public int Retries { get; set; }
        public int WaitToRetryMilliseconds { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        /// <summary>
        /// Connects the master to ip:port; with "withPing" only when the address answers a ping
        /// first. With Use false it returns false without connecting.
        /// </summary>
        public bool OpenComm()
        {
            if (!Use || CommInterface == null) return false;
            if (IsOpen) return true;
            var identification = (Hashtable)CommIdentification;
            string ip = (string)identification["ip"];
            int port = (int)identification["port"];
            try
            {
                if ((bool)identification["withPing"] && new Ping().Send(ip, ReadTimeout > 0 ? ReadTimeout : 2000).Status != IPStatus.Success)
                {
                    log.Warn("TCP device does not answer ping " + ip);
                    _isOpen = false;
                    return false;
                }
                ((AbstractModbusProtocol)CommInterface).connect(ip, (ushort)port);
                _isOpen = true;
                log.Info("TCP socket opened " + ip + ":" + port);
            }
            catch (System.Exception e)
            {
                log.Error("TCP socket not opened. " + e.Message + " :" + ip + ":" + port);
                _isOpen = false;
            }
            return IsOpen;
        }

        public void CloseComm()
        {
            if (!Use) return;
            try
            {
                if (CommInterface != null)
                {
                    ((AbstractModbusProtocol)CommInterface).disconnect();
                    log.Info("TCP socket closed " + ((Hashtable)CommIdentification)["ip"]);
                }
            }
            catch (System.Exception e)
            {
                log.Error("TCP socket has some other error " + e.Message);
            }
            finally
            {
                _isOpen = false;
            }
        }

        public bool Restart()
        {
            CloseComm();
            return OpenComm();
        }

        public void SetEnable(bool status)
        {
            Use = status;
            if (!status)
            {
                log.Error("TCP socket has been stoped: " + ((Hashtable)CommIdentification)["ip"]);
            }
        }

        #endregion
    }
}
