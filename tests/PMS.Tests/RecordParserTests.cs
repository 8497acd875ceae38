using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace PMS.Tests
{
    public class RecordParserTests
    {
        // Fields as the device writes them: big-endian, times in seconds since 1.1.2000.
        static byte[] BE(params object[] fields)
        {
            var bytes = new List<byte>();
            foreach (var f in fields)
            {
                byte[] b = f is uint u ? BitConverter.GetBytes(u) : f is int i ? BitConverter.GetBytes(i)
                    : f is short s ? BitConverter.GetBytes(s) : f is float x ? BitConverter.GetBytes(x)
                    : f is long l ? BitConverter.GetBytes(l) : f is byte y ? new[] { y } : throw new ArgumentException();
                Array.Reverse(b);
                bytes.AddRange(b);
            }
            return bytes.ToArray();
        }

        static readonly DateTime Epoch = new DateTime(2000, 1, 1);

        // A save_values file holds records separated by "RETURN"; each record is a header and
        // 18-byte rows (type, L1..L4). The cos φ row is rewritten with the direction of the active
        // power of its phases: negative power adds 1 to the magnitude.
        [Fact]
        public void SaveValuesRecordGivesRowsWithCosCorrectedByPowerDirection()
        {
            var record = BE(86400u, 24000u, 1, 50,
                (short)0, 230f, 231f, 232f, 0f,
                (short)6, 0.9f, -0.8f, 0.95f, 0.5f,
                (short)12, 100f, -50f, -20f, 10f);
            var file = record.Concat(PLA34class.FTP_DELIMITER).Concat(record).ToArray();
            var latin1 = Encoding.GetEncoding(28591);
            var records = latin1.GetString(file).Split(new[] { latin1.GetString(PLA34class.FTP_DELIMITER) }, StringSplitOptions.None).Select(latin1.GetBytes).ToList();

            var rows = PLA34recordSQL.GetRecordSAVEVALUESV1_0_30(records, Epoch, 7);

            Assert.Equal(6, rows.Count);
            Assert.All(rows, r => Assert.Equal(Epoch.AddDays(1).AddMilliseconds(500), r.RecordDatetime));
            Assert.All(rows, r => Assert.Equal(10f, r.IntervalMs, 3));
            Assert.Equal(new float[] { 230, 231, 232, 0 }, new[] { rows[0].L1, rows[0].L2, rows[0].L3, rows[0].L4 });
            var cos = rows.Last(r => r.RecordType == 6);
            Assert.Equal(new[] { 0.9, -1.8, 1.95, 0.5 }, new double[] { cos.L1, cos.L2, cos.L3, cos.L4 }.Select(v => Math.Round(v, 4)));
            Assert.Equal(7, cos.Profile);
        }

        // Transient heads of firmware 1.0.40 are fixed 44-byte records with CRATIO after RATIO;
        // records at or before the last stored time are left out.
        [Fact]
        public void TransientHeadsOfFirmware1040CarryCratioAndSkipStoredOnes()
        {
            Func<uint, uint, byte[]> head = (seconds, fileId) => BE(seconds, 0x80000000u, 9u, (byte)2, (byte)5, (byte)0, (byte)0,
                1.5f, 0.25f, fileId, 100u, 200u, (short)3, (short)4, 0);
            var file = head(100, 1).Concat(head(200, 2)).ToArray();
            var records = Enumerable.Range(0, file.Length / PLA34class.EVENTS_TRANS_LENGHTV1_0_40)
                .Select(n => file.Skip(n * PLA34class.EVENTS_TRANS_LENGHTV1_0_40).Take(PLA34class.EVENTS_TRANS_LENGHTV1_0_40).ToArray()).ToList();

            var rows = PLA34recordSQL.GetRecordTRANSV1_0_40(records, Epoch.AddSeconds(150), -1);

            var row = Assert.Single(rows);
            Assert.Equal(Epoch.AddSeconds(200.5), row.RECORD_DATETIME);
            Assert.Equal((byte)2, row.PHASE);
            Assert.Equal((byte)5, row.RECORD_TYPE);
            Assert.Equal(1.5f, row.RATIO);
            Assert.Equal(0.25f, row.CRATIO);
            Assert.Equal(2u, row.ID_FILEDATA);
            Assert.Equal((ushort)4, row.CHECK_NUM);
        }

        // Energy files hold 52-byte blocks (time and six counters in tenths); every block is a
        // row of its own.
        [Fact]
        public void EveryEnergyBlockBecomesARow()
        {
            var buffer = new List<byte[]> { BE(60u, 12345L, 2L, 3L, 4L, 5L, 6L).Concat(BE(120u, 22345L, 2L, 3L, 4L, 5L, 66L)).ToArray() };

            var pla34 = PLA34recordSQL.GetRecordENERGIES(buffer, Epoch, 1).Select(r => Tuple.Create(r.RECORD_DATETIME, r.ACTIVE_CONSUMPTION, r.CAP_DISTRIBUTION, r.Profile));
            var pla44 = PLA44recordSQL.GetRecordENERGIES(buffer, Epoch, 1).Select(r => Tuple.Create(r.RECORD_DATETIME, r.ACTIVE_CONSUMPTION, r.CAP_DISTRIBUTION, r.Profile));
            var pla404 = PLA404recordSQL.GetRecordENERGIES(buffer, Epoch, 1).Select(r => Tuple.Create(r.RECORD_DATETIME, r.ACTIVE_CONSUMPTION, r.CAP_DISTRIBUTION, r.Profile));

            var expected = new[] { Tuple.Create(Epoch.AddSeconds(60), 1234.5m, 0.6m, 1), Tuple.Create(Epoch.AddSeconds(120), 2234.5m, 6.6m, 1) };
            Assert.Equal(expected, pla34);
            Assert.Equal(expected, pla44);
            Assert.Equal(expected, pla404);
        }
    }
}
