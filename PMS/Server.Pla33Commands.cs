/*
 * Extends the server with device commands and data shaping. Two private converters turn a table of
 * readings into one row per 15-minute slot, using differences between consecutive rows. Several
 * overrides send register reads or custom function codes through RemoteExecuteCommands and either
 * decode the reply or pass it back raw. Three more methods read or update flash-measurement
 * records kept in the XML file at GetConfigFlashPathString(). The two select methods load that
 * file into a fresh dataset on each call, while Pla33CreateFlashNewMeasurement reloads and edits
 * the shared _dsWorkFlash, pauses online reading and SQL for the device, sends the configuration,
 * reads back the flash start address and resumes both before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PMS.LoggingService;
using Modbus.Utility;
using System.Data;
using System.Diagnostics;

namespace PMS
{
	    ///<summary>
	    ///    Server functional class.
	    ///    Wraps common device operation functions.
	    ///</summary>
	public partial class Server : AbstractRemoteServer
	{
        #region LoadProfile Conversion

        /// <summary>
        /// Builds a table with an auto-numbered ID and six float energy columns, then walks the
        /// input from row 3 on in repeating slots of 15, 30 and 45. Row 3 is copied as is, each
        /// later 30 or 45 slot emits its difference to the previous input row, and each 15 slot
        /// emits two rows. Times step 15 minutes from row 3's time: rows 3, 4 and 5 give +0, +15
        /// and +30, row 6 gives +45 and +60, and row 7 lands at +75.
        /// </summary>
        private static DataTable ConvertLoadProfile30(DataTable dt)
		{
			var result = new DataTable();
			DataColumn colIdentity = new DataColumn("ID", typeof(Int32))
			{
				AutoIncrement = true,
				AutoIncrementStep = 1
			};
			result.Columns.Add(colIdentity);
			result.Columns.Add("RECORD_DATETIME", typeof(DateTime));
			result.Columns.Add("ENERGY_ACTIVE_CONSUMPT", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_CONSUMPT_L", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_CONSUMPT_C", typeof(float));
			result.Columns.Add("ENERGY_ACTIVE_SUPPLY", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_SUPPLY_L", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_SUPPLY_C", typeof(float));

			// With fewer than four rows the empty but fully shaped table is returned, which avoids
			// the Rows[3] access below.
			if (dt.Rows.Count < 4)
				return result;

			// Every output timestamp is an offset from this base time.
			DateTime interval = (DateTime)dt.Rows[3]["RECORD_DATETIME"];
			List<int> minutes = new List<int>() { 15, 30, 45 };

			// i30 picks the slot and wraps through 0, 1, 2; var30 counts emitted 15-minute steps
			// and gets one extra increment inside the 15 case, because that case emits two rows.
			int i30 = 0;
			int var30 = 0;

			for (int row = 3; row < dt.Rows.Count; row++)
			{
				DataRow dtRow = dt.Rows[row];

				if (i30 == 3)
					i30 = 0;

				// Writes the current slot to the trace listeners for every processed row.
				Trace.WriteLine("Čtvrthodina: " + minutes[i30]);

				// The first processed row goes out unchanged at the base time; because i30 is 0
				// here, the next row is handled as the 30 slot.
				if (row == 3)
				{
					var resultRow = result.NewRow();
					resultRow["RECORD_DATETIME"] = interval;
					// Each cast unboxes the cell, so every source column must hold float values; a
					// DBNull or double cell throws InvalidCastException.
					resultRow["ENERGY_ACTIVE_CONSUMPT"] = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"];
					resultRow["ENERGY_REACTIVE_CONSUMPT_L"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"];
					resultRow["ENERGY_REACTIVE_CONSUMPT_C"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"];
					resultRow["ENERGY_ACTIVE_SUPPLY"] = (float)dtRow["ENERGY_ACTIVE_SUPPLY"];
					resultRow["ENERGY_REACTIVE_SUPPLY_L"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"];
					resultRow["ENERGY_REACTIVE_SUPPLY_C"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"];
					result.Rows.Add(resultRow);
				}
				else
				{
					switch (minutes[i30])
					{
						case 15:
							// For row 6, the first 15 slot, these are rows 3, 4 and 5, so the
							// window never reaches before the start row.
							DataRow dtRow1 = dt.Rows[row - 3];
							DataRow dtRow2 = dt.Rows[row - 2];
							DataRow dtRow3 = dt.Rows[row - 1];

							// One entry per energy column in the same order used when writing rows
							// below, so indexes 0 to 5 map to active consumption through
							// capacitive reactive supply.
							List<UpravenyLoadProfil> upravenyProfil = new List<UpravenyLoadProfil>();

							float prev1 = (float)dtRow1["ENERGY_ACTIVE_CONSUMPT"];
							float prev2 = (float)dtRow2["ENERGY_ACTIVE_CONSUMPT"];
							float aktual = (float)dtRow3["ENERGY_ACTIVE_CONSUMPT"];
							float next = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"];
							// Half the change from the oldest to the newest of the three earlier
							// rows; for example, prev1 10 and aktual 16 give 3.
							float mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_CONSUMPT_L"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_CONSUMPT_L"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_CONSUMPT_L"];
							next = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_CONSUMPT_C"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_CONSUMPT_C"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_CONSUMPT_C"];
							next = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_ACTIVE_SUPPLY"];
							prev2 = (float)dtRow2["ENERGY_ACTIVE_SUPPLY"];
							aktual = (float)dtRow3["ENERGY_ACTIVE_SUPPLY"];
							next = (float)dtRow["ENERGY_ACTIVE_SUPPLY"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_SUPPLY_L"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_SUPPLY_L"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_SUPPLY_L"];
							next = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_SUPPLY_C"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_SUPPLY_C"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_SUPPLY_C"];
							next = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							// Rewrites S1, S4 and S5 of each entry in place; only S4 and S5 are
							// read back afterwards.
							KonverzeLoadProfil(ref upravenyProfil);

							var resultRow1 = result.NewRow();
							// The first row sits at var30 * 15 minutes, for example +45 for row 6;
							// var30 is then advanced so the second row takes the next slot, +60.
							resultRow1["RECORD_DATETIME"] = interval.AddMinutes(var30 * (15));
							resultRow1["ENERGY_ACTIVE_CONSUMPT"] = upravenyProfil[0].S4;
							resultRow1["ENERGY_REACTIVE_CONSUMPT_L"] = upravenyProfil[1].S4;
							resultRow1["ENERGY_REACTIVE_CONSUMPT_C"] = upravenyProfil[2].S4;
							resultRow1["ENERGY_ACTIVE_SUPPLY"] = upravenyProfil[3].S4;
							resultRow1["ENERGY_REACTIVE_SUPPLY_L"] = upravenyProfil[4].S4;
							resultRow1["ENERGY_REACTIVE_SUPPLY_C"] = upravenyProfil[5].S4;
							result.Rows.Add(resultRow1);
							var30++;

							var resultRow2 = result.NewRow();
							resultRow2["RECORD_DATETIME"] = interval.AddMinutes(var30 * (15));
							resultRow2["ENERGY_ACTIVE_CONSUMPT"] = upravenyProfil[0].S5;
							resultRow2["ENERGY_REACTIVE_CONSUMPT_L"] = upravenyProfil[1].S5;
							resultRow2["ENERGY_REACTIVE_CONSUMPT_C"] = upravenyProfil[2].S5;
							resultRow2["ENERGY_ACTIVE_SUPPLY"] = upravenyProfil[3].S5;
							resultRow2["ENERGY_REACTIVE_SUPPLY_L"] = upravenyProfil[4].S5;
							resultRow2["ENERGY_REACTIVE_SUPPLY_C"] = upravenyProfil[5].S5;
							result.Rows.Add(resultRow2);

							break;
						case 30:
							DataRow dtPrevRow = dt.Rows[row - 1];
							var nrw = result.NewRow();
							nrw["RECORD_DATETIME"] = interval.AddMinutes(var30 * (15));
							// Difference between this row and the input row just before it, column
							// by column.
							nrw["ENERGY_ACTIVE_CONSUMPT"] = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"] - (float)dtPrevRow["ENERGY_ACTIVE_CONSUMPT"];
							nrw["ENERGY_REACTIVE_CONSUMPT_L"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"] - (float)dtPrevRow["ENERGY_REACTIVE_CONSUMPT_L"];
							nrw["ENERGY_REACTIVE_CONSUMPT_C"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"] - (float)dtPrevRow["ENERGY_REACTIVE_CONSUMPT_C"];
							nrw["ENERGY_ACTIVE_SUPPLY"] = (float)dtRow["ENERGY_ACTIVE_SUPPLY"] - (float)dtPrevRow["ENERGY_ACTIVE_SUPPLY"];
							nrw["ENERGY_REACTIVE_SUPPLY_L"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"] - (float)dtPrevRow["ENERGY_REACTIVE_SUPPLY_L"];
							nrw["ENERGY_REACTIVE_SUPPLY_C"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"] - (float)dtPrevRow["ENERGY_REACTIVE_SUPPLY_C"];
							result.Rows.Add(nrw);
							break;
						// The 45 slot uses the same one-row difference as the 30 slot, with only
						// the timestamp offset differing.
						case 45:
							DataRow dtPrevRow2 = dt.Rows[row - 1];
							var result2 = result.NewRow();
							result2["RECORD_DATETIME"] = interval.AddMinutes(var30 * 15);
							result2["ENERGY_ACTIVE_CONSUMPT"] = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"] - (float)dtPrevRow2["ENERGY_ACTIVE_CONSUMPT"];
							result2["ENERGY_REACTIVE_CONSUMPT_L"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"] - (float)dtPrevRow2["ENERGY_REACTIVE_CONSUMPT_L"];
							result2["ENERGY_REACTIVE_CONSUMPT_C"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"] - (float)dtPrevRow2["ENERGY_REACTIVE_CONSUMPT_C"];
							result2["ENERGY_ACTIVE_SUPPLY"] = (float)dtRow["ENERGY_ACTIVE_SUPPLY"] - (float)dtPrevRow2["ENERGY_ACTIVE_SUPPLY"];
							result2["ENERGY_REACTIVE_SUPPLY_L"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"] - (float)dtPrevRow2["ENERGY_REACTIVE_SUPPLY_L"];
							result2["ENERGY_REACTIVE_SUPPLY_C"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"] - (float)dtPrevRow2["ENERGY_REACTIVE_SUPPLY_C"];
							result.Rows.Add(result2);
							break;
					}
				}

				// Both counters advance once per input row; together with the extra step in the 15
				// case, the output times stay continuous.
				i30++;
				var30++;
			}

			return result;
		}

		/// <summary>
		/// Same conversion as ConvertLoadProfile30, but the window starts at row 2 and needs at
		/// least three rows. Rows 2, 3 and 4 give +0, +15 and +30, and row 5, the first 15 slot,
		/// reads rows 2, 3 and 4 and emits +45 and +60.
		/// </summary>
		private static DataTable ConvertLoadProfile45(DataTable dt)
		{
			var result = new DataTable();
			DataColumn colIdentity = new DataColumn("ID", typeof(Int32))
			{
				AutoIncrement = true,
				AutoIncrementStep = 1
			};
			result.Columns.Add(colIdentity);
			result.Columns.Add("RECORD_DATETIME", typeof(DateTime));
			result.Columns.Add("ENERGY_ACTIVE_CONSUMPT", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_CONSUMPT_L", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_CONSUMPT_C", typeof(float));
			result.Columns.Add("ENERGY_ACTIVE_SUPPLY", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_SUPPLY_L", typeof(float));
			result.Columns.Add("ENERGY_REACTIVE_SUPPLY_C", typeof(float));

			if (dt.Rows.Count < 3)
				return result;

			DateTime interval = (DateTime)dt.Rows[2]["RECORD_DATETIME"];
			List<int> minutes = new List<int>() { 15, 30, 45 };

			int i5 = 0;
			int var5 = 0;

			for (int row = 2; row < dt.Rows.Count; row++)
			{
				DataRow dtRow = dt.Rows[row];

				if (i5 == 3)
					i5 = 0;

				Trace.WriteLine("Čtvrthodina: " + minutes[i5]);

				if (row == 2)
				{
					var resultRow = result.NewRow();
					resultRow["RECORD_DATETIME"] = interval;
					resultRow["ENERGY_ACTIVE_CONSUMPT"] = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"];
					resultRow["ENERGY_REACTIVE_CONSUMPT_L"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"];
					resultRow["ENERGY_REACTIVE_CONSUMPT_C"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"];
					resultRow["ENERGY_ACTIVE_SUPPLY"] = (float)dtRow["ENERGY_ACTIVE_SUPPLY"];
					resultRow["ENERGY_REACTIVE_SUPPLY_L"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"];
					resultRow["ENERGY_REACTIVE_SUPPLY_C"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"];
					result.Rows.Add(resultRow);
				}
				else
				{
					switch (minutes[i5])
					{
						case 15:
							// For row 5 these are rows 2, 3 and 4, the first rows of the window.
							DataRow dtRow1 = dt.Rows[row - 3];
							DataRow dtRow2 = dt.Rows[row - 2];
							DataRow dtRow3 = dt.Rows[row - 1];

							List<UpravenyLoadProfil> upravenyProfil = new List<UpravenyLoadProfil>();

							float prev1 = (float)dtRow1["ENERGY_ACTIVE_CONSUMPT"];
							float prev2 = (float)dtRow2["ENERGY_ACTIVE_CONSUMPT"];
							float aktual = (float)dtRow3["ENERGY_ACTIVE_CONSUMPT"];
							float next = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"];
							float mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_CONSUMPT_L"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_CONSUMPT_L"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_CONSUMPT_L"];
							next = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_CONSUMPT_C"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_CONSUMPT_C"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_CONSUMPT_C"];
							next = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_ACTIVE_SUPPLY"];
							prev2 = (float)dtRow2["ENERGY_ACTIVE_SUPPLY"];
							aktual = (float)dtRow3["ENERGY_ACTIVE_SUPPLY"];
							next = (float)dtRow["ENERGY_ACTIVE_SUPPLY"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_SUPPLY_L"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_SUPPLY_L"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_SUPPLY_L"];
							next = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							prev1 = (float)dtRow1["ENERGY_REACTIVE_SUPPLY_C"];
							prev2 = (float)dtRow2["ENERGY_REACTIVE_SUPPLY_C"];
							aktual = (float)dtRow3["ENERGY_REACTIVE_SUPPLY_C"];
							next = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"];
							mean = (aktual - prev1) / 2;
							upravenyProfil.Add(new UpravenyLoadProfil(prev1, prev2, aktual, mean, next));

							KonverzeLoadProfil(ref upravenyProfil);

							var resultRow1 = result.NewRow();
							resultRow1["RECORD_DATETIME"] = interval.AddMinutes(var5 * (15));
							resultRow1["ENERGY_ACTIVE_CONSUMPT"] = upravenyProfil[0].S4;
							resultRow1["ENERGY_REACTIVE_CONSUMPT_L"] = upravenyProfil[1].S4;
							resultRow1["ENERGY_REACTIVE_CONSUMPT_C"] = upravenyProfil[2].S4;
							resultRow1["ENERGY_ACTIVE_SUPPLY"] = upravenyProfil[3].S4;
							resultRow1["ENERGY_REACTIVE_SUPPLY_L"] = upravenyProfil[4].S4;
							resultRow1["ENERGY_REACTIVE_SUPPLY_C"] = upravenyProfil[5].S4;
							result.Rows.Add(resultRow1);
							var5++;

							var resultRow2 = result.NewRow();
							resultRow2["RECORD_DATETIME"] = interval.AddMinutes(var5 * (15));
							resultRow2["ENERGY_ACTIVE_CONSUMPT"] = upravenyProfil[0].S5;
							resultRow2["ENERGY_REACTIVE_CONSUMPT_L"] = upravenyProfil[1].S5;
							resultRow2["ENERGY_REACTIVE_CONSUMPT_C"] = upravenyProfil[2].S5;
							resultRow2["ENERGY_ACTIVE_SUPPLY"] = upravenyProfil[3].S5;
							resultRow2["ENERGY_REACTIVE_SUPPLY_L"] = upravenyProfil[4].S5;
							resultRow2["ENERGY_REACTIVE_SUPPLY_C"] = upravenyProfil[5].S5;
							result.Rows.Add(resultRow2);

							break;
						case 30:
							DataRow dtPrevRow = dt.Rows[row - 1];
							var nrw = result.NewRow();
							nrw["RECORD_DATETIME"] = interval.AddMinutes(var5 * (15));
							nrw["ENERGY_ACTIVE_CONSUMPT"] = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"] - (float)dtPrevRow["ENERGY_ACTIVE_CONSUMPT"];
							nrw["ENERGY_REACTIVE_CONSUMPT_L"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"] - (float)dtPrevRow["ENERGY_REACTIVE_CONSUMPT_L"];
							nrw["ENERGY_REACTIVE_CONSUMPT_C"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"] - (float)dtPrevRow["ENERGY_REACTIVE_CONSUMPT_C"];
							nrw["ENERGY_ACTIVE_SUPPLY"] = (float)dtRow["ENERGY_ACTIVE_SUPPLY"] - (float)dtPrevRow["ENERGY_ACTIVE_SUPPLY"];
							nrw["ENERGY_REACTIVE_SUPPLY_L"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"] - (float)dtPrevRow["ENERGY_REACTIVE_SUPPLY_L"];
							nrw["ENERGY_REACTIVE_SUPPLY_C"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"] - (float)dtPrevRow["ENERGY_REACTIVE_SUPPLY_C"];
							result.Rows.Add(nrw);
							break;
						case 45:
							DataRow dtPrevRow2 = dt.Rows[row - 1];
							var result2 = result.NewRow();
							result2["RECORD_DATETIME"] = interval.AddMinutes(var5 * (15));
							result2["ENERGY_ACTIVE_CONSUMPT"] = (float)dtRow["ENERGY_ACTIVE_CONSUMPT"] - (float)dtPrevRow2["ENERGY_ACTIVE_CONSUMPT"];
							result2["ENERGY_REACTIVE_CONSUMPT_L"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_L"] - (float)dtPrevRow2["ENERGY_REACTIVE_CONSUMPT_L"];
							result2["ENERGY_REACTIVE_CONSUMPT_C"] = (float)dtRow["ENERGY_REACTIVE_CONSUMPT_C"] - (float)dtPrevRow2["ENERGY_REACTIVE_CONSUMPT_C"];
							result2["ENERGY_ACTIVE_SUPPLY"] = (float)dtRow["ENERGY_ACTIVE_SUPPLY"] - (float)dtPrevRow2["ENERGY_ACTIVE_SUPPLY"];
							result2["ENERGY_REACTIVE_SUPPLY_L"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_L"] - (float)dtPrevRow2["ENERGY_REACTIVE_SUPPLY_L"];
							result2["ENERGY_REACTIVE_SUPPLY_C"] = (float)dtRow["ENERGY_REACTIVE_SUPPLY_C"] - (float)dtPrevRow2["ENERGY_REACTIVE_SUPPLY_C"];
							result.Rows.Add(result2);
							break;
					}
				}

				i5++;
				var5++;
			}

			return result;
		}

		/// <summary>
		/// Adjusts every entry of the list in place: S1 becomes its absolute value, then S4 and S5
		/// are reset from S5 - S3 and S4. Example for the first branch: S3 10, S4 3, S5 20 gives S5
		/// 7 and leaves S4 untouched. The changes land on the list's own elements, which the
		/// converters then read through the same list.
		/// </summary>
		private static void KonverzeLoadProfil(ref List<UpravenyLoadProfil> upravenyProfil)
		{
			foreach (var profil in upravenyProfil)
			{
				profil.S1 = Math.Abs(profil.S1);
				if (profil.S5 - profil.S3 > profil.S4)
				{
					// Math.Round with zero digits rounds halves to even, so 2.5 gives 2 and 3.5
					// gives 4.
					profil.S5 = (float)Math.Round((profil.S5 - profil.S3 - profil.S4), 0);
				}
				else
				{
					// Example for this branch: S3 10, S4 5, S5 12 gives S4 = round(0.8 * -3) =
					// round(-2.4) = -2.
					profil.S4 = (float)Math.Round((0.8F * ((profil.S5 - profil.S3) - profil.S4)), 0);
					// This line runs after S4 was overwritten and so uses the new S4; in the
					// example above S5 = round(0.2 * (2 - (-2))) = 1. Swapping these two lines
					// changes the result.
					profil.S5 = (float)Math.Round((0.2F * ((profil.S5 - profil.S3) - profil.S4)), 0);
				}
			}
		}

		#endregion LoadProfile Conversion
		/// <summary>
		/// Reads two registers from address 634 with function code 3 and decodes reply bytes 3 to 6
		/// as a float minute count. Convert.ToUInt32 rounds that count to a whole number, so 90.4
		/// becomes 90 minutes, one and a half hours. A null or short reply, or a value that does
		/// not round into the uint range, throws inside the try and yields a zero TimeSpan, so a
		/// zero result can also mean a failed read.
		/// </summary>
		public override TimeSpan Pla33MotoHodinyRead(string guid)
		{
			TimeSpan hodiny = TimeSpan.FromMinutes(0);
			byte[] remRecFile = RemoteExecuteCommands(guid, (byte)3, 634, 2);

			try
			{
				float val = ModbusUtility.GetSingle(remRecFile[3], remRecFile[4], remRecFile[5], remRecFile[6]);
				uint uval = Convert.ToUInt32(val);
				hodiny = TimeSpan.FromMinutes(uval == uint.MaxValue ? 0 : uval);
			}
			catch
			{
			}

			return hodiny;
		}

		/// <summary>
		/// Same decoding as Pla33MotoHodinyRead, reading from register 692.
		/// </summary>
		public override TimeSpan Pla33MotoHodinyReadV61(string guid)
		{
			TimeSpan hodiny = TimeSpan.FromMinutes(0);
			byte[] remRecFile = RemoteExecuteCommands(guid, (byte)3, 692, 2);

			try
			{
				float val = ModbusUtility.GetSingle(remRecFile[3], remRecFile[4], remRecFile[5], remRecFile[6]);
				uint uval = Convert.ToUInt32(val);
				hodiny = TimeSpan.FromMinutes(uval == uint.MaxValue ? 0 : uval);
			}
			catch
			{
			}

			return hodiny;
		}

		/// <summary>
		/// Same decoding as Pla33MotoHodinyRead, reading from register 832.
		/// </summary>
		public override TimeSpan Pla33MotoHodinyReadV62(string guid)
		{
			TimeSpan hodiny = TimeSpan.FromMinutes(0);
			byte[] remRecFile = RemoteExecuteCommands(guid, (byte)3, 832, 2);

			try
			{
				float val = ModbusUtility.GetSingle(remRecFile[3], remRecFile[4], remRecFile[5], remRecFile[6]);
				uint uval = Convert.ToUInt32(val);
				hodiny = TimeSpan.FromMinutes(uval == uint.MaxValue ? 0 : uval);
			}
			catch
			{
			}

			return hodiny;
		}

		/// <summary>
		/// Sends function code 0x45 with address 5 and count 1; the reply is neither returned nor
		/// checked.
		/// </summary>
		public override void Pla33MotoHodinyDelete(string guid)
		{
			RemoteExecuteCommands(guid, (byte)0x45, 5, 1);
		}

		/// <summary>
		/// Returns the raw reply for one register at address 49 read with function code 3; decoding
		/// is left to the caller.
		/// </summary>
		public override byte[] Pla33ReadingOutputs(string guid)
		{
			return RemoteExecuteCommands(guid, (byte)0x03, 49, 1);
		}

		/// <summary>
		/// Sends function code 0x47 with start 0 and count 8 and returns the reply undecoded.
		/// </summary>
		public override byte[] Pla33ReadingPowerCuts(string guid)
		{

			return RemoteExecuteCommands(guid, (byte)0x47, 0, 8);
		}

		/// <summary>
		/// Loads the flash XML into a new dataset on each call and copies the rows whose GUID
		/// matches into an empty clone of the recent-measurement table. Single quotes in the guid
		/// are doubled so it stays one string literal in the Select filter, and a null guid is
		/// matched as an empty string. Any failure, such as a missing or unreadable file, returns
		/// the clone with the rows imported so far, so callers still get a table with the expected
		/// columns.
		/// </summary>
		public override DataTable Pla33SelectFlashRecentMeasurement(string guid)
		{
			PMSdsWorkFlash lf1 = new PMSdsWorkFlash();
			// Clone copies only the schema, so the result starts empty and is not part of lf1.
			DataTable GetNonSync1 = (DataTable)lf1.TableFlashRecentMeasurement.Clone();
			try
			{
				lf1.ReadXml(GetConfigFlashPathString());
				DataRow[] drs = lf1.TableFlashRecentMeasurement.Select(("GUID = '" + (guid ?? "").Replace("'", "''")) + "'");
				if (drs.Any())
				{
					foreach (DataRow dr in drs)
					{
						// ImportRow copies the row's values and row state into the clone.
						GetNonSync1.ImportRow(dr);
					}
				}

				return GetNonSync1;
			}
			catch
			{
				return GetNonSync1;
			}
		}
		/// <summary>
		/// Same lookup as Pla33SelectFlashRecentMeasurement, run over the active-measurement table.
		/// </summary>
		public override DataTable Pla33SelectFlashActiveMeasurement(string guid)
		{
			PMSdsWorkFlash lf1 = new PMSdsWorkFlash();
			DataTable GetNonSync1 = (DataTable)lf1.TableFlashActiveMeasurement.Clone();
			try
			{
				lf1.ReadXml(GetConfigFlashPathString());
				DataRow[] drs = lf1.TableFlashActiveMeasurement.Select(("GUID = '" + (guid ?? "").Replace("'", "''")) + "'");
				if (drs.Any())
				{
					foreach (DataRow dr in drs)
					{
						GetNonSync1.ImportRow(dr);
					}
				}

				return GetNonSync1;
			}
			catch
			{
				return GetNonSync1;
			}
		}
		/// <summary>
		/// Returns the new measurement's flash start address. It returns UInt32.MaxValue when the
		/// hardware is not HW_CLASSIC_V300, the device gives no reply or the address is out of
		/// range, and 0 when the reply's second byte is not 0x42. Before any device access it
		/// rebuilds _dsWorkFlash from the XML file and drops this guid's active rows; with
		/// clearFlash it also drops recent rows whose addresses differ. These removals reach the
		/// file only on the success path.
		/// </summary>
		public override uint Pla33CreateFlashNewMeasurement(DeviceVersion devVersion, string guid, bool clearFlash, string text, uint interval, byte[] configBytes)
		{
			uint flashStartAddress = 0;

			// Clearing before ReadXml leaves the shared dataset holding only the file's contents;
			// a ReadXml failure here is not caught and propagates to the caller.
			this._dsWorkFlash.Clear();
			this._dsWorkFlash.ReadXml(GetConfigFlashPathString());

			try
			{
				// ToList takes a snapshot of the matches so rows can be removed without changing
				// the sequence being iterated.
				List<PMSdsWorkFlash.TableFlashActiveMeasurementRow> activeRows = this._dsWorkFlash.TableFlashActiveMeasurement.Where(o => o.GUID == guid).ToList();
				foreach (PMSdsWorkFlash.TableFlashActiveMeasurementRow thisRow in activeRows)
				{
					this._dsWorkFlash.TableFlashActiveMeasurement.RemoveTableFlashActiveMeasurementRow(thisRow);
				}
			}
			catch {
				// If the removal fails, every active row of every device is dropped, not only this
				// guid's.
				this._dsWorkFlash.TableFlashActiveMeasurement.Clear();
			}

			try
			{
				if (clearFlash == true)
				{
					// Matches are collected first and removed in a second loop, for the same
					// reason as the snapshot above.
					List<PMSdsWorkFlash.TableFlashRecentMeasurementRow> oldFlashRows = new List<PMSdsWorkFlash.TableFlashRecentMeasurementRow>();
					foreach (PMSdsWorkFlash.TableFlashRecentMeasurementRow thisRow in this._dsWorkFlash.TableFlashRecentMeasurement.Where(o =>
					{
						// A row is dropped only when both addresses are set and differ; equal
						// addresses or a null address keep it.
						if (o.IsLAST_ADDRESSNull() == false &&
												o.IsRETRIEVE_ADDRESSNull() == false &&
																							o.LAST_ADDRESS != o.RETRIEVE_ADDRESS &&
																																					o.GUID == guid)
							return true;
						return false;
					}))
						oldFlashRows.Add(thisRow);

					foreach (PMSdsWorkFlash.TableFlashRecentMeasurementRow thisRow in oldFlashRows)
					{
						this._dsWorkFlash.TableFlashRecentMeasurement.RemoveTableFlashRecentMeasurementRow(thisRow);
					}
				}
			}
			catch
			{
				// Any failure while filtering or removing surfaces as a plain Exception, without
				// the original error attached.
				throw new Exception("The table TableFlashRecentMeasurement have any problem!");
			}

			// Other hardware gets no device command; the in-memory removals above stay in
			// _dsWorkFlash without being saved.
			if (devVersion.HW != TYPE_HW.HW_CLASSIC_V300)
				return UInt32.MaxValue;

			// Online reading and SQL access are paused before the device is contacted; each return
			// after this point calls ResumeSql and then ResumeOnlineRead.
			PauseOnlineRead("CreateFlashNewMeasurement");


			PauseSql(guid);


			byte[] arrData = RemoteWriteExecuteCommands(guid, 0x42, 1, configBytes, false, true);

			if (arrData == null || arrData.Length == 0)
			{
				this.ResumeSql(guid);
				this.ResumeOnlineRead("CreateFlashNewMeasurement");
				return UInt32.MaxValue;
			}

			// The second reply byte must echo 0x42; any other value skips the address read, and
			// the method returns the initial 0.
			switch (arrData[1])
			{
				case 0x42:

					// The start address is read separately after a fixed two-second wait, which
					// blocks the calling thread.
					Thread.Sleep(2000);

					// The value must fall above 0 and below 0x20000000 to be recorded as a new
					// active row.
					flashStartAddress = ReadingAddressStartStopFlash(guid, 74, clearFlash);

					if (flashStartAddress > 0 && flashStartAddress < 0x20000000)
					{
						PMSdsWorkFlash.TableFlashActiveMeasurementRow newRow = this._dsWorkFlash.TableFlashActiveMeasurement.NewTableFlashActiveMeasurementRow();
						newRow["GUID"] = guid;
						newRow["TEXT"] = text;
						newRow["SAVE_INTERVAL"] = interval;
						newRow["FIRST_DATETIME"] = DateTime.Now;
						// SELECT_VALUES is derived from the same configBytes sent to the device;
						// LAST_ADDRESS starts at 0 and FIRST_DATETIME uses local time.
						newRow["SELECT_VALUES"] = PLA33values.parseCP_MASK_MEASUREMENT_VALUE(configBytes);
						newRow["FIRST_ADDRESS"] = flashStartAddress;
						newRow["LAST_ADDRESS"] = 0;
						newRow["IS_ACTIVE"] = true;
						this._dsWorkFlash.TableFlashActiveMeasurement.AddTableFlashActiveMeasurementRow(newRow);

						if (this._dsWorkFlash.HasChanges())
						{
							// AcceptChanges commits the added row and the earlier removals before
							// the whole dataset, schema included, overwrites the XML file.
							this._dsWorkFlash.AcceptChanges();
							this._dsWorkFlash.WriteXml(GetConfigFlashPathString(), XmlWriteMode.WriteSchema);
						}

						// The block number is used only in the log message: with 0x20000 bytes per
						// block, address 0x60000 gives block 3.
						uint blok = flashStartAddress / 0x20000;
						LogWrite(ELogLevel.DEBUG, "SERVER", DateTime.Now + " Create NEW FLASH RECORD at block/address: " + blok + "/" + flashStartAddress);
					}
					else
					{
						Log.Error("PLA33_CreateFlashNewMeasurement: " + DateTime.Now + " |Start address = " + flashStartAddress);
						LogWrite(ELogLevel.ERROR, "SERVER", DateTime.Now + " Start address = " + flashStartAddress);

						// An out-of-range address is logged to both Log and LogWrite and reported
						// as UInt32.MaxValue, with no row saved.
						flashStartAddress = UInt32.MaxValue;
					}
					break;
				default:
					break;
			}



			this.ResumeSql(guid);

			this.ResumeOnlineRead("CreateFlashNewMeasurement");

			return flashStartAddress;
		}
	}
}
