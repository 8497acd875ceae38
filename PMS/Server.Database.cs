using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PMS
{
    /// <summary>
    /// Tables, generators and indexes of the devices in the Firebird database. Where a method
    /// takes a connection string, null means the server's database (ConnectStringSQL).
    /// Names go through SinksSQL, which stores PLA404 names as PLA04 (ShortenTableName).
    /// </summary>
    public partial class Server
    {
        /// <summary>
        /// Columns of the tables of the Modbus devices (PLA33, FCR, GCR, ICR): each record is the
        /// XML of the device's PMSdsDeviceMeasure row (SQLworker.T_Measure) or a flash record.
        /// </summary>
        private const string SqlTableColumnRecord = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096)";

        /// <summary>
        /// Columns of the PLA33 load profile table: the energy counters of each interval
        /// (ConvertLoadProfile30/45 read them as float).
        /// </summary>
        private const string SqlTableColumnLastProfile = " (ID INTEGER, RECORD_DATETIME TIMESTAMP, ENERGY_ACTIVE_CONSUMPT FLOAT, ENERGY_REACTIVE_CONSUMPT_L FLOAT, " +
                                                         "ENERGY_REACTIVE_CONSUMPT_C FLOAT, ENERGY_ACTIVE_SUPPLY FLOAT, ENERGY_REACTIVE_SUPPLY_L FLOAT, ENERGY_REACTIVE_SUPPLY_C FLOAT)";

        /// <summary>
        /// Whether the server writes into the database (the client's SQL mode).
        /// </summary>
        public override void FirebirdEnable(bool status)
        {
            _firebird = status;
        }

        public override void CreateTableDevice(TYPE_DEVICE typeDevice, string dataTableName, string tableColumns, string connectionString = null)
        {
            SinksSQL.CreateTableDevice(connectionString ?? _connectionString, dataTableName, tableColumns);
        }

        public override void CreateTableLastProfile(string dataTableName, string connectionString = null)
        {
            SinksSQL.CreateTableDevice(connectionString ?? _connectionString, dataTableName, SqlTableColumnLastProfile);
        }

        /// <summary>
        /// Drops the table once the server's pooled connections, which hold a table they logged
        /// into, have let go of it.
        /// </summary>
        public override void DropTableDevice(string dataTableName, string connectionString = null)
        {
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
            SinksSQL.DropTableDevice(connectionString ?? _connectionString, dataTableName);
        }

        /// <summary>
        /// Creates the generator G_ + genName.
        /// </summary>
        public override void CreateGenerator(string genName, int initvalue, string connectionString = null)
        {
            SinksSQL.CreateGenerator(connectionString ?? _connectionString, genName, initvalue);
        }

        /// <summary>
        /// Drops the generator G_ + genName.
        /// </summary>
        public override void DropGenerator(string genName, string connectionString = null)
        {
            SinksSQL.DropGenerator(connectionString ?? _connectionString, genName);
        }

        /// <summary>
        /// The current value of the generator genName (the G_ name), which the next record
        /// continues from; it is not moved.
        /// </summary>
        public override int GetGenerator(string connectionString, string genName)
        {
            return SinksSQL.GetGeneratorValue(connectionString ?? _connectionString, genName);
        }

        /// <summary>
        /// The newest record of a table with a record time; the time is a TIMESTAMP or, with
        /// isDecimal, seconds since 2000-01-01, and both sort in time order.
        /// </summary>
        public override DataTable GetLastRecord(string connectionString, string columns, string table, bool isDecimal)
        {
            return SinksSQL.SelectLastRecord(connectionString ?? _connectionString, columns, table, "RECORD_DATETIME");
        }

        /// <summary>
        /// The last record of a table without a record time (event, transient and ripple control
        /// data): the one with the highest ID.
        /// </summary>
        public override DataTable GetLastRecord(string connectionString, string columns, string table)
        {
            return SinksSQL.SelectLastRecord(connectionString ?? _connectionString, columns, table, "ID");
        }

        /// <summary>
        /// A PLA33 keeps its periodic records in TD_GUID, its flash records in TD_F_GUID and its
        /// load profile in TD_P_GUID; each table numbers its rows with the generator G_ + its name.
        /// </summary>
        public override void Pla33CreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            CreateTableDevice(td, td + "_" + guid, SqlTableColumnRecord, connectionString);
            CreateGenerator(td + "_" + guid, 0, connectionString);

            CreateTableDevice(td, td + "_F_" + guid, SqlTableColumnRecord, connectionString);
            CreateGenerator(td + "_F_" + guid, 0, connectionString);

            CreateTableLastProfile(td + "_P_" + guid, connectionString);
            CreateGenerator(td + "_P_" + guid, 0, connectionString);
        }

        public override void Pla33DeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            DropTableDevice(typeDevice + "_" + guid, connectionString);
            DropTableDevice(typeDevice + "_F_" + guid, connectionString);
            DropTableDevice(typeDevice + "_P_" + guid, connectionString);

            DropGenerator(typeDevice + "_" + guid, connectionString);
            DropGenerator(typeDevice + "_F_" + guid, connectionString);
            DropGenerator(typeDevice + "_P_" + guid, connectionString);
        }

        /// <summary>
        /// The PLA34 set is the PLA44 set with the PLA34 columns (Pla44CreateTables chooses them
        /// by td).
        /// </summary>
        public override void Pla34CreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            Pla44CreateTables(td, guid, connectionString);
        }

        public override void Pla34DeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            Pla44DeleteTables(typeDevice, guid, connectionString);
        }

        /// <summary>
        /// The PLA404 set is the PLA44 set with the PLA404 columns, stored under PLA04 names.
        /// </summary>
        public override void Pla404CreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            Pla44CreateTables(td, guid, connectionString);
        }

        public override void Pla404DeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            Pla44DeleteTables(typeDevice, guid, connectionString);
        }

        public override void FcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            CreateRecordTable(td, guid, connectionString);
        }

        public override void FcrDeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            DropRecordTable(typeDevice, guid, connectionString);
        }

        public override void IcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            CreateRecordTable(td, guid, connectionString);
        }

        public override void IcrDeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            DropRecordTable(typeDevice, guid, connectionString);
        }

        public override void GcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            CreateRecordTable(td, guid, connectionString);
        }

        public override void GcrDeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            DropRecordTable(typeDevice, guid, connectionString);
        }

        /// <summary>
        /// A controller (FCR, GCR, ICR) keeps its periodic records in TD_GUID, numbered by the
        /// generator G_TD_GUID.
        /// </summary>
        private void CreateRecordTable(TYPE_DEVICE td, string guid, string connectionString)
        {
            CreateTableDevice(td, td + "_" + guid, SqlTableColumnRecord, connectionString);
            CreateGenerator(td + "_" + guid, 0, connectionString);
        }

        private void DropRecordTable(string typeDevice, string guid, string connectionString)
        {
            DropTableDevice(typeDevice + "_" + guid, connectionString);
            DropGenerator(typeDevice + "_" + guid, connectionString);
        }

        /// <summary>
        /// True while a PLA device's value, event, transient or flag table lacks its index on
        /// type and time (I3_); CreateBetterIndex adds it.
        /// </summary>
        public override bool CheckIfBetterIndexesAreNeeded()
        {
            return PlaDevices().Any(row => SinksSQL.IsBetterIndexMissing(_connectionString, row.TYPE_DEVICE, row.GUID));
        }

        /// <summary>
        /// True while a table that the download reads the newest record of lacks its descending
        /// time index (I4_); CreateBetterIndexForDownloading adds it.
        /// </summary>
        public override bool CheckIfBetterIndexesAreNeededForDownload()
        {
            return PlaDevices().Any(row => SinksSQL.IsDownloadIndexMissing(_connectionString, row.TYPE_DEVICE, row.GUID));
        }

        public override void CreateBetterIndex(string deviceType, string deviceGuid, string connectionString = null)
        {
            SinksSQL.CreateBetterIndex(connectionString ?? _connectionString, deviceType, deviceGuid);
        }

        public override void CreateBetterIndexForDownloading(string deviceType, string deviceGuid, string connectionString = null)
        {
            SinksSQL.CreateDownloadIndex(connectionString ?? _connectionString, deviceType, deviceGuid);
        }

        /// <summary>
        /// The devices with the PLA table set (PLA44, PLA34, PLA404).
        /// </summary>
        private IEnumerable<PMSdsServer.DataTableDevicesRow> PlaDevices()
        {
            return DSserver.DataTableDevices.Cast<PMSdsServer.DataTableDevicesRow>()
                .Where(row => row.TYPE_DEVICE == "PLA44" || row.TYPE_DEVICE == "PLA34" || row.TYPE_DEVICE == "PLA404");
        }

        public override string GetCurrentConnectionString()
        {
            return _connectionString;
        }

        /// <summary>
        /// The load profile records of the table from dtFirst to dtLast, in time order.
        /// </summary>
        public override DataTable Pla33LastProfileSelectFromSql(string tableName, DateTime dtFirst, DateTime dtLast)
        {
            return SinksSQL.SelectRecordsBetween(_connectionString, tableName, dtFirst, dtLast);
        }

        /// <summary>
        /// As Pla33LastProfileSelectFromSql, for the table of a V6 device.
        /// </summary>
        public override DataTable Pla33LastProfileSelectFromSqlV6(string tableName, DateTime dtFirst, DateTime dtLast)
        {
            return SinksSQL.SelectRecordsBetween(_connectionString, tableName, dtFirst, dtLast);
        }
    }
}
