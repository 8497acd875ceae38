using System;
using System.Data;
using System.IO;
using System.Linq;
using PMS.FlashWriters;
using Xunit;

namespace PMS.Tests
{
    public class Pla33FlashWriterTests : IClassFixture<FirebirdDatabase>
    {
        private readonly string _cs;

        public Pla33FlashWriterTests(FirebirdDatabase db)
        {
            _cs = db.ConnectionString;
        }

        // The flash download writes each record as a row of PLA33_F_<GUID> whose blob the viewer
        // reads by column name: three floats a selected value (its phases, or the middle one for a
        // single value). Firmware 6 gives whole records with their time; older firmware a stream of
        // floats, a record every save interval from the start time.
        [Fact]
        public void FlashRecordsBecomeRowsTheViewerReads()
        {
            string guid = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
            SinksSQL.CreateTableDevice(_cs, "PLA33_F_" + guid, "(ID INTEGER, RECORD_DATETIME TIMESTAMP, B_REC BLOB SUB_TYPE binary)");
            var list = PLA33values.MeasurementValueConfigurationPacketByteList();
            byte[] select = new byte[8];
            foreach (var value in list.Where(v => v.ConstText == "VOLT_L_L" || v.ConstText == "FREQUENCY"))
                select[value.ByteNumber] |= value.BitMask;
            var start = new DateTime(2024, 5, 6, 7, 0, 0);

            using (var writer = new FwSqlServer { GUID = guid, StartTime = start })
            {
                writer.OpenStorage(_cs);
                writer.SetSelectedValues(select);
                writer.SaveInterval = 600;
                writer.WriteV6(start, new[] { 400f, 401f, 402f, 0f, 50.02f, 0f });
                foreach (float value in new[] { 1f, 2f, 3f, 0f, 50f, 0f, 399f, 398f, 397f, 0f, 49.98f, 0f, 1f })
                    writer.Write(value);
                writer.CloseStorage();
            }

            DataTable rows = SinksSQL.SelectFrom(_cs, "ID, RECORD_DATETIME, B_REC", "PLA33_F_" + guid, "1 = 1 order by ID");
            Assert.Equal(new[] { 1, 2, 3 }, rows.Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
            Assert.Equal(new[] { start, start, start.AddMinutes(10) }, rows.Rows.Cast<DataRow>().Select(r => (DateTime)r["RECORD_DATETIME"]));
            var xml = new DataSet();
            xml.ReadXml(new MemoryStream((byte[])rows.Rows[2]["B_REC"]), XmlReadMode.Auto);
            DataRow record = xml.Tables["PLA33"].Rows[0];
            Assert.Equal(new[] { "399", "398", "397", "49.98" },
                new[] { "VOLT_L1_L2", "VOLT_L2_L3", "VOLT_L3_L1", "FREQUENCY" }.Select(c => (string)record[c]));
        }
    }
}
