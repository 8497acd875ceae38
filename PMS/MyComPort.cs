/*
 * Wraps a SerialPort behind the IComm interface. Opening and closing are gated by the Use flag and
 * logged through log4net. IsOpen is a flag kept by OpenComm and CloseComm, not a reading of the
 * port, and CommInterface must hold a SerialPort before either is called.
 */
using System.IO.Ports;

namespace PMS
{
    class MyComPort : IComm
    {
        private SerialPort _comInterface;
        private string _comIdentification;

        /// <summary>
        /// One logger for the class, named after its declaring type.
        /// </summary>
        private static readonly log4net.ILog log =
    log4net.LogManager.GetLogger(
        System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public SerialPort GetTypeInterface(SerialPort tValue)
        {
            return tValue;
        }

        #region IComm Members

        /// <summary>
        /// The setter casts, so assigning anything other than a SerialPort or null throws
        /// InvalidCastException.
        /// </summary>
        public object CommInterface { get { return _comInterface; } set { _comInterface = (SerialPort)value; } }
        public object CommIdentification { get { return _comIdentification; } set { _comIdentification = (string)value; } }
        public bool Use { get; set; }
        public TYPE_COMM TYPE_COMM { get; set; }
        public TYPE_PROTOCOL PROTOCOL { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// This can drift from the real port state. CloseComm always clears it, and an
        /// access-denied open clears it.
        /// </summary>
        public bool IsOpen { get; set; }

        public int Retries { get; set; }
        public int WaitToRetryMilliseconds { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        /// <summary>
        /// Returns false without trying when Use is off, and true without touching the port when
        /// the flag already says it is open. Any open failure, including a port never assigned, is
        /// logged and returns false.
        /// </summary>
        public bool OpenComm()
        {
            if (!Use) return false;
            if (IsOpen) return true;
            try
            {
                _comInterface.Open();
                IsOpen = true;
                log.Info("COMPort opened " + _comIdentification);               
            }
            catch (System.UnauthorizedAccessException uae)
            {
                // Access denied means the port is held elsewhere, so IsOpen is set to
                // false and no exception leaves the method.
                log.Error("COMPort not opened, access denied. " + uae.ToString() + " :" + _comIdentification);
                
                IsOpen = false;
            }
            catch (System.Exception e)
            {
                log.Error("COMPort not opened. " + e.ToString() + " :" + _comIdentification);
                IsOpen = false;
            }
            return IsOpen;
        }

        public void CloseComm()
        {
            if (!Use) return;
            try
            {

                // The null check covers a port that was never assigned. Closing a port that is
                // already closed only logs a warning.
                if (CommInterface != null)
                {
                    if (_comInterface.IsOpen)
                    {
                        _comInterface.Close();
                        log.Info("COM port closed " + _comIdentification);
                        
                    }
                    else
                    {
                        log.Warn("COM port port is already closed " + _comIdentification);
                        
                    }
                }
            }
            catch
            {
                log.Error("COM port port has some other error " + _comIdentification);
                
            }
            finally
            {
                // Cleared in finally, so after any call that passes the Use check the flag is
                // false, even if Close failed.
                IsOpen = false;
            }
        }

        /// <summary>
        /// Performs no action and always reports success.
        /// </summary>
        public bool Restart()
        {
            return true;
        }

        /// <summary>
        /// Only changes Use, so an open port stays open. A later CloseComm then returns early
        /// without closing it.
        /// </summary>
        public void SetEnable(bool status)
        {
            Use = status;
            if (!status)
            {                
                log.Error("COM port has been stoped: " + _comIdentification);
            }
        }

        #endregion
    }
}
