/*
 * Builds, for several register layouts named V5 to V8, the ordered list of values a device exposes
 * over Modbus. Each OnlineValue pairs a label read from the resource manager with a constant key,
 * a unit string and the register address to query. From V6 on, the addresses come from one running
 * ushort counter that steps by 1 in the group starting at 20 and by 2 from 50 on, so inserting or
 * removing an entry shifts every address after it. The SQLvalueList methods group the same
 * constant keys into SqlBlock objects that carry only a start register, which works only while
 * those keys sit in consecutive two-register slots from that start. A SqlBlock walks a reply byte
 * array from offset 3 in 4-byte steps and turns each non-empty key into a SqlRecord holding the
 * parsed number.
 */
using System;
using System.Collections.Generic;
using Modbus.Utility;

namespace PMS
{
	/// <summary>
	/// Holds only static factories and nested types, with no shared state. Each factory call builds
	/// and returns a new list, so a caller may change the result without affecting later calls, and
	/// every call repeats all resource lookups.
	/// </summary>
	public static class FCR_values
	{
		/// <summary>
		/// Vráti zoznam veličín pre zobrazenie v list bloku
		/// </summary>
		public static List<OnlineValue> OnlineValueList_V5(MyResourceManager _res)
		{
			// Every address below is a literal. The layout is: stage count at 20, twelve flag
			// words at 21 to 32, latency at 33, temperature at 34, then two-register values from
			// 50 in steps of 2 up to 110, contact counts at 112 to 134 and frequency at 136. This
			// layout has no firmware entry and no operating-time entries.
			List<OnlineValue> list = new List<OnlineValue>();

			// An empty unit string marks a plain count or flag word. Addresses 20 to 34 step by 1,
			// unlike the block from 50, where each value takes two registers.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE_COUNT"), "STAGE_COUNT", "", 20));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE1_FLAGS"), "STAGE1_FLAGS", "", 21));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE2_FLAGS"), "STAGE2_FLAGS", "", 22));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE3_FLAGS"), "STAGE3_FLAGS", "", 23));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE4_FLAGS"), "STAGE4_FLAGS", "", 24));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE5_FLAGS"), "STAGE5_FLAGS", "", 25));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE6_FLAGS"), "STAGE6_FLAGS", "", 26));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE7_FLAGS"), "STAGE7_FLAGS", "", 27));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE8_FLAGS"), "STAGE8_FLAGS", "", 28));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE9_FLAGS"), "STAGE9_FLAGS", "", 29));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE10_FLAGS"), "STAGE10_FLAGS", "", 30));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE11_FLAGS"), "STAGE11_FLAGS", "", 31));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE12_FLAGS"), "STAGE12_FLAGS", "", 32));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_DECOMP_LATENCY"), "DECOMP_LATENCY", "", 33));
			// Temperature at 34 is the last single-step entry. Nothing is listed at 35 to 49, so
			// the next entry jumps straight to 50.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ENV_TEMPERATURE"), "ENV_TEMPERATURE", _res.GetString("UNIT_TEMPERATURE"), 34));
			// From here on each address is 2 above the previous one, e.g. 50, 52, 54, 56, 58 for
			// the five cos phi values. The second register of each pair gets no entry of its own.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTUAL_EFFECT"), "ACTUAL_EFFECT", _res.GetString("UNIT_COSFI"), 50));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_CONSUMP_EFFECT"), "AVG_IND_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), 52));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_CONSUMP_EFFECT"), "AVG_CAP_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), 54));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_SUPPLY_EFFECT"), "AVG_IND_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), 56));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_SUPPLY_EFFECT"), "AVG_CAP_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), 58));
			// Apparent current at 60 is followed by the total current distortion at 62 and nine
			// odd harmonics from the 3rd to the 19th, which end at 80.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_CURRENT"), "APPARENT_CURRENT", _res.GetString("UNIT_A"), 60));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_DISTORTION"), "HARM_CURRENT_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), 62));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_3RD"), "HARM_CURRENT_3RD", _res.GetString("UNIT_PERCENTAGE"), 64));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_5RD"), "HARM_CURRENT_5RD", _res.GetString("UNIT_PERCENTAGE"), 66));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_7RD"), "HARM_CURRENT_7RD", _res.GetString("UNIT_PERCENTAGE"), 68));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_9RD"), "HARM_CURRENT_9RD", _res.GetString("UNIT_PERCENTAGE"), 70));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_11RD"), "HARM_CURRENT_11RD", _res.GetString("UNIT_PERCENTAGE"), 72));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_13RD"), "HARM_CURRENT_13RD", _res.GetString("UNIT_PERCENTAGE"), 74));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_15RD"), "HARM_CURRENT_15RD", _res.GetString("UNIT_PERCENTAGE"), 76));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_17RD"), "HARM_CURRENT_17RD", _res.GetString("UNIT_PERCENTAGE"), 78));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_19RD"), "HARM_CURRENT_19RD", _res.GetString("UNIT_PERCENTAGE"), 80));
			// Effective voltage sits at 82, two above the last current harmonic at 80. The voltage
			// distortion and harmonics fill 84 to 102, mirroring the current block.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_EFFECTIVE_VOLTAGE"), "EFFECTIVE_VOLTAGE", _res.GetString("UNIT_V"), 82));
			// The resource key and the constant key are spelled differently here. Each has to stay
			// as it stands, because the SqlBlock key lists in this class use the
			// HARM_VOLTAGE_DISTORTION spelling of the constant key.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_DISTORSION"), "HARM_VOLTAGE_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), 84));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_3RD"), "HARM_VOLTAGE_3RD", _res.GetString("UNIT_PERCENTAGE"), 86));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_5RD"), "HARM_VOLTAGE_5RD", _res.GetString("UNIT_PERCENTAGE"), 88));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_7RD"), "HARM_VOLTAGE_7RD", _res.GetString("UNIT_PERCENTAGE"), 90));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_9RD"), "HARM_VOLTAGE_9RD", _res.GetString("UNIT_PERCENTAGE"), 92));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_11RD"), "HARM_VOLTAGE_11RD", _res.GetString("UNIT_PERCENTAGE"), 94));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_13RD"), "HARM_VOLTAGE_13RD", _res.GetString("UNIT_PERCENTAGE"), 96));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_15RD"), "HARM_VOLTAGE_15RD", _res.GetString("UNIT_PERCENTAGE"), 98));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_17RD"), "HARM_VOLTAGE_17RD", _res.GetString("UNIT_PERCENTAGE"), 100));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_19RD"), "HARM_VOLTAGE_19RD", _res.GetString("UNIT_PERCENTAGE"), 102));
			// The four power values take 104, 106, 108 and 110. The unit keys pick VA, watt and
			// var labels from the resource manager.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_POWER"), "APPARENT_POWER", _res.GetString("UNIT_VA"), 104));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTIVE_POWER"), "ACTIVE_POWER", _res.GetString("UNIT_WATT"), 106));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_IDLE_POWER"), "IDLE_POWER", _res.GetString("UNIT_VAR"), 108));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_NEEDED_POWER"), "NEEDED_POWER", _res.GetString("UNIT_VAR"), 110));
			// Twelve contact counters follow at 112 to 134, one per stage, in the same stage order
			// as the flag words at 21 to 32.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE1_CONTACT_COUNT"), "STAGE1_CONTACT_COUNT", "", 112));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE2_CONTACT_COUNT"), "STAGE2_CONTACT_COUNT", "", 114));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE3_CONTACT_COUNT"), "STAGE3_CONTACT_COUNT", "", 116));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE4_CONTACT_COUNT"), "STAGE4_CONTACT_COUNT", "", 118));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE5_CONTACT_COUNT"), "STAGE5_CONTACT_COUNT", "", 120));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE6_CONTACT_COUNT"), "STAGE6_CONTACT_COUNT", "", 122));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE7_CONTACT_COUNT"), "STAGE7_CONTACT_COUNT", "", 124));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE8_CONTACT_COUNT"), "STAGE8_CONTACT_COUNT", "", 126));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE9_CONTACT_COUNT"), "STAGE9_CONTACT_COUNT", "", 128));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE10_CONTACT_COUNT"), "STAGE10_CONTACT_COUNT", "", 130));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE11_CONTACT_COUNT"), "STAGE11_CONTACT_COUNT", "", 132));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE12_CONTACT_COUNT"), "STAGE12_CONTACT_COUNT", "", 134));
			// Frequency lands at 136, directly after stage 12's contact count at 134. In V6 and V8
			// it moves to 160 because twelve operating-time entries come between the two.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_VOLTAGE_FREQUENCY"), "VOLTAGE_FREQUENCY", _res.GetString("UNIT_HZ"), 136));

			return list;
		}


