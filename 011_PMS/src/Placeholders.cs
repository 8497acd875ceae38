// Temporary declarations of types that other helpers are writing for real. Each member has the
// signature its callers in 011_PMS need and no body; this file is deleted when their work is merged.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using FirebirdSql.Data.FirebirdClient;

namespace PMS
{

    public static class PLA33values
    {
        public static List<SqlBlock> SQLvalueList() { throw new NotImplementedException(); }
        public static List<MeasurementValueByte> MeasurementValueConfigurationPacketByteList() { throw new NotImplementedException(); }
        public static List<MeasurementValue> MeasurementValueList() { throw new NotImplementedException(); }
        public static List<MeasurementValue> MeasurementValueListV61() { throw new NotImplementedException(); }
        public static List<MeasurementValue> MeasurementValueListV62() { throw new NotImplementedException(); }
        public static byte[] parseCP_MASK_MEASUREMENT_VALUE(byte[] configBytes) { throw new NotImplementedException(); }

        public class SqlBlock
        {
            public List<string> ListConstText { get; set; }
            public ushort StartModbusReg { get; set; }
            public List<SqlRecord> GetData(byte[] packet) { throw new NotImplementedException(); }
        }

        public struct SqlRecord
        {
            public string SqlColText;
            public float SqlValue;
        }

        public struct MeasurementValueByte
        {
            public byte ByteNumber;
            public byte BitMask;
        }
    }

    public static class ICRvalues
    {
        public static List<SQLBlock> SQLvalueList() { throw new NotImplementedException(); }

        public class SQLBlock
        {
            public List<string> ListConstText { get; set; }
            public ushort StartModbusReg { get; set; }
            public List<SQLrecord> GetData(byte[] packet) { throw new NotImplementedException(); }
        }

        public struct SQLrecord
        {
            public string SQLcolText;
            public float SQLvalue;
        }
    }

    public static class GCRvalues
    {
        public static List<SqlBlock> SqlValueList() { throw new NotImplementedException(); }
        public static List<SqlBlock> SqlValueList_V10() { throw new NotImplementedException(); }

        public class SqlBlock
        {
            public List<string> ListConstText { get; set; }
            public ushort StartModbusReg { get; set; }
            public List<SqlRecord> GetData(byte[] packet) { throw new NotImplementedException(); }
            public List<SqlRecord> GetDataUInt16(byte[] packet) { throw new NotImplementedException(); }
        }

        // The callers read this record's fields as SQLcolText/SQLvalue.
        public struct SqlRecord
        {
            public string SQLcolText;
            public float SQLvalue;
        }
    }

    public class PMSdsDeviceMeasure : DataSet
    {
        public PLA33DataTable PLA33 { get { throw new NotImplementedException(); } }
        public ICRDataTable ICR { get { throw new NotImplementedException(); } }
        public GCRDataTable GCR { get { throw new NotImplementedException(); } }
        public FCRDataTable FCR { get { throw new NotImplementedException(); } }

        public class PLA33DataTable : DataTable
        {
            public PLA33Row NewPLA33Row() { throw new NotImplementedException(); }
            public void AddPLA33Row(PLA33Row row) { throw new NotImplementedException(); }
        }
        public class ICRDataTable : DataTable
        {
            public ICRRow NewICRRow() { throw new NotImplementedException(); }
            public void AddICRRow(ICRRow row) { throw new NotImplementedException(); }
        }
        public class GCRDataTable : DataTable
        {
            public GCRRow NewGCRRow() { throw new NotImplementedException(); }
            public void AddGCRRow(GCRRow row) { throw new NotImplementedException(); }
        }
        public class FCRDataTable : DataTable
        {
            public FCRRow NewFCRRow() { throw new NotImplementedException(); }
            public void AddFCRRow(FCRRow row) { throw new NotImplementedException(); }
        }

        public class PLA33Row : DataRow
        {
            internal PLA33Row(DataRowBuilder rb) : base(rb) { }
            public int ID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
            public DateTime RECORD_DATETIME { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        }
        public class ICRRow : DataRow
        {
            internal ICRRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
            public DateTime RECORD_DATETIME { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        }
        public class GCRRow : DataRow
        {
            internal GCRRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
            public DateTime RECORD_DATETIME { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        }
        public class FCRRow : DataRow
        {
            internal FCRRow(DataRowBuilder rb) : base(rb) { }
            public int ID { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
            public DateTime RECORD_DATETIME { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        }
    }

    public class FtpClient
    {
        public FtpClient() { throw new NotImplementedException(); }
        public FtpClient(string host, string user, string password, int timeoutSeconds, int port, bool withPing) { throw new NotImplementedException(); }
        public void Login() { throw new NotImplementedException(); }
        public void ChangeDir(string path) { throw new NotImplementedException(); }
        public void Download(string fileName) { throw new NotImplementedException(); }
        public byte[] GetBuffer() { throw new NotImplementedException(); }
        public bool UploadBytes(string fileName, byte[] data) { throw new NotImplementedException(); }
        public string[] GetFileDirList() { throw new NotImplementedException(); }
        public void DeleteFile(string fileName) { throw new NotImplementedException(); }
        public void RemoveDir(string dirName) { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }

        public class FtpException : Exception { }
    }

    public class ProfileInfo
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public int DatabaseId { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool IsNameAlreadyTaken { get; set; }
    }

    public class SerialNumberException : Exception { }

    public delegate void NotifyCallbackHandler(string s);
    public delegate void NotifyCallbackExceptionHandler(byte exception, string s);

    public interface ICallsToServer
    {
        string SomeSimpleFunction(int n);
        event NotifyCallbackHandler Notify;
        event NotifyCallbackExceptionHandler NotifyException;
    }
}

namespace PMS.LoggingService
{
    // The callers use these eight spellings.
    public enum ELogLevel { DEBUG, Debug, ERROR, Error, Info, Warn, logCONTINUE, logWARNING }

    public static class LocationID
    {
        public const string SERVER = "SERVER";
        public const string SERVER_FLASH = "SERVER FLASH";
    }
}

namespace PMS.PLA44Enum
{
    public enum TYPE_K { Not_Use = 0 }
}

namespace PMS.PLA34Enum
{
    public enum TYPE_K { Not_Use = 0 }
}
