using System;
using System.Collections.Generic;
using System.Data;

namespace PMS.MeasuredValues
{
    /// <summary>
    /// Definition of a device in any unambiguous way with respect to the PMS.
    ///  Currently (2017) it is used for ZENRATOR PQA-824 device.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Values is the full table this device supports. Each DeviceId should appear once, since
        /// lookups return the first match.
        /// </summary>
        public Value[] Values { get; private set; }

        public Device(Value[] values)
        {
            this.Values = values;
        }

        //this returns a measurement-related value in a well-defined way
        public Value GetValue(int deviceId)
        {
            // Linear scan. Tables are short, and every lookup of a single value goes through here.
            for (int i = 0; i < this.Values.Length; i++)
            {
                if (Values[i].DeviceId == deviceId)
                    return Values[i];
            }

            // An unknown device code is an error here, unlike GetDeviceId, which reports a miss
            // with -1.
            throw new ArgumentOutOfRangeException("deviceId", "Not supported value.");
        }

        public int GetGlobalId(int deviceId)
        {
            return this.GetValue(deviceId).GlobalId;
        }

        /// <summary>
        /// Reverse lookup. It returns -1 when no value has this global id, so callers must check
        /// before use.
        /// </summary>
        public int GetDeviceId(int globalId)
        {
            for (int i = 0; i < this.Values.Length; i++)
            {
                if(this.Values[i].GlobalId == globalId)
                    return this.Values[i].DeviceId;
            }

            return -1;
        }

        /// <summary>
        /// This function is used when a DataTable is loaded, containing a column which should be changed from device
        /// Ids to global Ids.
        /// </summary>
        public void ChangeAllDeviceIdsToGlobalIds(DataTable table, string columnName = "TYPE_VALUE")
        {
            // The cache holds each distinct device code once, so repeated codes in a large table
            // don't rescan Values.
            Dictionary<int, int> dict = new Dictionary<int, int>();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                // The column must hold boxed ints; any other type or DBNull makes this cast throw.
                int oldValue = (int)row[columnName];
                if (!dict.ContainsKey(oldValue))
                {
                    // An unsupported code throws here and leaves the rows before it already
                    // converted.
                    dict.Add(oldValue, this.GetGlobalId(oldValue));
                }

                // The table is rewritten in place. Calling this twice would treat global ids as
                // device codes.
                row[columnName] = dict[oldValue];
            }
        }
    }
}
