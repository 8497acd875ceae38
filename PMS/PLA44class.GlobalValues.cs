/*
 * Builds the full list of PLA44 measurement values, each pairing a label, a key, a slot number, a
 * tree path and a Modbus register number. A single method walks one counter through the register
 * map: fixed readings start at 40001, harmonic tables are generated in nested loops from 40281,
 * and energy values start at 55000. The counter, MODBUSREG, is declared outside the method, so the
 * method sets it before each section and leaves it at 55020 when it returns. Register numbers come
 * only from the order of the Add calls and the increments between them, so inserting or removing
 * an entry shifts every later number in that section.
 */
using System.Collections.Generic;

namespace PMS
{
    public static partial class PLA44class
    {

        /// <summary>
        /// Returns a new list on each call, with 2736 entries in a fixed order. Most entries add 2
        /// to MODBUSREG inside the argument list and pass the new value, so the counter always
        /// points at the register used last. The first voltage entry and the first energy entry use
        /// their base value without adding to it.
        /// </summary>
        public static List<MeasurementValue> GLOBAL_valueList()
        {
          // Resets the counter so every call produces the same numbers. Without this, a second
          // call would continue from 55020, the value left by the previous call.
          MODBUSREG = 40001;
          // The list is created inside the method on each call, so callers do not share it between
          // calls.
          List<MeasurementValue> GLOBAL_returnValue = new List<MeasurementValue>();
          // Uses 40001 unchanged. Every later entry adds 2 first, so VOLT_L2 gets 40003, L3 gets
          // 40005 and L4 gets 40007. The third argument is the phase number, 1 to 4 in phase
          // blocks.
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage phase 1", "VOLT_L1", 1, @"PLA44\Voltage\Voltage phases", MODBUSREG));
          // The assignment expression stores the new value in the field and also passes it to the
          // constructor. The int sum is cast to ushort so it can be assigned.
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage phase 2", "VOLT_L2", 2, @"PLA44\Voltage\Voltage phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage phase 3", "VOLT_L3", 3, @"PLA44\Voltage\Voltage phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage phase 4", "VOLT_L4", 4, @"PLA44\Voltage\Voltage phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Line-to-line voltages take 40009, 40011 and 40013. Their slot numbers restart at 1 and
          // run to 3.
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage phase 1-2", "VOLT_L1_L2", 1, @"PLA44\Voltage\Voltage line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage phase 2-3", "VOLT_L2_L3", 2, @"PLA44\Voltage\Voltage line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage phase 1-3", "VOLT_L3_L1", 3, @"PLA44\Voltage\Voltage line", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Skips one two-register slot, 40015, so THDU phase 1 lands on 40017 rather than 40015.
          MODBUSREG += 2;
          // THDU phases use 40017, 40019, 40021 and 40023.
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage THDU phase 1", "VOLT_THDU_L1", 1, @"PLA44\Voltage\THDU", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage THDU phase 2", "VOLT_THDU_L2", 2, @"PLA44\Voltage\THDU", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage THDU phase 3", "VOLT_THDU_L3", 3, @"PLA44\Voltage\THDU", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage THDU phase 4", "VOLT_THDU_L4", 4, @"PLA44\Voltage\THDU", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // THDU line values take 40025, 40027 and 40029, with slots 1 to 3.
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage THDU phase L1-L2", "VOLT_THDU_L1_L2", 1, @"PLA44\Voltage\THDU line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage THDU phase L2-L3", "VOLT_THDU_L2_L3", 2, @"PLA44\Voltage\THDU line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage THDU phase L3-L1", "VOLT_THDU_L3_L1", 3, @"PLA44\Voltage\THDU line", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Skips 40031, so the current block begins at 40033.
          MODBUSREG += 2;

          // Phase currents use 40033 to 40039.
          GLOBAL_returnValue.Add(new MeasurementValue("Current phase 1", "CURR_L1", 1, @"PLA44\Current\Current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current phase 2", "CURR_L2", 2, @"PLA44\Current\Current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current phase 3", "CURR_L3", 3, @"PLA44\Current\Current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current phase 4", "CURR_L4", 4, @"PLA44\Current\Current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // THDI values follow directly, at 40041 to 40047.
          GLOBAL_returnValue.Add(new MeasurementValue("Current THDI phase 1", "CURR_THDI_L1", 1, @"PLA44\Current\THDI", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current THDI phase 2", "CURR_THDI_L2", 2, @"PLA44\Current\THDI", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current THDI phase 3", "CURR_THDI_L3", 3, @"PLA44\Current\THDI", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current THDI phase 4", "CURR_THDI_L4", 4, @"PLA44\Current\THDI", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Cos fi values use 40049 to 40055.
          GLOBAL_returnValue.Add(new MeasurementValue("Cos fi phase 1", "COS_L1", 1, @"PLA44\Cos fi", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Cos fi phase 2", "COS_L2", 2, @"PLA44\Cos fi", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Cos fi phase 3", "COS_L3", 3, @"PLA44\Cos fi", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Cos fi phase 4", "COS_L4", 4, @"PLA44\Cos fi", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Per-phase power factor values use 40057 to 40063.
          GLOBAL_returnValue.Add(new MeasurementValue("Power factor phase 1", "POWER_FACTOR_L1", 1, @"PLA44\Power factor\Power factor phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Power factor phase 2", "POWER_FACTOR_L2", 2, @"PLA44\Power factor\Power factor phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Power factor phase 3", "POWER_FACTOR_L3", 3, @"PLA44\Power factor\Power factor phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Power factor phase 4", "POWER_FACTOR_L4", 4, @"PLA44\Power factor\Power factor phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // The 3F sum gets 40065 with slot 5. Slot 5 marks 3F totals throughout this list, and
          // slot 6 marks 4F totals.
          GLOBAL_returnValue.Add(new MeasurementValue("Power factor 3F sum", "POWER_FACTOR_SUM3F", 5, @"PLA44\Power factor\Power factor total 3F", MODBUSREG = (ushort)(MODBUSREG + 2)));
          // These three skips move the counter from 40065 to 40071, leaving 40067, 40069 and 40071
          // unassigned. The 4F sum then lands on 40073.
          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          // The 4F power factor sum gets 40073 and slot 6.
          GLOBAL_returnValue.Add(new MeasurementValue("Power factor 4F sum", "POWER_FACTOR_SUM4F", 6, @"PLA44\Power factor\Power factor total 4F", MODBUSREG = (ushort)(MODBUSREG + 2)));


          // Three more skips bring the counter to 40079, so frequency is read from 40081.
          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;

          // A single non-phase reading, so its slot is simply 1.
          GLOBAL_returnValue.Add(new MeasurementValue("Frequency", "FREQUENCY", 1, @"PLA44\Frequency", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Skips to 40087, so apparent power phase 1 starts at 40089.
          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;

          // Apparent power phases use 40089 to 40095.
          GLOBAL_returnValue.Add(new MeasurementValue("Apparent power phase 1", "APPARENT_POWER_L1", 1, @"PLA44\Power\Apparent power", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Apparent power phase 2", "APPARENT_POWER_L2", 2, @"PLA44\Power\Apparent power", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Apparent power phase 3", "APPARENT_POWER_L3", 3, @"PLA44\Power\Apparent power", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Apparent power phase 4", "APPARENT_POWER_L4", 4, @"PLA44\Power\Apparent power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Active power phases use 40097 to 40103.
          GLOBAL_returnValue.Add(new MeasurementValue("Active power phase 1", "ACTIVE_POWER_L1", 1, @"PLA44\Power\Active power", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Active power phase 2", "ACTIVE_POWER_L2", 2, @"PLA44\Power\Active power", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Active power phase 3", "ACTIVE_POWER_L3", 3, @"PLA44\Power\Active power", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Active power phase 4", "ACTIVE_POWER_L4", 4, @"PLA44\Power\Active power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Reactive consumption phases use 40105 to 40111.
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power consumption phase 1", "REACT_POWER_CONSUMPT_L1", 1, @"PLA44\Power\Reactive consumption", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power consumption phase 2", "REACT_POWER_CONSUMPT_L2", 2, @"PLA44\Power\Reactive consumption", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power consumption phase 3", "REACT_POWER_CONSUMPT_L3", 3, @"PLA44\Power\Reactive consumption", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power consumption phase 4", "REACT_POWER_CONSUMPT_L4", 4, @"PLA44\Power\Reactive consumption", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Reactive supply phases use 40113 to 40119.
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power supply phase 1", "REACT_POWER_SUPPLY_L1", 1, @"PLA44\Power\Reactive supply", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power supply phase 2", "REACT_POWER_SUPPLY_L2", 2, @"PLA44\Power\Reactive supply", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power supply phase 3", "REACT_POWER_SUPPLY_L3", 3, @"PLA44\Power\Reactive supply", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive power supply phase 4", "REACT_POWER_SUPPLY_L4", 4, @"PLA44\Power\Reactive supply", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // The first total takes 40121.
          GLOBAL_returnValue.Add(new MeasurementValue("Total 3F active power", "TOTAL_3F_ACTIVE_POWER", 5, @"PLA44\Power\Total 3F power", MODBUSREG = (ushort)(MODBUSREG + 2)));
          // Each group of three skips, plus the pre-increment on the next entry, places
          // consecutive totals 8 registers apart. The 3F totals sit at 40121, 40129, 40137 and
          // 40145.
          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Total 3F apparent power", "TOTAL_3F_APPARENT_POWER", 5, @"PLA44\Power\Total 3F power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Total 3F reactive power consumption", "TOTAL_3F_REACTIVE_CONSUMPT", 5, @"PLA44\Power\Total 3F power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Total 3F reactive power supply", "TOTAL_3F_REACTIVE_SUPPLY", 5, @"PLA44\Power\Total 3F power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          // The 4F totals use slot 6 and continue the same 8-register spacing: 40153, 40161, 40169
          // and 40177.
          GLOBAL_returnValue.Add(new MeasurementValue("Total 4F active power", "TOTAL_4F_ACTIVE_POWER", 6, @"PLA44\Power\Total 4F power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Total 4F apparent power", "TOTAL_4F_APPARENT_POWER", 6, @"PLA44\Power\Total 4F power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Total 4F reactive power consumption", "TOTAL_4F_REACTIVE_CONSUMPT", 6, @"PLA44\Power\Total 4F power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Total 4F reactive power supply", "TOTAL_4F_REACTIVE_SUPPLY", 6, @"PLA44\Power\Total 4F power", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // The last skips bring the counter to 40183, so underdeviation phase 1 is 40185.
          MODBUSREG += 2;
          MODBUSREG += 2;
          MODBUSREG += 2;
          // Underdeviation phases use 40185 to 40191.
          GLOBAL_returnValue.Add(new MeasurementValue("Underdeviation phase 1", "UNDERDEVIATION_L1", 1, @"PLA44\Deviation\Underdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Underdeviation phase 2", "UNDERDEVIATION_L2", 2, @"PLA44\Deviation\Underdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Underdeviation phase 3", "UNDERDEVIATION_L3", 3, @"PLA44\Deviation\Underdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Underdeviation phase 4", "UNDERDEVIATION_L4", 4, @"PLA44\Deviation\Underdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Overdeviation phases use 40193 to 40199.
          GLOBAL_returnValue.Add(new MeasurementValue("Overdeviation phase 1", "OVERDEVIATION_L1", 1, @"PLA44\Deviation\Overdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Overdeviation phase 2", "OVERDEVIATION_L2", 2, @"PLA44\Deviation\Overdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Overdeviation phase 3", "OVERDEVIATION_L3", 3, @"PLA44\Deviation\Overdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Overdeviation phase 4", "OVERDEVIATION_L4", 4, @"PLA44\Deviation\Overdeviation phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Underdeviation line values use 40201, 40203 and 40205.
          GLOBAL_returnValue.Add(new MeasurementValue("Underdeviation phase L1-L2", "UNDERDEVIATION_L1_L2", 1, @"PLA44\Deviation\Underdeviation line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Underdeviation phase L2-L3", "UNDERDEVIATION_L2_L3", 2, @"PLA44\Deviation\Underdeviation line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Underdeviatione phase L3-L1", "UNDERDEVIATION_L3_L1", 3, @"PLA44\Deviation\Underdeviation line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          // Skips 40207, so each three-entry line block spans four slots. Overdeviation line
          // values therefore take 40209 to 40213.
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Overdeviation phase L1-L2", "OVERDEVIATION_L1_L2", 1, @"PLA44\Deviation\Overdeviation line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Overdeviation phase L2-L3", "OVERDEVIATION_L2_L3", 2, @"PLA44\Deviation\Overdeviation line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Overdeviation phase L3-L1", "OVERDEVIATION_L3_L1", 3, @"PLA44\Deviation\Overdeviation line", MODBUSREG = (ushort)(MODBUSREG + 2)));
          // Skips 40215, so voltage unbalance starts at 40217.
          MODBUSREG += 2;

          // Voltage unbalance phases use 40217 to 40223.
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage unbalance phase 1", "UNBALANCE_VOLT_L1", 1, @"PLA44\Unbalance\Unbalance voltage phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage unbalance phase 2", "UNBALANCE_VOLT_L2", 2, @"PLA44\Unbalance\Unbalance voltage phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage unbalance phase 3", "UNBALANCE_VOLT_L3", 3, @"PLA44\Unbalance\Unbalance voltage phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Voltage unbalance phase 4", "UNBALANCE_VOLT_L4", 4, @"PLA44\Unbalance\Unbalance voltage phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Current unbalance phases use 40225 to 40231.
          GLOBAL_returnValue.Add(new MeasurementValue("Current unbalance phase 1", "UNBALANCE_CURR_L1", 1, @"PLA44\Unbalance\Unbalance current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current unbalance phase 2", "UNBALANCE_CURR_L2", 2, @"PLA44\Unbalance\Unbalance current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current unbalance phase 3", "UNBALANCE_CURR_L3", 3, @"PLA44\Unbalance\Unbalance current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Current unbalance phase 4", "UNBALANCE_CURR_L4", 4, @"PLA44\Unbalance\Unbalance current phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Adds 18 instead of 2, which leaves 40233 through 40247 unassigned and puts ripple
          // control phase 1 at 40249. Phases 2 to 4 follow at 40251 to 40255.
          GLOBAL_returnValue.Add(new MeasurementValue("Ripple control phase 1", "RIPPLE_CONTROL_L1", 1, @"PLA44\Ripple control", MODBUSREG = (ushort)(MODBUSREG + 18)));
          GLOBAL_returnValue.Add(new MeasurementValue("Ripple control phase 2", "RIPPLE_CONTROL_L2", 2, @"PLA44\Ripple control", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Ripple control phase 3", "RIPPLE_CONTROL_L3", 3, @"PLA44\Ripple control", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Ripple control phase 4", "RIPPLE_CONTROL_L4", 4, @"PLA44\Ripple control", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Short flicker phases use 40257 to 40263.
          GLOBAL_returnValue.Add(new MeasurementValue("Short flicker phase 1", "FLICKER_SHORT_L1", 1, @"PLA44\Flicker\Short flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Short flicker phase 2", "FLICKER_SHORT_L2", 2, @"PLA44\Flicker\Short flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Short flicker phase 3", "FLICKER_SHORT_L3", 3, @"PLA44\Flicker\Short flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Short flicker phase 4", "FLICKER_SHORT_L4", 4, @"PLA44\Flicker\Short flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Long flicker phases use 40265 to 40271.
          GLOBAL_returnValue.Add(new MeasurementValue("Long flicker phase 1", "FLICKER_LONG_L1", 1, @"PLA44\Flicker\Long flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Long flicker phase 2", "FLICKER_LONG_L2", 2, @"PLA44\Flicker\Long flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Long flicker phase 3", "FLICKER_LONG_L3", 3, @"PLA44\Flicker\Long flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Long flicker phase 4", "FLICKER_LONG_L4", 4, @"PLA44\Flicker\Long flicker", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Adding 14 to 40271 gives 40285 for K-factor phase 1, skipping 40273 to 40283. Phases 2
          // to 4 take 40287 to 40291.
          GLOBAL_returnValue.Add(new MeasurementValue("K-factor phase 1", "K_FACTOR_L1", 1, @"PLA44\K-Factor", MODBUSREG = (ushort)(MODBUSREG + 14)));
          GLOBAL_returnValue.Add(new MeasurementValue("K-factor phase 2", "K_FACTOR_L2", 2, @"PLA44\K-Factor", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("K-factor phase 3", "K_FACTOR_L3", 3, @"PLA44\K-Factor", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("K-factor phase 4", "K_FACTOR_L4", 4, @"PLA44\K-Factor", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Distortion power phases use 40293 to 40299.
          GLOBAL_returnValue.Add(new MeasurementValue("Distortion power phase 1", "DISTORTION_POWER_L1", 1, @"PLA44\Distortion power phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Distortion power phase 2", "DISTORTION_POWER_L2", 2, @"PLA44\Distortion power phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Distortion power phase 3", "DISTORTION_POWER_L3", 3, @"PLA44\Distortion power phases", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Distortion power phase 4", "DISTORTION_POWER_L4", 4, @"PLA44\Distortion power phases", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Temperature takes 40301 with slot 1.
          GLOBAL_returnValue.Add(new MeasurementValue("Temperature", "TEMPERATURE", 1, @"PLA44\Temperature", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Adds 6 to reach 40307, so Angle U1 lands on 40309.
          MODBUSREG += 6;
          // Voltage angles cover only three phases, at 40309, 40311 and 40313.
          GLOBAL_returnValue.Add(new MeasurementValue("Angle U1", "ANGLE_U_L1", 1, @"PLA44\Phase angle\Angle voltage", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Angle U2", "ANGLE_U_L2", 2, @"PLA44\Phase angle\Angle voltage", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Angle U3", "ANGLE_U_L3", 3, @"PLA44\Phase angle\Angle voltage", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Skips 40315, so current angles take 40317 to 40321.
          MODBUSREG += 2;
          GLOBAL_returnValue.Add(new MeasurementValue("Angle I1", "ANGLE_I_L1", 1, @"PLA44\Phase angle\Angle current", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Angle I2", "ANGLE_I_L2", 2, @"PLA44\Phase angle\Angle current", MODBUSREG = (ushort)(MODBUSREG + 2)));
          GLOBAL_returnValue.Add(new MeasurementValue("Angle I3", "ANGLE_I_L3", 3, @"PLA44\Phase angle\Angle current", MODBUSREG = (ushort)(MODBUSREG + 2)));

          // Brings the counter to 40323. The harmonic section below sets it back to 40279 before
          // reading it, so this step does not change any register number.
          MODBUSREG += 2;

          //Harmonics - U
          MODBUSREG = 40279;
          // The counter has just been set to 40279, and each entry adds 2 first, so HARM_U1_L1 is
          // 40281. The outer loop runs i from 1 to 64 and the inner loop runs j from 1 to 4, which
          // keeps the four phases of one order adjacent. For example, U1 phases take 40281 to
          // 40287 and HARM_U2_L1 takes 40289. Each such table holds 256 entries over 512
          // registers.
          for (int i = 1; i < 65; i++)
          {
            // Here j is both the phase suffix in the key and the slot argument.
            for (int j = 1; j < 5; j++)
            {
                // Key, label and path are built by concatenation. For example, i=3 and j=2 give
                // key HARM_U3_L2, path ending "Harmonic no. 3", and register 40281 + 2*((3-1)*4 +
                // (2-1)) = 40299.
                GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " harmonic phase " + j, "HARM_U" + i + "_L" + j, j, @"PLA44\Harmonic\Voltage\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }            
          }

          // The counter is not reset between tables, so this table continues where the previous
          // one ended. GROUP_HARM_U1_L1 is 40793 and the last entry is 41303.
          for (int i = 1; i < 65; i++)
          {
            for (int j = 1; j < 5; j++)
            {
                GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group harmonic phase " + j, "GROUP_HARM_U" + i + "_L" + j, j, @"PLA44\Group Harmonic\Voltage\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }
          }

          // Group interharmonic voltage entries take 41305 to 41815.
          for (int i = 1; i < 65; i++)
          {
            for (int j = 1; j < 5; j++)
            {
                GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase " + j, "GROUP_INTERHARM_U" + i + "_L" + j, j, @"PLA44\Group Inter Harmonic\Voltage\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }
          }

          //Harmonics - I
          for (int i = 1; i < 65; i++)
          {
            // Current harmonics continue in the same pattern, from 41817 to 42327.
            for (int j = 1; j < 5; j++)
            {
                GLOBAL_returnValue.Add(new MeasurementValue("Current " + i + " harmonic phase " + j, "HARM_I" + i + "_L" + j, j, @"PLA44\Harmonic\Current\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }
          }

          // This table uses keys GROUP_HARM_I and the Group Harmonic path, at 42329 to 42839.
          for (int i = 1; i < 65; i++)
          {
            for (int j = 1; j < 5; j++)
            {
                GLOBAL_returnValue.Add(new MeasurementValue("Current " + i + " inter harmonic phase " + j, "GROUP_HARM_I" + i + "_L" + j, j, @"PLA44\Group Harmonic\Current\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }
          }

          // This table uses keys GROUP_INTERHARM_I and the Group Inter Harmonic path, at 42841 to
          // 43351.
          for (int i = 1; i < 65; i++)
          {
            for (int j = 1; j < 5; j++)
            {
                GLOBAL_returnValue.Add(new MeasurementValue("Current " + i + " group harmonic phase " + j, "GROUP_INTERHARM_I" + i + "_L" + j, j, @"PLA44\Group Inter Harmonic\Current\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }
          }

          //Harmonics - P
          for (int i = 1; i < 65; i++)
          {
            // Active power harmonics take 43353 to 43863.
            for (int j = 1; j < 5; j++)
            {
                GLOBAL_returnValue.Add(new MeasurementValue("Active power " + i + " harmonic phase " + j, "HARM_P" + i + "_L" + j, j, @"PLA44\Harmonic\Active power\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }
          }

          //Harmonics - Q
          for (int i = 1; i < 65; i++)
          {
            // HARM_Q entries take 43865 to 44375. This is the highest counter value in the
            // harmonic section, well under 65535, so the ushort cast never wraps.
            for (int j = 1; j < 5; j++)
            {
                GLOBAL_returnValue.Add(new MeasurementValue("Apparent power " + i + " harmonic phase " + j, "HARM_Q" + i + "_L" + j, j, @"PLA44\Harmonic\Apparent power\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
            }
          }

          // Line voltage harmonics
          MODBUSREG = 40279;
          // The counter has just been set back to 40279 for line-to-line harmonics. Each order
          // adds three entries with slots 1 to 3, so HARM_U1_L1_L2 is 40281, L2_L3 is 40283 and
          // L3_L1 is 40285, and order 2 starts at 40287. The 192 entries end at 40663.
          for (int i = 1; i < 65; i++)
          {
              // The _L1_L2 style suffix keeps these keys distinct from the per-phase HARM_U keys,
              // for example HARM_U1_L1.
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " harmonic phase L1-L2", "HARM_U" + i + "_L1_L2", 1, @"PLA44\Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " harmonic phase L2-L3", "HARM_U" + i + "_L2_L3", 2, @"PLA44\Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " harmonic phase L3-L1", "HARM_U" + i + "_L3_L1", 3, @"PLA44\Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
          }
          // Group harmonic line values continue without a reset, from 40665 to 41047.
          for (int i = 1; i < 65; i++)
          {
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group harmonic phase L1-L2", "GROUP_HARM_U" + i + "_L1_L2", 1, @"PLA44\Group Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group harmonic phase L2-L3", "GROUP_HARM_U" + i + "_L2_L3", 2, @"PLA44\Group Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group harmonic phase L3-L1", "GROUP_HARM_U" + i + "_L3_L1", 3, @"PLA44\Group Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
          }
          // Group interharmonic line values take 41049 to 41431.
          for (int i = 1; i < 65; i++)
          {
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase L1-L2", "GROUP_INTERHARM_U" + i + "_L1_L2", 1, @"PLA44\Group Inter Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase L2-L3", "GROUP_INTERHARM_U" + i + "_L2_L3", 2, @"PLA44\Group Inter Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
              GLOBAL_returnValue.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase L3-L1", "GROUP_INTERHARM_U" + i + "_L3_L1", 3, @"PLA44\Group Inter Harmonic\Voltage line\Harmonic no. " + i, MODBUSREG = (ushort)(MODBUSREG + 2)));
          }

          // Energy values use a separate base, 55000, set explicitly rather than continued from
          // the harmonic counter.
          MODBUSREG = 55000;
          // Like the first voltage entry, the first energy entry uses its base unchanged, so it
          // sits at 55000.
          GLOBAL_returnValue.Add(new MeasurementValue("Active consumption",        "ENERGY_ACTIVE_CONSUMPT",            5, @"PLA44\Energy", MODBUSREG));
          // Energy entries step by 4 instead of 2, giving 55004, 55008, 55012, 55016 and 55020.
          // All six carry slot 5.
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive inductive consumption",  "ENERGY_REACTIVE_CONSUMPT_L",        5, @"PLA44\Energy", MODBUSREG = (ushort)(MODBUSREG + 4)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive capacity consumption",   "ENERGY_REACTIVE_CONSUMPT_C",        5, @"PLA44\Energy", MODBUSREG = (ushort)(MODBUSREG + 4)));
          GLOBAL_returnValue.Add(new MeasurementValue("Active distribution",     "ENERGY_ACTIVE_SUPPLY",              5, @"PLA44\Energy", MODBUSREG = (ushort)(MODBUSREG + 4)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive inductive distribution",   "ENERGY_REACTIVE_SUPPLY_L",          5, @"PLA44\Energy", MODBUSREG = (ushort)(MODBUSREG + 4)));
          GLOBAL_returnValue.Add(new MeasurementValue("Reactive capacity distribution",    "ENERGY_REACTIVE_SUPPLY_C",          5, @"PLA44\Energy", MODBUSREG = (ushort)(MODBUSREG + 4)));

          // The list ends with 106 fixed readings, 2048 per-phase harmonic entries, 576 line
          // harmonic entries and 6 energy values, 2736 in all. MODBUSREG stays at 55020 after
          // return.
          return GLOBAL_returnValue;

      } // End of function GLOBAL_valueList
        


    }
}
