/*
 * Groups channel settings with a start time, a trigger time and a list of channel instances. The
 * comparer treats two groups as equal when Profile, SaveValue and Interval match, so hashed sets
 * and dictionaries merge such groups.
 */
using System;
using System.Collections.Generic;

namespace PqdifJalviria
{
    public class SeparatedChannels
    {
        public int Profile { get; set; }
        public int SaveValue { get; set; }
        public decimal Interval { get; set; }
        public DateTime Start { get; set; }
        public List<ChannelInstance> Instances { get; set; }
        public DateTime TriggeredTime { get; set; }
        public int TriggerChannel { get; set; }
        public string Name { get; set; }
        public bool IsEvent { get; set; }
        public bool IsTransient { get; set; }

        /// <summary>
        /// Only the three settings used for equality are set here; Instances stays null until
        /// assigned.
        /// </summary>
        public SeparatedChannels(int profile, int saveValue, decimal interval)
        {
            Profile = profile;
            SaveValue = saveValue;
            Interval = interval;
        }

    }

    internal class SeparatedChannelsComparer : IEqualityComparer<SeparatedChannels>
    {
        public bool Equals(SeparatedChannels sCh1, SeparatedChannels sCh2)
        {
            // Uses non-short-circuit & so that all three comparisons are evaluated; a null
            // argument throws.
            if (sCh1.Profile == sCh2.Profile & sCh1.SaveValue == sCh2.SaveValue & sCh1.Interval == sCh2.Interval)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(SeparatedChannels sCh)
        {
            // Interval is scaled by 10 and truncated, so 0.25 gives 2; with Profile 1 and
            // SaveValue 3 the hash is 1^3^2 = 0.
            return (sCh.Profile ^ sCh.SaveValue ^ (int)(sCh.Interval * 10)).GetHashCode();
        }
    }
}
