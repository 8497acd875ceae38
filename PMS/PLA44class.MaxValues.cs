/*
 * Builds the ordered table of readings whose keys carry the MAX_ prefix, pairing each localized
 * label and unit with a key string, a small index and a Modbus register address. Addresses come
 * from the class's static MODBUSREG member. The method resets it to 50000 and advances it by 2 as
 * each entry is built, so an entry's address depends only on its position in the list. Placeholder
 * entries with "NULL" text keep every block exactly four entries long, so real entries land on
 * fixed boundaries. Each call looks up the labels again and returns a new list, leaving MODBUSREG
 * at the last address handed out, 50310, where any other user of that member will see it.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PMS
{
	public static partial class PLA44class
	{
		/// <summary>
		/// Returns 156 entries in 39 blocks of four, and block k starts at address 50000 + 8k.
		/// Addresses are derived only from order, so inserting, removing or reordering any line
		/// shifts the address of every entry after it. Because MODBUSREG is shared static state, a
		/// call that overlaps other code reassigning MODBUSREG can hand out addresses from the
		/// wrong base. After return it holds 50310 whatever it held before.
		/// </summary>
		public static List<MeasurementValue> MAX_valueList()
		{
			// Labels and units are resolved by key while the list is built, so the entries keep
			// whatever text the lookup gave during this call. Showing them in another language
			// means calling the method again. The manager is created per call and is not kept
			// after return.
			MyResourceManager resourceManager = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());
			// The reset must come before the first entry. The first entry receives MODBUSREG
			// unchanged (50000), and each later one receives MODBUSREG += 2, whose value is the
			// already-incremented number: the second entry gets 50002 and the third 50004. Without
			// this line, numbering would continue from wherever the previous call or other code
			// left the member.
			MODBUSREG = 50000;
			// Entries are appended in address order, so list index i always pairs with address
			// 50000 + 2i. For example, index 8, the first THDU entry, gets 50016.
			List<MeasurementValue> list = new List<MeasurementValue>();
			// First block: four per-conductor voltage entries indexed 1 to 4, matching the L1 to
			// L4 key suffixes, at addresses 50000 to 50006. Each entry calls GetString twice even
			// when the label and unit repeat those of its neighbours.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_VOLT_L1", 1, MODBUSREG));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_VOLT_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_VOLT_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_VOLT_L4", 4, MODBUSREG += 2));
			// The line-to-line block has only three real members, indexed 1, 2 and 3, with the
			// L3_L1 entry taking 3. They occupy 50008 to 50012.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_VOLT_L1_L2", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_VOLT_L2_L3", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_VOLT_L3_L1", 3, MODBUSREG += 2));
			// Placeholder form of the constructor: no key, index 0, and the literal "NULL" instead
			// of resource lookups. It still consumes an address (50014 here), which is what lets
			// the next block start at 50016.
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Percentage block at 50016 to 50022, with the same 1 to 4 pattern as the voltage
			// block.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_THDU"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_THDU"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_THDU"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_THDU"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L4", 4, MODBUSREG += 2));
			// Three line-to-line entries at 50024 to 50028, padded by the placeholder after them
			// at 50030.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_THDU"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L1_L2", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_THDU"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L2_L3", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_THDU"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L3_L1", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Four current entries at 50032 to 50038. This block needs no padding because it
			// already has four members.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_THDI"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_THDI"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_THDI"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_THDI"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L4", 4, MODBUSREG += 2));
			// Per-conductor under-deviation at 50040 to 50046, followed directly by the
			// over-deviation block at 50048 to 50054. Both use the V unit and indexes 1 to 4.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L4", 4, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L4", 4, MODBUSREG += 2));
			// Line-to-line under-deviation at 50056 to 50060, padded by a placeholder at 50062.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L1_L2", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L2_L3", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L3_L1", 3, MODBUSREG += 2));
			// Removing this placeholder would shift every entry below it down by 2.
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Line-to-line over-deviation at 50064 to 50068, padded at 50070, so the unbalance
			// entries begin on a block boundary at 50072.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L1_L2", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L2_L3", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), resourceManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L3_L1", 3, MODBUSREG += 2));
			// The last padding entry among the per-conductor blocks. From here on, every block up
			// to temperature has four real members.
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Voltage unbalance at 50072 to 50078, then current unbalance at 50080 to 50086. Both
			// use the percentage unit.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_VOLTAGE_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_VOLTAGE_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_VOLTAGE_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_VOLTAGE_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L4", 4, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT_UNBALANCE"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L4", 4, MODBUSREG += 2));
			// Entries at 50088 to 50094, each using the V unit.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_RIPPLE_CONTROL"), resourceManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_RIPPLE_CONTROL"), resourceManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_RIPPLE_CONTROL"), resourceManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_RIPPLE_CONTROL"), resourceManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L4", 4, MODBUSREG += 2));
			// Current readings at 50096 to 50102 with the A unit.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT"), resourceManager.GetString("UNIT_A"), "MAX_CURR_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT"), resourceManager.GetString("UNIT_A"), "MAX_CURR_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT"), resourceManager.GetString("UNIT_A"), "MAX_CURR_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_CURRENT"), resourceManager.GetString("UNIT_A"), "MAX_CURR_L4", 4, MODBUSREG += 2));
			// The short variant fills 50104 to 50110 and the long variant, further down, fills
			// 50112 to 50118. Both use the percentage unit.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_SHORT_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_SHORT_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_SHORT_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_SHORT_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L4", 4, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LONG_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LONG_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LONG_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_LONG_FLICKER"), resourceManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L4", 4, MODBUSREG += 2));
			// Per-conductor apparent power at 50120 to 50126 with the VA unit.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_APPARENT_POWER_PHASE"), resourceManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_APPARENT_POWER_PHASE"), resourceManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_APPARENT_POWER_PHASE"), resourceManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_APPARENT_POWER_PHASE"), resourceManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L4", 4, MODBUSREG += 2));
			// Entries at 50128 to 50134, labelled from their own resource key but using the same
			// WATT unit key as the active-power blocks below.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_DISTORTION_POWER"), resourceManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_DISTORTION_POWER"), resourceManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_DISTORTION_POWER"), resourceManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_DISTORTION_POWER"), resourceManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L4", 4, MODBUSREG += 2));
			// Consumption side: active power at 50136, inductive reactive at 50144 and capacitive
			// reactive at 50152. Each block has four entries spaced 2 apart.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L4", 4, MODBUSREG += 2));
			// Inductive reactive consumption at 50144 to 50150 with the VAR unit.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L4", 4, MODBUSREG += 2));
			// Capacitive reactive consumption at 50152 to 50158.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L4", 4, MODBUSREG += 2));
			// Supply side mirrors the consumption side: active at 50160, inductive reactive at
			// 50168 and capacitive reactive at 50176.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), resourceManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L4", 4, MODBUSREG += 2));
			// Inductive reactive supply at 50168 to 50174.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L4", 4, MODBUSREG += 2));
			// Capacitive reactive supply at 50176 to 50182, the last per-conductor block.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L1", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L2", 2, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L3", 3, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L4", 4, MODBUSREG += 2));
			// From here each block holds one real entry and three placeholders. Temperature sits
			// at 50184 with index 1, and the placeholders take 50186, 50188 and 50190.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TEMPERATURE"), resourceManager.GetString("UNIT_TEMPERATURE"), "MAX_TEMPERATURE", 1, MODBUSREG += 2));
			// These three placeholders exist only to advance MODBUSREG by 6, so the frequency
			// entry lands on the next block boundary.
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Frequency at 50192 with index 1, padded through 50198.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_FREQ"), resourceManager.GetString("UNIT_HZ"), "MAX_FREQUENCY", 1, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Totals use index 5 instead of 1 to 4, so no total shares an index with a
			// per-conductor entry. Each total starts its own four-entry block: this one at 50200,
			// the next at 50208, then 50216.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_3F_APPARENT_POWER"), resourceManager.GetString("UNIT_VA"), "MAX_TOTAL_3F_APPARENT_POWER", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Four-conductor apparent-power total at 50208, padded through 50214.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_4F_APPARENT_POWER"), resourceManager.GetString("UNIT_VA"), "MAX_TOTAL_4F_APPARENT_POWER", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Three-conductor active-power total at 50216.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_3F_ACTIVE_POWER"), resourceManager.GetString("UNIT_WATT"), "MAX_TOTAL_3F_ACTIVE_POWER", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Three-conductor reactive totals: inductive consumption at 50224 and capacitive
			// consumption at 50232.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_CONSUMPT_IND", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_CONSUMPT_CAP", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Three-conductor supply totals: active at 50240, inductive reactive at 50248 and
			// capacitive reactive at 50256.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_3F_ACTIVE_POWER_SUPPLY"), resourceManager.GetString("UNIT_WATT"), "MAX_TOTAL_3F_ACTIVE_SUPPLY", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_SUPPLY_IND", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_SUPPLY_CAP", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// The four-conductor totals begin at 50264 and follow the same order as the
			// three-conductor set: active, inductive and capacitive consumption, then active,
			// inductive and capacitive supply.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_4F_ACTIVE_POWER"), resourceManager.GetString("UNIT_WATT"), "MAX_TOTAL_4F_ACTIVE_POWER", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Inductive consumption total at 50272, capacitive at 50280.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_CONSUMPT_IND", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_CONSUMPT_CAP", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Supply totals: active at 50288, inductive reactive at 50296.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_4F_ACTIVE_POWER_SUPPLY"), resourceManager.GetString("UNIT_WATT"), "MAX_TOTAL_4F_ACTIVE_SUPPLY", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_IND"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_SUPPLY_IND", 5, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// Last real entry at 50304. Apart from the placeholders, no key string appears twice
			// in the list, so a key identifies one address.
			list.Add(new MeasurementValue(resourceManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_CAP"), resourceManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_SUPPLY_CAP", 5, MODBUSREG += 2));
			// The trailing three placeholders take 50306, 50308 and 50310, completing the final
			// block. MODBUSREG ends at 50310 as a result.
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			list.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
			// A fresh list is built on every call and nothing is cached, so changes a caller makes
			// to the returned entries do not carry over to later calls.
			return list;
		}
	}
}
