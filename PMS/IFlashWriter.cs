/*
 * Declares a disposable writer that opens a storage object, writes float, integer, string, byte
 * and date values, then closes it.
 */
using System;

namespace PMS
{
    public interface IFlashWriter : IDisposable
    {
        string GUID { get; set; }
        /// <summary>
        /// The storage is typed as object, so each implementation decides what it accepts.
        /// </summary>
        void OpenStorage(object storage);
        DateTime StartTime { get; set; }
        UInt32 SaveInterval { get; set; }
        void Write(float data);
        void Write(UInt32 data);
        void Write(string data);
        void Write(byte[] data);
        void Write(DateTime data);
        void CloseStorage();
    }
}
