/*
 * Holds the device recordings as three in-memory tables that are kept together and saved and
 * loaded as one XML document. Each table's constructor builds its own columns, and its
 * NewRowFromBuilder override makes every row it creates an instance of the matching row class. The
 * row classes read values through the shared Field helper, which refuses DBNull. The typed
 * accessors find tables by name, so each constructor's TableName must stay equal to the string its
 * accessor looks up.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace PMS
{
    /// <summary>
    /// Typed data set of the PLA33 flash recordings, kept by the server in the work-flash XML file
    /// (written with its schema): the running recording of each device, the finished ones, and
    /// the last load-profile address read. The tables are returned to the client by value, so
    /// they are serializable.
    /// </summary>
    public class PMSdsWorkFlash : DataSet
    {
        public PMSdsWorkFlash()
        {
            // The set name and namespace become the root element and XML namespace of the saved
            // document, so changing either means existing files no longer match these tables on
            // load.
            DataSetName = "PMSdsWorkFlash";
            Namespace = "http://tempuri.org/PMSdsWorkFlash.xsd";
            // Tables are added once here, which makes each name unique within the set; the
            // accessors below depend on all three being present.
            Tables.Add(new TableFlashActiveMeasurementDataTable());
            Tables.Add(new TableFlashRecentMeasurementDataTable());
            Tables.Add(new TableLastProfileRecentAddressDataTable());
        }

        public TableFlashActiveMeasurementDataTable TableFlashActiveMeasurement
        {
            // The name indexer returns null for an unknown name and the cast lets null through, so
            // a misspelt name yields null here instead of an exception.
            get { return (TableFlashActiveMeasurementDataTable)Tables["TableFlashActiveMeasurement"]; }
        }

        public TableFlashRecentMeasurementDataTable TableFlashRecentMeasurement
        {
            get { return (TableFlashRecentMeasurementDataTable)Tables["TableFlashRecentMeasurement"]; }
        }

        public TableLastProfileRecentAddressDataTable TableLastProfileRecentAddress
        {
            get { return (TableLastProfileRecentAddressDataTable)Tables["TableLastProfileRecentAddress"]; }
        }

        /// <summary>
        /// Reads a typed column; a null value throws, as in designer-made data sets.
        /// </summary>
        private static T Field<T>(DataRow row, string column)
        {
            // An unknown column name throws here, before the null check runs.
            object value = row[column];
            if (value == DBNull.Value)
                throw new StrongTypingException("The value for column '" + column + "' in table '" + row.Table.TableName + "' is DBNull.");
            // The cast unboxes, so T must be exactly the column's type: Field<int> on the uint
            // SAVE_INTERVAL column throws InvalidCastException even when the value is 5.
            return (T)value;
        }

        /// <summary>
        /// Adds the ID column, numbered by the table from 1, which the server uses as the
        /// recording's number.
        /// </summary>
        private static void AddIdColumn(DataTable table)
        {
            // Because ID is added first, it is always column 0 of both tables that call this
            // helper.
            DataColumn id = table.Columns.Add("ID", typeof(int));
            // The counter only climbs: after rows 1, 2 and 3 exist, removing row 2 and adding a
            // new row gives it 4, not 2. The column has no unique constraint, so an ID set by hand
            // can repeat an existing number.
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 1;
            id.AutoIncrementStep = 1;
        }

        [Serializable]
        public class TableFlashActiveMeasurementDataTable : TypedTableBase<TableFlashActiveMeasurementRow>
        {
            public TableFlashActiveMeasurementDataTable()
            {
                TableName = "TableFlashActiveMeasurement";
                AddIdColumn(this);
                Columns.Add("GUID", typeof(string));
                Columns.Add("TEXT", typeof(string));
                Columns.Add("SAVE_INTERVAL", typeof(uint));
                Columns.Add("FIRST_ADDRESS", typeof(uint));
                Columns.Add("LAST_ADDRESS", typeof(uint));
                Columns.Add("FIRST_DATETIME", typeof(DateTime));
                Columns.Add("LAST_DATETIME", typeof(DateTime));
                Columns.Add("SELECT_VALUES", typeof(byte[]));
                Columns.Add("IS_ACTIVE", typeof(bool));
            }

            /// <summary>
            /// Deserialization calls this constructor, and the base constructor rebuilds the
            /// columns and rows from info, so nothing is re-added here.
            /// </summary>
            protected TableFlashActiveMeasurementDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public TableFlashActiveMeasurementRow NewTableFlashActiveMeasurementRow()
            {
                // NewRow builds the row through NewRowFromBuilder below, so the cast always
                // succeeds. The new row is not yet in the table, and its columns other than ID
                // hold DBNull, so reading TEXT before setting it throws StrongTypingException.
                return (TableFlashActiveMeasurementRow)NewRow();
            }

            public void AddTableFlashActiveMeasurementRow(TableFlashActiveMeasurementRow row)
            {
                Rows.Add(row);
            }

            public void RemoveTableFlashActiveMeasurementRow(TableFlashActiveMeasurementRow row)
            {
                // Remove deletes the row and accepts the change immediately, so no record of the
                // removal is left for a later save.
                Rows.Remove(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Without this override the base table would create plain DataRow objects, and the
                // casts in the New…Row methods would fail.
                return new TableFlashActiveMeasurementRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TableFlashActiveMeasurementRow);
            }
        }

        /// <summary>
        /// The recording running in a device.
        /// </summary>
        public class TableFlashActiveMeasurementRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly gets rows only through the
            /// table's New…Row method.
            /// </summary>
            internal TableFlashActiveMeasurementRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int ID
            {
                // The getter goes through Field, so a row whose ID is DBNull throws instead of
                // returning 0.
                get { return Field<int>(this, "ID"); }
                set { this["ID"] = value; }
            }

            public string GUID
            {
                get { return Field<string>(this, "GUID"); }
                set { this["GUID"] = value; }
            }

            public string TEXT
            {
                get { return Field<string>(this, "TEXT"); }
                set { this["TEXT"] = value; }
            }

            public uint SAVE_INTERVAL
            {
                get { return Field<uint>(this, "SAVE_INTERVAL"); }
                set { this["SAVE_INTERVAL"] = value; }
            }

            public uint FIRST_ADDRESS
            {
                get { return Field<uint>(this, "FIRST_ADDRESS"); }
                set { this["FIRST_ADDRESS"] = value; }
            }

            public uint LAST_ADDRESS
            {
                get { return Field<uint>(this, "LAST_ADDRESS"); }
                set { this["LAST_ADDRESS"] = value; }
            }

            public DateTime FIRST_DATETIME
            {
                get { return Field<DateTime>(this, "FIRST_DATETIME"); }
                set { this["FIRST_DATETIME"] = value; }
            }

            public DateTime LAST_DATETIME
            {
                get { return Field<DateTime>(this, "LAST_DATETIME"); }
                set { this["LAST_DATETIME"] = value; }
            }

            public byte[] SELECT_VALUES
            {
                // A column left unset reads as DBNull and throws here; it never yields an empty
                // array.
                get { return Field<byte[]>(this, "SELECT_VALUES"); }
                set { this["SELECT_VALUES"] = value; }
            }

            public bool IS_ACTIVE
            {
                get { return Field<bool>(this, "IS_ACTIVE"); }
                set { this["IS_ACTIVE"] = value; }
            }
        }

        [Serializable]
        public class TableFlashRecentMeasurementDataTable : TypedTableBase<TableFlashRecentMeasurementRow>
        {
            public TableFlashRecentMeasurementDataTable()
            {
                TableName = "TableFlashRecentMeasurement";
                AddIdColumn(this);
                Columns.Add("GUID", typeof(string));
                Columns.Add("TEXT", typeof(string));
                Columns.Add("SAVE_INTERVAL", typeof(uint));
                Columns.Add("FIRST_ADDRESS", typeof(uint));
                Columns.Add("LAST_ADDRESS", typeof(uint));
                // RETRIEVE_ADDRESS is the one column this table has that the active table lacks,
                // and DOWNLOADED stands in the place of IS_ACTIVE.
                Columns.Add("RETRIEVE_ADDRESS", typeof(uint));
                Columns.Add("FIRST_DATETIME", typeof(DateTime));
                Columns.Add("LAST_DATETIME", typeof(DateTime));
                Columns.Add("SELECT_VALUES", typeof(byte[]));
                Columns.Add("DOWNLOADED", typeof(bool));
            }

            /// <summary>
            /// This is the deserialization constructor, as for the active table; the base
            /// constructor restores the columns and rows.
            /// </summary>
            protected TableFlashRecentMeasurementDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public TableFlashRecentMeasurementRow NewTableFlashRecentMeasurementRow()
            {
                // As with the active table, columns other than ID start as DBNull until they are
                // set.
                return (TableFlashRecentMeasurementRow)NewRow();
            }

            public void AddTableFlashRecentMeasurementRow(TableFlashRecentMeasurementRow row)
            {
                Rows.Add(row);
            }

            public void RemoveTableFlashRecentMeasurementRow(TableFlashRecentMeasurementRow row)
            {
                Rows.Remove(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TableFlashRecentMeasurementRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TableFlashRecentMeasurementRow);
            }
        }

        /// <summary>
        /// A finished recording; RETRIEVE_ADDRESS is where its download goes on.
        /// </summary>
        public class TableFlashRecentMeasurementRow : DataRow
        {
            internal TableFlashRecentMeasurementRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Only four columns have typed properties here; TEXT, SAVE_INTERVAL, the dates,
            /// SELECT_VALUES and DOWNLOADED are read and written through the row indexer by column
            /// name.
            /// </summary>
            public int ID
            {
                get { return Field<int>(this, "ID"); }
                set { this["ID"] = value; }
            }

            public string GUID
            {
                get { return Field<string>(this, "GUID"); }
                set { this["GUID"] = value; }
            }

            public uint LAST_ADDRESS
            {
                get { return Field<uint>(this, "LAST_ADDRESS"); }
                set { this["LAST_ADDRESS"] = value; }
            }

            public uint RETRIEVE_ADDRESS
            {
                get { return Field<uint>(this, "RETRIEVE_ADDRESS"); }
                set { this["RETRIEVE_ADDRESS"] = value; }
            }

            /// <summary>
            /// The getters throw on DBNull, so callers test with these methods first. A row whose
            /// RETRIEVE_ADDRESS was never set returns true here, while its property would throw.
            /// </summary>
            public bool IsLAST_ADDRESSNull()
            {
                return IsNull("LAST_ADDRESS");
            }

            public bool IsRETRIEVE_ADDRESSNull()
            {
                return IsNull("RETRIEVE_ADDRESS");
            }
        }

        public class TableLastProfileRecentAddressDataTable : TypedTableBase<TableLastProfileRecentAddressRow>
        {
            public TableLastProfileRecentAddressDataTable()
            {
                // This table has no ID column and no key, so two rows can share a GUID, and
                // finding a device's row means searching by GUID.
                TableName = "TableLastProfileRecentAddress";
                Columns.Add("GUID", typeof(string));
                Columns.Add("LAST_ADDRESS", typeof(uint));
                // The offset is stored apart from LAST_ADDRESS and is never combined with it in
                // this class.
                Columns.Add("LAST_OFFSET", typeof(uint));
                Columns.Add("LAST_DATETIME", typeof(DateTime));
                // INTERVAL is ushort, unlike the uint SAVE_INTERVAL of the other tables, so its
                // getter must read it as Field<ushort>.
                Columns.Add("INTERVAL", typeof(ushort));
            }

            public TableLastProfileRecentAddressRow NewTableLastProfileRecentAddressRow()
            {
                // Unlike the other two tables, every column here, GUID included, starts as DBNull
                // until it is set.
                return (TableLastProfileRecentAddressRow)NewRow();
            }

            public void AddTableLastProfileRecentAddressRow(TableLastProfileRecentAddressRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TableLastProfileRecentAddressRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TableLastProfileRecentAddressRow);
            }
        }

        /// <summary>
        /// Last load-profile address read from a device.
        /// </summary>
        public class TableLastProfileRecentAddressRow : DataRow
        {
            internal TableLastProfileRecentAddressRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string GUID
            {
                get { return Field<string>(this, "GUID"); }
                set { this["GUID"] = value; }
            }

            public uint LAST_ADDRESS
            {
                get { return Field<uint>(this, "LAST_ADDRESS"); }
                set { this["LAST_ADDRESS"] = value; }
            }

            public uint LAST_OFFSET
            {
                get { return Field<uint>(this, "LAST_OFFSET"); }
                set { this["LAST_OFFSET"] = value; }
            }

            public DateTime LAST_DATETIME
            {
                get { return Field<DateTime>(this, "LAST_DATETIME"); }
                set { this["LAST_DATETIME"] = value; }
            }

            public ushort INTERVAL
            {
                get { return Field<ushort>(this, "INTERVAL"); }
                set { this["INTERVAL"] = value; }
            }
        }
    }
}
