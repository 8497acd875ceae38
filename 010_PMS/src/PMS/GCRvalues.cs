using System.Collections.Generic;

namespace PMS
{
	/// <summary>
	/// The blocks of GCR values the server stores in the database. Where the code shows the GCR
	/// registers they are the FCR ones (stage count 20, stage flags 21 to 32, temperature 34: GCR
	/// FormConfigure, SQLworker), so the measured values are taken at the FCR addresses: those of
	/// FCR V6 for firmware below 10, whose settings start at 200 as in the FCR V6, and those of
	/// FCR V7 for firmware 10, whose settings moved to 300 as the FCR ones did when three current
	/// phases pushed the measured values past 200.
	/// </summary>
	public static class GCRvalues
	{
		/// <summary>
		/// Blocks of firmware below 10.
		/// </summary>
		public static List<SqlBlock> SqlValueList()
		{
			return Blocks(60, 62, 82, 84, 104, 160);
		}

		/// <summary>
		/// Blocks of firmware 10: current and current harmonics of phase L1, voltage 126, voltage
		/// harmonics 128, powers 148 and frequency 204.
		/// </summary>
		public static List<SqlBlock> SqlValueList_V10()
		{
			return Blocks(60, 62, 126, 128, 148, 204);
		}

		/// <summary>
		/// The same eight blocks in both layouts; only the registers of the current, voltage, power
		/// and frequency blocks differ.
		/// </summary>
		private static List<SqlBlock> Blocks(ushort current, ushort harmI, ushort voltage, ushort harmU, ushort power, ushort frequency)
		{
			MyResourceManager _res = Utilities.GetRes();
			List<SqlBlock> list = new List<SqlBlock>();

			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_COSFI"), 50, "ACTUAL_EFFECT",
				"AVG_IND_CONSUMP_EFFECT", "AVG_CAP_CONSUMP_EFFECT", "AVG_IND_SUPPLY_EFFECT", "AVG_CAP_SUPPLY_EFFECT"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_APPARENT_CURRENT"), current, "APPARENT_CURRENT"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_HARM_I"), harmI, "HARM_CURRENT_DISTORTION",
				"HARM_CURRENT_3RD", "HARM_CURRENT_5RD", "HARM_CURRENT_7RD", "HARM_CURRENT_9RD",
				"HARM_CURRENT_11RD", "HARM_CURRENT_13RD", "HARM_CURRENT_15RD", "HARM_CURRENT_17RD",
				"HARM_CURRENT_19RD"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_EFFECTIVE_VOLTAGE"), voltage, "EFFECTIVE_VOLTAGE"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_HARM_U"), harmU, "HARM_VOLTAGE_DISTORTION",
				"HARM_VOLTAGE_3RD", "HARM_VOLTAGE_5RD", "HARM_VOLTAGE_7RD", "HARM_VOLTAGE_9RD",
				"HARM_VOLTAGE_11RD", "HARM_VOLTAGE_13RD", "HARM_VOLTAGE_15RD", "HARM_VOLTAGE_17RD",
				"HARM_VOLTAGE_19RD"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_POWER"), power, "APPARENT_POWER",
				"ACTIVE_POWER", "IDLE_POWER", "NEEDED_POWER"));
			// The temperature is one register, read as UInt16 with function 3 (SQLworker).
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_TEMPERATURE"), 34, "ENV_TEMPERATURE"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_FREQ"), frequency, "VOLTAGE_FREQUENCY"));

			return list;
		}

		/// <summary>
		/// Values of the register map read in one request, stored as one column each.
		/// </summary>
		public class SqlBlock
		{
			public SqlBlock(string text, ushort startModbusReg, params string[] listConstText)
			{
				Text = text;
				StartModbusReg = startModbusReg;
				ListConstText = new List<string>(listConstText);
			}

			/// <summary>
			/// Text of the block in the selection list.
			/// </summary>
			public string Text { get; set; }

			/// <summary>
			/// Column names in register order.
			/// </summary>
			public List<string> ListConstText { get; set; }

			/// <summary>
			/// First register of the block.
			/// </summary>
			public ushort StartModbusReg { get; set; }

			public override string ToString()
			{
				return Text;
			}

			/// <summary>
			/// Big-endian floats from the reply, 4 bytes per name, rounded as FCR_values does.
			/// </summary>
			public List<SqlRecord> GetData(byte[] packet)
			{
				return new FCR_values.SqlBlock { ListConstText = ListConstText }.GetData(packet)
					.ConvertAll(r => new SqlRecord(r.SqlColText, r.SqlValue));
			}

			/// <summary>
			/// Unsigned 16-bit values from the reply, at the same positions as GetData.
			/// </summary>
			public List<SqlRecord> GetDataUInt16(byte[] packet)
			{
				return new FCR_values.SqlBlock { ListConstText = ListConstText }.GetDataUInt16(packet)
					.ConvertAll(r => new SqlRecord(r.SqlColText, r.SqlValue));
			}
		}

		/// <summary>
		/// One value of a block for the database.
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
