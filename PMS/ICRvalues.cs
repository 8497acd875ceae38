using System.Collections.Generic;

namespace PMS
{
	/// <summary>
	/// The blocks of ICR values the server stores in the database, read as floats with function 65
	/// (SQLworker). The ICR is read like the FCR (stage count at 20, FrmMain), so its values sit
	/// at the FCR addresses: power factors from 50, active power 106, reactive power 108 and the
	/// allowed reactive power where the FCR keeps the needed one, 110.
	/// </summary>
	public static class ICRvalues
	{
		public static List<SQLBlock> SQLvalueList()
		{
			MyResourceManager _res = Utilities.GetRes();
			List<SQLBlock> list = new List<SQLBlock>();

			list.Add(new SQLBlock(_res.GetString("SQLBLOCK_COSFI"), 50, "ACTUAL_EFFECT",
				"AVG_IND_CONSUMP_EFFECT", "AVG_CAP_CONSUMP_EFFECT", "AVG_IND_SUPPLY_EFFECT", "AVG_CAP_SUPPLY_EFFECT"));
			list.Add(new SQLBlock(_res.GetString("SQLBLOCK_POWER"), 106, "ACTIVE_POWER",
				"REACTIVE_POWER", "ALLOWED_REACTIVE_POWER"));

			return list;
		}

		/// <summary>
		/// Values of the register map read in one request, stored as one column each.
		/// </summary>
		public class SQLBlock
		{
			public SQLBlock(string text, ushort startModbusReg, params string[] listConstText)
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
			public List<SQLrecord> GetData(byte[] packet)
			{
				return new FCR_values.SqlBlock { ListConstText = ListConstText }.GetData(packet)
					.ConvertAll(r => new SQLrecord(r.SqlColText, r.SqlValue));
			}
		}

		/// <summary>
		/// One value of a block for the database.
		/// </summary>
		public struct SQLrecord
		{
			public string SQLcolText;

			public float SQLvalue;

			public SQLrecord(string sqlColText, float sqlValue)
			{
				SQLcolText = sqlColText;
				SQLvalue = sqlValue;
			}
		}
	}
}
