using System;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace PMS
{
    /// <summary>
    /// The database itself, the last records the split carries over, and the indexes of the PLA
    /// devices' tables.
    /// </summary>
    public static partial class SinksSQL
    {
        /// <summary>
        /// Creates the database of the connection string (its Database= path) with the table of
        /// stored configurations when no file is there yet; true when it was created. The
        /// server's database starts so, as a new database made from the template does.
        /// </summary>
        public static bool CreateDatabaseIfMissing(string connectionString)
        {
            if (File.Exists(new FbConnectionStringBuilder(connectionString).Database))
                return false;
            FbConnection.CreateDatabase(connectionString);
            CreateTableConfig(connectionString);
            return true;
        }

        /// <summary>
        /// The last record of the table by the order column (one row, or none when the table is
        /// empty).
        /// </summary>
        public static DataTable SelectLastRecord(string connectionString, string columns, string tableName, string orderColumn)
        {
            return Select(connectionString, "select first 1 " + columns + " from " + tableName.ShortenTableName() + " order by " + orderColumn + " desc");
        }

        /// <summary>
        /// All records of the table from one time to another (both included), in time order.
        /// </summary>
        public static DataTable SelectRecordsBetween(string connectionString, string tableName, DateTime from, DateTime to)
        {
            var table = new DataTable();
            using (var conn = new FbConnection(connectionString))
            using (var cmd = new FbCommand("select * from " + tableName.ShortenTableName() +
                " where RECORD_DATETIME between @from and @to order by RECORD_DATETIME", conn))
            using (var adapter = new FbDataAdapter(cmd))
            {
                cmd.Parameters.Add("@from", from);
                cmd.Parameters.Add("@to", to);
                adapter.Fill(table);
            }
            return table;
        }

        #region Indexes of the PLA tables

        // The value, event, transient and flag tables of a PLA device with the columns of their
        // index on type and time (I3_), which the viewer's queries use; it replaces the older
        // indexes I_ and I2_.
        private static readonly string[][] BetterIndexes =
        {
            new[] { "_", "TYPE_VALUE, RECORD_DATETIME" },
            new[] { "_E_", "RECORD_TYPE, RECORD_DATETIME" },
            new[] { "_T_", "RECORD_TYPE, RECORD_DATETIME" },
            new[] { "_F_", "RECORD_TYPE, RECORD_DATETIME" },
        };

        // The tables whose newest record time the download reads before it fetches a folder
        // (SQLworker); their descending time index (I4_) gives it at once.
        private static readonly string[] DownloadIndexTables = { "_", "_F_", "_E_", "_T_", "_W_", "_R_" };

        public static bool IsBetterIndexMissing(string connectionString, string deviceType, string guid)
        {
            using (var conn = Open(connectionString))
            {
                foreach (var index in BetterIndexes)
                {
                    var table = IndexedTableName(deviceType, index[0], guid);
                    if (RelationExists(conn, table) && !IndexExists(conn, "I3_" + table))
                        return true;
                }
            }
            return false;
        }

        public static bool IsDownloadIndexMissing(string connectionString, string deviceType, string guid)
        {
            using (var conn = Open(connectionString))
            {
                foreach (var suffix in DownloadIndexTables)
                {
                    var table = IndexedTableName(deviceType, suffix, guid);
                    if (RelationExists(conn, table) && !IndexExists(conn, "I4_" + table))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the missing I3_ indexes of the device's tables, then drops the older I_ and I2_
        /// indexes of these tables and the I_ index of its profile table.
        /// </summary>
        public static void CreateBetterIndex(string connectionString, string deviceType, string guid)
        {
            using (var conn = Open(connectionString))
            {
                foreach (var index in BetterIndexes)
                {
                    var table = IndexedTableName(deviceType, index[0], guid);
                    if (RelationExists(conn, table) && !IndexExists(conn, "I3_" + table))
                        ExecuteOn(conn, "create index I3_" + table + " on " + table + " (" + index[1] + ")");
                }
                foreach (var index in BetterIndexes)
                {
                    var table = IndexedTableName(deviceType, index[0], guid);
                    DropIndexIfExists(conn, "I_" + table);
                    DropIndexIfExists(conn, "I2_" + table);
                }
                DropIndexIfExists(conn, "I_" + IndexedTableName(deviceType, "_P_", guid));
            }
        }

        /// <summary>
        /// Creates the missing I4_ indexes (descending record time) of the device's tables.
        /// </summary>
        public static void CreateDownloadIndex(string connectionString, string deviceType, string guid)
        {
            using (var conn = Open(connectionString))
            {
                foreach (var suffix in DownloadIndexTables)
                {
                    var table = IndexedTableName(deviceType, suffix, guid);
                    if (RelationExists(conn, table) && !IndexExists(conn, "I4_" + table))
                        ExecuteOn(conn, "create descending index I4_" + table + " on " + table + " (RECORD_DATETIME)");
                }
            }
        }

        /// <summary>
        /// The stored (upper case, shortened) name of a device table.
        /// </summary>
        private static string IndexedTableName(string deviceType, string suffix, string guid)
        {
            return (deviceType + suffix + guid).ShortenTableName().ToUpperInvariant();
        }

        private static void DropIndexIfExists(FbConnection conn, string indexName)
        {
            if (IndexExists(conn, indexName))
                ExecuteOn(conn, "drop index " + indexName);
        }

        private static bool IndexExists(FbConnection conn, string indexName)
        {
            return Count(conn, "select count(*) from RDB$INDICES where RDB$INDEX_NAME = @name", indexName) > 0;
        }

        private static bool RelationExists(FbConnection conn, string tableName)
        {
            return Count(conn, "select count(*) from RDB$RELATIONS where RDB$RELATION_NAME = @name", tableName) > 0;
        }

        private static bool GeneratorExists(FbConnection conn, string generatorName)
        {
            return Count(conn, "select count(*) from RDB$GENERATORS where RDB$GENERATOR_NAME = @name", generatorName) > 0;
        }

        private static int Count(FbConnection conn, string sql, string name)
        {
            using (var cmd = new FbCommand(sql, conn))
            {
                cmd.Parameters.Add("@name", name);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private static FbConnection Open(string connectionString)
        {
            var conn = new FbConnection(connectionString);
            conn.Open();
            return conn;
        }

        private static void ExecuteOn(FbConnection conn, string sql)
        {
            using (var cmd = new FbCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        #endregion
    }
}
