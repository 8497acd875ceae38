using System;

namespace PMS
{
    /// <summary>
    /// One e-mail alarm of a PLA33: the logged value it watches and the limit that raises it. The
    /// device's list of alarms is stored BinaryFormatter-serialized in
    /// DataTableDevices.LIST_OF_ALARMS.
    /// </summary>
    [Serializable]
    public class ClassPla33EmailAlarm
    {
        /// <summary>
        /// The watched value; its Name is the value's column in the device's measure table.
        /// </summary>
        public AlarmValue SqlValue { get; set; }

        /// <summary>
        /// The alarm is raised by a value above the limit, or below it when LowLimit is set.
        /// </summary>
        public float Limit { get; set; }
        public bool LowLimit { get; set; }

        public bool IsActivateAlarm(float value)
        {
            return LowLimit ? value < Limit : value > Limit;
        }

        [Serializable]
        public class AlarmValue
        {
            public string Name { get; set; }
        }
    }
}
