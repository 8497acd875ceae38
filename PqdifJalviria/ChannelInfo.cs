/*
 * Channel settings that are read-only from outside the class: a save value, a phase, a sampling
 * interval and whether times are stored as a fixed increment. All are set once by the constructor.
 */
namespace PqdifJalviria
{
    public class ChannelInfo
    {
        public int SaveValue { get; private set; }
        public int Phase { get; private set; }
        public decimal Interval { get; private set; }
        public bool IsTimeIncrement { get; private set; }

        public ChannelInfo(int saveValue, int phase, decimal interval, bool isTimeIncrement)
        {
            SaveValue = saveValue;
            Phase = phase;
            Interval = interval;
            IsTimeIncrement = isTimeIncrement;
        }
    }
}
