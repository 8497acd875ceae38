/*
 * Builds the averaged-value register list for PLA404 as MeasurementValue entries. Each entry has a
 * label and unit, mostly looked up from the PMS.Locale resources, a text key, a phase number and
 * an address. The static MODBUSREG counter is set to 52000 and then advanced by 2 for every entry
 * after the first, so the order of the Add calls alone fixes every address. Per-phase groups use
 * phases 1 to 4, and line-to-line groups use 1 to 3 plus a placeholder. Single readings use phase
 * 1, and totals use phase 5 followed by three placeholders. Placeholders use "NULL" as label and
 * unit, phase 0 and no key.
 */
using System.Collections.Generic;

namespace PMS
{
    public static partial class PLA404class
    {
        /// <summary>
        /// Returns a new list of 212 entries in register order, from 52000 to 52422. List position
        /// and address are tied: entry i sits at 52000 + 2 * i, so entry 0 is at 52000 and entry
        /// 211 at 52422. Entries come in blocks of four, and each block starts at 52000 + 8 * k. A
        /// group with fewer than four readings is padded with placeholders so the next block still
        /// starts on that boundary.
        /// </summary>
        public static List<MeasurementValue> AVG_valueList()
        { 
            // Labels and units are passed to each entry as looked-up text, not as resource keys.
            MyResourceManager LangResource = new MyResourceManager("PMS.Locale", System.Reflection.Assembly.GetExecutingAssembly());
            // MODBUSREG belongs to a static class, so it keeps its value between calls. Resetting
            // it here makes every call give the same addresses. Without the reset, a second call
            // would number its first entry from wherever the last call stopped, which is 52422.
            // When this method returns, the field is left at 52422.
            MODBUSREG = 52000;
            // The list is only ever appended to, so its index order equals address order; nothing
            // here sorts or removes entries.
            List<MeasurementValue> value = new List<MeasurementValue>();
            // This first entry takes MODBUSREG as it is, 52000. Every later entry uses MODBUSREG
            // += 2, which adds first and then passes the new value, so the second entry gets
            // 52002. Inserting, removing or reordering any Add moves the address of every later
            // entry by two per entry.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_VOLT_L1", 1, MODBUSREG));
            // This is entry 1, at 52002, with phase 2. Phase numbers follow the key's L suffix and
            // play no part in the address.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_VOLT_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_VOLT_L3", 3, MODBUSREG += 2));
            // Phase voltage has a fourth reading here, L4 at 52006. This group therefore needs no
            // placeholder, unlike the three-entry line-voltage group below.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_VOLT_L4", 4, MODBUSREG += 2));
            // Line-to-line readings have three members. Phases 1, 2 and 3 stand for L1_L2, L2_L3
            // and L3_L1. The placeholder after them fills the fourth slot, so this block covers
            // 52008 to 52014.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_VOLT_L1_L2", 1, MODBUSREG += 2));
            // L2_L3 is entry 5, so 52000 + 2 * 5 = 52010.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_VOLT_L2_L3", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_VOLT_L3_L1", 3, MODBUSREG += 2));
            // This placeholder sits at 52014. It uses the shorter constructor with "NULL" as label
            // and unit, phase 0 and no key. Its only job is to hold the address, so THDU L1 on the
            // next line lands at 52016, the start of the next block.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // Block 2 is entries 8 to 11: phase THDU at 52016 to 52022, with unit key
            // UNIT_PERCENTAGE.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_THDU"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_THDU"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_THDU"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L3", 3, MODBUSREG += 2));
            // THDU L4 at 52022 fills the fourth slot. The line-to-line THDU readings that follow
            // therefore start the next block, at 52024.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_THDU"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L4", 4, MODBUSREG += 2));
            // These three labels are literal text, not resource lookups. They read the same in
            // every language, while the unit beside them is still looked up.
            value.Add(new MeasurementValue("Avg Voltage THDU line", LangResource.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L1_L2", 1, MODBUSREG += 2));
            // All three line THDU entries share the literal label "Avg Voltage THDU line", so only
            // their key and phase tell them apart.
            value.Add(new MeasurementValue("Avg Voltage THDU line", LangResource.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L2_L3", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue("Avg Voltage THDU line", LangResource.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L3_L1", 3, MODBUSREG += 2));
            // This placeholder at 52030 fills the slot after the three line-to-line THDU readings.
            // The next group then starts at 52032.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // Block 4 is current THDI, entries 16 to 19, at 52032 to 52038. It begins a run of
            // three full four-phase groups that ends at 52054.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_THDI"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_THDI"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_THDI"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_THDI"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L4", 4, MODBUSREG += 2));
            // Phase underdeviation is entries 20 to 23, at 52040 to 52046.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V") , "AVG_UNDERDEVIATION_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L4" , 4, MODBUSREG += 2));
            // Phase overdeviation is at 52048 to 52054 and ends the run of full groups. The
            // line-to-line underdeviation group that follows has only three readings.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_OVERDEVIATION_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_OVERDEVIATION_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_OVERDEVIATION_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_OVERDEVIATION_L4", 4, MODBUSREG += 2));
            // Line underdeviation L1_L2 is entry 28, at 52056. The three line pairs map to phases
            // 1, 2 and 3, the same numbers the phase groups use for L1 to L3.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L1_L2", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L2_L3", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L3_L1", 3, MODBUSREG += 2));
            // This placeholder fills the fourth slot after the line-to-line underdeviation
            // readings at 52056 to 52060. The line overdeviation group then starts at 52064.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // Line overdeviation is entries 32 to 34, at 52064 to 52068.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_OVERDEVIATION_L1_L2", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_OVERDEVIATION_L2_L3", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), LangResource.GetString("UNIT_V"), "AVG_OVERDEVIATION_L3_L1", 3, MODBUSREG += 2));
            // This placeholder at 52070 closes the line overdeviation block, so voltage unbalance
            // L1 starts at 52072.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // Voltage unbalance is block 9, at 52072 to 52078. It has an L4 entry, so no
            // placeholder follows it.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_VOLTAGE_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_VOLTAGE_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_VOLTAGE_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_VOLTAGE_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L4", 4, MODBUSREG += 2));
            // Current unbalance is entries 40 to 43, at 52080 to 52086.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT_UNBALANCE"), LangResource.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L4", 4, MODBUSREG += 2));
            // Ripple control, at 52088 to 52094, is the last four-phase group before the single
            // readings. Its L4 entry at 52094 ends block 11.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_RIPPLE_CONTROL"), LangResource.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_RIPPLE_CONTROL"), LangResource.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_RIPPLE_CONTROL"), LangResource.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_RIPPLE_CONTROL"), LangResource.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L4", 4, MODBUSREG += 2));
            // Temperature is a single reading at 52096 with phase 1, not the total phase 5. The
            // three placeholders after it, 52098 to 52102, keep frequency at the start of the next
            // block.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TEMPERATURE"), LangResource.GetString("UNIT_TEMPERATURE"), "AVG_TEMPERATURE", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // Frequency is at 52104, followed by placeholders at 52106 to 52110. That puts current
            // L1 at 52112.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_FREQ"), LangResource.GetString("UNIT_HZ"), "AVG_FREQUENCY", 1, MODBUSREG += 2));
            // These three placeholders, entries 53 to 55, hold the current group at 52112.
            // Dropping one would move every later reading down by 2, including all totals.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // Current L1 to L4 are entries 56 to 59, at 52112 to 52118, with unit key UNIT_A.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT"), LangResource.GetString("UNIT_A"), "AVG_CURR_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT"), LangResource.GetString("UNIT_A"), "AVG_CURR_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT"), LangResource.GetString("UNIT_A"), "AVG_CURR_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_CURRENT"), LangResource.GetString("UNIT_A"), "AVG_CURR_L4", 4, MODBUSREG += 2));
            // Per-phase power readings run without gaps from 52120 to 52174. That is seven groups
            // of four with phases 1 to 4, so no placeholders are needed here.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L1", 1, MODBUSREG += 2));
            // This is active consumption L2, at 52122. The group spans 52120 to 52126.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L4", 4, MODBUSREG += 2));
            // Active supply per phase is at 52128 to 52134. Here supply follows consumption
            // directly, ahead of the reactive groups, while the PLA34 max list puts all
            // consumption groups first.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LangResource.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L4", 4, MODBUSREG += 2));
            // Inductive reactive consumption is entries 68 to 71, at 52136 to 52142, with unit key
            // UNIT_VAR.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L4", 4, MODBUSREG += 2));
            // Capacitive reactive consumption is at 52144 to 52150.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L4", 4, MODBUSREG += 2));
            // Inductive reactive supply is at 52152 to 52158.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L4", 4, MODBUSREG += 2));
            // Capacitive reactive supply is at 52160 to 52166.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L4", 4, MODBUSREG += 2));
            // Apparent power per phase, at 52168 to 52174, is the seventh and last group of the
            // run. The next entry is the first total, at 52176.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_APPARENT_POWER_PHASE"), LangResource.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_APPARENT_POWER_PHASE"), LangResource.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_APPARENT_POWER_PHASE"), LangResource.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_APPARENT_POWER_PHASE"), LangResource.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L4", 4, MODBUSREG += 2));
            // Totals use phase 5 and each takes a whole block: the reading plus three
            // placeholders. This 3-phase total active power is at 52176, and the next total starts
            // 8 addresses later, at 52184.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_ACTIVE_POWER"), LangResource.GetString("UNIT_WATT"), "AVG_TOTAL_3F_ACTIVE_POWER", 5, MODBUSREG += 2));
            // The placeholders at 52178, 52180 and 52182, entries 89 to 91, complete the block of
            // the 3-phase active total.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase inductive reactive consumption total is entry 92, at 52184 (52000 + 8 *
            // 23).
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_IND"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_CONSUMPT_IND", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase capacitive reactive consumption total is entry 96, at 52192.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_CONSUMPT_CAP", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase active supply total is entry 100, at 52200.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_ACTIVE_POWER_SUPPLY"), LangResource.GetString("UNIT_WATT"), "AVG_TOTAL_3F_ACTIVE_SUPPLY", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase inductive reactive supply total is entry 104, at 52208.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_IND"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_SUPPLY_IND", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase capacitive reactive supply total is entry 108, at 52216. Its three
            // placeholders, at 52218 to 52222, end the 3-phase total run.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_SUPPLY_CAP", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire totals begin here at 52224. They follow the same rule as the 3-phase
            // totals: one reading per block, then three placeholders.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_ACTIVE_POWER"), LangResource.GetString("UNIT_WATT"), "AVG_TOTAL_4F_ACTIVE_POWER", 5, MODBUSREG += 2));
            // These are the fillers for the 4-wire active total, at 52226 to 52230. With only two
            // fillers, each later total would sit 2 addresses below its block start.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire inductive reactive consumption total is entry 116, at 52232.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_IND"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_CONSUMPT_IND", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire capacitive reactive consumption total is entry 120, at 52240.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_CONSUMPT_CAP", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire active supply total is entry 124, at 52248.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_ACTIVE_POWER_SUPPLY"), LangResource.GetString("UNIT_WATT"), "AVG_TOTAL_4F_ACTIVE_SUPPLY", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire inductive reactive supply total is entry 128, at 52256.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_IND"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_SUPPLY_IND", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire capacitive reactive supply total is entry 132, at 52264. Its fillers
            // follow at 52266 to 52270.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_CAP"), LangResource.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_SUPPLY_CAP", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase apparent power total is at 52272 and the 4-wire one at 52280. Their
            // padding brings the next reading to 52288.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_APPARENT_POWER"), LangResource.GetString("UNIT_VA"), "AVG_TOTAL_3F_APPARENT_POWER", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire apparent power total is entry 140, at 52280. Both apparent totals come
            // after all the other power totals rather than beside them.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_APPARENT_POWER"), LangResource.GetString("UNIT_VA"), "AVG_TOTAL_4F_APPARENT_POWER", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // Distortion power per phase is entries 144 to 147, at 52288 to 52294. It returns to
            // the four-phase pattern with phases 1 to 4.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_DISTORTION_POWER"), LangResource.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_DISTORTION_POWER"), LangResource.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_DISTORTION_POWER"), LangResource.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_DISTORTION_POWER"), LangResource.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L4", 4, MODBUSREG += 2));
            // The COS_FI inductive consumption group is at 52296 to 52302. All COS_FI and power
            // factor groups share the unit key UNIT_COSFI.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L4", 4, MODBUSREG += 2));
            // The COS_FI capacitive consumption group is at 52304 to 52310.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L4", 4, MODBUSREG += 2));
            // The COS_FI inductive supply group is at 52312 to 52318.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L4", 4, MODBUSREG += 2));
            // The COS_FI capacitive supply group is entries 160 to 163, at 52320 to 52326.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_COS_FI_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L4", 4, MODBUSREG += 2));
            // Power factor inductive consumption is entries 164 to 167, at 52328 to 52334. These
            // registers are separate from the COS_FI groups above, even though the unit key is the
            // same.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L4", 4, MODBUSREG += 2));
            // Power factor capacitive consumption is at 52336 to 52342.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L4", 4, MODBUSREG += 2));
            // Power factor inductive supply is at 52344 to 52350.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L4", 4, MODBUSREG += 2));
            // Power factor capacitive supply, at 52352 to 52358, is the last per-phase group; the
            // totals follow at 52360.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L1", 1, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L2", 2, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L3", 3, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L4", 4, MODBUSREG += 2));
            // The power factor totals start at 52360. There are eight of them, four 3-phase then
            // four 4-wire, and each is followed by three placeholders. The last reading sits at
            // 52416.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_POWER_FACTOR_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_CONSUMPT_IND", 5, MODBUSREG += 2));
            // These are the fillers for the first power factor total, entry 180, at 52362 to
            // 52366.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase capacitive consumption power factor total is entry 184, at 52368. These
            // keys put POWER_FACTOR before TOTAL, unlike the AVG_TOTAL_ keys of the power totals,
            // so a lookup by key must use the text exactly as written here.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_POWER_FACTOR_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_CONSUMPT_CAP", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase inductive supply power factor total is entry 188, at 52376.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_POWER_FACTOR_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_SUPPLY_IND", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3-phase capacitive supply power factor total is entry 192, at 52384, the last of
            // the 3-phase power factor totals.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_3F_POWER_FACTOR_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_SUPPLY_CAP", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire inductive consumption power factor total is entry 196, at 52392.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_POWER_FACTOR_CONSUMPTION_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_CONSUMPT_IND", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire capacitive consumption power factor total is entry 200, at 52400.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_POWER_FACTOR_CONSUMPTION_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_CONSUMPT_CAP", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4-wire inductive supply power factor total is entry 204, at 52408.
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_POWER_FACTOR_SUPPLY_IND"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_SUPPLY_IND", 5, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            value.Add(new MeasurementValue(LangResource.GetString("VAL_TOTAL_4F_POWER_FACTOR_SUPPLY_CAP"), LangResource.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_SUPPLY_CAP", 5, MODBUSREG += 2));
            // These trailing placeholders, 52418 to 52422, close the final block. Dropping them
            // would leave 209 entries, and every earlier address would stay the same.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // This is entry 210, at 52420.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // This is entry 211, at 52422, the last Add. MODBUSREG keeps this value after return,
            // and the list count is 212.
            value.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // A new list is built on every call, so callers never share entries through this
            // method.
            return value;
        }
    }
}