		/// <summary>
		/// Uses the same entry order as V5 up to the contact counts, but computes each address from
		/// a running counter instead of a literal. It adds FIRMWARE_VERSION at 36 and twelve
		/// operating-time entries, which moves frequency to 160. SQLvalueList_V6 hard-codes that
		/// 160, so any change to the count or order of entries here needs the matching start
		/// registers there updated by hand.
		/// </summary>
		public static List<OnlineValue> OnlineValueList_V6(MyResourceManager _res)
		{
			//počáteční Modbus adresa, která se bude zvětšovat
			ushort regAddr = 20;

			List<OnlineValue> list = new List<OnlineValue>();

			// STAGE_COUNT takes the counter's starting value of 20 unchanged. Every later Add
			// steps the counter first and then uses the new value.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE_COUNT"), "STAGE_COUNT", "", regAddr));

			// Inside the argument list, regAddr += 1 yields the value after the increment, so
			// stage 1 gets 21 and stage 12 gets 32. The resource key is concatenated from the loop
			// index, e.g. i = 3 gives "FCR12_REG_STAGE3_FLAGS", so a key has to exist for each of
			// the twelve stages.
			for (int i = 1; i < 13; i++)
			{
				list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_FLAGS")),
					("STAGE" + i + "_FLAGS"), "", regAddr += 1));
			}
			// The latency and temperature entries continue the single steps: 32 + 1 = 33 and 33 +
			// 1 = 34.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_DECOMP_LATENCY"), "DECOMP_LATENCY", "", regAddr += 1));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ENV_TEMPERATURE"), "ENV_TEMPERATURE", _res.GetString("UNIT_TEMPERATURE"), regAddr += 1));
			// This entry steps by 2, from 34 to 36, so 35 gets no entry. Its label is the literal
			// key and not a resource string, so it shows the same text in every language.
			list.Add(new OnlineValue("FIRMWARE_VERSION", "FIRMWARE_VERSION", "", regAddr += 2));
			// The reset ignores where the counter stood (36), so adding or removing entries above
			// it does not move anything from 50 on. Addresses 37 to 49 get no entries.
			regAddr = 50; //skocime na zaciatok efektivnych hodnot
			// ACTUAL_EFFECT uses 50 without stepping, so the following += 2 calls give 52, 54, 56
			// and 58 for the averages and 60 for apparent current.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTUAL_EFFECT"), "ACTUAL_EFFECT", _res.GetString("UNIT_COSFI"), regAddr));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_CONSUMP_EFFECT"), "AVG_IND_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_CONSUMP_EFFECT"), "AVG_CAP_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_SUPPLY_EFFECT"), "AVG_IND_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_SUPPLY_EFFECT"), "AVG_CAP_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			// Apparent current at 60 and the ten harmonic entries after it end at 80. These are
			// the same addresses V5 writes as literals.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_CURRENT"), "APPARENT_CURRENT", _res.GetString("UNIT_A"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_DISTORTION"), "HARM_CURRENT_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_3RD"), "HARM_CURRENT_3RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_5RD"), "HARM_CURRENT_5RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_7RD"), "HARM_CURRENT_7RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_9RD"), "HARM_CURRENT_9RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_11RD"), "HARM_CURRENT_11RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_13RD"), "HARM_CURRENT_13RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_15RD"), "HARM_CURRENT_15RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_17RD"), "HARM_CURRENT_17RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_19RD"), "HARM_CURRENT_19RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			// Each += 2 here continues from the previous entry, so effective voltage lands at 82
			// and the voltage harmonics fill 84 to 102, as in V5.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_EFFECTIVE_VOLTAGE"), "EFFECTIVE_VOLTAGE", _res.GetString("UNIT_V"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_DISTORSION"), "HARM_VOLTAGE_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_3RD"), "HARM_VOLTAGE_3RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_5RD"), "HARM_VOLTAGE_5RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_7RD"), "HARM_VOLTAGE_7RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_9RD"), "HARM_VOLTAGE_9RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_11RD"), "HARM_VOLTAGE_11RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_13RD"), "HARM_VOLTAGE_13RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_15RD"), "HARM_VOLTAGE_15RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_17RD"), "HARM_VOLTAGE_17RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_19RD"), "HARM_VOLTAGE_19RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			// The powers take 104 to 110. After NEEDED_POWER the counter stands at 110, which is
			// where the two stage loops below start stepping from.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_POWER"), "APPARENT_POWER", _res.GetString("UNIT_VA"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTIVE_POWER"), "ACTIVE_POWER", _res.GetString("UNIT_WATT"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_IDLE_POWER"), "IDLE_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_NEEDED_POWER"), "NEEDED_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));

