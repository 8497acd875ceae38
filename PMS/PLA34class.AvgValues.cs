/*
 * Builds the fixed table of averaged measurement descriptors, one MeasurementValue per
 * two-register slot, and returns it as a new list. Each real entry pairs a label and a unit,
 * fetched from the PMS.Locale resources through MyResourceManager, with a key string, a small
 * category number and a MODBUS register address. Addresses come from the class-level MODBUSREG
 * field: the method resets it to 52000 and every later entry adds 2 before use, so list index i
 * always maps to address 52000 + 2*i. Entries built with the four-argument "NULL" overload hold no
 * label or key but still take an address, which keeps later groups at fixed offsets. After the
 * method returns, the field holds 52422, the address of the 212th and last entry.
 */
using System.Collections.Generic;

using System.Reflection;







namespace PMS
{
    static public partial class PLA34class
    {


        /// <summary>
        /// Return 平均值.量測值
        /// </summary>
        /// <returns></returns>
        static public List<MeasurementValue> AVG_valueList()
        {
            // A new resource manager is created on every call, so each call fetches the label and
            // unit texts again; no string is cached by this method between calls. Only real
            // entries call GetString; placeholder entries pass literal text and never touch the
            // resources.
            MyResourceManager rm = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());
            // Resetting the shared field here is what makes the result repeatable: the first entry
            // uses 52000 as it stands and every later entry adds 2 first. Without this reset a
            // second call would continue from 52422. Inserting, removing or reordering any entry
            // below shifts every later address by 2 for each entry moved.
            MODBUSREG = 52000;
            // The order of the Add calls is the whole layout: index and address are locked
            // together because every entry after the first advances the counter exactly once.
            // Example: index 4, the first line-voltage entry, gets 52000 + 2*4 = 52008.
            List<MeasurementValue> valueList = new List<MeasurementValue>();

