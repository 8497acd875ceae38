using System;

namespace PMS.FlashWriters
{
    /// <summary>
    /// Writes the values read from a PLA33's flash memory into the device's tables in the
    /// database given to OpenStorage (a connection string).
    /// </summary>
    public class FwSqlServer : IFlashWriter
    {
        public string GUID { get; set; }
        public DateTime StartTime { get; set; }
        public UInt32 SaveInterval { get; set; }

        public void OpenStorage(object storage)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The SELECT_VALUES mask of the flash measurement: which values each record holds.
        /// </summary>
        public void SetSelectedValues(byte[] selectValues)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// One whole record of a V6 device: its time and the values of the selected quantities.
        /// </summary>
        public void WriteV6(DateTime dateTime, float[] values)
        {
            throw new NotImplementedException();
        }

        public void Write(float data)
        {
            throw new NotImplementedException();
        }

        public void Write(UInt32 data)
        {
            throw new NotImplementedException();
        }

        public void Write(string data)
        {
            throw new NotImplementedException();
        }

        public void Write(byte[] data)
        {
            throw new NotImplementedException();
        }

        public void Write(DateTime data)
        {
            throw new NotImplementedException();
        }

        public void CloseStorage()
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }
}
