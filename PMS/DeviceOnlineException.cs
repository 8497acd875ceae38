using System;

namespace PMS
{
    /// <summary>
    /// One entry of DeviceOnlineInfo.ListOfExceptions: when the error was recorded and the error.
    /// </summary>
    [Serializable]
    public class DeviceOnlineException
    {
        public DeviceOnlineException(DateTime time, Exception exception)
        {
            Time = time;
            Exception = exception;
        }

        public DateTime Time { get; private set; }
        public Exception Exception { get; private set; }
    }
}