            //- V  ------------------------------------------------
            //
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_VOLT_L1",
                                               1,
                                               MODBUSREG));
            // The compound assignment is an expression whose value is the updated field, so this
            // second phase-voltage entry receives 52002 and leaves the field at 52002 for the next
            // entry. The fourth argument follows the phase suffix of the key: 1, 2 and 3 for L1,
            // L2 and L3.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_VOLT_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Third phase voltage at 52004; because every slot is two registers wide, neighbouring
            // entries always differ by 2, never by 1.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_VOLT_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder through the four-argument overload: no resource lookup, no key string,
            // category 0. It still takes 52006, so the line-voltage group begins at 52008, eight
            // registers after the base; deleting it would pull every later address down by 2.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            // Line-to-line voltages reuse the numbers 1, 2, 3 for the pairs L1_L2, L2_L3 and
            // L3_L1, so the category alone does not separate phase entries from line entries; the
            // key string does. This first pair gets 52008.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_VOLT_L1_L2",
                                               1,
                                               (MODBUSREG += 2)));

            // L2_L3 line voltage at 52010; its category 2 is the same as the L2 phase entry at
            // 52002, and both share the volt unit key.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_VOLT_L2_L3",
                                               2,
                                               (MODBUSREG += 2)));

            // L3_L1 closes the cycle of pairs at 52012 with category 3.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_VOLT_L3_L1",
                                               3,
                                               (MODBUSREG += 2)));
            // Padding at 52014 completes the four-slot, eight-register line-voltage group so that
            // the phase THDu group starts at 52016.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //- THDu  ------------------------------------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_THDU"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_VOLT_THDU_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Second phase THDu entry at 52018; THDu entries use the percentage unit key instead
            // of volts, but keep the voltage pattern of three real entries and a placeholder. The
            // first THDu entry, built the same way with category 1, sits at 52016.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_THDU"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_VOLT_THDU_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Phase THDu L3 at 52020, category 3.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_THDU"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_VOLT_THDU_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52022 rounds the phase THDu group out to four slots, so the line THDu
            // group starts on the next eight-register step.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Line THDu starts at 52024, eight registers after the phase THDu group; the keys
            // carry pair suffixes while the category again runs 1 to 3.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_THDU"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_VOLT_THDU_L1_L2",
                                               1,
                                               (MODBUSREG += 2)));
            // Line THDu for the L2_L3 pair at 52026.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_THDU"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_VOLT_THDU_L2_L3",
                                               2,
                                               (MODBUSREG += 2)));
            // Line THDu for the L3_L1 pair at 52028.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_THDU"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_VOLT_THDU_L3_L1",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52030 ends the line THDu group; the current THD group therefore
            // starts at 52032.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            //- THDI  --------------------------------------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_CURR_THDI_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Current THD differs from the voltage groups: all four slots are real entries, L1 at
            // 52032 through L4 at 52038, so no placeholder is needed to keep the next group eight
            // registers further on.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_CURR_THDI_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Current THD L3 at 52036, category 3.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_CURR_THDI_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Category 4 appears only on the L4 keys of the three current-related groups (current
            // THD, current unbalance and current). This one takes 52038, and the deviation groups
            // begin right after at 52040.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_THDI"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_CURR_THDI_L4",
                                               4,
                                               (MODBUSREG += 2)));

            //- V Deviation---------------------------------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_UNDERDEVIATION_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Voltage deviation is laid out as four groups of four slots: phase under, phase over,
            // line under, line over. The phase under group began at 52040 with L1; this L2 entry
            // is 52042.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_UNDERDEVIATION_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Phase under-deviation L3 at 52044.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_UNDERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_UNDERDEVIATION_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder 52046; the phase over-deviation group therefore begins at 52048.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Phase over-deviation L1 at 52048. Under and over entries share the volt unit key and
            // the numbering, so only their label key and key string tell them apart.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_OVERDEVIATION_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Phase over-deviation L2 at 52050.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_OVERDEVIATION_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Phase over-deviation L3 at 52052.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_PHASE_OVERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_OVERDEVIATION_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52054 fills the fourth slot of the phase over-deviation group.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Line under-deviation begins at 52056 with the L1_L2 pair, again numbered 1.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_UNDERDEVIATION_L1_L2",
                                               1,
                                               (MODBUSREG += 2)));
            // Line under-deviation L2_L3 at 52058.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_UNDERDEVIATION_L2_L3",
                                               2,
                                               (MODBUSREG += 2)));
            // Line under-deviation L3_L1 at 52060.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_UNDERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_UNDERDEVIATION_L3_L1",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52062 completes the line under-deviation group.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Line over-deviation begins at 52064 with category 1 for the L1_L2 pair.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_OVERDEVIATION_L1_L2",
                                               1,
                                               (MODBUSREG += 2)));
            // Line over-deviation L2_L3 at 52066.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_OVERDEVIATION_L2_L3",
                                               2,
                                               (MODBUSREG += 2)));
            // Line over-deviation L3_L1 at 52068.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_LINE_OVERDEVIATION_VOLTAGE"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_OVERDEVIATION_L3_L1",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52070 ends the deviation block: 16 slots, 32 registers, from 52040.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //- V unbalance  -------------------------------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_VOLTAGE_UNBALANCE"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_UNBALANCE_VOLT_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Voltage unbalance has three real entries with the percentage unit key; the group
            // began at 52072 with L1, so this L2 entry is 52074.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_VOLTAGE_UNBALANCE"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_UNBALANCE_VOLT_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Voltage unbalance L3 at 52076.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_VOLTAGE_UNBALANCE"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_UNBALANCE_VOLT_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52078 precedes the current unbalance group at 52080.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //- I unbalance  --------------------------------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_UNBALANCE_CURR_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Current unbalance fills all four slots (52080 to 52086), like the current THD group;
            // this L2 entry is 52082.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_UNBALANCE_CURR_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Current unbalance L3 at 52084.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_UNBALANCE_CURR_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Current unbalance L4 at 52086 with category 4; no padding follows because the group
            // already has four slots.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT_UNBALANCE"),
                                               rm.GetString("UNIT_PERCENTAGE"),
                                               "AVG_UNBALANCE_CURR_L4",
                                               4,
                                               (MODBUSREG += 2)));

            //- Ripple Control  -----------------------------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_RIPPLE_CONTROL"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_RIPPLE_CONTROL_L1", 1,
                                               (MODBUSREG += 2)));
            // Ripple-control entries use the volt unit key; the L1 entry at 52088 takes the same
            // five arguments as the others, only written with its category on the key line, so
            // this L2 entry lands on 52090.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_RIPPLE_CONTROL"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_RIPPLE_CONTROL_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Ripple-control L3 at 52092.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_RIPPLE_CONTROL"),
                                               rm.GetString("UNIT_V"),
                                               "AVG_RIPPLE_CONTROL_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52094 closes the ripple-control group.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));


            //-Temperature-----------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TEMPERATURE"),
                                               rm.GetString("UNIT_TEMPERATURE"),
                                               "AVG_TEMPERATURE",
                                               1,
                                               (MODBUSREG += 2)));
            // Temperature has a single real slot at 52096, followed by this placeholder at 52098;
            // the two placeholders under the 空2 comment then fill 52100 and 52102, so frequency
            // still starts at 52104.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            //空2
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Second placeholder under 空2, at 52102; removing either one would move frequency and
            // every later entry down by 2.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //- Frequency  ----------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_FREQ"),
                                               rm.GetString("UNIT_HZ"),
                                               "AVG_FREQUENCY",
                                               1,
                                               (MODBUSREG += 2)));
            // Frequency holds only 52104; this placeholder at 52106 and the next two reserve the
            // rest of its eight-register group.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Placeholder at 52108.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Placeholder at 52110; the current group begins at 52112.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //- I  ------------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"),
                                               rm.GetString("UNIT_A"),
                                               "AVG_CURR_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Current group: four real entries with the ampere unit key, L1 at 52112 and this L2
            // entry at 52114.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"),
                                               rm.GetString("UNIT_A"),
                                               "AVG_CURR_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Current L3 at 52116.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"),
                                               rm.GetString("UNIT_A"),
                                               "AVG_CURR_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Current L4 at 52118 with category 4; like the other four-conductor groups, it needs
            // no padding.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_CURRENT"),
                                               rm.GetString("UNIT_A"),
                                               "AVG_CURR_L4",
                                               4,
                                               (MODBUSREG += 2)));

            //- Active Power (W) --------------
            //consumption表輸入
            valueList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_ACTIVE_POWER_CONSUMPT_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Active power is split by label key into a consumption group and a supply group of
            // three phases each; consumption L1 started at 52120 and this L2 entry is 52122.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_ACTIVE_POWER_CONSUMPT_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Consumption active power L3 at 52124.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_CONSUMPTION_PHASE"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_ACTIVE_POWER_CONSUMPT_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52126 ends the consumption active power group.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            //_____
            //Supply表輸入
            valueList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_ACTIVE_POWER_SUPPLY_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Supply active power L2 at 52130; its L1 entry is at 52128.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_ACTIVE_POWER_SUPPLY_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Supply active power L3 at 52132.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_ACTIVE_POWER_SUPPLY_PHASE"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_ACTIVE_POWER_SUPPLY_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52134; the reactive power groups start at 52136.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //- Reactive Power (VAR) --------
            //consumption表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"),
                                                rm.GetString("UNIT_VAR"),
                                                "AVG_REACT_POWER_CONSUMPT_IND_L1",
                                                1,
                                                (MODBUSREG += 2)));
            // Reactive power comes in four groups, consumption inductive, consumption capacitive,
            // supply inductive, supply capacitive, each with three phases and a placeholder. This
            // group starts at 52136, so this L2 entry is 52138.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_CONSUMPT_IND_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Consumption inductive reactive L3 at 52140.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_IND"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_CONSUMPT_IND_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52142.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //___
            //consumption表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"),
                                                rm.GetString("UNIT_VAR"),
                                                "AVG_REACT_POWER_CONSUMPT_CAP_L1",
                                                1,

                                                (MODBUSREG += 2)));
            // Consumption capacitive L2 at 52146; the group began at 52144. The blank line inside
            // the argument list has no effect on the call.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_CONSUMPT_CAP_L2",
                                               2,

                                               (MODBUSREG += 2)));
            // Consumption capacitive L3 at 52148.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_CONSUMPTION_CAP"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_CONSUMPT_CAP_L3",
                                               3,

                                               (MODBUSREG += 2)));
            // Placeholder at 52150.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            //___
            //Supply表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"),
                                                rm.GetString("UNIT_VAR"),
                                                "AVG_REACT_POWER_SUPPLY_IND_L1",
                                                1,
                                                (MODBUSREG += 2)));
            // Supply inductive L2 at 52154; the group began at 52152.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_SUPPLY_IND_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Supply inductive L3 at 52156.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_IND"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_SUPPLY_IND_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52158.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //___
            //Supply表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"),
                                                rm.GetString("UNIT_VAR"),
                                                "AVG_REACT_POWER_SUPPLY_CAP_L1",
                                                1,

                                                (MODBUSREG += 2)));
            // Supply capacitive L2 at 52162; the group began at 52160.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_SUPPLY_CAP_L2",
                                               2,

                                               (MODBUSREG += 2)));
            // Supply capacitive L3 at 52164.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_REACTIVE_POWER_SUPPLY_CAP"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_REACT_POWER_SUPPLY_CAP_L3",
                                               3,

                                               (MODBUSREG += 2)));
            // Placeholder at 52166 closes the 16-slot reactive block that began at 52136.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            //- Apparent Power (VA) -------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_APPARENT_POWER_PHASE"),
                                               rm.GetString("UNIT_VA"),
                                               "AVG_APPARENT_POWER_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Per-phase apparent power with the VA unit key: L1 at 52168, this L2 entry at 52170.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_APPARENT_POWER_PHASE"),
                                               rm.GetString("UNIT_VA"),
                                               "AVG_APPARENT_POWER_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Apparent power L3 at 52172.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_APPARENT_POWER_PHASE"),
                                               rm.GetString("UNIT_VA"),
                                               "AVG_APPARENT_POWER_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52174; the three-phase totals start at 52176.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));


            //===================================================
            //==================3P======================================
            //
            //- 3P Active Power (W) ------------------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_ACTIVE_POWER"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_TOTAL_3F_ACTIVE_POWER",
                                               5,
                                               (MODBUSREG += 2)));
            // Three-phase totals use category 5 instead of a phase number. Each total gets one
            // real slot, here 52176, and three placeholders, so it still spans eight registers;
            // the next total therefore lands at 52184.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Second placeholder after the active total, 52180.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            // Third placeholder, 52182.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
           
            //- 3P Reactive Power  (VAR) -------
            //consumption表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_IND"),
                                                rm.GetString("UNIT_VAR"),
                                                "AVG_TOTAL_3F_REACTIVE_CONSUMPT_IND",
                                                5,
                                                (MODBUSREG += 2)));
            // Padding for the consumption inductive reactive total at 52184 fills 52186, 52188 and
            // 52190, this being the first of them.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52188.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52190.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //_____
            //consumption表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_CONSUMPTION_CAP"),
                                                rm.GetString("UNIT_VAR"),
                                                "AVG_TOTAL_3F_REACTIVE_CONSUMPT_CAP",
                                                5,
                                                (MODBUSREG += 2)));
            // The consumption capacitive total sits at 52192; its padding runs from 52194 to
            // 52198.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52196.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52198.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //- 3P Active Power (W) ---------------
            //Supply表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_ACTIVE_POWER_SUPPLY"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_TOTAL_3F_ACTIVE_SUPPLY",
                                               5,
                                               (MODBUSREG += 2)));
            // The supply active total sits at 52200; this padding starts at 52202 and runs to
            // 52206.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52204.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52206.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //- 3P Reactive Power  (VAR) -------
            //Supply表
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_IND"),
                                                rm.GetString("UNIT_VAR"),
                                                "AVG_TOTAL_3F_REACTIVE_SUPPLY_IND",
                                                5,
                                                (MODBUSREG += 2)));
            // The supply inductive reactive total sits at 52208; padding 52210 to 52214 follows.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52212.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52214.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //___
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_REACTIVE_POWER_SUPPLY_CAP"),
                                               rm.GetString("UNIT_VAR"),
                                               "AVG_TOTAL_3F_REACTIVE_SUPPLY_CAP",
                                               5,
                                                (MODBUSREG += 2)));
            // The supply capacitive reactive total sits at 52216; padding runs through 52222.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52220.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52222.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //-3P Reactive Power  (VAR)End ---
            //- 3P Apparent Power (VA) Start -------
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // A run of 24 placeholders, 52224 to 52270, spans 48 registers under the
            // apparent-power heading with no real entry; this is the second of them at 52226.
            // Adding or removing any one moves the three-phase apparent total away from 52272 and
            // shifts everything after it.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52228.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52230.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52232.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52234.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52236.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52238.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52240, the ninth of the 24.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52242.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52244.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52246.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52248, the thirteenth.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52250.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52252.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52254.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52256.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52258.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52260.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52262.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52264.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52266.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Run placeholder at 52268.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Last of the 24 placeholders at 52270; the next entry is the three-phase apparent
            // total at 52272.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //------3P Apparent Power (VA) End----------
            //---3P Apparent Power (VA)-------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_APPARENT_POWER"),
                                               rm.GetString("UNIT_VA"),
                                               "AVG_TOTAL_3F_APPARENT_POWER",
                                               5,
                                               (MODBUSREG += 2)));
            // The three-phase apparent total, category 5, sits at 52272 and is followed by seven
            // placeholders from 52274 to 52286, a sixteen-register span where the other totals use
            // eight.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Placeholder at 52276.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Placeholder at 52278.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Placeholder at 52280.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Placeholder at 52282.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Placeholder at 52284.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Seventh placeholder at 52286; distortion power starts at 52288.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //--------3P Apparent Power (VA)-----
            //------Distor Power (VA)-----
            valueList.Add(new MeasurementValue(rm.GetString("VAL_DISTORTION_POWER"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_DISTORTION_POWER_L1",
                                               1,
                                               (MODBUSREG += 2)));
            // Distortion power per phase, three real entries: L1 at 52288 and this L2 entry at
            // 52290.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_DISTORTION_POWER"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_DISTORTION_POWER_L2",
                                               2,
                                               (MODBUSREG += 2)));
            // Distortion power L3 at 52292.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_DISTORTION_POWER"),
                                               rm.GetString("UNIT_WATT"),
                                               "AVG_DISTORTION_POWER_L3",
                                               3,
                                               (MODBUSREG += 2)));
            // Placeholder at 52294 closes the distortion group.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));

            //- Power Factor   (cos ) Start ---
            //- Power Factor   in consumption表   Start ---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_IND"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_COS_FI_CONSUMPT_IND_L1",
                                              1,
                                               (MODBUSREG += 2)));
            // cos φ comes in four groups, consumption inductive, consumption capacitive, supply
            // inductive, supply capacitive, all with the UNIT_COSFI unit key. This group starts at
            // 52296, so this L2 entry is 52298.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_CONSUMPT_IND_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Consumption inductive cos φ L3 at 52300.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_CONSUMPT_IND_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52302.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_CAP"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_COS_FI_CONSUMPT_CAP_L1",
                                              1,
                                                (MODBUSREG += 2)));
            // Consumption capacitive cos φ L2 at 52306; its group began at 52304.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_CONSUMPT_CAP_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Consumption capacitive cos φ L3 at 52308.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_CONSUMPTION_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_CONSUMPT_CAP_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52310.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_IND"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_COS_FI_SUPPLY_IND_L1",
                                              1,
                                                (MODBUSREG += 2)));
            // Supply inductive cos φ L2 at 52314; its group began at 52312.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_SUPPLY_IND_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Supply inductive cos φ L3 at 52316.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_SUPPLY_IND_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52318.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_CAP"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_COS_FI_SUPPLY_CAP_L1",
                                              1,
                                                (MODBUSREG += 2)));
            // Supply capacitive cos φ L2 at 52322; its group began at 52320.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_SUPPLY_CAP_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Supply capacitive cos φ L3 at 52324.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_COS_FI_SUPPLY_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_COS_FI_SUPPLY_CAP_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52326; the power-factor groups begin at 52328.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));


            //- Power Factor (PF) Start ----
            //- Power Factor (PF) in consumption表  Start ---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_POWER_FACTOR_CONSUMPT_IND_L1",
                                              1,
                                                (MODBUSREG += 2)));
            // Power-factor groups copy the cos φ layout: same unit key, same order of four groups,
            // three phases and a placeholder each. They start at 52328, so this L2 entry is 52330.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_CONSUMPT_IND_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Consumption inductive power factor L3 at 52332.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_CONSUMPT_IND_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52334.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //--------
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_POWER_FACTOR_CONSUMPT_CAP_L1",
                                              1,
                                                (MODBUSREG += 2)));
            // Consumption capacitive power factor L2 at 52338; its group began at 52336.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_CONSUMPT_CAP_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Consumption capacitive power factor L3 at 52340.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_CONSUMPTION_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_CONSUMPT_CAP_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52342.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_IND"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_POWER_FACTOR_SUPPLY_IND_L1",
                                              1,
                                                (MODBUSREG += 2)));
            // Supply inductive power factor L2 at 52346; its group began at 52344.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_SUPPLY_IND_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Supply inductive power factor L3 at 52348.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_SUPPLY_IND_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52350.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //--
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_POWER_FACTOR_SUPPLY_CAP_L1",
                                              1,
                                                (MODBUSREG += 2)));
            // Supply capacitive power factor L2 at 52354; its group began at 52352.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_SUPPLY_CAP_L2",
                                               2,
                                                (MODBUSREG += 2)));
            // Supply capacitive power factor L3 at 52356.
            valueList.Add(new MeasurementValue(rm.GetString("VAL_POWER_FACTOR_SUPPLY_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_SUPPLY_CAP_L3",
                                               3,
                                                (MODBUSREG += 2)));
            // Placeholder at 52358; the three-phase power-factor totals start at 52360.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));



            //- 3P Power Factor   in consumption表   Start ---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_CONSUMPTION_IND"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_POWER_FACTOR_TOTAL_3F_CONSUMPT_IND",
                                              5,
                                              (MODBUSREG += 2)));
            // Three-phase power-factor totals follow the total pattern, one category-5 entry and
            // three placeholders; consumption inductive is at 52360 and this padding at 52362.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52364.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52366.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_CONSUMPTION_CAP"),
                                              rm.GetString("UNIT_COSFI"),
                                              "AVG_POWER_FACTOR_TOTAL_3F_CONSUMPT_CAP",
                                              5,
                                                (MODBUSREG += 2)));
            // The consumption capacitive total sits at 52368; this padding is 52370.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52372.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52374.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //- 3P Power Factor in consumption表  End ----

            //- 3P Power Factor   in Supply表 Start ---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_SUPPLY_IND"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_TOTAL_3F_SUPPLY_IND",
                                               5,
                                               (MODBUSREG += 2)));
            // The supply inductive total sits at 52376; this padding is 52378.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52380.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52382.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            //---
            valueList.Add(new MeasurementValue(rm.GetString("VAL_TOTAL_3F_POWER_FACTOR_SUPPLY_CAP"),
                                               rm.GetString("UNIT_COSFI"),
                                               "AVG_POWER_FACTOR_TOTAL_3F_SUPPLY_CAP",
                                               5,
                                                (MODBUSREG += 2)));
            // The supply capacitive total sits at 52384; this padding is 52386.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Padding at 52388.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));
            // Last power-factor padding, 52390.
            valueList.Add(new MeasurementValue("NULL",
                                                "NULL",
                                                0,
                                                (MODBUSREG += 2)));

            //- Power Factor End -----

            //-- End --------------
            //區間数值   kWh
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // From here to the end every entry is a placeholder: eight under the kWh heading
            // (52392 to 52406), then four under 日区間 and four under 月区間. None is labelled, but
            // together they set the list length to 212 and the final address to 52422.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // kWh placeholder at 52396.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // kWh placeholder at 52398.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // kWh placeholder at 52400.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // kWh placeholder at 52402.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // kWh placeholder at 52404.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Eighth kWh placeholder at 52406.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            //日区間
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Second 日区間 placeholder at 52410; the group runs from 52408 to 52414.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // 日区間 placeholder at 52412.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Last 日区間 placeholder at 52414.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            //月区間
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Second 月区間 placeholder at 52418; the group runs from 52416 to 52422.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // 月区間 placeholder at 52420.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));
            // Final entry, index 211, address 52000 + 2*211 = 52422.
            valueList.Add(new MeasurementValue("NULL",
                                               "NULL",
                                               0,
                                               (MODBUSREG += 2)));

            // The list is built anew on every call, so a caller that changes it does not affect
            // the next call. MODBUSREG keeps 52422, the address of the last entry, until something
            // resets or changes it.
            return valueList;
        }//AVG_valueList
    }
}