			// The loop adds 12 entries at 2 registers each: 112 to 134 in V6 and V8, and 156 to
			// 178 in V7 and V7_02.
			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_CONTACT_COUNT")),
				("STAGE" + i + "_CONTACT_COUNT"), "", regAddr += 2));

			// This adds 12 more two-register entries: 136 to 158 in V6 and V8, and 180 to 202 in
			// V7 and V7_02.
			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_OPERATING_TIME")),
				("STAGE" + i + "_OPERATING_TIME"), "", regAddr += 2));

			// Frequency follows the last operating time at 158, giving 160. If an entry is added
			// anywhere after the reset to 50, this address moves, while SQLvalueList_V6 and
			// SQLvalueList_V8 keep reading frequency at 160.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_VOLTAGE_FREQUENCY"), "VOLTAGE_FREQUENCY", _res.GetString("UNIT_HZ"), regAddr += 2));

			return list;
		}

		/// <summary>
		/// Like V6, except that the single apparent current and its harmonics are replaced by three
		/// per-phase groups. Those groups shift every later address: voltage 126, voltage harmonics
		/// 128..146, powers 148..154, contact counts 156..178, operating times 180..202 and
		/// frequency 204.
		/// </summary>
		public static List<OnlineValue> OnlineValueList_V7(MyResourceManager _res)
		{
			//počáteční Modbus adresa, která se bude zvětšoval
			ushort regAddr = 20;

			// The entries up to AVG_CAP_SUPPLY_EFFECT at 58 match V6 one for one: stage count 20,
			// flags 21 to 32, latency 33, temperature 34, firmware 36, then the reset to 50.
			List<OnlineValue> list = new List<OnlineValue>();

			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE_COUNT"), "STAGE_COUNT", "", regAddr));

			for (int i = 1; i < 13; i++)
			{
				list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_FLAGS")),
					("STAGE" + i + "_FLAGS"), "", regAddr += 1));
			}
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_DECOMP_LATENCY"), "DECOMP_LATENCY", "", regAddr += 1));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ENV_TEMPERATURE"), "ENV_TEMPERATURE", _res.GetString("UNIT_TEMPERATURE"), regAddr += 1));
			list.Add(new OnlineValue("FIRMWARE_VERSION", "FIRMWARE_VERSION", "", regAddr += 2));
			regAddr = 50; //skocime na zaciatok efektivnych hodnot
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTUAL_EFFECT"), "ACTUAL_EFFECT", _res.GetString("UNIT_COSFI"), regAddr));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_CONSUMP_EFFECT"), "AVG_IND_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_CONSUMP_EFFECT"), "AVG_CAP_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_SUPPLY_EFFECT"), "AVG_IND_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_SUPPLY_EFFECT"), "AVG_CAP_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));

			// Loops over three phases, each adding 11 entries of two registers, i.e. 22 registers
			// per phase. Starting from 58, phase 1 takes 60 to 80, phase 2 takes 82 to 102 and
			// phase 3 takes 104 to 124.
			for (int i = 1; i < 4; i++)
			{
				// The label is the localized text with "_L" and the phase number appended, so the
				// suffix is not translated. The constant key is built the same way, e.g. i = 2
				// gives "CURR_L2" and "HARM_CURRENT_5RD_L2". The current label uses the key
				// FCR12_REG_CURR and not the APPARENT_CURRENT key used in V6.
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_CURR") + ("_L" + i), "CURR_L" + i, _res.GetString("UNIT_A"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_DISTORTION") + ("_L" + i), "HARM_CURRENT_DISTORTION_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_3RD") + ("_L" + i), "HARM_CURRENT_3RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_5RD") + ("_L" + i), "HARM_CURRENT_5RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_7RD") + ("_L" + i), "HARM_CURRENT_7RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_9RD") + ("_L" + i), "HARM_CURRENT_9RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_11RD") + ("_L" + i), "HARM_CURRENT_11RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_13RD") + ("_L" + i), "HARM_CURRENT_13RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_15RD") + ("_L" + i), "HARM_CURRENT_15RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_17RD") + ("_L" + i), "HARM_CURRENT_17RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_19RD") + ("_L" + i), "HARM_CURRENT_19RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			}

			// Phase 3 ends at 124, so this += 2 gives effective voltage the address 126. Every
			// entry below sits 44 registers higher than in V6, which is the 66 registers of the
			// three phase groups minus the 22 of V6's single current group.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_EFFECTIVE_VOLTAGE"), "EFFECTIVE_VOLTAGE", _res.GetString("UNIT_V"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_DISTORSION"), "HARM_VOLTAGE_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_3RD"), "HARM_VOLTAGE_3RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_5RD"), "HARM_VOLTAGE_5RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_7RD"), "HARM_VOLTAGE_7RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_9RD"), "HARM_VOLTAGE_9RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_11RD"), "HARM_VOLTAGE_11RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_13RD"), "HARM_VOLTAGE_13RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_15RD"), "HARM_VOLTAGE_15RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_17RD"), "HARM_VOLTAGE_17RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_19RD"), "HARM_VOLTAGE_19RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_POWER"), "APPARENT_POWER", _res.GetString("UNIT_VA"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTIVE_POWER"), "ACTIVE_POWER", _res.GetString("UNIT_WATT"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_IDLE_POWER"), "IDLE_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_NEEDED_POWER"), "NEEDED_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));

			// The contact-count and operating-time loops are the same as in V6 but start from 154,
			// the address of NEEDED_POWER.
			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_CONTACT_COUNT")),
				("STAGE" + i + "_CONTACT_COUNT"), "", regAddr += 2));

			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_OPERATING_TIME")),
				("STAGE" + i + "_OPERATING_TIME"), "", regAddr += 2));

			// Frequency follows the last operating time at 202. SQLvalueList_V7 reads its
			// frequency block from this same address, 204.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_VOLTAGE_FREQUENCY"), "VOLTAGE_FREQUENCY", _res.GetString("UNIT_HZ"), regAddr += 2));

			return list;
		}

		/// <summary>
		/// Produces the full V7 list, entry for entry up to frequency at 204, and then appends a
		/// second set of entries with MAX_ and MIN_ keys. These cover 206 to 306 and use the same
		/// two-register spacing.
		/// </summary>
		public static List<OnlineValue> OnlineValueList_V7_02(MyResourceManager _res)
		{
			//počáteční Modbus adresa, která se bude zvětšoval
			ushort regAddr = 20;

			List<OnlineValue> list = new List<OnlineValue>();

			// The statements from here down to frequency repeat OnlineValueList_V7 line for line,
			// so a change to the V7 layout has to be made in both methods.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE_COUNT"), "STAGE_COUNT", "", regAddr));

			for (int i = 1; i < 13; i++)
			{
				list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_FLAGS")),
								("STAGE" + i + "_FLAGS"), "", regAddr += 1));
			}
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_DECOMP_LATENCY"), "DECOMP_LATENCY", "", regAddr += 1));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ENV_TEMPERATURE"), "ENV_TEMPERATURE", _res.GetString("UNIT_TEMPERATURE"), regAddr += 1));
			list.Add(new OnlineValue("FIRMWARE_VERSION", "FIRMWARE_VERSION", "", regAddr += 2));
			regAddr = 50; //skocime na zaciatok efektivnych hodnot
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTUAL_EFFECT"), "ACTUAL_EFFECT", _res.GetString("UNIT_COSFI"), regAddr));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_CONSUMP_EFFECT"), "AVG_IND_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_CONSUMP_EFFECT"), "AVG_CAP_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_SUPPLY_EFFECT"), "AVG_IND_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_SUPPLY_EFFECT"), "AVG_CAP_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));

			for (int i = 1; i < 4; i++)
			{
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_CURR") + ("_L" + i), "CURR_L" + i, _res.GetString("UNIT_A"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_DISTORTION") + ("_L" + i), "HARM_CURRENT_DISTORTION_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_3RD") + ("_L" + i), "HARM_CURRENT_3RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_5RD") + ("_L" + i), "HARM_CURRENT_5RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_7RD") + ("_L" + i), "HARM_CURRENT_7RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_9RD") + ("_L" + i), "HARM_CURRENT_9RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_11RD") + ("_L" + i), "HARM_CURRENT_11RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_13RD") + ("_L" + i), "HARM_CURRENT_13RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_15RD") + ("_L" + i), "HARM_CURRENT_15RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_17RD") + ("_L" + i), "HARM_CURRENT_17RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_19RD") + ("_L" + i), "HARM_CURRENT_19RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			}

			list.Add(new OnlineValue(_res.GetString("FCR12_REG_EFFECTIVE_VOLTAGE"), "EFFECTIVE_VOLTAGE", _res.GetString("UNIT_V"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_DISTORSION"), "HARM_VOLTAGE_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_3RD"), "HARM_VOLTAGE_3RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_5RD"), "HARM_VOLTAGE_5RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_7RD"), "HARM_VOLTAGE_7RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_9RD"), "HARM_VOLTAGE_9RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_11RD"), "HARM_VOLTAGE_11RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_13RD"), "HARM_VOLTAGE_13RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_15RD"), "HARM_VOLTAGE_15RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_17RD"), "HARM_VOLTAGE_17RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_19RD"), "HARM_VOLTAGE_19RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_POWER"), "APPARENT_POWER", _res.GetString("UNIT_VA"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTIVE_POWER"), "ACTIVE_POWER", _res.GetString("UNIT_WATT"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_IDLE_POWER"), "IDLE_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_NEEDED_POWER"), "NEEDED_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));

			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_CONTACT_COUNT")),
							("STAGE" + i + "_CONTACT_COUNT"), "", regAddr += 2));

			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_OPERATING_TIME")),
							("STAGE" + i + "_OPERATING_TIME"), "", regAddr += 2));

			list.Add(new OnlineValue(_res.GetString("FCR12_REG_VOLTAGE_FREQUENCY"), "VOLTAGE_FREQUENCY", _res.GetString("UNIT_HZ"), regAddr += 2));

			// The counter already equals 204 after frequency, so this assignment changes nothing
			// today. It pins the start of the extremes, so edits to the entries above cannot move
			// them; the first += 2 below gives 206.
			regAddr = 204;
			//Extrémy
			for (int i = 1; i < 4; i++)
			{
				// Mirrors the V7 per-phase current loop, with MAX_ prefixed to both the resource
				// key and the constant key. Phase 1 takes 206 to 226, phase 2 takes 228 to 248 and
				// phase 3 takes 250 to 270, e.g. MAX_CURR_L3 lands at 250.
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_CURR") + ("_L" + i), "MAX_CURR_L" + i, _res.GetString("UNIT_A"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_DISTORTION") + ("_L" + i), "MAX_HARM_CURRENT_DISTORTION_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_3RD") + ("_L" + i), "MAX_HARM_CURRENT_3RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_5RD") + ("_L" + i), "MAX_HARM_CURRENT_5RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_7RD") + ("_L" + i), "MAX_HARM_CURRENT_7RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_9RD") + ("_L" + i), "MAX_HARM_CURRENT_9RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_11RD") + ("_L" + i), "MAX_HARM_CURRENT_11RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_13RD") + ("_L" + i), "MAX_HARM_CURRENT_13RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_15RD") + ("_L" + i), "MAX_HARM_CURRENT_15RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_17RD") + ("_L" + i), "MAX_HARM_CURRENT_17RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
				list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_CURRENT_19RD") + ("_L" + i), "MAX_HARM_CURRENT_19RD_L" + i, _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			}

			// The address continues from 272.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_EFFECTIVE_VOLTAGE"), "MAX_EFFECTIVE_VOLTAGE", _res.GetString("UNIT_V"), regAddr += 2));
			// The voltage extremes continue from 272: total distortion at 274 and the 3rd to 19th
			// harmonics at 276 to 292.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_DISTORSION"), "MAX_HARM_VOLTAGE_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_3RD"), "MAX_HARM_VOLTAGE_3RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_5RD"), "MAX_HARM_VOLTAGE_5RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_7RD"), "MAX_HARM_VOLTAGE_7RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_9RD"), "MAX_HARM_VOLTAGE_9RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_11RD"), "MAX_HARM_VOLTAGE_11RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_13RD"), "MAX_HARM_VOLTAGE_13RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_15RD"), "MAX_HARM_VOLTAGE_15RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_17RD"), "MAX_HARM_VOLTAGE_17RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_HARM_VOLTAGE_19RD"), "MAX_HARM_VOLTAGE_19RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			// The power extremes are MAX_APPARENT_POWER at 294 and MAX_ACTIVE_POWER at 296.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_APPARENT_POWER"), "MAX_APPARENT_POWER", _res.GetString("UNIT_VA"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_ACTIVE_POWER"), "MAX_ACTIVE_POWER", _res.GetString("UNIT_WATT"), regAddr += 2));
			// The reactive pair uses REACTIVE in its keys, whereas the live list calls the
			// matching value IDLE_POWER. The maximum is at 298 and the minimum at 300.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_REACTIVE_POWER"), "MAX_REACTIVE_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MIN_REACTIVE_POWER"), "MIN_REACTIVE_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));
			// The frequency extremes sit at 302 for the maximum and 304 for the minimum. Both use
			// the same Hz unit key as the live frequency.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_VOLTAGE_FREQUENCY"), "MAX_VOLTAGE_FREQUENCY", _res.GetString("UNIT_HZ"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MIN_VOLTAGE_FREQUENCY"), "MIN_VOLTAGE_FREQUENCY", _res.GetString("UNIT_HZ"), regAddr += 2));
			// MAX_TEMP at 306 is the last entry. It has no matching minimum, so it steps straight
			// from 304.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_MAX_TEMP"), "MAX_TEMP", _res.GetString("UNIT_TEMPERATURE"), regAddr += 2));
			
			return list;
		}



		/// <summary>
		/// Vráti zoznam veličín pre zobrazenie v list bloku
		/// </summary>
		public static List<OnlineValue> OnlineValueList_V8(MyResourceManager _res)
		{
			//počáteční Modbus adresa, která se bude zvětšoval
			ushort regAddr = 20;

			// Builds, statement for statement, the same keys and addresses as OnlineValueList_V6:
			// single current group at 60, voltage at 82, powers at 104, contact counts at 112 to
			// 134, operating times at 136 to 158 and frequency at 160. SQLvalueList_V8 relies on
			// those addresses.
			List<OnlineValue> list = new List<OnlineValue>();

			list.Add(new OnlineValue(_res.GetString("FCR12_REG_STAGE_COUNT"), "STAGE_COUNT", "", regAddr));

			// As in V6, += 1 yields the incremented value, so the twelve flag entries take 21 to
			// 32 and the latency entry that follows takes 33.
			for (int i = 1; i < 13; i++)
			{
				list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_FLAGS")),
					("STAGE" + i + "_FLAGS"), "", regAddr += 1));
			}
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_DECOMP_LATENCY"), "DECOMP_LATENCY", "", regAddr += 1));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ENV_TEMPERATURE"), "ENV_TEMPERATURE", _res.GetString("UNIT_TEMPERATURE"), regAddr += 1));
			list.Add(new OnlineValue("FIRMWARE_VERSION", "FIRMWARE_VERSION", "", regAddr += 2));
			// The reset to 50 leaves 37 to 49 without entries and makes every address below
			// independent of how many entries come before it.
			regAddr = 50; //skocime na zaciatok efektivnych hodnot
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTUAL_EFFECT"), "ACTUAL_EFFECT", _res.GetString("UNIT_COSFI"), regAddr));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_CONSUMP_EFFECT"), "AVG_IND_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_CONSUMP_EFFECT"), "AVG_CAP_CONSUMP_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_IND_SUPPLY_EFFECT"), "AVG_IND_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_AVG_CAP_SUPPLY_EFFECT"), "AVG_CAP_SUPPLY_EFFECT", _res.GetString("UNIT_COSFI"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_CURRENT"), "APPARENT_CURRENT", _res.GetString("UNIT_A"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_DISTORTION"), "HARM_CURRENT_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_3RD"), "HARM_CURRENT_3RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_5RD"), "HARM_CURRENT_5RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_7RD"), "HARM_CURRENT_7RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_9RD"), "HARM_CURRENT_9RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_11RD"), "HARM_CURRENT_11RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_13RD"), "HARM_CURRENT_13RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_15RD"), "HARM_CURRENT_15RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_17RD"), "HARM_CURRENT_17RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_CURRENT_19RD"), "HARM_CURRENT_19RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_EFFECTIVE_VOLTAGE"), "EFFECTIVE_VOLTAGE", _res.GetString("UNIT_V"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_DISTORSION"), "HARM_VOLTAGE_DISTORTION", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_3RD"), "HARM_VOLTAGE_3RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_5RD"), "HARM_VOLTAGE_5RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_7RD"), "HARM_VOLTAGE_7RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_9RD"), "HARM_VOLTAGE_9RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_11RD"), "HARM_VOLTAGE_11RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_13RD"), "HARM_VOLTAGE_13RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_15RD"), "HARM_VOLTAGE_15RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_17RD"), "HARM_VOLTAGE_17RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_HARM_VOLTAGE_19RD"), "HARM_VOLTAGE_19RD", _res.GetString("UNIT_PERCENTAGE"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_APPARENT_POWER"), "APPARENT_POWER", _res.GetString("UNIT_VA"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_ACTIVE_POWER"), "ACTIVE_POWER", _res.GetString("UNIT_WATT"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_IDLE_POWER"), "IDLE_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_NEEDED_POWER"), "NEEDED_POWER", _res.GetString("UNIT_VAR"), regAddr += 2));

			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_CONTACT_COUNT")),
				("STAGE" + i + "_CONTACT_COUNT"), "", regAddr += 2));

			for (int i = 1; i < 13; i++) list.Add(new OnlineValue(_res.GetString(("FCR12_REG_STAGE" + i + "_OPERATING_TIME")),
				("STAGE" + i + "_OPERATING_TIME"), "", regAddr += 2));

			// After the twelve operating times end at 158, frequency lands at 160, the address
			// SQLvalueList_V8 uses for its frequency block.
			list.Add(new OnlineValue(_res.GetString("FCR12_REG_VOLTAGE_FREQUENCY"), "VOLTAGE_FREQUENCY", _res.GetString("UNIT_HZ"), regAddr += 2));

			return list;
		}

		/// <summary>
		/// Returns eight blocks for the V6 layout. Each block holds a resource label, a start
		/// register and the constant keys it covers. A block with n keys spans 2n registers from
		/// its start, e.g. the harmonic block at 62 with 10 keys covers 62 to 81. The blocks are
		/// not in address order, since temperature at 34 comes after power. The resource manager
		/// comes from Utilities.GetRes() and not from a parameter.
		/// </summary>
		public static List<SqlBlock> SQLvalueList_V6()
		{
			List<SqlBlock> list = new List<SqlBlock>();
			MyResourceManager _res = Utilities.GetRes();
			SqlBlock Block = new SqlBlock();

			#region Block 1

			// Each block is a new instance assigned to the same variable after the previous one
			// was added to the list. Setting properties without first creating a new instance
			// would change a block already in the list.
			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_COSFI");
			// Five keys from 50 cover 50 to 59. The key order must match the address order in the
			// online list, because GetData pairs the k-th key with the k-th 4-byte slot of the
			// reply.
			Block.StartModbusReg = 50;
			Block.ListConstText = new List<string>() { "ACTUAL_EFFECT",
			 "AVG_IND_CONSUMP_EFFECT", "AVG_CAP_CONSUMP_EFFECT",
			 "AVG_IND_SUPPLY_EFFECT", "AVG_CAP_SUPPLY_EFFECT"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_APPARENT_CURRENT");
			// A single key at 60 reads the V6 apparent current, which the online list places at
			// the same address.
			Block.StartModbusReg = 60;
			Block.ListConstText = new List<string>() { "APPARENT_CURRENT" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_HARM_I");
			// Ten keys from 62 cover the distortion and nine harmonics up to register 81. These
			// match the V6 addresses 62 to 80.
			Block.StartModbusReg = 62;
			Block.ListConstText = new List<string>() { "HARM_CURRENT_DISTORTION",
			 "HARM_CURRENT_3RD", "HARM_CURRENT_5RD", "HARM_CURRENT_7RD", "HARM_CURRENT_9RD",
			 "HARM_CURRENT_11RD", "HARM_CURRENT_13RD", "HARM_CURRENT_15RD", "HARM_CURRENT_17RD",
			 "HARM_CURRENT_19RD"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_EFFECTIVE_VOLTAGE");
			// Effective voltage at 82 and its ten-key harmonic block at 84 follow the V6 and V8
			// layout. In V7 these move to 126 and 128.
			Block.StartModbusReg = 82;
			Block.ListConstText = new List<string>() { "EFFECTIVE_VOLTAGE" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_HARM_U");
			Block.StartModbusReg = 84;
			Block.ListConstText = new List<string>() { "HARM_VOLTAGE_DISTORTION",
			 "HARM_VOLTAGE_3RD", "HARM_VOLTAGE_5RD", "HARM_VOLTAGE_7RD", "HARM_VOLTAGE_9RD",
			 "HARM_VOLTAGE_11RD", "HARM_VOLTAGE_13RD", "HARM_VOLTAGE_15RD", "HARM_VOLTAGE_17RD",
			 "HARM_VOLTAGE_19RD"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_POWER");
			// Four power keys from 104 cover 104 to 111, the addresses of APPARENT_POWER to
			// NEEDED_POWER in the V6 online list.
			Block.StartModbusReg = 104;
			Block.ListConstText = new List<string>() { "APPARENT_POWER",
			 "ACTIVE_POWER", "IDLE_POWER", "NEEDED_POWER"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_TEMPERATURE");
			// Temperature is read as its own single-key block at 34, apart from the two-register
			// blocks from 50 on.
			Block.StartModbusReg = 34;
			Block.ListConstText = new List<string>() { "ENV_TEMPERATURE" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_FREQ");
			// Frequency at 160 matches the V6 and V8 layout. In V7 the online list puts frequency
			// at 204.
			Block.StartModbusReg = 160;
			Block.ListConstText = new List<string>() { "VOLTAGE_FREQUENCY" };
			list.Add(Block);

			#endregion Block 1
			return list;
		}

		/// <summary>
		/// The blocks of V6 at the addresses of OnlineValueList_V7. The current blocks read phase L1
		/// (60, 62), the only current the table holds; voltage 126, voltage harmonics 128, powers
		/// 148 and frequency 204 follow the three per-phase current groups.
		/// </summary>
		public static List<SqlBlock> SQLvalueList_V7()
		{
			// Keeps the V6 block list and its key names, changing only the start registers that V7
			// moves. So records from this list still carry APPARENT_CURRENT and HARM_CURRENT_*
			// names and not the _L1 keys of the V7 online list.
			List<SqlBlock> list = new List<SqlBlock>();
			MyResourceManager _res = Utilities.GetRes();
			SqlBlock Block = new SqlBlock();

			#region Block 1

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_COSFI");
			Block.StartModbusReg = 50;
			Block.ListConstText = new List<string>() { "ACTUAL_EFFECT",
			  "AVG_IND_CONSUMP_EFFECT", "AVG_CAP_CONSUMP_EFFECT",
			 "AVG_IND_SUPPLY_EFFECT", "AVG_CAP_SUPPLY_EFFECT"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_APPARENT_CURRENT");
			// Register 60 holds CURR_L1 in the V7 online list, while the key stays
			// APPARENT_CURRENT, so the stored column name comes from this list and not from the
			// online one.
			Block.StartModbusReg = 60;
			Block.ListConstText = new List<string>() { "APPARENT_CURRENT" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_HARM_I");
			Block.StartModbusReg = 62;
			Block.ListConstText = new List<string>() { "HARM_CURRENT_DISTORTION",
			 "HARM_CURRENT_3RD", "HARM_CURRENT_5RD", "HARM_CURRENT_7RD", "HARM_CURRENT_9RD",
			 "HARM_CURRENT_11RD", "HARM_CURRENT_13RD", "HARM_CURRENT_15RD", "HARM_CURRENT_17RD",
			 "HARM_CURRENT_19RD"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_EFFECTIVE_VOLTAGE");
			Block.StartModbusReg = 126;
			Block.ListConstText = new List<string>() { "EFFECTIVE_VOLTAGE" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_HARM_U");
			Block.StartModbusReg = 128;
			Block.ListConstText = new List<string>() { "HARM_VOLTAGE_DISTORTION",
			 "HARM_VOLTAGE_3RD", "HARM_VOLTAGE_5RD", "HARM_VOLTAGE_7RD", "HARM_VOLTAGE_9RD",
			 "HARM_VOLTAGE_11RD", "HARM_VOLTAGE_13RD", "HARM_VOLTAGE_15RD", "HARM_VOLTAGE_17RD",
			 "HARM_VOLTAGE_19RD"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_POWER");
			// Four power keys from 148 cover 148 to 155. These match APPARENT_POWER to
			// NEEDED_POWER in the V7 online list.
			Block.StartModbusReg = 148;
			Block.ListConstText = new List<string>() { "APPARENT_POWER",
			 "ACTIVE_POWER", "IDLE_POWER", "NEEDED_POWER"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_TEMPERATURE");
			Block.StartModbusReg = 34;
			Block.ListConstText = new List<string>() { "ENV_TEMPERATURE" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_FREQ");
			// Frequency at 204 follows V7's operating times at 180 to 202. OnlineValueList_V7_02
			// also puts frequency at 204, before its extremes.
			Block.StartModbusReg = 204;
			Block.ListConstText = new List<string>() { "VOLTAGE_FREQUENCY" };
			list.Add(Block);

			#endregion Block 1
		return list;
		}

		/// <summary>
		/// Builds the same eight blocks, with the same start registers and keys, as
		/// SQLvalueList_V6. Frequency stays at 160, which matches OnlineValueList_V8.
		/// </summary>
		public static List<SqlBlock> SQLvalueList_V8()
		{
			List<SqlBlock> list = new List<SqlBlock>();
			MyResourceManager _res = Utilities.GetRes();
			SqlBlock Block = new SqlBlock();

			#region Block 1

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_COSFI");
			Block.StartModbusReg = 50;
			Block.ListConstText = new List<string>() { "ACTUAL_EFFECT",
			  "AVG_IND_CONSUMP_EFFECT", "AVG_CAP_CONSUMP_EFFECT",
			 "AVG_IND_SUPPLY_EFFECT", "AVG_CAP_SUPPLY_EFFECT"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_APPARENT_CURRENT");
			Block.StartModbusReg = 60;
			Block.ListConstText = new List<string>() { "APPARENT_CURRENT" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_HARM_I");
			Block.StartModbusReg = 62;
			Block.ListConstText = new List<string>() { "HARM_CURRENT_DISTORTION",
			 "HARM_CURRENT_3RD", "HARM_CURRENT_5RD", "HARM_CURRENT_7RD", "HARM_CURRENT_9RD",
			 "HARM_CURRENT_11RD", "HARM_CURRENT_13RD", "HARM_CURRENT_15RD", "HARM_CURRENT_17RD",
			 "HARM_CURRENT_19RD"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_EFFECTIVE_VOLTAGE");
			Block.StartModbusReg = 82;
			Block.ListConstText = new List<string>() { "EFFECTIVE_VOLTAGE" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_HARM_U");
			Block.StartModbusReg = 84;
			Block.ListConstText = new List<string>() { "HARM_VOLTAGE_DISTORTION",
			 "HARM_VOLTAGE_3RD", "HARM_VOLTAGE_5RD", "HARM_VOLTAGE_7RD", "HARM_VOLTAGE_9RD",
			 "HARM_VOLTAGE_11RD", "HARM_VOLTAGE_13RD", "HARM_VOLTAGE_15RD", "HARM_VOLTAGE_17RD",
			 "HARM_VOLTAGE_19RD"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_POWER");
			Block.StartModbusReg = 104;
			Block.ListConstText = new List<string>() { "APPARENT_POWER",
			 "ACTIVE_POWER", "IDLE_POWER", "NEEDED_POWER"};
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_TEMPERATURE");
			Block.StartModbusReg = 34;
			Block.ListConstText = new List<string>() { "ENV_TEMPERATURE" };
			list.Add(Block);

			Block = new SqlBlock();
			Block.Text = _res.GetString("SQLBLOCK_FREQ");
			Block.StartModbusReg = 160;
			Block.ListConstText = new List<string>() { "VOLTAGE_FREQUENCY" };
			list.Add(Block);

			#endregion Block 1
return list;
		}

		#region SQLblock

		/// <summary>
		/// Predstavuje zložku podľa modbus Map, pre tabuľku
		/// </summary>
		public class SqlBlock
		{
			/// <summary>
			/// Text dialógu v poradí modbus Map
			/// </summary>
			public string Text { get; set; }

			/// <summary>
			/// Zoznam konštantných textov podľa modbus Map
			/// </summary>
			public List<string> ListConstText { get; set; }

			/// <summary>
			/// počiatočný register, kde začina blok v modbus Map
			/// </summary>
			public ushort StartModbusReg { get; set; }

			/// <summary>
			/// Čas v msec na prečítanie danej množiny registrov
			/// </summary>
			public int EEPROMsleep { get; set; }

			/// <summary>
			/// Returns the block label, or null if Text was never set, so anything that formats a
			/// block with ToString shows that label.
			/// </summary>
			public override string ToString()
			{
				return Text;
			}

			/// <summary>
			/// Z buffera vráti zoznam dvoch-bytových celých čísel
			/// </summary>
			public List<SqlRecord> GetDataInt16(byte[] packet)
			{
				// Produces one record per non-empty key, in key order, from the first register of
				// each two-register slot. For three keys it reads bytes 3–4, 7–8 and 11–12 and
				// ignores the two bytes after each. A null ListConstText makes the foreach throw;
				// each block built in this class sets it.
				List<SqlRecord> list = new List<SqlRecord>();
				int packetPos = 3; //začiatok dát v bufferi (packet), kde sa nenachádza adresa atď.
				foreach (string constText in ListConstText)
				{
					// An empty key still takes up a slot, because the position advances below
					// either way, but it produces no record. So "" can hold a place in the key
					// list without shifting the keys after it.
					if (constText != "")
					{
						float sqlValue = ParseInt16(packetPos, packet); //aktuálna hodnota reg., ktorú posielame do SQL
						list.Add(new SqlRecord(constText, sqlValue));
					}
					// Each key takes 4 bytes, two registers, even though only 2 of them are parsed
					// here. This keeps the offsets the same as in GetData for the same key list.
					packetPos += 4;
					// After k keys packetPos is 3 + 4k, and 3 + 4k >= 4n holds only once k reaches
					// n. The break therefore fires after the last key, e.g. n = 5 stops at 23, and
					// no key is skipped.
					if (packetPos >= ListConstText.Count * 4) break;
				}
				return list;
			}

			/// <summary>
			/// Reads one signed 16-bit value, -32768 to 32767, and widens it to float. Any
			/// exception, whether from a reply too short for pos + 1 or from a null packet, is
			/// caught and turned into 0, so a bad reply cannot be told apart from a real zero.
			/// </summary>
			private float ParseInt16(int pos, byte[] packet)
			{
				int val = 0;
				try
				{
					// The reply is big-endian: pos + 1 is the low byte, pos the high byte. A reply
					// too short for this position throws and yields 0, not an error.
					val = ModbusUtility.GetInt16(packet[pos + 1], packet[pos]);
				}
				catch (Exception)
				{
					val = 0;
				}
				return val;
			}

			/// <summary>
			/// Z buffera vráti zoznam dvoch-bytových celých čísel
			/// </summary>
			public List<SqlRecord> GetDataUInt16(byte[] packet)
			{
				// Walks the keys exactly like GetDataInt16, one record per non-empty key from
				// offset 3 in 4-byte steps, but parses each value as unsigned.
				List<SqlRecord> list = new List<SqlRecord>();
				int packetPos = 3; //začiatok dát v bufferi (packet), kde sa nenachádza adresa atď.
				foreach (string constText in ListConstText)
				{
					if (constText != "")
					{
						float sqlValue = ParseUInt16(packetPos, packet); //aktuálna hodnota reg., ktorú posielame do SQL
						list.Add(new SqlRecord(constText, sqlValue));
					}
					packetPos += 4;
					if (packetPos >= ListConstText.Count * 4) break;
				}
				return list;
			}

			/// <summary>
			/// Reads one unsigned 16-bit value, 0 to 65535, through an int into the float result.
			/// As in ParseInt16, any exception gives 0.
			/// </summary>
			private float ParseUInt16(int pos, byte[] packet)
			{
				int val = 0;
				try
				{
					// As in ParseInt16, pos + 1 is the low byte and pos the high byte.
					val = ModbusUtility.GetUInt16(packet[pos + 1], packet[pos]);
				}
				catch (Exception)
				{
					val = 0;
				}
				return val;
			}

			/// <summary>
			/// Z buffera packet vráti zoznam štvorbytových float podľa potreby
			/// </summary>
			public List<SqlRecord> GetData(byte[] packet)
			{
				// The value for key k comes from bytes 3 + 4k to 6 + 4k, so a reply must hold at
				// least 3 + 4n bytes. For example, the five-key cos phi block needs 23 bytes. A
				// shorter reply does not throw here: the missing values come back as 0 from
				// ParseSingle.
				List<SqlRecord> list = new List<SqlRecord>();
				int packetPos = 3; //začiatok dát v bufferi (packet), kde sa nenachádza adresa atď.
				foreach (string constText in ListConstText)
				{
					if (constText != "")
					{
						float sqlValue = ParseSingle(packetPos, packet); //aktuálna hodnota reg., ktorú posielame do SQL
						list.Add(new SqlRecord(constText, sqlValue));
					}
					packetPos += 4;
					if (packetPos >= ListConstText.Count * 4) break;
				}
				return list;
			}

			/// <summary>
			/// Returns zaokruhl and not val, so the result is the rounded value or, when val is
			/// NaN, zaokruhl's initial 0. An exception sets val to 0, and the finally block then
			/// rounds that 0.
			/// </summary>
			private float ParseSingle(int pos, byte[] packet)
			{
				float zaokruhl = 0;
				float val = 0;
				try
				{
					// The four bytes are passed in the order they appear in the packet, widened to
					// ushort. How they are combined into a float is left to
					// ModbusUtility.GetSingle.
					val = ModbusUtility.GetSingle((ushort)packet[pos], (ushort)packet[pos + 1], (ushort)packet[pos + 2], (ushort)packet[pos + 3]);
				}
				catch (Exception)
				{
					val = 0;
				}
				finally
				{
					// The finally block runs after the catch, so it also sees the 0 set there.
					// Math.Round keeps two decimals, e.g. 49.987 becomes 49.99, rounding to even
					// only at exact midpoints. The double result is narrowed back to float, so it
					// holds the nearest float and not the exact decimal. Infinities pass the NaN
					// check and are not zeroed.
					if (float.IsNaN(val)) val = 0;
					else zaokruhl = (float)Math.Round((double)val, 2);
				}
				return zaokruhl;
			}
		}

		/// <summary>
		/// Predstavuje hodnotu zložky podľa modbus Map, určenú pre uloženie do SQL
		/// </summary>
		public struct SqlRecord
		{
			/// <summary>
			/// Konštantný text dialógu v poradí modbus Map
			/// </summary>
			public string SqlColText;

			/// <summary>
			/// Aktuálna hodnota reg., ktorú posielame do SQL
			/// </summary>
			public float SqlValue;

			/// <summary>
			/// Pairs a constant key with a parsed value without checking either. A default
			/// SqlRecord, made without this constructor, has a null key and the value 0.
			/// </summary>
			public SqlRecord(string sqlColText, float sqlValue)
			{
				this.SqlColText = sqlColText;
				this.SqlValue = sqlValue;
			}
		}

		#endregion SQLblock

		/// <summary>
		/// Reprezentuje veličinu na kompezačnom regulátore
		/// </summary>
		public struct OnlineValue
		{
			/// <summary>
			/// Pomenovanie veličiny, ktorá sa zobrazuje v online okne
			/// </summary>
			private string _text;

			/// <summary>
			/// Pomenovanie veličiny v zdrojovom kóde
			/// </summary>
			private string _constText;

			/// <summary>
			/// Jednotka veličiny
			/// </summary>
			private string _unit;

			/// <summary>
			/// Modbusová adresa, ktorou sa dotazuje hodnota zo sondy
			/// </summary>
			private ushort _modbusreg;

			/// <summary>
			/// Pomenovanie veličiny, ktorá sa zobrazuje v online okne
			/// </summary>
			public string Text
			{
				// The text and the other three values have only getters and are set solely by the
				// constructor, so an entry cannot change after it is built.
				get { return _text; }
			}

			/// <summary>
			/// Pomenovanie veličiny v zdrojovom kóde
			/// </summary>
			public string ConstText
			{
				get { return _constText; }
			}

			/// <summary>
			/// Jednotka veličiny
			/// </summary>
			public string Unit
			{
				get { return _unit; }
			}

			/// <summary>
			/// Modbusová adresa, ktorou sa dotazuje hodnota zo sondy
			/// </summary>
			public ushort ModbusReg
			{
				// ushort covers 0 to 65535. The largest address built in this class is 306,
				// MAX_TEMP in OnlineValueList_V7_02.
				get { return _modbusreg; }
			}

			/// <summary>
			/// Stores the four arguments as given, with no checks, so null text or unit values are
			/// kept as null. A default OnlineValue has null strings and register 0.
			/// </summary>
			public OnlineValue(string text, string constText, string unit, ushort modbusReg)
			{
				_text = text;
				_constText = constText;
				_unit = unit;
				_modbusreg = modbusReg;
			}

			/// <summary>
			/// Returns the label shown to the user and not the constant key, so anything that
			/// formats an entry with ToString shows the localized text, or null for a default
			/// instance.
			/// </summary>
			public override string ToString()
			{
				return Text;
			}
		}
	}
}
