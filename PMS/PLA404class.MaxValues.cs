/*
 * Builds the ordered table of maximum-value measurements. Each entry pairs a localized label and
 * unit with a key string, an integer index and a Modbus register address. One method does all the
 * work: it resets the shared MODBUSREG counter, then appends entries in a fixed sequence, and each
 * entry takes the counter's value after adding 2. Addresses come only from an entry's position in
 * that sequence, so the order of the Add calls is the register map itself. NULL placeholders hold
 * the gaps so that later entries land on their intended addresses, and the finished list spans
 * registers 50000 through 50310.
 */
using System.Collections.Generic;

namespace PMS
{
    /// <summary>
    /// 
    /// Modbus register map of the maximum values, starting at register 50000 with two registers per value.
    /// 
    /// phases L1, L2, L3, L4 for voltage, THDU, THDI, underdeviation, overdeviation, unbalance, ripple, current, short flicker, long flicker,
    /// apparent power, distortion power, active power consumption, reactive power consumption ind, reactive power consumption cap,
    /// active power supply, reactive power supply ind, reactive power supply cap
    /// 
    /// lines L1_L2, L2_L3, L3_L1 for voltage, THDU, underdeviation, overdeviation
    /// 
    /// totals 3F and 4F for apparent power, active power, reactive power consumption ind, reactive power consumption cap, active power supply,
    /// reactive power supply ind, reactive power supply cap
    /// 
    /// unused registers are filled with NULL entries
    /// 
    /// </summary>
    /// 
    public static partial class PLA404class
    {
        /// <summary>
        /// Returns a new list on every call, so a caller can change the returned list without
        /// affecting later calls. As a side effect, MODBUSREG is left at 50310, the address of the
        /// last placeholder.
        /// </summary>
        public static List<MeasurementValue> MAX_valueList()
        {
          
             // A resource manager is created on every call over the PMS.Locale resources of this
             // assembly. Every label and unit string below is looked up through it when the list
             // is built. The key strings such as MAX_VOLT_L1 are literals and are not looked up.
             MyResourceManager LanguageManager = new MyResourceManager("PMS.Locale", System.Reflection.Assembly.GetExecutingAssembly());

            // MODBUSREG is a class-level member, not a local, so it must be reset here before any
            // entry is added; without the reset, a second call would keep numbering from where the
            // previous build stopped. The first entry takes 50000 unchanged, and every later entry
            // gets the result of MODBUSREG += 2, which is the counter after the increment.
            MODBUSREG = 50000;

            // Entries are appended in register order, so list index i corresponds to register
            // 50000 + 2*i. For example, index 8 is the first THDU entry and sits at 50000 + 16 =
            // 50016.
            List<MeasurementValue> PLA404_MAX_valueList = new List<MeasurementValue>();


            // Phase voltage maxima for L1 through L4 occupy 50000, 50002, 50004 and 50006. Only
            // this first entry passes MODBUSREG without an increment, since every later address
            // argument is a compound assignment.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_VOLT_L1", 1, MODBUSREG));
            // The compound assignment both advances the shared counter and yields the new value,
            // so this entry gets 50002 and the next line starts from 50002.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_VOLT_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_VOLT_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_VOLT_L4", 4, MODBUSREG += 2));

            // Line-to-line voltages use indexes 1 to 3 for the pairs L1_L2, L2_L3 and L3_L1, at
            // registers 50008, 50010 and 50012.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_VOLT_L1_L2", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_VOLT_L2_L3", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_VOLT_L3_L1", 3, MODBUSREG += 2));

            // This placeholder uses the shorter constructor with no key string and index 0, yet it
            // still consumes a register pair (50014). That pads the three line entries out to four
            // slots, so the THDU block starts at 50016.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Phase THDU maxima for L1 to L4 sit at registers 50016 to 50022 and use the
            // percentage unit.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_THDU"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_THDU"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_THDU"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_THDU"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L4", 4, MODBUSREG += 2));

            // Line THDU maxima for the three pairs are at 50024, 50026 and 50028.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_THDU"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L1_L2", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_THDU"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L2_L3", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_THDU"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_VOLT_THDU_L3_L1", 3, MODBUSREG += 2));

            // Gap at 50030 after the three line THDU entries. Removing it would shift every later
            // address down by 2; THDI L1, for example, would move from 50032 to 50030.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Current THDI has phase entries only, L1 to L4 at 50032 through 50038, and no line
            // block or padding follows it.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_THDI"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_THDI"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_THDI"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_THDI"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_CURR_THDI_L4", 4, MODBUSREG += 2));


            // Phase underdeviation maxima in volts, registers 50040 to 50046.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L4", 4, MODBUSREG += 2));

            // Phase overdeviation maxima follow directly at 50048 to 50054, with the same index
            // sequence 1 to 4.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L4", 4, MODBUSREG += 2));


            // Line underdeviation maxima for the three pairs are at 50056, 50058 and 50060,
            // indexed 1 to 3 like the other line blocks.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L1_L2", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L2_L3", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_UNDERDEVIATION_L3_L1", 3, MODBUSREG += 2));

            // Placeholder at 50062, so the line overdeviation block begins on its own four-slot
            // boundary at 50064.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Line overdeviation maxima are at 50064, 50066 and 50068.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L1_L2", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L2_L3", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"), LanguageManager.GetString("UNIT_V"), "MAX_OVERDEVIATION_L3_L1", 3, MODBUSREG += 2));

            // Placeholder at 50070. After it, every block is a run of four phase entries, starting
            // with voltage unbalance at 50072.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Voltage unbalance maxima for L1 to L4 are at 50072 to 50078, with the percentage
            // unit.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_VOLTAGE_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_VOLTAGE_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_VOLTAGE_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_VOLTAGE_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_VOLT_L4", 4, MODBUSREG += 2));


            // Current unbalance maxima are at 50080 to 50086, also with the percentage unit.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT_UNBALANCE"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_UNBALANCE_CURR_L4", 4, MODBUSREG += 2));


            // Ripple control maxima are at 50088 to 50094 and are labeled with the volt unit.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_RIPPLE_CONTROL"), LanguageManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_RIPPLE_CONTROL"), LanguageManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_RIPPLE_CONTROL"), LanguageManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_RIPPLE_CONTROL"), LanguageManager.GetString("UNIT_V"), "MAX_RIPPLE_CONTROL_L4", 4, MODBUSREG += 2));

            // Current maxima in amperes are at 50096 to 50102.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT"), LanguageManager.GetString("UNIT_A"), "MAX_CURR_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT"), LanguageManager.GetString("UNIT_A"), "MAX_CURR_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT"), LanguageManager.GetString("UNIT_A"), "MAX_CURR_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_CURRENT"), LanguageManager.GetString("UNIT_A"), "MAX_CURR_L4", 4, MODBUSREG += 2));


            // Short flicker maxima are at 50104 to 50110.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_SHORT_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_SHORT_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_SHORT_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_SHORT_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_SHORT_L4", 4, MODBUSREG += 2));


            // Long flicker maxima are at 50112 to 50118.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LONG_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LONG_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LONG_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_LONG_FLICKER"), LanguageManager.GetString("UNIT_PERCENTAGE"), "MAX_FLICKER_LONG_L4", 4, MODBUSREG += 2));


            // Per-phase apparent power maxima in VA are at 50120 to 50126.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_APPARENT_POWER_PHASE"), LanguageManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_APPARENT_POWER_PHASE"), LanguageManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_APPARENT_POWER_PHASE"), LanguageManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_APPARENT_POWER_PHASE"), LanguageManager.GetString("UNIT_VA"), "MAX_APPARENT_POWER_L4", 4, MODBUSREG += 2));


            // Distortion power maxima are at 50128 to 50134 and are labeled with the watt unit
            // string.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_DISTORTION_POWER"), LanguageManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_DISTORTION_POWER"), LanguageManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_DISTORTION_POWER"), LanguageManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_DISTORTION_POWER"), LanguageManager.GetString("UNIT_WATT"), "MAX_DISTORTION_POWER_L4", 4, MODBUSREG += 2));


            // Active power consumption per phase is at 50136 to 50142.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_CONSUMPT_L4", 4, MODBUSREG += 2));


            // Inductive reactive power consumption per phase is at 50144 to 50150, in var.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_IND_L4", 4, MODBUSREG += 2));


            // Capacitive reactive power consumption per phase is at 50152 to 50158.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_CONSUMPT_CAP_L4", 4, MODBUSREG += 2));


            // Active power supply per phase is at 50160 to 50166.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"), LanguageManager.GetString("UNIT_WATT"), "MAX_ACTIVE_POWER_SUPPLY_L4", 4, MODBUSREG += 2));


            // Inductive reactive power supply per phase is at 50168 to 50174.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_IND_L4", 4, MODBUSREG += 2));


            // Capacitive reactive power supply per phase is at 50176 to 50182, the last block of
            // four phase entries.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L1", 1, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L2", 2, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L3", 3, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_REACT_POWER_SUPPLY_CAP_L4", 4, MODBUSREG += 2));

            // Temperature is a single value at 50184 with index 1 and no per-phase siblings; the
            // three following placeholders give it a full four-slot group.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TEMPERATURE"), LanguageManager.GetString("UNIT_TEMPERATURE"), "MAX_TEMPERATURE", 1, MODBUSREG += 2));
            
            // Placeholders at 50186, 50188 and 50190 fill the three slots after temperature, so
            // frequency lands at 50192.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Second and third of the three padding slots after temperature, at 50188 and 50190.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // Frequency is another single value, at 50192, with index 1, and it is followed by
            // three more placeholders.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_FREQ"), LanguageManager.GetString("UNIT_HZ"), "MAX_FREQUENCY", 1, MODBUSREG += 2));
            
            // Padding at 50194, 50196 and 50198 brings the counter to 50198, so the totals section
            // opens at 50200.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));


            // From here each total occupies one four-slot group: one real entry followed by three
            // placeholders, which is 8 registers per total. Every total passes 5 as the integer
            // argument instead of a phase or line index. The 3F apparent power total sits at
            // 50200.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_3F_APPARENT_POWER"), LanguageManager.GetString("UNIT_VA"), "MAX_TOTAL_3F_APPARENT_POWER", 5, MODBUSREG += 2));
            // Three unused pairs, 50202 to 50206, complete the 3F apparent power group.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4F apparent power total at 50208 comes right after the 3F one, while the other
            // 4F totals are grouped after all the 3F totals. Inserting a total anywhere in this
            // section moves every following address by 8.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_4F_APPARENT_POWER"), LanguageManager.GetString("UNIT_VA"), "MAX_TOTAL_4F_APPARENT_POWER", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3F active power total is at 50216, and its padding runs to 50222.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_3F_ACTIVE_POWER"), LanguageManager.GetString("UNIT_WATT"), "MAX_TOTAL_3F_ACTIVE_POWER", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3F inductive reactive consumption total is at 50224.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_CONSUMPT_IND", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3F capacitive reactive consumption total is at 50232.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_CONSUMPT_CAP", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3F active supply total is at 50240.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_3F_ACTIVE_POWER_SUPPLY"), LanguageManager.GetString("UNIT_WATT"), "MAX_TOTAL_3F_ACTIVE_SUPPLY", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3F inductive reactive supply total is at 50248.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_SUPPLY_IND", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 3F capacitive reactive supply total is at 50256, the last 3F group, followed by
            // padding through 50262.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_3F_REACTIVE_SUPPLY_CAP", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4F totals resume with active power at 50264, in the same order as the 3F run:
            // active, reactive consumption ind and cap, active supply, then reactive supply ind
            // and cap.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_4F_ACTIVE_POWER"), LanguageManager.GetString("UNIT_WATT"), "MAX_TOTAL_4F_ACTIVE_POWER", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4F inductive reactive consumption total is at 50272.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_CONSUMPT_IND", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4F capacitive reactive consumption total is at 50280.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_CONSUMPTION_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_CONSUMPT_CAP", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4F active supply total is at 50288.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_4F_ACTIVE_POWER_SUPPLY"), LanguageManager.GetString("UNIT_WATT"), "MAX_TOTAL_4F_ACTIVE_SUPPLY", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4F inductive reactive supply total is at 50296.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_IND"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_SUPPLY_IND", 5, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            // The 4F capacitive reactive supply total is at 50304.
            PLA404_MAX_valueList.Add(new MeasurementValue(LanguageManager.GetString("VAL_TOTAL_4F_REACTIVE_POWER_SUPPLY_CAP"), LanguageManager.GetString("UNIT_VAR"), "MAX_TOTAL_4F_REACTIVE_SUPPLY_CAP", 5, MODBUSREG += 2));
            // The final three placeholders, at 50306, 50308 and 50310, close the last group. 50310
            // is the value MODBUSREG keeps after the method returns.
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));
            PLA404_MAX_valueList.Add(new MeasurementValue("NULL", "NULL", 0, MODBUSREG += 2));

            // Placeholders are returned alongside the real measurements rather than filtered out,
            // so list position stays aligned with register address. The list holds 156 entries: 76
            // per-phase, 12 line-pair, 2 single and 14 total entries, plus 52 NULL entries.
            return PLA404_MAX_valueList;

        }
    }
}
