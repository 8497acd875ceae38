using System;
using System.Collections.Generic;
using System.Linq;

namespace PMS
{
	/// <summary>
	/// PLA33 register map of the values the server stores in the database, the lists of those
	/// values per firmware, and the values a flash recording can select.
	/// The blocks lie where the PLA33 live reader (PLA33 Worker) reads: 26 main floats from 100
	/// (power and cos fi per phase; the neutral current, the frequency and the total power factor
	/// each the middle float of three), 27 voltage and 27 current harmonics (3rd to 19th, phases L1
	/// to L3), 12 voltage and current floats and the 10 system floats from 288, and the 5 or 6
	/// energies at 310.
	/// </summary>
	public static class PLA33values
	{
		/// <summary>
		/// Registers of firmware below 6.2. From 6.2 the blocks from 100 to 262 lie 522 registers
		/// higher and the energy block stays at 310 (SQLworker T_Measure).
		/// </summary>
		public static List<SqlBlock> SQLvalueList()
		{
			MyResourceManager _res = Utilities.GetRes();
			List<SqlBlock> list = new List<SqlBlock>();

			list.Add(new SqlBlock(_res.GetString("PLA33_SQLBLOCK_POWER"), 100,
				"ACTIVE_POWER_L1", "ACTIVE_POWER_L2", "ACTIVE_POWER_L3",
				"APPARENT_POWER_L1", "APPARENT_POWER_L2", "APPARENT_POWER_L3",
				"REACT_POWER_CONSUMPT_L1", "REACT_POWER_CONSUMPT_L2", "REACT_POWER_CONSUMPT_L3",
				"REACT_POWER_SUPPLY_L1", "REACT_POWER_SUPPLY_L2", "REACT_POWER_SUPPLY_L3",
				"", "CURR_NULL", "", "", "FREQUENCY"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_COSFI"), 136, "COS_L1", "COS_L2", "COS_L3"));
			list.Add(new SqlBlock(_res.GetString("PLA33_SQLBLOCK_POWER_FACTOR"), 144, "POWER_FACTOR"));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_HARM_U"), 154, Harmonics("HARM_U")));
			list.Add(new SqlBlock(_res.GetString("SQLBLOCK_HARM_I"), 208, Harmonics("HARM_A")));
			// The system floats 0, 3, 6 and 9 from 288 are the totals.
			list.Add(new SqlBlock(_res.GetString("PLA33_SQLBLOCK_VOLTAGE"), 262,
				"VOLT_L1", "VOLT_L2", "VOLT_L3", "VOLT_L1_L2", "VOLT_L2_L3", "VOLT_L3_L1",
				"CURR_L1", "CURR_L2", "CURR_L3", "VOLT_THDU_L1", "VOLT_THDU_L2", "VOLT_THDU_L3", "",
				"TOTAL_ACTIVE_POWER", "", "", "TOTAL_APPARENT_POWER", "", "",
				"TOTAL_REACTIVE_CONSUMPT", "", "", "TOTAL_REACTIVE_SUPPLY"));
			// Firmware below 3.5 answers the first 5 only.
			list.Add(new SqlBlock(_res.GetString("PLA33_SQLBLOCK_ENERGY"), 310,
				"ENERGY_ACTIVE_CONSUMPT", "ENERGY_REACTIVE_CONSUMPT_L", "ENERGY_REACTIVE_CONSUMPT_C",
				"ENERGY_ACTIVE_SUPPLY", "ENERGY_REACTIVE_SUPPLY_L", "ENERGY_REACTIVE_SUPPLY_C"));

			return list;
		}

		private static string[] Harmonics(string prefix)
		{
			return Enumerable.Range(1, 9).SelectMany(h => Enumerable.Range(1, 3)
				.Select(phase => prefix + (2 * h + 1) + "_L" + phase)).ToArray();
		}

		/// <summary>
		/// The stored values with their registers, firmware below 6.1.
		/// </summary>
		public static List<MeasurementValue> MeasurementValueList()
		{
			return ValueList(0);
		}

		/// <summary>
		/// Firmware 6.1 keeps these values where the older firmware has them.
		/// </summary>
		public static List<MeasurementValue> MeasurementValueListV61()
		{
			return ValueList(0);
		}

		/// <summary>
		/// Firmware 6.2 and later.
		/// </summary>
		public static List<MeasurementValue> MeasurementValueListV62()
		{
			return ValueList(522);
		}

		private static List<MeasurementValue> ValueList(int shift)
		{
			MyResourceManager _res = Utilities.GetRes();
			List<MeasurementValue> list = new List<MeasurementValue>();
			foreach (SqlBlock block in SQLvalueList())
			{
				int start = block.StartModbusReg == 310 ? 310 : block.StartModbusReg + shift;
				for (int i = 0; i < block.ListConstText.Count; i++)
				{
					if (block.ListConstText[i] != "")
						list.Add(new MeasurementValue(_res.GetString("PLA33" + block.ListConstText[i]), block.ListConstText[i],
							0, block.Text, (ushort)(start + 2 * i)));
				}
			}
			return list;
		}

		/// <summary>
		/// The values a flash recording can select, in the order the device stores them: bit
		/// (i mod 8) of byte i / 8 of the selection mask selects value i, and each selected value
		/// takes three floats per record; for a single value the middle one holds it.
		/// </summary>
		public static List<MeasurementValueByte> MeasurementValueConfigurationPacketByteList()
		{
			List<string> names = new List<string> { "VOLT_L", "VOLT_L_L", "VOLT_THDU_L", "CURR_L",
				"CURR_NULL", "CURR_THDI_L", "COS_L", "POWER_FACTOR", "FREQUENCY" };
			names.AddRange(Enumerable.Range(1, 9).Select(h => "HARM_U" + (2 * h + 1) + "_L"));
			names.AddRange(Enumerable.Range(1, 9).Select(h => "HARM_A" + (2 * h + 1) + "_L"));
			names.AddRange(new[] { "APPARENT_POWER_L", "ACTIVE_POWER_L", "REACT_POWER_CONSUMPT_L",
				"REACT_POWER_SUPPLY_L", "TOTAL_APPARENT_POWER", "TOTAL_ACTIVE_POWER",
				"TOTAL_REACTIVE_CONSUMPT", "TOTAL_REACTIVE_SUPPLY" });

			return names.Select((name, i) => new MeasurementValueByte
			{
				ConstText = name,
				ByteNumber = (byte)(i / 8),
				BitMask = (byte)(1 << (i % 8)),
				ParseNumReadValue = name.EndsWith("_L") ? 3 : 1
			}).ToList();
		}

		/// <summary>
		/// The selection mask of a flash recording: bytes 18 to 25 of the configuration block
		/// written with function 0x42 (layout in PLA33 FormConfigure.ConfigPacket.cs).
		/// </summary>
		public static byte[] parseCP_MASK_MEASUREMENT_VALUE(byte[] configBytes)
		{
			byte[] mask = new byte[8];
			Array.Copy(configBytes, 18, mask, 0, mask.Length);
			return mask;
		}

		/// <summary>
		/// A value a flash recording can select: its bit in the selection mask, and how many of
		/// its three stored floats are phases (3) or one value (1).
		/// </summary>
		public class MeasurementValueByte
		{
			public string ConstText { get; set; }
			public byte ByteNumber { get; set; }
			public byte BitMask { get; set; }
			public int ParseNumReadValue { get; set; }
		}

		/// <summary>
		/// Values of the register map read in one request (function 3, two registers a value),
		/// stored as one column each.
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
			/// Column names in register order; "" keeps the place of a float not stored.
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
		}

		/// <summary>
		/// One value of a block for the database.
		/// </summary>
		public struct SqlRecord
		{
			public string SqlColText;

			public float SqlValue;

			public SqlRecord(string sqlColText, float sqlValue)
			{
				SqlColText = sqlColText;
				SqlValue = sqlValue;
			}
		}
	}
}
