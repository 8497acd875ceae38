using System;

namespace PMS
{
    /// <summary>
    /// Progress and remaining-time estimate of the folder a device is downloading. Every file goes
    /// through three steps (download, parse, insert into the database); the worker reports the
    /// time each step took for the bytes of the file, and the estimate is the bytes each step has
    /// still to handle times that step's measured time per byte.
    /// </summary>
    [Serializable]
    public class Oraculum
    {
        private const int Download = 0;
        private const int Parse = 1;
        private const int Insert = 2;

        private int _totalSize;
        // Per step: bytes it has handled in this folder and the time that took.
        private readonly long[] _bytes = new long[3];
        private readonly TimeSpan[] _times = new TimeSpan[3];

        /// <summary>
        /// Bytes of the folder to download. Setting it starts a new folder: progress, measured
        /// speeds and prediction start again from zero.
        /// </summary>
        public int TotalSize
        {
            get { return _totalSize; }
            set
            {
                _totalSize = value;
                for (int i = 0; i < _bytes.Length; i++)
                {
                    _bytes[i] = 0;
                    _times[i] = TimeSpan.Zero;
                }
                Prediction = TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Bytes of the folder stored in the database (all three steps done), at most TotalSize.
        /// </summary>
        public int ProcessedBytes
        {
            get { return (int)Math.Min(_bytes[Insert], _totalSize); }
        }

        /// <summary>
        /// Estimated time until the folder is done; zero while nothing has been measured.
        /// </summary>
        public TimeSpan Prediction { get; private set; }

        public void SetDownloadSpeed(TimeSpan time, int bytes)
        {
            AddMeasurement(Download, time, bytes);
        }

        public void SetParseSpeed(TimeSpan time, int bytes)
        {
            AddMeasurement(Parse, time, bytes);
        }

        public void SetInsertSpeed(TimeSpan time, int bytes)
        {
            AddMeasurement(Insert, time, bytes);
        }

        private void AddMeasurement(int step, TimeSpan time, int bytes)
        {
            _bytes[step] += bytes;
            _times[step] += time;

            // A step not measured yet (no download step on USB) adds nothing. A file that grew
            // since the folder was listed can take a step past TotalSize: nothing is left there.
            double ticks = 0;
            for (int i = 0; i < _bytes.Length; i++)
            {
                if (_bytes[i] == 0)
                    continue;
                long bytesLeft = Math.Max(0, _totalSize - _bytes[i]);
                ticks += (double)_times[i].Ticks / _bytes[i] * bytesLeft;
            }
            Prediction = TimeSpan.FromTicks((long)ticks);
        }
    }
}
