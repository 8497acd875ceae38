/*
 * Builds the list of maximum-value readings for PLA34 as MeasurementValue entries. Each entry has
 * a label and unit looked up through MyResourceManager, a text key, a phase number and a register
 * address. The method resets the class-level MODBUSREG counter and then adds entries in a fixed
 * order, advancing the counter by 2 for every entry after the first. Placeholder entries fill
 * slots that carry no reading, so groups keep to blocks of four and totals land on fixed
 * addresses. Nothing is read from a device here; the method only builds the layout and returns it.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PMS
{
    public static partial class PLA34class
    {

        /// <summary>
        /// Builds the PLA34 max-value list, one entry per register slot. Entry n (counting from
        /// zero) always sits at address 50000 + 2n. List position and register address therefore
        /// move together. The list holds 155 entries, at addresses 50000 to 50308.
        /// </summary>
        public static List<MeasurementValue> MAX_valueList()
        {
            // Names and units are looked up once per call. The returned entries hold the strings
            // as they resolved at that moment.
            var resources = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());

            //配置PLA34 3相4线 modbus寄存器
            MODBUSREG = 50000;

            // MODBUSREG is a class-level value, and it was reset to 50000 just above, so each call
            // restarts the sequence. When the method returns, MODBUSREG holds 50308, the last
            // entry's address, not the start address.
            List<MeasurementValue> PLA34_putList = new List<MeasurementValue>();
            // The first entry takes the start address unchanged. Every later entry uses MODBUSREG
            // += 2, whose value is the already incremented address. So L1 gets 50000, L2 gets
            // 50002 and L3 gets 50004.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_VOLT_L1", 1, MODBUSREG));
            // The phase argument is passed through and plays no part in the address; only the
            // position of the Add call decides it. L2 is entry 1, so 50000 + 2 * 1 = 50002.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_VOLT_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_VOLT_L3", 3, MODBUSREG+=2));
            // This placeholder has phase 0 and no key, and only uses up address 50006. Deleting it
            // would shift every later reading down by 2, and each name would then be paired with
            // its neighbour's register.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Each group of four uses 8 addresses, so group g starts at 50000 + 8g. This
            // line-voltage group is group 1 and starts at 50008.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_VOLT_L1_L2", 1, MODBUSREG+=2));
            // Line-to-line readings reuse phases 1, 2 and 3 for L1_L2, L2_L3 and L3_L1, so a phase
            // number alone does not tell a phase reading from a line reading; the label and key
            // do. L2_L3 is entry 5, at 50010.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_VOLT_L2_L3", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_VOLT_L3_L1", 3, MODBUSREG+=2));
            // This placeholder at 50014 closes group 1. Without it, phase THDU L1 below would move
            // from 50016 to 50014, and every later entry would shift with it.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Group 2 is entries 8 to 11, at 50016 to 50022. The unit key here is UNIT_PERCENTAGE
            // rather than UNIT_V, but the address pattern is the same as in the voltage groups.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_THDU"), resources.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_THDU"), resources.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_THDU"), resources.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Group 3 is line-to-line THDU, entries 12 to 14 at 50024 to 50028. Its placeholder at
            // 50030 makes the current THDI block begin at 50032.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_THDU"), resources.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L1_L2", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_THDU"), resources.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L2_L3", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_THDU"), resources.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L3_L1", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Current-type groups put a real reading with phase 4 in the fourth slot instead of a
            // placeholder. Here L1 is at 50032 and L4 at 50038.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_THDI"), resources.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L1", 1, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_THDI"), resources.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_THDI"), resources.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_THDI"), resources.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L4", 4, MODBUSREG+=2));

            // Group 5 is phase underdeviation, at 50040 to 50046. Only three phases are read here,
            // so the fourth slot, at 50046, is again a placeholder.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Group 6 is phase overdeviation, entries 24 to 27, at 50048 to 50054.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_OVERDEVIATION_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_OVERDEVIATION_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_OVERDEVIATION_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Group 7 is line-to-line underdeviation, at 50056 to 50062. The keys name the line
            // pairs, while the phase numbers still run 1 to 3.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L1_L2", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L2_L3", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L3_L1", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Group 8 is line-to-line overdeviation, at 50064 to 50070.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_OVERDEVIATION_L1_L2", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_OVERDEVIATION_L2_L3", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), resources.GetString("UNIT_V"), "MAX_OVERDEVIATION_L3_L1", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Group 9 is voltage unbalance, at 50072 to 50078. Unlike current unbalance in the
            // next group, it has three readings and a placeholder in slot four.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_VOLTAGE_UNBALANCE"), resources.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_VOLTAGE_UNBALANCE"), resources.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_VOLTAGE_UNBALANCE"), resources.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // This group uses the same four-phase layout, at 50080 to 50086.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_UNBALANCE"), resources.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_UNBALANCE"), resources.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_UNBALANCE"), resources.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT_UNBALANCE"), resources.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L4", 4, MODBUSREG+=2));

            // Group 11 is ripple control, entries 44 to 47 at 50088 to 50094. It has three
            // readings, and its placeholder sits at 50094.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_RIPPLE_CONTROL"), resources.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_RIPPLE_CONTROL"), resources.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_RIPPLE_CONTROL"), resources.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // These are four readings with no placeholder, at 50096 to 50102.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT"), resources.GetString("UNIT_A"), "MAX_CURR_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT"), resources.GetString("UNIT_A"), "MAX_CURR_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT"), resources.GetString("UNIT_A"), "MAX_CURR_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_CURRENT"), resources.GetString("UNIT_A"), "MAX_CURR_L4", 4, MODBUSREG+=2));

            // Group 13 is short-term flicker, at 50104 to 50110. L1 is entry 52, so 50000 + 2 * 52
            // = 50104.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_SHORT_FLICKER"), resources.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_SHORT_FLICKER"), resources.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_SHORT_FLICKER"), resources.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 14 is long-term flicker, at 50112 to 50118. The blank lines around these
            // groups do not affect the layout; only the Add calls count.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LONG_FLICKER"), resources.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LONG_FLICKER"), resources.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_LONG_FLICKER"), resources.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 15 is per-phase apparent power, with unit key UNIT_VA, at 50120 to 50126.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_APPARENT_POWER_PHASE"), resources.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_APPARENT_POWER_PHASE"), resources.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_APPARENT_POWER_PHASE"), resources.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 16 is distortion power, at 50128 to 50134. Its unit key is UNIT_WATT, the same
            // key the active power groups use.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_DISTORTION_POWER"), resources.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_DISTORTION_POWER"), resources.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_DISTORTION_POWER"), resources.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 17 is active power drawn per phase, at 50136 to 50142.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), resources.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), resources.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), resources.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 18 is inductive reactive consumption, at 50144 to 50150, with unit key
            // UNIT_VAR.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 19 is capacitive reactive consumption, at 50152 to 50158.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 20 is active power supplied per phase, at 50160 to 50166. In this list the
            // supply groups come after all the consumption groups.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), resources.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), resources.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), resources.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 21 is inductive reactive supply, at 50168 to 50174.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Group 22 is capacitive reactive supply, at 50176 to 50182, and it is the last
            // per-phase group. Its placeholder at 50182 leaves temperature at 50184, the start of
            // group 23.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L1", 1, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L2", 2, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), resources.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L3", 3, MODBUSREG+=2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            //温度
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TEMPERATURE"), resources.GetString("UNIT_TEMPERATURE"), "MAX_TEMPERATURE", 1, MODBUSREG += 2));
            // Temperature sits at 50184 with phase 1. These three placeholders, at 50186, 50188
            // and 50190, fill the rest of group 23. Frequency, added next, therefore lands at
            // 50192, the start of group 24 (50000 + 8 * 24).
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            //频率
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_FREQ"), resources.GetString("UNIT_HZ"), "MAX_FREQUENCY", 1, MODBUSREG += 2));


            // These three placeholders fill 50194 to 50198, so the first three-phase total starts
            // at 50200.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // This is the second of the three fillers after frequency, at 50196.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // This is the last filler before the totals, at 50198. Removing any of the three
            // fillers would move the apparent power total off 50200.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Three-phase totals use phase 5 rather than 1 to 4. This one is at 50200.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TOTAL_3F_APPARENT_POWER"), resources.GetString("UNIT_VA"), "MAX_TOTAL_3F_APPARENT_POWER", 5, MODBUSREG+=2));


            // Seven placeholders, at 50202 to 50214, come before the total active power, which
            // lands at 50216.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // This is entry 107, at 50214, the last of the seven fillers. The total that follows
            // is entry 108 at 50216, which again falls on a block start (50000 + 8 * 27).
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // From here on, each total is followed by three placeholders, so the totals sit 8
            // apart: 50216, 50224, 50232, 50240, 50248 and 50256. Adding or removing a placeholder
            // between two totals moves every later total by 2.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TOTAL_3F_ACTIVE_POWER"), resources.GetString("UNIT_WATT"), "MAX_TOTAL_3F_ACTIVE_POWER", 5, MODBUSREG+=2));


            // Each total is followed by three placeholders, here at 50218 to 50222. They keep that
            // total alone in its block of four.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // The inductive reactive consumption total is entry 112, at 50224. Like every total,
            // it passes phase 5.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_IND"), resources.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_CONSUMPT_IND", 5, MODBUSREG+=2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // The capacitive reactive consumption total is entry 116, at 50232.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_CAP"), resources.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_CONSUMPT_CAP", 5, MODBUSREG+=2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // The active power supply total is entry 120, at 50240. It has no blank line above it,
            // which makes no difference to its address.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TOTAL_3F_ACTIVE_POWER_SUPPLY"), resources.GetString("UNIT_WATT"), "MAX_TOTAL_3F_ACTIVE_SUPPLY", 5, MODBUSREG+=2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // The inductive reactive supply total is entry 124, at 50248.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_IND"), resources.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_SUPPLY_IND", 5, MODBUSREG+=2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // The capacitive reactive supply total is entry 128, at 50256. It is the last entry
            // that carries a real reading; every later entry is a placeholder.
            PLA34_putList.Add(new MeasurementValue(resources.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_CAP"), resources.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_SUPPLY_CAP", 5, MODBUSREG+=2));


            // These trailing placeholders run from 50258 to 50308 and bring the list to 155
            // entries. Removing them changes the list length and the final MODBUSREG value, but no
            // earlier address.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // This is entry 130, at 50260.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // From here the fillers run without blank lines. This one is entry 131, at 50262, and
            // the run ends at entry 154.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // This is entry 154 at 50308, the final Add. After it MODBUSREG equals 50308, and the
            // list count is 155, one more than this index.
            PLA34_putList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Placeholders are returned along with the real readings. They can be told apart by
            // the "NULL" name and phase 0.
            return PLA34_putList;
        }



    }
}
