using System;
using System.Runtime.Serialization;

namespace PMS
{
    /// <summary>
    /// The serial number in a downloaded file is not the one stored for the device.
    /// </summary>
    [Serializable]
    public class SerialNumberException : Exception
    {
        public SerialNumberException()
        {
        }

        protected SerialNumberException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
