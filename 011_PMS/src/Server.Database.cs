using System;
using System.Data;

namespace PMS
{
    /// <summary>
    /// Tables, generators and indexes of the devices in the Firebird database.
    /// </summary>
    public partial class Server
    {
        public override void FirebirdEnable(bool status)
        {
            throw new NotImplementedException();
        }

        public override void CreateTableDevice(TYPE_DEVICE typeDevice, string dataTableName, string tableColumns, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void CreateTableLastProfile(string dataTableName, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void DropTableDevice(string dataTableName, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void CreateGenerator(string genName, int initvalue, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void DropGenerator(string genName, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override int GetGenerator(string connectionString, string genName)
        {
            throw new NotImplementedException();
        }

        public override DataTable GetLastRecord(string connectionString, string columns, string table, bool isDecimal)
        {
            throw new NotImplementedException();
        }

        public override DataTable GetLastRecord(string connectionString, string columns, string table)
        {
            throw new NotImplementedException();
        }

        public override void Pla33CreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void Pla33DeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void Pla34CreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void Pla34DeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void Pla404CreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void Pla404DeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void FcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void FcrDeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void IcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void IcrDeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void GcrCreateTables(TYPE_DEVICE td, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void GcrDeleteTables(string typeDevice, string guid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override bool CheckIfBetterIndexesAreNeeded()
        {
            throw new NotImplementedException();
        }

        public override bool CheckIfBetterIndexesAreNeededForDownload()
        {
            throw new NotImplementedException();
        }

        public override void CreateBetterIndex(string deviceType, string deviceGuid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override void CreateBetterIndexForDownloading(string deviceType, string deviceGuid, string connectionString = null)
        {
            throw new NotImplementedException();
        }

        public override string GetCurrentConnectionString()
        {
            return _connectionString;
        }

        public override DataTable Pla33LastProfileSelectFromSql(string tableName, DateTime dtFirst, DateTime dtLast)
        {
            throw new NotImplementedException();
        }

        public override DataTable Pla33LastProfileSelectFromSqlV6(string tableName, DateTime dtFirst, DateTime dtLast)
        {
            throw new NotImplementedException();
        }
    }
}
