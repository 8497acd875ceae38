/*
 * Holds one channel's sample values together with its time axis, which is stored in just one of
 * three array widths. The DateTime constructor works out that axis through FillCorrectTimeArray.
 * The other three constructors take a ready-made time array and pass the rest to FillData. The
 * time arrays that are not chosen stay null, so readers must check which one is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PqdifJalviria
{
    public class ChannelInstance
    {
        public uint ChannelNumber { get; set; }
        public ushort[] TimeShort { get; set; }
        public uint[] TimeInt { get; set; }
        public float[] TimeFloat { get; set; }
        public float[] Data { get; set; }
        public double BaseValue { get; set; } = double.MaxValue;

        /// <summary>
        /// Needs a non-empty time list. When isTimeIncrement is true it needs at least two entries,
        /// since the increment form reads times[1].
        /// </summary>
        public ChannelInstance(uint channelNumber, List<DateTime> times, bool isTimeIncrement, List<float> data, double baseValue = double.MaxValue)
        {
            ChannelNumber = channelNumber;
            FillCorrectTimeArray(times, isTimeIncrement);
            Data = data.ToArray();
            BaseValue = baseValue;
        }
        public ChannelInstance(uint channelNumber, ushort[] times, List<float> data, double baseValue = double.MaxValue)
        {
            TimeShort = times;
            FillData(channelNumber, data, baseValue);
        }
        public ChannelInstance(uint channelNumber, uint[] times, List<float> data, double baseValue = double.MaxValue)
        {
            TimeInt = times;
            FillData(channelNumber, data, baseValue);
        }
        public ChannelInstance(uint channelNumber, float[] times, List<float> data, double baseValue = double.MaxValue)
        {
            TimeFloat = times;
            FillData(channelNumber, data, baseValue);
        }

        /// <summary>
        /// Shared tail of the array-taking constructors: stores the channel number, copies the data
        /// list into an array and sets the base value.
        /// </summary>
        private void FillData(uint channelNumber, List<float> data, double baseValue = double.MaxValue)
        {
            ChannelNumber = channelNumber;
            Data = data.ToArray();
            BaseValue = baseValue;
        }

        private void FillCorrectTimeArray(List<DateTime> times, bool isTimeIncrement)
        {
            //If any time has milliseconds, then use float
            //Else if the records is more than 18 hours, then use uint else ushort
            DateTime milliTime = times.Find(time => time.Millisecond != 0);
            // List.Find returns default(DateTime), which is DateTime.MinValue, when no time has
            // nonzero milliseconds. Reaching this branch therefore means every time is in whole
            // seconds, so an integer type is enough.
            if (milliTime == DateTime.MinValue || milliTime == DateTime.MaxValue)
            {
                //Else use int or short)
                if (times.Last() - times.First() > new TimeSpan(18, 0, 0))
                {
                    // Spans over 18 hours use uint. Eighteen hours is 64800 seconds, which is
                    // within ushort's limit of 65535, so shorter spans fit in ushort offsets.
                    if (isTimeIncrement)
                    {
                        // Compact increment form {1, sample count, step}, with the step taken only
                        // from the first two times. For example, 4000 samples every 30 s give {1,
                        // 4000, 30}.
                        TimeInt = new uint[3]
                        {
                            1,
                            (uint) times.Count,
                            (uint) (times[1] - times[0]).TotalSeconds
                        };
                    }
                    else
                    {
                        // Each element is the whole-second offset from the first time. Times
                        // 0:00:00, 0:00:05 and 0:00:12 become {0, 5, 12}.
                        TimeInt = new uint[times.Count];
                        TimeInt[0] = 0;
                        for (int i = 1; i < times.Count; i++)
                        {
                            TimeInt[i] = (uint)(times[i] - times[0]).TotalSeconds;
                        }
                    }
                }
                else
                {
                    //If the interval is not the same, then we need to save the full number of seconds in each element
                    if (isTimeIncrement)
                    {
                        TimeShort = new ushort[3]
                        {
                            1,
                            (ushort) times.Count,
                            (ushort) (times[1] - times[0]).TotalSeconds
                        };
                    }
                    else
                    {
                        TimeShort = new ushort[times.Count];
                        TimeShort[0] = 0;
                        for (int i = 1; i < times.Count; i++)
                        {
                            TimeShort[i] = (ushort)(times[i] - times[0]).TotalSeconds;
                        }
                    }
                }
            }
            else
            {
                //Else use floats
                if (isTimeIncrement)
                {
                    // Float keeps fractional seconds, so samples every 0.5 s give {1, count, 0.5}.
                    TimeFloat = new float[3]
                    {
                        1,
                        times.Count,
                        (float) (times[1] - times[0]).TotalSeconds
                    };
                }
                else
                {
                    TimeFloat = new float[times.Count];
                    TimeFloat[0] = 0;
                    for (int i = 1; i < times.Count; i++)
                    {
                        TimeFloat[i] = (float)(times[i] - times[0]).TotalSeconds;
                    }
                }
            }
        }

    }
}
