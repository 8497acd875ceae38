using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using Modbus.Utility;

namespace PMS
{
    /// <summary>
    /// Base of the live readers of the Modbus devices. The window binds the list it shows to
    /// ListData; Start runs threadReadingData on a background thread every refresh interval until
    /// the reader is disposed. Setting AbortRequest asks the reader to dispose itself on its next
    /// cycle.
    /// </summary>
    public abstract class ThreadWorker : IDisposable
    {
        private volatile bool _disposed;

        protected ThreadWorker(AbstractRemoteServer srv, string guid, DeviceVersion version, int digitsStyle, int validDigits, CultureInfo culture)
        {
            Srv = srv;
            Guid = guid;
            Version = version;
            DigitsStyle = digitsStyle;
            ValidDigits = validDigits;
            Culture = culture;
        }

        public AbstractRemoteServer Srv { get; set; }
        public string Guid { get; set; }
        public DeviceVersion Version { get; set; }
        /// <summary>
        /// A PMS.DigitsStyle value: all digits, or valid digits with a unit prefix.
        /// </summary>
        public int DigitsStyle { get; set; }
        public int ValidDigits { get; set; }
        public CultureInfo Culture { get; set; }
        /// <summary>
        /// The rows being shown; their type decides what is read.
        /// </summary>
        public IList ListData { get; set; }
        public bool AbortRequest { get; set; }

        /// <summary>
        /// Reads once; called by the reading thread every refresh interval.
        /// </summary>
        protected abstract void threadReadingData();

        /// <summary>
        /// Starts the reading thread; refreshInterval in milliseconds.
        /// </summary>
        public void Start(int refreshInterval)
        {
            var thread = new Thread(() =>
            {
                while (!_disposed)
                {
                    try
                    {
                        threadReadingData();
                    }
                    catch (Exception e)
                    {
                        // A failed cycle (server gone, short reply) is logged; the next cycle
                        // tries again.
                        Console.WriteLine(e);
                    }
                    if (!_disposed) Thread.Sleep(refreshInterval);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// True for a reply [address, function, byte count, data…] that is no exception reply and
        /// holds all the bytes its count announces.
        /// </summary>
        protected bool testAnswer(byte[] answer)
        {
            return answer != null && answer.Length > 3 && (answer[1] & 0x80) == 0 && answer.Length >= 3 + answer[2];
        }

        /// <summary>
        /// The float at index of a reply, most significant byte first.
        /// </summary>
        protected float ParseSingle(int index, byte[] answer)
        {
            return ModbusUtility.GetSingle(answer[index], answer[index + 1], answer[index + 2], answer[index + 3]);
        }

        /// <summary>
        /// The one value of a reply: a float from two registers, or with isUInt16 one unsigned
        /// register. NaN when the reply is no valid answer.
        /// </summary>
        protected float parseValue(byte[] answer, bool isUInt16)
        {
            if (!testAnswer(answer) || answer.Length < (isUInt16 ? 5 : 7)) return float.NaN;
            return isUInt16 ? ModbusUtility.GetUInt16(answer[4], answer[3]) : ParseSingle(3, answer);
        }

        public void Dispose()
        {
            Dispose(true);
            _disposed = true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
