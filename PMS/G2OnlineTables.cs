using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PMS
{
    /// <summary>
    /// The online tables of a PLA device, filled by FTPonlineLoader from the device's online
    /// files: GLOBAL, MIN, MAX and AVG with one row per value, keyed by NAME (the value's name in
    /// the device's value lists, which the templates name their fields by); SCOPE_U_LN, SCOPE_U_LL
    /// and SCOPE_I with one row; IO with two rows, channels 1 and 2. Each column starts at the value
    /// the loader writes back when it cannot store a field (time 2000-01-01, version 0).
    /// </summary>
    public abstract class G2OnlineTables
    {
        private static readonly DateTime DeviceEpoch = new DateTime(2000, 1, 1);

        /// <summary>
        /// GLOBAL holds every value of the global list (instantaneous values, harmonics and
        /// energies); MIN holds the values of the max list under the prefix MIN_ instead of MAX_.
        /// The "NULL" places of the lists are gaps, not values.
        /// </summary>
        protected G2OnlineTables(string name, List<MeasurementValue> global, List<MeasurementValue> max, List<MeasurementValue> avg)
        {
            DataSetValues = new DataSet(name);

            DataTable table = ValueTable("GLOBAL", Names(global));
            // Only the energies say how many decimal places they have (one); the others stay empty.
            table.Columns.Add("DECIMALPLACE", typeof(int));
            DataSetValues.Tables.Add(table);

            table = ValueTable("MIN", Names(max).Select(n => "MIN_" + n.Substring("MAX_".Length)));
            table.Columns.Add("TIME", typeof(DateTime)).DefaultValue = DeviceEpoch;
            DataSetValues.Tables.Add(table);

            table = ValueTable("MAX", Names(max));
            table.Columns.Add("TIME", typeof(DateTime)).DefaultValue = DeviceEpoch;
            DataSetValues.Tables.Add(table);

            DataSetValues.Tables.Add(ValueTable("AVG", Names(avg)));

            foreach (string scope in new[] { "SCOPE_U_LN", "SCOPE_U_LL", "SCOPE_I" })
            {
                table = new DataTable(scope);
                table.Columns.Add("DATETIME", typeof(DateTime)).DefaultValue = DeviceEpoch;
                table.Columns.Add("VERSION", typeof(byte)).DefaultValue = (byte)0;
                table.Columns.Add("RATIO", typeof(float)).DefaultValue = 1f;
                table.Columns.Add("DATA", typeof(byte[])).DefaultValue = new byte[0];
                table.Rows.Add(table.NewRow());
                DataSetValues.Tables.Add(table);
            }

            table = new DataTable("IO");
            table.Columns.Add("DATETIME", typeof(DateTime)).DefaultValue = DeviceEpoch;
            table.Columns.Add("VERSION", typeof(byte)).DefaultValue = (byte)0;
            // The channel's TYPE_K of its device; 0 is Not_Use.
            table.Columns.Add("TYPE", typeof(int)).DefaultValue = 0;
            table.Columns.Add("WEIGHT", typeof(float)).DefaultValue = 1f;
            table.Columns.Add("VALUE", typeof(int)).DefaultValue = 0;
            table.Columns.Add("UNITS", typeof(string)).DefaultValue = "";
            table.Rows.Add(table.NewRow());
            table.Rows.Add(table.NewRow());
            DataSetValues.Tables.Add(table);

            DataSetValues.AcceptChanges();
        }

        public DataSet DataSetValues { get; private set; }

        private static IEnumerable<string> Names(List<MeasurementValue> values)
        {
            return values.Select(v => v.ConstText).Where(n => n != "NULL");
        }

        /// <summary>
        /// A row per name; USE false would keep a row from being written.
        /// </summary>
        private static DataTable ValueTable(string tableName, IEnumerable<string> names)
        {
            var table = new DataTable(tableName);
            DataColumn name = table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("USE", typeof(bool)).DefaultValue = true;
            table.Columns.Add("DATETIME", typeof(DateTime)).DefaultValue = DeviceEpoch;
            table.Columns.Add("VERSION", typeof(byte)).DefaultValue = (byte)0;
            table.Columns.Add("VALUE", typeof(double)).DefaultValue = 0d;
            table.PrimaryKey = new[] { name };
            foreach (string n in names)
            {
                DataRow row = table.NewRow();
                row[name] = n;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
