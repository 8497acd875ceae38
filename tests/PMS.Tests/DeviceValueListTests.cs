using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace PMS.Tests
{
    public class DeviceValueListTests
    {
        // A device reply: address, function, byte count, then one big-endian float per two
        // registers from start on; here the value of each register is its own number.
        private static byte[] Reply(int start, int floats)
        {
            var reply = new List<byte> { 1, 3, (byte)(floats * 4) };
            for (int i = 0; i < floats; i++)
                reply.AddRange(Enumerable.Reverse(BitConverter.GetBytes((float)(start + 2 * i))));
            return reply.ToArray();
        }

        // The periodic logging reads each PLA33 block (two registers a name from StartModbusReg),
        // fills the row of the device's measure table and stores the set as XML, which the viewer
        // reads back by column name.
        [Fact]
        public void Pla33RecordHoldsEachValueFromItsRegister()
        {
            var ds = new PMSdsDeviceMeasure();
            var row = ds.PLA33.NewPLA33Row();
            row.ID = 1;
            row.RECORD_DATETIME = new DateTime(2024, 5, 1, 12, 0, 0);
            foreach (var block in PLA33values.SQLvalueList())
                foreach (var value in block.GetData(Reply(block.StartModbusReg, block.ListConstText.Count)))
                    row[value.SqlColText] = value.SqlValue;
            ds.PLA33.AddPLA33Row(row);
            var xml = new MemoryStream();
            ds.WriteXml(xml, XmlWriteMode.IgnoreSchema);
            var stored = new DataSet();
            stored.ReadXml(new MemoryStream(xml.ToArray()));

            var record = stored.Tables["PLA33"].Rows[0];
            var expected = new Dictionary<string, string> { ["ACTIVE_POWER_L1"] = "100", ["CURR_NULL"] = "126", ["FREQUENCY"] = "132",
                ["COS_L3"] = "140", ["POWER_FACTOR"] = "144", ["HARM_U3_L1"] = "154", ["HARM_A19_L3"] = "260", ["VOLT_L1"] = "262",
                ["TOTAL_ACTIVE_POWER"] = "288", ["TOTAL_REACTIVE_SUPPLY"] = "306", ["ENERGY_REACTIVE_SUPPLY_C"] = "320" };
            Assert.Equal(expected, expected.ToDictionary(e => e.Key, e => (string)record[e.Key]));
            Assert.Equal(94, stored.Tables["PLA33"].Columns.Count - 2);
        }

        // Firmware below 3.5 answers 10 registers of the energy block: the sixth energy is 0.
        // From 6.2 the values below the energies lie 522 registers higher (SQLworker T_Measure).
        [Fact]
        public void Pla33ShortEnergyReplyAndFirmware62Registers()
        {
            var energy = PLA33values.SQLvalueList().Single(b => b.StartModbusReg == 310);
            Assert.Equal(new[] { 310f, 312, 314, 316, 318, 0 }, energy.GetData(Reply(310, 5)).Select(r => r.SqlValue));

            var old = PLA33values.MeasurementValueListV61();
            var v62 = PLA33values.MeasurementValueListV62();
            Assert.Equal(old.Select(v => v.ModbusReg < 310 ? v.ModbusReg + 522 : v.ModbusReg), v62.Select(v => (int)v.ModbusReg));
            Assert.Equal("Voltage L1", old.Single(v => v.ConstText == "VOLT_L1").Text);
        }

        // A flash recording selects values by bytes 18 to 25 of its configuration block, bit
        // i mod 8 of byte i / 8 for value i; phase values take three columns, others one.
        [Fact]
        public void Pla33FlashPacketSelectsValues()
        {
            var packet = new byte[120];
            packet[18] = 0x81;
            packet[19] = 0x01;
            var mask = PLA33values.parseCP_MASK_MEASUREMENT_VALUE(packet);
            var selected = PLA33values.MeasurementValueConfigurationPacketByteList().Where(mv => (mask[mv.ByteNumber] & mv.BitMask) != 0);
            Assert.Equal(new[] { "VOLT_L3", "POWER_FACTOR1", "FREQUENCY1" }, selected.Select(mv => mv.ConstText + mv.ParseNumReadValue));
        }

        // GCR and ICR blocks are read with function 65 as floats; the GCR temperature block at 34
        // with function 3 as one UInt16.
        [Fact]
        public void GcrAndIcrRecordsHoldEachValueFromItsRegister()
        {
            var ds = new PMSdsDeviceMeasure();
            var gcr = ds.GCR.NewGCRRow();
            foreach (var blocks in new[] { GCRvalues.SqlValueList(), GCRvalues.SqlValueList_V10() })
            {
                var power = blocks.Single(b => b.ListConstText.Contains("ACTIVE_POWER"));
                foreach (var value in power.GetData(Reply(power.StartModbusReg, power.ListConstText.Count)))
                    gcr[value.SQLcolText] = value.SQLvalue;
                Assert.Equal(power.StartModbusReg + 2f, gcr["ACTIVE_POWER"]);
            }
            foreach (var value in GCRvalues.SqlValueList().Single(b => b.StartModbusReg == 34).GetDataUInt16(new byte[] { 1, 3, 2, 0x01, 0x2C }))
                gcr[value.SQLcolText] = value.SQLvalue;
            Assert.Equal(new object[] { 104f, 106f, 108f, 110f, 300f },
                new[] { "APPARENT_POWER", "ACTIVE_POWER", "IDLE_POWER", "NEEDED_POWER", "ENV_TEMPERATURE" }.Select(c => gcr[c]));

            var icr = ds.ICR.NewICRRow();
            foreach (var block in ICRvalues.SQLvalueList())
                foreach (var value in block.GetData(Reply(block.StartModbusReg, block.ListConstText.Count)))
                    icr[value.SQLcolText] = value.SQLvalue;
            Assert.Equal(new object[] { 50f, 58f, 106f, 110f },
                new[] { "ACTUAL_EFFECT", "AVG_CAP_SUPPLY_EFFECT", "ACTIVE_POWER", "ALLOWED_REACTIVE_POWER" }.Select(c => icr[c]));
        }
    }
}
