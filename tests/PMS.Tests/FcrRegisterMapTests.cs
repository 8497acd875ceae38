using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PMS.Tests
{
    public class FcrRegisterMapTests
    {
        public static IEnumerable<object[]> Versions()
        {
            yield return new object[] { 6, FCR_values.SQLvalueList_V6(), FCR_values.OnlineValueList_V6(Utilities.GetRes()) };
            yield return new object[] { 7, FCR_values.SQLvalueList_V7(), FCR_values.OnlineValueList_V7(Utilities.GetRes()) };
            yield return new object[] { 8, FCR_values.SQLvalueList_V8(), FCR_values.OnlineValueList_V8(Utilities.GetRes()) };
        }

        // The server stores a block by reading its names from StartModbusReg on, two registers a
        // name, into the columns the names give. The controller's map is the online list of the
        // same firmware; the single current column takes phase L1 where the map has three phases.
        [Theory]
        [MemberData(nameof(Versions))]
        public void SqlBlocksReadTheRegistersOfTheirValues(int major, List<FCR_values.SqlBlock> blocks, List<FCR_values.OnlineValue> map)
        {
            Func<string, FCR_values.OnlineValue> find = name =>
                map.First(v => v.ConstText == name || v.ConstText == (name == "APPARENT_CURRENT" ? "CURR" : name) + "_L1");
            foreach (var block in blocks)
                for (int i = 0; i < block.ListConstText.Count; i++)
                    Assert.True(block.StartModbusReg + 2 * i == find(block.ListConstText[i]).ModbusReg, "V" + major + " " + block.ListConstText[i]);
        }

        // Replies carry the slave address, function and byte count, then the values big-endian,
        // one name per 4 bytes.
        [Fact]
        public void SqlBlockDecodesBigEndianReplies()
        {
            var block = new FCR_values.SqlBlock { ListConstText = new List<string> { "ACTIVE_POWER", "", "IDLE_POWER" } };
            var floats = block.GetData(new byte[] { 1, 65, 12, 0x41, 0x20, 0, 0, 0, 0, 0, 0, 0xC2, 0x48, 0, 0 });
            Assert.Equal(new[] { "ACTIVE_POWER=10", "IDLE_POWER=-50" }, floats.Select(r => r.SqlColText + "=" + r.SqlValue));

            var temperature = new FCR_values.SqlBlock { ListConstText = new List<string> { "ENV_TEMPERATURE" } };
            Assert.Equal(-200f, temperature.GetDataInt16(new byte[] { 1, 3, 2, 0xFF, 0x38 }).Single().SqlValue);
            Assert.Equal(300f, temperature.GetDataUInt16(new byte[] { 1, 3, 2, 0x01, 0x2C }).Single().SqlValue);
        }
    }
}
