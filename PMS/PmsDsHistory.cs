using System;
using System.Data;

namespace PMS
{
    /// <summary>
    /// Typed data set of the database history (pms_ds_history.xml): one row per device and
    /// database it was recorded in, with the time range that database holds. The server adds rows
    /// when it splits the database; the viewer reads it to find a device's older databases.
    /// </summary>
    public class PmsDsHistory : DataSet
    {
        public PmsDsHistory()
        {
            DataSetName = "PmsDsHistory";
            Namespace = "http://tempuri.org/PmsDsHistory.xsd";
            Tables.Add(new DevicesDataTable());
        }

        public DevicesDataTable Devices
        {
            get { return (DevicesDataTable)Tables["Devices"]; }
        }

        /// <summary>
        /// Reads a typed column; a null value throws, as in designer-made data sets.
        /// </summary>
        private static T Field<T>(DataRow row, string column)
        {
            object value = row[column];
            if (value == DBNull.Value)
                throw new StrongTypingException("The value for column '" + column + "' in table '" + row.Table.TableName + "' is DBNull.");
            return (T)value;
        }

        public class DevicesDataTable : TypedTableBase<DevicesRow>
        {
            public DevicesDataTable()
            {
                TableName = "Devices";
                Columns.Add("Guid", typeof(string));
                Columns.Add("Type", typeof(string));
                Columns.Add("ConnectionString", typeof(string));
                Columns.Add("From", typeof(DateTime));
                Columns.Add("To", typeof(DateTime));
            }

            public DevicesRow AddDevicesRow(string Guid, string Type, string ConnectionString, DateTime From, DateTime To)
            {
                DevicesRow row = (DevicesRow)NewRow();
                row.ItemArray = new object[] { Guid, Type, ConnectionString, From, To };
                Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DevicesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DevicesRow);
            }
        }

        public class DevicesRow : DataRow
        {
            internal DevicesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Guid
            {
                get { return Field<string>(this, "Guid"); }
                set { this["Guid"] = value; }
            }

            /// <summary>
            /// Name of the TYPE_DEVICE member.
            /// </summary>
            public string Type
            {
                get { return Field<string>(this, "Type"); }
                set { this["Type"] = value; }
            }

            /// <summary>
            /// Connection string of the database the device was recorded in.
            /// </summary>
            public string ConnectionString
            {
                get { return Field<string>(this, "ConnectionString"); }
                set { this["ConnectionString"] = value; }
            }

            public DateTime From
            {
                get { return Field<DateTime>(this, "From"); }
                set { this["From"] = value; }
            }

            public DateTime To
            {
                get { return Field<DateTime>(this, "To"); }
                set { this["To"] = value; }
            }
        }
    }
}
