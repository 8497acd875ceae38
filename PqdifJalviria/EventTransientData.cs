/*
 * Record of one event or transient capture: its phase, start and trigger times, a DataSet holding
 * the values, a text type, a numeric data type and an event flag. All are fixed by the
 * constructor, since every setter is private.
 */
using System;

namespace PqdifJalviria
{
    public class EventTransientData
    {
        public int Phase { get; private set; }
        public DateTime StartTime { get; private set; }
        public DateTime TriggerTime { get; private set; }
        public System.Data.DataSet Data { get; private set; }
        public String TextType { get; private set; }
        public int DataType { get; private set; }
        public bool IsEvent { get; private set; }

        public EventTransientData(int phase, DateTime startTime, DateTime triggerTime, System.Data.DataSet data, String textType, int dataType, bool isEvent)
        {
            Phase = phase;
            StartTime = startTime;
            TriggerTime = triggerTime;
            Data = data;
            TextType = textType;
            DataType = dataType;
            IsEvent = isEvent;
        }
    }
}
