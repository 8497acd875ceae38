using System;
using System.Collections.Generic;
using Modbus.Utility;

namespace PMS
{
    /// <summary>
    /// The blocks of GCR values the server stores in the database, and their decoders. The GCR
    /// table has the columns of the FCR table (the viewer reads both through the same names), and
    /// the GCR measures at the FCR addresses of its generation: the 1.x GCR at those of
    /// FCR_values.OnlineValueList_V5 (frequency 136), the V10 GCR at those of OnlineValueList_V6
    /// (frequency 160). Item i of a list is bit i of the selection the screen saves.
    /// </summary>
    public static class GCRvalues
    {
        /// <summary>
        /// Blocks of the 1.x GCR.
        /// </summary>
        public static List<SqlBlock> SqlValueList()
        {
            return ValueList(136);
        }

        /// <summary>
        /// Blocks of the V10 GCR.
        /// </summary>
        public static List<SqlBlock> SqlValueList_V10()
        {
            return ValueList(160);
        }

        private static List<SqlBlock> ValueList(ushort frequencyReg)
        {
            MyResourceManager res = Utilities.GetRes();
            return new List<SqlBlock>
            {
                new SqlBlock(res.GetString("SQLBLOCK_COSFI"), 50, "ACTUAL_EFFECT", "AVG_IND_CONSUMP_EFFECT",
                    "AVG_CAP_CONSUMP_EFFECT", "AVG_IND_SUPPLY_EFFECT", "AVG_CAP_SUPPLY_EFFECT"),
                new SqlBlock(res.GetString("SQLBLOCK_APPARENT_CURRENT"), 60, "APPARENT_CURRENT"),
                new SqlBlock(res.GetString("SQLBLOCK_HARM_I"), 62, "HARM_CURRENT_DISTORTION", "HARM_CURRENT_3RD",
                    "HARM_CURRENT_5RD", "HARM_CURRENT_7RD", "HARM_CURRENT_9RD", "HARM_CURRENT_11RD",
                    "HARM_CURRENT_13RD", "HARM_CURRENT_15RD", "HARM_CURRENT_17RD", "HARM_CURRENT_19RD"),
                new SqlBlock(res.GetString("SQLBLOCK_EFFECTIVE_VOLTAGE"), 82, "EFFECTIVE_VOLTAGE"),
                new SqlBlock(res.GetString("SQLBLOCK_HARM_U"), 84, "HARM_VOLTAGE_DISTORTION", "HARM_VOLTAGE_3RD",
                    "HARM_VOLTAGE_5RD", "HARM_VOLTAGE_7RD", "HARM_VOLTAGE_9RD", "HARM_VOLTAGE_11RD",
                    "HARM_VOLTAGE_13RD", "HARM_VOLTAGE_15RD", "HARM_VOLTAGE_17RD", "HARM_VOLTAGE_19RD"),
                new SqlBlock(res.GetString("SQLBLOCK_POWER"), 104, "APPARENT_POWER", "ACTIVE_POWER", "IDLE_POWER",
                    "NEEDED_POWER"),
                // Register 34 is a 16-bit value, which the server reads with function 3.
                new SqlBlock(res.GetString("SQLBLOCK_TEMPERATURE"), 34, "ENV_TEMPERATURE"),
                new SqlBlock(res.GetString("SQLBLOCK_FREQ"), frequencyReg, "VOLTAGE_FREQUENCY")
            };
        }

        /// <summary>
        /// A run of values read in one request; each name is a table column, one value (two
        /// registers) apart.
        /// </summary>
        public class SqlBlock
        {
            public SqlBlock(string text, ushort startModbusReg, params string[] listConstText)
            {
                Text = text;
                StartModbusReg = startModbusReg;
                ListConstText = new List<string>(listConstText);
            }

            public string Text { get; set; }

            public List<string> ListConstText { get; set; }

            public ushort StartModbusReg { get; set; }

            public override string ToString()
            {
                return Text;
            }

            /// <summary>
            /// Floats of a 0x41 reply, from byte 3, four bytes each, most significant first,
            /// rounded to 2 decimals; NaN or a short reply gives 0.
            /// </summary>
            public List<SqlRecord> GetData(byte[] packet)
            {
                List<SqlRecord> list = new List<SqlRecord>();
                for (int i = 0; i < ListConstText.Count; i++)
                {
                    int pos = 3 + 4 * i;
                    float value = 0;
                    if (packet.Length >= pos + 4)
                        value = ModbusUtility.GetSingle(packet[pos], packet[pos + 1], packet[pos + 2], packet[pos + 3]);
                    value = float.IsNaN(value) ? 0 : (float)Math.Round(value, 2);
                    list.Add(new SqlRecord(ListConstText[i], value));
                }
                return list;
            }

            /// <summary>
            /// 16-bit values of a function 3 reply, from byte 3, high byte first.
            /// </summary>
            public List<SqlRecord> GetDataUInt16(byte[] packet)
            {
                List<SqlRecord> list = new List<SqlRecord>();
                for (int i = 0; i < ListConstText.Count; i++)
                {
                    int pos = 3 + 2 * i;
                    float value = packet.Length >= pos + 2 ? ModbusUtility.GetUInt16(packet[pos + 1], packet[pos]) : 0;
                    list.Add(new SqlRecord(ListConstText[i], value));
                }
                return list;
            }
        }

        /// <summary>
        /// One value for one column of the GCR table.
        /// </summary>
        public struct SqlRecord
        {
            public string SQLcolText;

            public float SQLvalue;

            public SqlRecord(string sqlColText, float sqlValue)
            {
                SQLcolText = sqlColText;
                SQLvalue = sqlValue;
            }
        }
    }
}
