/*
 * Builds an ordered list that pairs each averaged measurement with a Modbus register address,
 * starting at register 52000. AVG_valueList creates a resource manager for labels and units and
 * resets the class-wide MODBUSREG counter. It then appends 212 MeasurementValue entries in a fixed
 * order, each placed two registers after the one before it. Entries named "NULL" reserve address
 * slots so that every group of values begins at its intended address. The method leaves MODBUSREG
 * at 52422, the last address it assigned, and returns a new list whose order matches ascending
 * register addresses.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PMS
{
    // MODBUS

    public static partial class PLA44class
    {
        /// <summary>
        /// create avg LCD-Addresslist
        /// </summary>
        public static List<MeasurementValue> AVG_valueList()
        {
            // A new resource manager is built on every call, using the PMS.Locale base name and
            // the executing assembly. Every label and unit below that is not a literal string
            // comes from rm.GetString with a fixed key, so those keys refer to entries in that
            // resource set. Renaming a key here without renaming it there breaks the link.
            MyResourceManager rm = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());

            // Startaddress for modbus
            MODBUSREG = 52000;

            // A fresh list is created on every call and handed to the caller, so callers never
            // share it through this method. Entries are appended in ascending address order, so
            // the entry at index n has address 52000 + 2n. For example, index 3 (AVG_VOLT_L4) sits
            // at 52006 and index 211 at 52422.
            List<MeasurementValue> avgList = new List<MeasurementValue>();
            // Voltage ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_VOLT_L1", 1, (ushort) MODBUSREG));
            // MODBUSREG += 2 is an assignment expression whose value is the updated counter. This
            // entry therefore gets 52002, and the counter keeps that value for the next line. The
            // first entry used 52000 without incrementing. Because every later line works the same
            // way, inserting, deleting or reordering any line moves the address of every entry
            // after it by two.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_VOLT_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_VOLT_L3", 3, (ushort) (MODBUSREG += 2)));
            // The integer argument before the address follows the phase suffix of the key: 1 to 4
            // for L1 to L4. For line-to-line pairs it is 1 to 3 (L1_L2, L2_L3, L3_L1), for totals
            // it is 5, and for placeholders it is 0. This entry, L4, lands at 52006.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_VOLT_L4", 4, (ushort) (MODBUSREG += 2)));
            // Line-to-line voltages keep UNIT_V but use a different label key and restart the
            // integer at 1. This group of three takes 52008, 52010 and 52012.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_VOLT_L1_L2", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_VOLT_L2_L3", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_VOLT_L3_L1", 3, (ushort) (MODBUSREG += 2)));
            // Placeholder built with the shorter constructor: name and unit "NULL", integer 0 and
            // no key string. It occupies 52014, which makes the voltage group eight slots long so
            // the THDU group starts at 52016. Removing it would shift all 204 later entries down
            // by two.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Voltage THDU ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_THDU"), rm.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L1", 1, (ushort) (MODBUSREG += 2)));
            // Phase THDU values for L1 to L4 take 52016 to 52022 and use the percentage unit key
            // rather than volts.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_THDU"), rm.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_THDU"), rm.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_THDU"), rm.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L4", 4, (ushort) (MODBUSREG += 2)));
            // The three line-to-line THDU entries pass a fixed label text directly instead of a
            // resource key. Their label therefore stays the same whatever resources rm loads,
            // while their unit still comes from rm. They occupy 52024, 52026 and 52028.
            avgList.Add(new MeasurementValue("Avg Voltage THDU line", rm.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L1_L2", 1, (ushort) (MODBUSREG += 2)));            
            avgList.Add(new MeasurementValue("Avg Voltage THDU line", rm.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L2_L3", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("Avg Voltage THDU line", rm.GetString("UNIT_PERCENTAGE"), "AVG_VOLT_THDU_L3_L1", 3, (ushort) (MODBUSREG += 2)));
            // Pads the THDU group to eight slots at 52030, so the current THDI group begins at
            // 52032.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Current THDU ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"), rm.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L1", 1, (ushort) (MODBUSREG += 2)));
            // The THDI group has four phase entries, 52032 to 52038, and no placeholder. Its four
            // entries already fill a full group, so the deviation entries start directly at 52040.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"), rm.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"), rm.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"), rm.GetString("UNIT_PERCENTAGE"), "AVG_CURR_THDI_L4", 4, (ushort) (MODBUSREG += 2)));

            // Phase under/overdeviation ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L1", 1, (ushort) (MODBUSREG += 2)));
            // Phase under-deviation L1 to L4 takes 52040 to 52046. The over-deviation entries that
            // follow continue at 52048, and their integer restarts at 1.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L4", 4, (ushort) (MODBUSREG += 2)));
            // The integer restarts at 1 while the address keeps counting, so the integer alone
            // does not identify an entry; the key string or the address does. This entry is at
            // 52048.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_OVERDEVIATION_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_OVERDEVIATION_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_OVERDEVIATION_L3", 3, (ushort) (MODBUSREG += 2)));
            // At 52054 this entry closes the eight-entry phase deviation group. The line-to-line
            // deviation entries begin at 52056.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_OVERDEVIATION_L4", 4, (ushort) (MODBUSREG += 2)));            

            // Lineline under/overdeviation ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L1_L2", 1, (ushort) (MODBUSREG += 2)));
            // Line-to-line under-deviation uses three entries at 52056, 52058 and 52060, followed
            // by one placeholder. This is the same three-values-plus-padding layout as the
            // line-to-line voltages.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L2_L3", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_UNDERDEVIATION_L3_L1", 3, (ushort) (MODBUSREG += 2)));
            // Placeholder at 52062 makes the under-deviation set four slots long, so the
            // over-deviation set starts at 52064.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_OVERDEVIATION_L1_L2", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_OVERDEVIATION_L2_L3", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), rm.GetString("UNIT_V"), "AVG_OVERDEVIATION_L3_L1", 3, (ushort) (MODBUSREG += 2)));
            // Placeholder at 52070 after the three over-deviation entries (52064 to 52068).
            // Without it, the unbalance group would begin at 52070 instead of 52072.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Unbalance ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_VOLTAGE_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L1", 1, (ushort) (MODBUSREG += 2)));
            // Voltage unbalance L1 to L4 takes 52072 to 52078, and current unbalance L1 to L4
            // follows at 52080 to 52086. Both are in percent.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_VOLTAGE_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_VOLTAGE_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_VOLTAGE_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_VOLT_L4", 4, (ushort) (MODBUSREG += 2)));
            // Current unbalance restarts the integer at 1 at address 52080 and fills the
            // eight-slot unbalance group without a placeholder.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"), rm.GetString("UNIT_PERCENTAGE"), "AVG_UNBALANCE_CURR_L4", 4, (ushort) (MODBUSREG += 2)));

            // Ripple control signal ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_RIPPLE_CONTROL"), rm.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L1", 1, (ushort) (MODBUSREG += 2)));
            // Ripple control entries L1 to L4 take 52088 to 52094 and use the volt unit key.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_RIPPLE_CONTROL"), rm.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_RIPPLE_CONTROL"), rm.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_RIPPLE_CONTROL"), rm.GetString("UNIT_V"), "AVG_RIPPLE_CONTROL_L4", 4, (ushort) (MODBUSREG += 2)));

            // Temperature ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TEMPERATURE"), rm.GetString("UNIT_TEMPERATURE"), "AVG_TEMPERATURE", 1, (ushort) (MODBUSREG += 2)));
            // Temperature is a single value at 52096. These three placeholders fill 52098, 52100
            // and 52102, so frequency starts at 52104. Every single-value total further down
            // follows the same pattern of one value plus three placeholders.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Frequency ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_FREQ"), rm.GetString("UNIT_HZ"), "AVG_FREQUENCY", 1, (ushort) (MODBUSREG += 2)));
            // Frequency sits at 52104, and its three placeholders take 52106 to 52110.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Current ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"), rm.GetString("UNIT_A"), "AVG_CURR_L1", 1, (ushort) (MODBUSREG += 2)));
            // Phase currents L1 to L4 take 52112 to 52118, with the ampere unit key.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"), rm.GetString("UNIT_A"), "AVG_CURR_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"), rm.GetString("UNIT_A"), "AVG_CURR_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"), rm.GetString("UNIT_A"), "AVG_CURR_L4", 4, (ushort) (MODBUSREG += 2)));

            // Active Power ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L1", 1, (ushort) (MODBUSREG += 2)));
            // Active power consumption L1 to L4 takes 52120 to 52126. Active power supply L1 to L4
            // follows at 52128 to 52134. Both use the watt unit key.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_CONSUMPT_L4", 4, (ushort) (MODBUSREG += 2)));
            // Supply entries restart the integer at 1 at address 52128.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), rm.GetString("UNIT_WATT"), "AVG_ACTIVE_POWER_SUPPLY_L4", 4, (ushort) (MODBUSREG += 2)));

            // Ractive Power ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L1", 1, (ushort) (MODBUSREG += 2)));
            // Reactive power has four sets of four entries: consumption inductive (52136 to
            // 52142), consumption capacitive (52144 to 52150), supply inductive (52152 to 52158)
            // and supply capacitive (52160 to 52166). All use the var unit key.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_IND_L4", 4, (ushort) (MODBUSREG += 2)));
            // Consumption capacitive L1 starts at 52144 with the integer back at 1.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_CONSUMPT_CAP_L4", 4, (ushort) (MODBUSREG += 2)));
            // Supply inductive L1 starts at 52152.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_IND_L4", 4, (ushort) (MODBUSREG += 2)));
            // Supply capacitive L1 starts at 52160. The set ends at 52166.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), rm.GetString("UNIT_VAR"), "AVG_REACT_POWER_SUPPLY_CAP_L4", 4, (ushort) (MODBUSREG += 2)));

            // Apparent Power ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_APPARENT_POWER_PHASE"), rm.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L1", 1, (ushort) (MODBUSREG += 2)));
            // Apparent power L1 to L4 takes 52168 to 52174, with the VA unit key.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_APPARENT_POWER_PHASE"), rm.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_APPARENT_POWER_PHASE"), rm.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_APPARENT_POWER_PHASE"), rm.GetString("UNIT_VA"), "AVG_APPARENT_POWER_L4", 4, (ushort) (MODBUSREG += 2)));

            //Total active power ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_ACTIVE_POWER"), rm.GetString("UNIT_WATT"), "AVG_TOTAL_3F_ACTIVE_POWER", 5, (ushort) (MODBUSREG += 2)));
            // Totals pass 5 as the integer instead of a phase number. The 3F active power total is
            // at 52176, and these placeholders pad 52178 to 52182.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            //Total reactive Power ----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_IND"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_CONSUMPT_IND", 5, (ushort) (MODBUSREG += 2)));
            // The 3F inductive consumption total sits at 52184, and its placeholders take 52186 to
            // 52190.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            // The 3F capacitive consumption total is at 52192, and its placeholders run to 52198.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_CAP"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_CONSUMPT_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            //Total active power supply---
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_ACTIVE_POWER_SUPPLY"), rm.GetString("UNIT_WATT"), "AVG_TOTAL_3F_ACTIVE_SUPPLY", 5, (ushort) (MODBUSREG += 2)));
            // The 3F active supply total sits at 52200, and its placeholders take 52202 to 52206.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            //Total reactive Power supply---
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_IND"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_SUPPLY_IND", 5, (ushort) (MODBUSREG += 2)));
            // The 3F inductive reactive supply total sits at 52208, and its placeholders take
            // 52210 to 52214.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            // The 3F capacitive reactive supply total is at 52216, and its padding ends at 52222.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_CAP"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_3F_REACTIVE_SUPPLY_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Total 4F active Power -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_ACTIVE_POWER"), rm.GetString("UNIT_WATT"), "AVG_TOTAL_4F_ACTIVE_POWER", 5, (ushort) (MODBUSREG += 2)));
            // The 4F totals repeat the 3F layout, starting at 52224 with active power. These
            // placeholders take 52226 to 52230.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Total 4F reactive Power  -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_IND"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_CONSUMPT_IND", 5, (ushort) (MODBUSREG += 2)));
            // The 4F inductive reactive consumption total sits at 52232, and its placeholders take
            // 52234 to 52238.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            // The 4F capacitive reactive consumption total is at 52240, and its padding ends at
            // 52246.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_CAP"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_CONSUMPT_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Total 4F active Power supply  -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_ACTIVE_POWER_SUPPLY"), rm.GetString("UNIT_WATT"), "AVG_TOTAL_4F_ACTIVE_SUPPLY", 5, (ushort) (MODBUSREG += 2)));
            // The 4F active supply total sits at 52248, and its placeholders take 52250 to 52254.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Total 4F reactive Power supply -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_IND"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_SUPPLY_IND", 5, (ushort) (MODBUSREG += 2)));
            // The 4F inductive reactive supply total sits at 52256, and its placeholders take
            // 52258 to 52262.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            // The 4F capacitive reactive supply total is at 52264, and its padding ends at 52270.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_CAP"), rm.GetString("UNIT_VAR"), "AVG_TOTAL_4F_REACTIVE_SUPPLY_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Total 3F apparent power -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_APPARENT_POWER"), rm.GetString("UNIT_VA"), "AVG_TOTAL_3F_APPARENT_POWER", 5, (ushort) (MODBUSREG += 2)));
            // The 3F apparent power total sits at 52272, and its placeholders take 52274 to 52278.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Total 4F apparent power -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_APPARENT_POWER"), rm.GetString("UNIT_VA"), "AVG_TOTAL_4F_APPARENT_POWER", 5, (ushort) (MODBUSREG += 2)));
            // The 4F apparent power total sits at 52280, and its placeholders take 52282 to 52286.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Distortion Power -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_DISTORTION_POWER"), rm.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L1", 1, (ushort) (MODBUSREG += 2)));
            // Distortion power L1 to L4 takes 52288 to 52294, and these are phase entries numbered
            // 1 to 4 again.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_DISTORTION_POWER"), rm.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_DISTORTION_POWER"), rm.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_DISTORTION_POWER"), rm.GetString("UNIT_WATT"), "AVG_DISTORTION_POWER_L4", 4, (ushort) (MODBUSREG += 2)));

            // Cos fi Consumption ind -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L1", 1, (ushort) (MODBUSREG += 2)));
            // Sixteen cos fi entries run from 52296 to 52326 in four sets of four: consumption
            // inductive, consumption capacitive, supply inductive and supply capacitive. Each set
            // is numbered 1 to 4.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_IND_L4", 4, (ushort) (MODBUSREG += 2)));
            // Consumption capacitive starts at 52304.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_CONSUMPT_CAP_L4", 4, (ushort) (MODBUSREG += 2)));
            // Supply inductive starts at 52312.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_IND_L4", 4, (ushort) (MODBUSREG += 2)));
            // Supply capacitive starts at 52320 and ends at 52326.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_COS_FI_SUPPLY_CAP_L4", 4, (ushort) (MODBUSREG += 2)));

            // Power factor -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L1", 1, (ushort) (MODBUSREG += 2)));
            // Power factor repeats the cos fi layout and the UNIT_COSFI unit key across 52328 to
            // 52358. Its sets begin at 52328, 52336, 52344 and 52352.
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_IND_L4", 4, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_CONSUMPT_CAP_L4", 4, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_IND_L4", 4, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L1", 1, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L2", 2, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L3", 3, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_SUPPLY_CAP_L4", 4, (ushort) (MODBUSREG += 2)));

            // Total power factor 3f consumption-----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_CONSUMPT_IND", 5, (ushort) (MODBUSREG += 2)));
            // The four 3F total power factor values sit at 52360, 52368, 52376 and 52384. Each is
            // followed by three placeholders, so the group ends at 52390.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_CONSUMPT_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_SUPPLY_IND", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_3F_SUPPLY_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Total power factor 4f consumption -----
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_POWER_FACTOR_CONSUMPTION_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_CONSUMPT_IND", 5, (ushort) (MODBUSREG += 2)));
            // The four 4F total power factor values sit at 52392, 52400, 52408 and 52416, each
            // padded by three placeholders.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_POWER_FACTOR_CONSUMPTION_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_CONSUMPT_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_POWER_FACTOR_SUPPLY_IND"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_SUPPLY_IND", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_4F_POWER_FACTOR_SUPPLY_CAP"), rm.GetString("UNIT_COSFI"), "AVG_POWER_FACTOR_TOTAL_4F_SUPPLY_CAP", 5, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));
            // The last entry is a placeholder at 52422, making 212 entries in all. After this line
            // MODBUSREG holds 52422, and any code that reads the counter later sees that value
            // until the next call resets it to 52000.
            avgList.Add(new MeasurementValue("NULL", "NULL", 0, (ushort) (MODBUSREG += 2)));

            // Returns the list built on this call. The ushort casts keep every value here, because
            // the highest address, 52422, is below 65535. If the start were raised by more than
            // 13113, the later addresses would wrap in an unchecked context.
            return avgList;
        }
    }
}
