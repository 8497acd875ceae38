using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace PMS.FlashWriters
{
    /// <summary>
    /// Writes the values read from a PLA33's flash memory into the device's tables in the
    /// database given to OpenStorage (a connection string): one row of PLA33_F_&lt;GUID&gt; (ID,
    /// RECORD_DATETIME, B_REC) per record, B_REC holding the record as the periodic logging stores
    /// its records (PMSdsDeviceMeasure XML, one column per value).
    /// </summary>
    public class FwSqlServer : IFlashWriter
    {
        public string GUID { get; set; }

        private DateTime _startTime;
        private DateTime _recordTime;

        /// <summary>
        /// Time of the first record of a stream of values (Write); the next records follow every
        /// SaveInterval seconds.
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                _startTime = value;
                _recordTime = value;
                _pending.Clear();
            }
        }

        public UInt32 SaveInterval { get; set; }

        private FbConnection _connection;
        private string _table;
        private int _nextId;

        /// <summary>
        /// Column names of the three floats of each selected value, in record order; null where a
        /// float holds nothing (a single value is the middle one).
        /// </summary>
        private readonly List<string> _columns = new List<string>();
        private readonly List<float> _pending = new List<float>();

        public void OpenStorage(object storage)
        {
            _table = "PLA33_F_" + GUID;
            _connection = new FbConnection((string)storage);
            _connection.Open();
            using (var cmd = new FbCommand("select coalesce(max(ID), 0) from " + _table, _connection))
                _nextId = Convert.ToInt32(cmd.ExecuteScalar()) + 1;
        }

        /// <summary>
        /// The SELECT_VALUES mask of the flash measurement: which values each record holds.
        /// </summary>
        public void SetSelectedValues(byte[] selectValues)
        {
            _columns.Clear();
            foreach (PLA33values.MeasurementValueByte value in PLA33values.MeasurementValueConfigurationPacketByteList())
            {
                if ((selectValues[value.ByteNumber] & value.BitMask) == 0)
                    continue;
                for (int phase = 1; phase <= 3; phase++)
                {
                    if (value.ParseNumReadValue == 3)
                        _columns.Add(PhaseColumn(value.ConstText, phase));
                    else
                        _columns.Add(phase == 2 ? value.ConstText : null);
                }
            }
        }

        /// <summary>
        /// "VOLT_L" gives VOLT_L1..3, the line-to-line "VOLT_L_L" VOLT_L1_L2, VOLT_L2_L3, VOLT_L3_L1.
        /// </summary>
        private static string PhaseColumn(string constText, int phase)
        {
            return constText.EndsWith("_L_L")
                ? constText.Substring(0, constText.Length - 2) + phase + "_L" + (phase % 3 + 1)
                : constText + phase;
        }

        /// <summary>
        /// One whole record of a V6 device: its time and the values of the selected quantities.
        /// </summary>
        public void WriteV6(DateTime dateTime, float[] values)
        {
            using (var ds = new PMSdsDeviceMeasure())
            {
                PMSdsDeviceMeasure.PLA33Row row = ds.PLA33.NewPLA33Row();
                row.ID = 1;
                row.RECORD_DATETIME = dateTime;
                for (int i = 0; i < values.Length && i < _columns.Count; i++)
                {
                    if (_columns[i] != null && ds.PLA33.Columns.Contains(_columns[i]))
                        row[_columns[i]] = values[i];
                }
                ds.PLA33.AddPLA33Row(row);

                using (var stream = new MemoryStream())
                {
                    ds.WriteXml(stream, XmlWriteMode.IgnoreSchema);
                    using (var cmd = new FbCommand("insert into " + _table + " (ID, RECORD_DATETIME, B_REC) values (@id, @time, @data)", _connection))
                    {
                        cmd.Parameters.Add("@id", _nextId);
                        cmd.Parameters.Add("@time", dateTime);
                        cmd.Parameters.Add("@data", stream.ToArray());
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            _nextId++;
        }

        /// <summary>
        /// The next value of a stream of records of older firmware, which stores no time: a record
        /// is complete with its last selected value and is stored at the time it falls on.
        /// </summary>
        public void Write(float data)
        {
            _pending.Add(data);
            if (_pending.Count < _columns.Count)
                return;
            WriteV6(_recordTime, _pending.ToArray());
            _pending.Clear();
            _recordTime = _recordTime.AddSeconds(SaveInterval);
        }

        public void Write(UInt32 data)
        {
            Write((float)data);
        }

        /// <summary>
        /// The flash holds no text; a PLA33 record has none to store.
        /// </summary>
        public void Write(string data)
        {
            throw new NotSupportedException("A PLA33 flash record holds no text.");
        }

        /// <summary>
        /// The flash holds no raw blocks; a PLA33 record has none to store.
        /// </summary>
        public void Write(byte[] data)
        {
            throw new NotSupportedException("A PLA33 flash record holds no raw bytes.");
        }

        /// <summary>
        /// The time of the records that follow.
        /// </summary>
        public void Write(DateTime data)
        {
            StartTime = data;
        }

        /// <summary>
        /// Values of a record not completed are dropped.
        /// </summary>
        public void CloseStorage()
        {
            _pending.Clear();
            if (_connection != null)
                _connection.Close();
        }

        public void Dispose()
        {
            if (_connection != null)
                _connection.Dispose();
            _connection = null;
        }
    }
}
