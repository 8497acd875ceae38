/*
 * Lets an FTDI USB adapter be opened, closed and enabled through the same IComm contract as the
 * other channels. Before OpenComm is called, CommInterface must hold the FtdUsbPort adapter and
 * CommIdentification its port name string. The wrapper keeps its own IsOpen flag apart from the
 * adapter's IsOpen, and Use gates both opening and closing.
 */
using FtdAdapter;

namespace PMS
{
    /// <summary>
    /// FTDI USB channel behind IComm, like MyComPort: CommIdentification is the port name and
    /// CommInterface the FtdUsbPort adapter.
    /// </summary>
    class MyFtdUsbPort : IComm
    {
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region IComm Members

        public object CommInterface { get; set; }
        public object CommIdentification { get; set; }
        public bool Use { get; set; }
        public TYPE_COMM TYPE_COMM { get; set; }
        public TYPE_PROTOCOL PROTOCOL { get; set; }
        public int ID { get; set; }
        public bool IsOpen { get; set; }

        public int Retries { get; set; }
        public int WaitToRetryMilliseconds { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        /// <summary>
        /// With Use false it returns false without touching the port; with IsOpen already true it
        /// returns true.
        /// </summary>
        public bool OpenComm()
        {
            if (!Use) return false;
            if (IsOpen) return true;
            // The cast is outside the try, so a CommInterface of another type throws out of
            // OpenComm. A null CommInterface gets past the cast and fails inside the try instead,
            // which leaves IsOpen false.
            var port = (FtdUsbPort)CommInterface;
            try
            {
                // An adapter that is already open is taken over as it is and not opened again.
                if (!port.IsOpen) port.Open((string)CommIdentification);
                IsOpen = true;
                log.Info("USBPort opened " + CommIdentification);
            }
            catch (System.Exception e)
            {
                log.Error("USBPort not opened. " + e + " :" + CommIdentification);
                IsOpen = false;
            }
            return IsOpen;
        }

        public void CloseComm()
        {
            if (!Use) return;
            try
            {
                var port = (FtdUsbPort)CommInterface;
                if (port != null && port.IsOpen)
                {
                    port.Close();
                    log.Info("USB port closed " + CommIdentification);
                }
            }
            catch
            {
                log.Error("USB port has some other error " + CommIdentification);
            }
            finally
            {
                // This runs in finally, so IsOpen ends false even when Close throws or there is no
                // adapter.
                IsOpen = false;
            }
        }

        public bool Restart()
        {
            return true;
        }

        public void SetEnable(bool status)
        {
            Use = status;
            // Disabling does not close the port, and after this CloseComm returns early because
            // Use is false.
            if (!status)
            {
                log.Error("USB port has been stoped: " + CommIdentification);
            }
        }

        #endregion
    }
}
