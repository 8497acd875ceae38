/*
 * Holds the server configuration as a typed DataSet with three tables: devices, communication
 * channels, and an untyped settings table with two timestamps. Both constructors run InitClass, so
 * the tables exist before any rows are loaded. The typed row classes wrap every column. Their
 * getters go through Field<T>, which throws StrongTypingException on DBNull, and their setters
 * write straight into the row. A device row points at its channel by storing the channel's ID in
 * KEYID_DTCOMM, but no DataRelation or constraint links the two tables, so nothing checks that the
 * ID exists.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace PMS
{
    /// <summary>
    /// Typed data set of the server configuration: the communication channels and the devices
    /// on them. The server saves it as pms_ds_config.xml (with its schema) and in each database
    /// as a blob (without schema); the client reads it through the remoting proxy and sends an
    /// edited copy back, so it crosses remoting by value.
    /// </summary>
    [Serializable]
    public class PMSdsServer : DataSet
    {
        /// <summary>
        /// Builds the empty tables through InitClass, so the instance is ready for ReadXml or for
        /// adding rows by hand.
        /// </summary>
        public PMSdsServer()
        {
            InitClass();
        }

        /// <summary>
        /// Deserialization (remoting): the typed tables are built first, then the base class
        /// loads the serialized rows into them.
        /// </summary>
        protected PMSdsServer(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            // Because the base constructor is called with constructSchema set to false, it builds
            // no tables itself. Without this call GetSerializationData would have no typed tables
            // to fill, and the rows would not become DataTableDevicesRow or DataTableCommRow.
            InitClass();
            GetSerializationData(info, context);
        }

        /// <summary>
        /// Adds the three tables in a fixed order. The accessors below look tables up by name, so
        /// they do not depend on that order.
        /// </summary>
        private void InitClass()
        {
            // DataSetName and Namespace become the root element name and the XML namespace
            // whenever the set is written as XML or as a schema.
            DataSetName = "PMSdsServer";
            Namespace = "http://tempuri.org/PMSdsServer.xsd";
            Tables.Add(new DataTableDevicesDataTable());
            Tables.Add(new DataTableCommDataTable());

            // First and last record time of the database the configuration is stored in.
            DataTable settings = new DataTable("DataTableSettings");
            settings.Columns.Add("MIN", typeof(DateTime));
            settings.Columns.Add("MAX", typeof(DateTime));
            Tables.Add(settings);
        }

        /// <summary>
        /// Tables[name] returns null if no table has that name. The cast throws
        /// InvalidCastException if a table with that name exists but is not the typed class.
        /// </summary>
        public DataTableDevicesDataTable DataTableDevices
        {
            get { return (DataTableDevicesDataTable)Tables["DataTableDevices"]; }
        }

        public DataTableCommDataTable DataTableComm
        {
            get { return (DataTableCommDataTable)Tables["DataTableComm"]; }
        }

        /// <summary>
        /// Returns the untyped settings table, so callers index its columns by name ("MIN", "MAX")
        /// and cast the values themselves.
        /// </summary>
        public DataTable DataTableSettings
        {
            get { return Tables["DataTableSettings"]; }
        }

        /// <summary>
        /// Reads a typed column; a null value throws, as in designer-made data sets.
        /// </summary>
        private static T Field<T>(DataRow row, string column)
        {
            // Indexing by a name the table lacks throws ArgumentException before the null check is
            // reached.
            object value = row[column];
            // For example, reading ID while it is still unset throws with a message naming column
            // ID and table DataTableComm; a stored 5 returns 5.
            if (value == DBNull.Value)
                throw new StrongTypingException("The value for column '" + column + "' in table '" + row.Table.TableName + "' is DBNull.");
            // This is an unbox, so T must match the column type exactly. The column declarations
            // guarantee that for the typed properties, but Field<long> on an int column would
            // throw InvalidCastException.
            return (T)value;
        }

        /// <summary>
        /// None of the columns has a default value, AllowDBNull=false, or a key. A new row
        /// therefore starts with every cell DBNull, and reading any property before it is set
        /// throws StrongTypingException.
        /// </summary>
        public class DataTableDevicesDataTable : TypedTableBase<DataTableDevicesRow>
        {
            public DataTableDevicesDataTable()
            {
                TableName = "DataTableDevices";
                Columns.Add("GUID", typeof(string));
                Columns.Add("TYPE_DEVICE", typeof(string));
                Columns.Add("LOCATE", typeof(string));
                Columns.Add("USE_DEVICE", typeof(bool));
                Columns.Add("KEYID_DTCOMM", typeof(int));
                Columns.Add("IDRS485", typeof(byte));
                Columns.Add("VERSION_DEVICE", typeof(byte[]));
                Columns.Add("TYPE_STORAGE", typeof(int));
                Columns.Add("DB_SCAN_INTERVAL", typeof(double));
                Columns.Add("FLASH_INTERVAL", typeof(double));
                Columns.Add("DB_SELECT_VALUES", typeof(byte[]));
                Columns.Add("LIST_OF_ALARMS", typeof(byte[]));
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted, which stay in the
            /// collection until AcceptChanges.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// NewRow creates the row through the NewRowFromBuilder override below, so the cast
            /// always succeeds. The row stays detached, and invisible in the table, until
            /// AddDataTableDevicesRow is called.
            /// </summary>
            public DataTableDevicesRow NewDataTableDevicesRow()
            {
                return (DataTableDevicesRow)NewRow();
            }

            public void AddDataTableDevicesRow(DataTableDevicesRow row)
            {
                // Rows.Add throws if the row already belongs to this table or to another one.
                Rows.Add(row);
            }

            /// <summary>
            /// Every row this table creates, whether through NewRow, ReadXml, Merge or
            /// deserialization, is built here, which is what lets the typed properties be used on
            /// rows from any source.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTableDevicesRow(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(DataTableDevicesRow);
            }
        }

        /// <summary>
        /// The constructor is internal, so outside code can only get rows of this type through the
        /// table's NewRow.
        /// </summary>
        public class DataTableDevicesRow : DataRow
        {
            internal DataTableDevicesRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// No uniqueness is enforced on GUID, so two devices can share a value.
            /// </summary>
            public string GUID
            {
                get { return Field<string>(this, "GUID"); }
                set { this["GUID"] = value; }
            }

            /// <summary>
            /// Name of the TYPE_DEVICE member.
            /// </summary>
            public string TYPE_DEVICE
            {
                get { return Field<string>(this, "TYPE_DEVICE"); }
                set { this["TYPE_DEVICE"] = value; }
            }

            public string LOCATE
            {
                get { return Field<string>(this, "LOCATE"); }
                set { this["LOCATE"] = value; }
            }

            /// <summary>
            /// USE_DEVICE is a plain flag. Like every other property, it throws on read until it
            /// has been set.
            /// </summary>
            public bool USE_DEVICE
            {
                get { return Field<bool>(this, "USE_DEVICE"); }
                set { this["USE_DEVICE"] = value; }
            }

            /// <summary>
            /// ID of the channel row in DataTableComm.
            /// </summary>
            public int KEYID_DTCOMM
            {
                // Because there is no foreign-key constraint, deleting a channel row leaves
                // devices still holding its ID.
                get { return Field<int>(this, "KEYID_DTCOMM"); }
                set { this["KEYID_DTCOMM"] = value; }
            }

            public byte IDRS485
            {
                // The byte type fixes the range at 0 to 255.
                get { return Field<byte>(this, "IDRS485"); }
                set { this["IDRS485"] = value; }
            }

            /// <summary>
            /// BinaryFormatter-serialized DeviceVersion.
            /// </summary>
            public byte[] VERSION_DEVICE
            {
                // Reading this property throws if the value is unset. Callers can test
                // IsVERSION_DEVICENull first to avoid that.
                get { return Field<byte[]>(this, "VERSION_DEVICE"); }
                set { this["VERSION_DEVICE"] = value; }
            }

            /// <summary>
            /// TYPE_STORAGE value.
            /// </summary>
            public int TYPE_STORAGE
            {
                get { return Field<int>(this, "TYPE_STORAGE"); }
                set { this["TYPE_STORAGE"] = value; }
            }

            /// <summary>
            /// Seconds between two database records.
            /// </summary>
            public double DB_SCAN_INTERVAL
            {
                get { return Field<double>(this, "DB_SCAN_INTERVAL"); }
                set { this["DB_SCAN_INTERVAL"] = value; }
            }

            /// <summary>
            /// Seconds between two flash records.
            /// </summary>
            public double FLASH_INTERVAL
            {
                get { return Field<double>(this, "FLASH_INTERVAL"); }
                set { this["FLASH_INTERVAL"] = value; }
            }

            /// <summary>
            /// One flag per value block the server stores.
            /// </summary>
            public byte[] DB_SELECT_VALUES
            {
                get { return Field<byte[]>(this, "DB_SELECT_VALUES"); }
                set { this["DB_SELECT_VALUES"] = value; }
            }

            /// <summary>
            /// BinaryFormatter-serialized List of ClassPla33EmailAlarm.
            /// </summary>
            public byte[] LIST_OF_ALARMS
            {
                get { return Field<byte[]>(this, "LIST_OF_ALARMS"); }
                set { this["LIST_OF_ALARMS"] = value; }
            }

            /// <summary>
            /// Null tests exist only for these five columns. For any other column, call IsNull with
            /// the column name before reading it.
            /// </summary>
            public bool IsVERSION_DEVICENull()
            {
                return IsNull("VERSION_DEVICE");
            }

            public bool IsTYPE_STORAGENull()
            {
                return IsNull("TYPE_STORAGE");
            }

            public bool IsDB_SCAN_INTERVALNull()
            {
                return IsNull("DB_SCAN_INTERVAL");
            }

            public bool IsDB_SELECT_VALUESNull()
            {
                return IsNull("DB_SELECT_VALUES");
            }

            public bool IsLIST_OF_ALARMSNull()
            {
                return IsNull("LIST_OF_ALARMS");
            }
        }

        /// <summary>
        /// ID has no AutoIncrement or unique constraint, so whoever adds a row must choose an ID
        /// that device rows can refer to.
        /// </summary>
        public class DataTableCommDataTable : TypedTableBase<DataTableCommRow>
        {
            public DataTableCommDataTable()
            {
                TableName = "DataTableComm";
                Columns.Add("ID", typeof(int));
                Columns.Add("USE", typeof(bool));
                Columns.Add("TYPE_COMM", typeof(int));
                Columns.Add("PROTOCOL", typeof(int));
                Columns.Add("PORT_COM", typeof(string));
                Columns.Add("PORT_COM_BAUDRATE", typeof(int));
                Columns.Add("PORT_COM_DATABITS", typeof(int));
                Columns.Add("PORT_COM_PARITY", typeof(int));
                Columns.Add("PORT_COM_STOPBITS", typeof(int));
                Columns.Add("PORT_COM_READ_TIMEOUT", typeof(int));
                Columns.Add("PORT_COM_WRITE_TIMEOUT", typeof(int));
                Columns.Add("PORT_COM_RETRIES", typeof(int));
                Columns.Add("PORT_COM_RETRIES_WAIT", typeof(int));
                Columns.Add("PORT_USB", typeof(string));
                Columns.Add("PORT_USB_BAUDRATE", typeof(int));
                Columns.Add("PORT_USB_DATABITS", typeof(int));
                Columns.Add("PORT_USB_PARITY", typeof(int));
                Columns.Add("PORT_USB_STOPBITS", typeof(int));
                Columns.Add("PORT_USB_READ_TIMEOUT", typeof(int));
                Columns.Add("PORT_USB_WRITE_TIMEOUT", typeof(int));
                Columns.Add("PORT_USB_RETRIES", typeof(int));
                Columns.Add("PORT_USB_RETRIES_WAIT", typeof(int));
                Columns.Add("PORT_TCP_IP", typeof(string));
                Columns.Add("PORT_TCP_PORT", typeof(int));
                Columns.Add("PORT_TCP_WITH_PING", typeof(bool));
                Columns.Add("PORT_TCP_READ_TIMEOUT", typeof(int));
                Columns.Add("PORT_TCP_WRITE_TIMEOUT", typeof(int));
                Columns.Add("PORT_TCP_RETRIES", typeof(int));
                Columns.Add("PORT_TCP_RETRIES_WAIT", typeof(int));
                Columns.Add("FTP_USER", typeof(string));
                Columns.Add("FTP_PASSWD", typeof(string));
            }

            /// <summary>
            /// Counts rows the same way as the devices table, including rows marked Deleted that
            /// have not yet been accepted.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// This table has no typed add helper. Rows come from NewRow, which returns a
            /// DataTableCommRow through this override, and are added with Rows.Add.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTableCommRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DataTableCommRow);
            }
        }

        public class DataTableCommRow : DataRow
        {
            internal DataTableCommRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Channel ID, referred to by DataTableDevices.KEYID_DTCOMM.
            /// </summary>
            public int ID
            {
                // Devices find their channel by comparing their KEYID_DTCOMM with this value, so
                // changing an ID silently detaches every device that used the old one.
                get { return Field<int>(this, "ID"); }
                set { this["ID"] = value; }
            }

            public bool USE
            {
                get { return Field<bool>(this, "USE"); }
                set { this["USE"] = value; }
            }

            /// <summary>
            /// TYPE_COMM value.
            /// </summary>
            public int TYPE_COMM
            {
                get { return Field<int>(this, "TYPE_COMM"); }
                set { this["TYPE_COMM"] = value; }
            }

            /// <summary>
            /// TYPE_PROTOCOL value.
            /// </summary>
            public int PROTOCOL
            {
                get { return Field<int>(this, "PROTOCOL"); }
                set { this["PROTOCOL"] = value; }
            }

            /// <summary>
            /// The COM, USB and TCP settings are separate column groups in the same row. Each
            /// getter throws if its own column was never set, whichever group the row actually
            /// uses.
            /// </summary>
            public string PORT_COM
            {
                get { return Field<string>(this, "PORT_COM"); }
                set { this["PORT_COM"] = value; }
            }

            public int PORT_COM_BAUDRATE
            {
                get { return Field<int>(this, "PORT_COM_BAUDRATE"); }
                set { this["PORT_COM_BAUDRATE"] = value; }
            }

            public int PORT_COM_DATABITS
            {
                get { return Field<int>(this, "PORT_COM_DATABITS"); }
                set { this["PORT_COM_DATABITS"] = value; }
            }

            /// <summary>
            /// System.IO.Ports.Parity value.
            /// </summary>
            public int PORT_COM_PARITY
            {
                // The enum is stored as an int, so XML output carries its number, and readers cast
                // it back to the enum.
                get { return Field<int>(this, "PORT_COM_PARITY"); }
                set { this["PORT_COM_PARITY"] = value; }
            }

            /// <summary>
            /// System.IO.Ports.StopBits value.
            /// </summary>
            public int PORT_COM_STOPBITS
            {
                get { return Field<int>(this, "PORT_COM_STOPBITS"); }
                set { this["PORT_COM_STOPBITS"] = value; }
            }

            public int PORT_COM_READ_TIMEOUT
            {
                get { return Field<int>(this, "PORT_COM_READ_TIMEOUT"); }
                set { this["PORT_COM_READ_TIMEOUT"] = value; }
            }

            public int PORT_COM_WRITE_TIMEOUT
            {
                get { return Field<int>(this, "PORT_COM_WRITE_TIMEOUT"); }
                set { this["PORT_COM_WRITE_TIMEOUT"] = value; }
            }

            public int PORT_COM_RETRIES
            {
                get { return Field<int>(this, "PORT_COM_RETRIES"); }
                set { this["PORT_COM_RETRIES"] = value; }
            }

            public int PORT_COM_RETRIES_WAIT
            {
                get { return Field<int>(this, "PORT_COM_RETRIES_WAIT"); }
                set { this["PORT_COM_RETRIES_WAIT"] = value; }
            }

            public string PORT_USB
            {
                get { return Field<string>(this, "PORT_USB"); }
                set { this["PORT_USB"] = value; }
            }

            /// <summary>
            /// The USB columns repeat the COM set of baud rate, framing, timeouts and retries under
            /// their own names, and each needs its own value.
            /// </summary>
            public int PORT_USB_BAUDRATE
            {
                get { return Field<int>(this, "PORT_USB_BAUDRATE"); }
                set { this["PORT_USB_BAUDRATE"] = value; }
            }

            public int PORT_USB_DATABITS
            {
                get { return Field<int>(this, "PORT_USB_DATABITS"); }
                set { this["PORT_USB_DATABITS"] = value; }
            }

            public int PORT_USB_PARITY
            {
                get { return Field<int>(this, "PORT_USB_PARITY"); }
                set { this["PORT_USB_PARITY"] = value; }
            }

            public int PORT_USB_STOPBITS
            {
                get { return Field<int>(this, "PORT_USB_STOPBITS"); }
                set { this["PORT_USB_STOPBITS"] = value; }
            }

            public int PORT_USB_READ_TIMEOUT
            {
                get { return Field<int>(this, "PORT_USB_READ_TIMEOUT"); }
                set { this["PORT_USB_READ_TIMEOUT"] = value; }
            }

            public int PORT_USB_WRITE_TIMEOUT
            {
                get { return Field<int>(this, "PORT_USB_WRITE_TIMEOUT"); }
                set { this["PORT_USB_WRITE_TIMEOUT"] = value; }
            }

            public int PORT_USB_RETRIES
            {
                get { return Field<int>(this, "PORT_USB_RETRIES"); }
                set { this["PORT_USB_RETRIES"] = value; }
            }

            public int PORT_USB_RETRIES_WAIT
            {
                get { return Field<int>(this, "PORT_USB_RETRIES_WAIT"); }
                set { this["PORT_USB_RETRIES_WAIT"] = value; }
            }

            public string PORT_TCP_IP
            {
                get { return Field<string>(this, "PORT_TCP_IP"); }
                set { this["PORT_TCP_IP"] = value; }
            }

            /// <summary>
            /// Stored as a plain int with no range check, so values outside 0 to 65535 are accepted
            /// here.
            /// </summary>
            public int PORT_TCP_PORT
            {
                get { return Field<int>(this, "PORT_TCP_PORT"); }
                set { this["PORT_TCP_PORT"] = value; }
            }

            /// <summary>
            /// A bool column, so reading it before it is set throws rather than returning false.
            /// </summary>
            public bool PORT_TCP_WITH_PING
            {
                get { return Field<bool>(this, "PORT_TCP_WITH_PING"); }
                set { this["PORT_TCP_WITH_PING"] = value; }
            }

            public int PORT_TCP_READ_TIMEOUT
            {
                get { return Field<int>(this, "PORT_TCP_READ_TIMEOUT"); }
                set { this["PORT_TCP_READ_TIMEOUT"] = value; }
            }

            public int PORT_TCP_WRITE_TIMEOUT
            {
                get { return Field<int>(this, "PORT_TCP_WRITE_TIMEOUT"); }
                set { this["PORT_TCP_WRITE_TIMEOUT"] = value; }
            }

            /// <summary>
            /// The retry count and the wait between retries are separate columns. Nothing here
            /// relates them or checks their range, including against negative values.
            /// </summary>
            public int PORT_TCP_RETRIES
            {
                get { return Field<int>(this, "PORT_TCP_RETRIES"); }
                set { this["PORT_TCP_RETRIES"] = value; }
            }

            public int PORT_TCP_RETRIES_WAIT
            {
                get { return Field<int>(this, "PORT_TCP_RETRIES_WAIT"); }
                set { this["PORT_TCP_RETRIES_WAIT"] = value; }
            }

            /// <summary>
            /// The FTP user is read and written like every other column, and reading it throws
            /// while it is DBNull.
            /// </summary>
            public string FTP_USER
            {
                get { return Field<string>(this, "FTP_USER"); }
                set { this["FTP_USER"] = value; }
            }

            public string FTP_PASSWD
            {
                get { return Field<string>(this, "FTP_PASSWD"); }
                set { this["FTP_PASSWD"] = value; }
            }
        }
    }
}
