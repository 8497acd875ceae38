/*
 * Builds fixed, ordered lookup tables for PLA34class: a localized list of input/output entries
 * with register numbers, two flash-value layouts of MeasurementValue entries identified by
 * backslash paths under PLA34, and a list of data-file and XML-template name pairs. Every method
 * creates and returns a new list on each call, so a caller can change what it gets without
 * affecting later calls. Order carries meaning in the flash layouts: DUMMY entries hold slots so
 * each real entry keeps a fixed index, and both layouts come to 764 entries with the harmonic
 * blocks starting at index 60. IO_valueList and both flash methods write the shared static
 * MODBUSREG, so its value after a call depends on which of them ran last.
 */
using System.Collections.Generic;
using System.Reflection;

namespace PMS
{
    public static partial class PLA34class
    {
        #region IO_valueList
        /// <summary>
        /// Returns eight entries, four per channel, each carrying a localized display name, an
        /// identifier, a position within its channel and a register number two above the previous
        /// entry's.
        /// </summary>
        public static List<MeasurementValue> IO_valueList()
        {
            // Display names come from the PMS.Locale resources of the executing assembly, looked
            // up by VAL_ plus the entry's identifier; a new manager is built on every call.
            MyResourceManager rm = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());
            // Resets the shared static register counter before numbering, so the result does not
            // depend on what an earlier call left in it; after this method returns it holds 52014.
            MODBUSREG = 52000;
            List<MeasurementValue> list = new List<MeasurementValue>();
            // The first entry takes 52000 unchanged; later entries use MODBUSREG += 2, which
            // stores the incremented value and passes it on, so the weight entry gets 52002 and
            // the units entry 52006.
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_TYPE_1"), "INPUTS_OUTPUTS_TYPE_1", 1, MODBUSREG));
            // The third argument runs 1 to 4 within a channel and starts again at 1 for the second
            // channel, so weight is 2 in both.
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_WEIGHT_1"), "INPUTS_OUTPUTS_WEIGHT_1", 2, MODBUSREG += 2));
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_VALUE_1"), "INPUTS_OUTPUTS_VALUE_1", 3, MODBUSREG += 2));
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_UNITS_1"), "INPUTS_OUTPUTS_UNITS_1", 4, MODBUSREG += 2));

            // The second channel follows at 52008, 52010, 52012 and 52014.
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_TYPE_2"), "INPUTS_OUTPUTS_TYPE_2", 1, MODBUSREG += 2));
            // Same key pattern as channel one with the suffix _2, and the same 1 to 4 sequence in
            // the third argument.
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_WEIGHT_2"), "INPUTS_OUTPUTS_WEIGHT_2", 2, MODBUSREG += 2));
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_VALUE_2"), "INPUTS_OUTPUTS_VALUE_2", 3, MODBUSREG += 2));
            list.Add(new MeasurementValue(rm.GetString("VAL_INPUTS_OUTPUTS_UNITS_2"), "INPUTS_OUTPUTS_UNITS_2", 4, MODBUSREG += 2));

            return list;
        }
        #endregion
        #region FLASH_valueList
        /// <summary>
        /// Builds a 764-entry flash layout from a display name and a backslash path per entry; an
        /// entry's list index is its position in the layout, so adding, removing or reordering any
        /// entry shifts every entry after it.
        /// </summary>
        public static List<MeasurementValue> FLASH_valueList()
        {
            List<MeasurementValue> list = new List<MeasurementValue>();
            // Indexes 0 to 18 hold the voltage, current, cos fi, power factor, frequency and power
            // entries.
            list.Add(new MeasurementValue("Voltage phases", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_PHASES"));
            list.Add(new MeasurementValue("Voltage line", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_LINE"));
            list.Add(new MeasurementValue("Voltage THDU", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_THDU"));
            list.Add(new MeasurementValue("Voltage THDU line", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_THDU_LINE"));
            list.Add(new MeasurementValue("Current phase", "PLA34\\PLA44_FLASH_CURRENT\\PLA44_FLASH_CURRENT_PHASES"));
            list.Add(new MeasurementValue("Current THDI", "PLA34\\PLA44_FLASH_CURRENT\\PLA44_FLASH_CURRENT_THDI"));
            list.Add(new MeasurementValue("Cos fi", "PLA34\\PLA44_FLASH_COSFI"));
            list.Add(new MeasurementValue("Power factor phase", "PLA34\\PLA44_FLASH_POWER_FACTOR\\PLA44_FLASH_POWER_FACTOR_PHASES"));
            list.Add(new MeasurementValue("Power factor 3F sum", "PLA34\\PLA44_FLASH_POWER_FACTOR\\PLA44_FLASH_POWER_FACTOR_TOTAL_3F"));
            // Placeholder at index 9 that keeps Frequency at index 10; every DUMMY in both layouts
            // uses the same PLA34\Dummy path.
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("Frequency", "PLA34\\PLA44_FLASH_FREQUENCY"));
            list.Add(new MeasurementValue("Apparent power phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_APPARENT"));
            list.Add(new MeasurementValue("Active power phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_ACTIVE"));
            list.Add(new MeasurementValue("Reactive power consumption phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION"));
            list.Add(new MeasurementValue("Reactive power supply phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_SUPPLY"));
            list.Add(new MeasurementValue("Total 3F active power", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_ACTIVE_TOTAL_3F"));
            list.Add(new MeasurementValue("Total 3F apparent power", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_APPARENT_TOTAL_3F"));
            list.Add(new MeasurementValue("Total 3F reactive power consumption", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION_TOTAL_3F"));
            list.Add(new MeasurementValue("Total 3F reactive power supply", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_SUPPLY_TOTAL_3F"));

            // Four placeholders fill indexes 19 to 22, so the deviation entries start at index 23.
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            
            // Indexes 23 to 31 hold the deviation, unbalance, ripple control and flicker entries.
            list.Add(new MeasurementValue("Underdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_UNDER_PHASES"));
            list.Add(new MeasurementValue("Overdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_OVER_PHASES"));
            list.Add(new MeasurementValue("Underdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_UNDER_LINE"));
            list.Add(new MeasurementValue("Overdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_OVER_LINE"));
            list.Add(new MeasurementValue("Voltage unbalance phase", "PLA34\\PLA44_FLASH_UNBALANCE\\PLA44_FLASH_UNBALANCE_VOLTAGE"));
            list.Add(new MeasurementValue("Current unbalance phase", "PLA34\\PLA44_FLASH_UNBALANCE\\PLA44_FLASH_UNBALANCE_CURRENT"));
            list.Add(new MeasurementValue("Ripple control phase", "PLA34\\PLA44_FLASH_RIPPLE_CONTROL"));
            list.Add(new MeasurementValue("Short flicker phase", "PLA34\\PLA44_FLASH_FLICKER\\PLA44_FLASH_FLICKER_SHORT"));
            list.Add(new MeasurementValue("Long flicker phase", "PLA34\\PLA44_FLASH_FLICKER\\PLA44_FLASH_FLICKER_LONG"));

            // Three placeholders at indexes 32 to 34; FLASH_valueListV1_0_70 uses these slots for
            // the UNBALANCE0 voltage and current entries and one DUMMY.
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));

            // Indexes 35 to 39.
            list.Add(new MeasurementValue("K-factor", "PLA34\\PLA44_FLASH_K_FACTOR"));
            list.Add(new MeasurementValue("Distortion power", "PLA34\\PLA44_FLASH_DISTORTION"));
            list.Add(new MeasurementValue("Temperature", "PLA34\\PLA44_FLASH_TEMPERATURE"));
            list.Add(new MeasurementValue("Angle U", "PLA34\\PLA44_FLASH_PHASE_ANGLE\\PLA44_FLASH_PHASE_ANGLE_VOLTAGE"));
            list.Add(new MeasurementValue("Angle I", "PLA34\\PLA44_FLASH_PHASE_ANGLE\\PLA44_FLASH_PHASE_ANGLE_CURRENT"));

            // Twenty placeholders fill indexes 40 to 59, so the first harmonic block begins at
            // index 60, the same index as in FLASH_valueListV1_0_70.
            for (int i = 0; i < 20; i++)
            {
                list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            }

            // Each of the following blocks adds 64 entries, with j running 1 to 64 because 65 is
            // excluded, and appends j to both the label and the HARMONIC_NO path segment; this
            // block spans indexes 60 to 123, so j = 3 lands at index 62 with a path ending in
            // PLA44_FLASH_HARMONIC_NO3.
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            // Group interharmonic block at indexes 124 to 187, followed by the group harmonic
            // block at 188 to 251; each differs from the block before only in the second path
            // segment and the label wording.
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group interharmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP_INTER\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            // Current blocks follow in the same three-part order as voltage: harmonic at 252 to
            // 315, group interharmonic at 316 to 379, group harmonic at 380 to 443.
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Current " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_CURRENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Current " + j + " group interharmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP_INTER\\PLA44_FLASH_CURRENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Current " + j + " group harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP\\PLA44_FLASH_CURRENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            // Active power harmonics at indexes 444 to 507.
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Active power " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_POWER_ACTIVE\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            // Apparent power harmonics at indexes 508 to 571.
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Apparent power " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_POWER_APPARENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            // Sets the shared static counter to 40279, the value it keeps after this method
            // returns, replacing whatever IO_valueList left there.
            MODBUSREG = 40279;
            // The last three blocks use the VOLTAGE_LINE path segment and labels without the
            // trailing word phase, covering indexes 572 to 763 and bringing the total to 764
            // entries.
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " harmonic", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_VOLTAGE_LINE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group interharmonic", "PLA34\\PLA44_FLASH_HARMONIC_GROUP_INTER\\PLA44_FLASH_VOLTAGE_LINE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group harmonic", "PLA34\\PLA44_FLASH_HARMONIC_GROUP\\PLA44_FLASH_VOLTAGE_LINE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            return list;
        }
        #endregion
        #region FLASH_valueListV1_0_70
        /// <summary>
        /// Builds the same 764-entry layout as FLASH_valueList with two differences: indexes 32 and
        /// 33 hold the UNBALANCE0 voltage and current entries instead of placeholders, and index 56
        /// holds Current TDD. Every other index carries the same name and path in both methods, so
        /// code that reads entries by index finds them at the same positions whichever list it
        /// gets.
        /// </summary>
        public static List<MeasurementValue> FLASH_valueListV1_0_70()
        {
            List<MeasurementValue> list = new List<MeasurementValue>();
            // Indexes 0 to 22, including the DUMMY at 9 and the four at 19 to 22, match
            // FLASH_valueList entry for entry.
            list.Add(new MeasurementValue("Voltage phases", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_PHASES"));
            list.Add(new MeasurementValue("Voltage line", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_LINE"));
            list.Add(new MeasurementValue("Voltage THDU", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_THDU"));
            list.Add(new MeasurementValue("Voltage THDU line", "PLA34\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_VOLTAGE_THDU_LINE"));
            list.Add(new MeasurementValue("Current phase", "PLA34\\PLA44_FLASH_CURRENT\\PLA44_FLASH_CURRENT_PHASES"));
            list.Add(new MeasurementValue("Current THDI", "PLA34\\PLA44_FLASH_CURRENT\\PLA44_FLASH_CURRENT_THDI"));
            list.Add(new MeasurementValue("Cos fi", "PLA34\\PLA44_FLASH_COSFI"));
            list.Add(new MeasurementValue("Power factor phase", "PLA34\\PLA44_FLASH_POWER_FACTOR\\PLA44_FLASH_POWER_FACTOR_PHASES"));
            list.Add(new MeasurementValue("Power factor 3F sum", "PLA34\\PLA44_FLASH_POWER_FACTOR\\PLA44_FLASH_POWER_FACTOR_TOTAL_3F"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("Frequency", "PLA34\\PLA44_FLASH_FREQUENCY"));
            list.Add(new MeasurementValue("Apparent power phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_APPARENT"));
            list.Add(new MeasurementValue("Active power phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_ACTIVE"));
            list.Add(new MeasurementValue("Reactive power consumption phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION"));
            list.Add(new MeasurementValue("Reactive power supply phase", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_SUPPLY"));
            list.Add(new MeasurementValue("Total 3F active power", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_ACTIVE_TOTAL_3F"));
            list.Add(new MeasurementValue("Total 3F apparent power", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_APPARENT_TOTAL_3F"));
            list.Add(new MeasurementValue("Total 3F reactive power consumption", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION_TOTAL_3F"));
            list.Add(new MeasurementValue("Total 3F reactive power supply", "PLA34\\PLA44_FLASH_POWER\\PLA44_FLASH_POWER_REACTIVE_SUPPLY_TOTAL_3F"));

            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));

            // Indexes 23 to 31 match FLASH_valueList exactly.
            list.Add(new MeasurementValue("Underdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_UNDER_PHASES"));
            list.Add(new MeasurementValue("Overdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_OVER_PHASES"));
            list.Add(new MeasurementValue("Underdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_UNDER_LINE"));
            list.Add(new MeasurementValue("Overdeviation phase", "PLA34\\PLA44_FLASH_DEVIATION\\PLA44_FLASH_DEVIATION_OVER_LINE"));
            list.Add(new MeasurementValue("Voltage unbalance phase", "PLA34\\PLA44_FLASH_UNBALANCE\\PLA44_FLASH_UNBALANCE_VOLTAGE"));
            list.Add(new MeasurementValue("Current unbalance phase", "PLA34\\PLA44_FLASH_UNBALANCE\\PLA44_FLASH_UNBALANCE_CURRENT"));
            list.Add(new MeasurementValue("Ripple control phase", "PLA34\\PLA44_FLASH_RIPPLE_CONTROL"));
            list.Add(new MeasurementValue("Short flicker phase", "PLA34\\PLA44_FLASH_FLICKER\\PLA44_FLASH_FLICKER_SHORT"));
            list.Add(new MeasurementValue("Long flicker phase", "PLA34\\PLA44_FLASH_FLICKER\\PLA44_FLASH_FLICKER_LONG"));
            // These two entries and the DUMMY after them take the three slots 32 to 34, which are
            // all placeholders in FLASH_valueList, so K-factor still lands at index 35.
            list.Add(new MeasurementValue("Voltage unbalance phase u0", "PLA34\\PLA44_FLASH_UNBALANCE0\\PLA44_FLASH_UNBALANCE0_VOLTAGE"));
            list.Add(new MeasurementValue("Current unbalance phase i0", "PLA34\\PLA44_FLASH_UNBALANCE0\\PLA44_FLASH_UNBALANCE0_CURRENT"));
            list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));

            list.Add(new MeasurementValue("K-factor", "PLA34\\PLA44_FLASH_K_FACTOR"));
            list.Add(new MeasurementValue("Distortion power", "PLA34\\PLA44_FLASH_DISTORTION"));
            list.Add(new MeasurementValue("Temperature", "PLA34\\PLA44_FLASH_TEMPERATURE"));
            list.Add(new MeasurementValue("Angle U", "PLA34\\PLA44_FLASH_PHASE_ANGLE\\PLA44_FLASH_PHASE_ANGLE_VOLTAGE"));
            list.Add(new MeasurementValue("Angle I", "PLA34\\PLA44_FLASH_PHASE_ANGLE\\PLA44_FLASH_PHASE_ANGLE_CURRENT"));

            // Sixteen placeholders fill indexes 40 to 55; with Current TDD and the three
            // placeholders after it the gap stays twenty slots wide, matching the twenty DUMMY
            // entries of FLASH_valueList.
            for (int i = 0; i < 16; i++)
            {
                list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            }
            // Current TDD sits at index 56, which is 40 plus the sixteen placeholders.
            list.Add(new MeasurementValue("Current TDD", "PLA34\\PLA44_FLASH_CURRENT_TDD"));
            // Placeholders at indexes 57 to 59, so the harmonic blocks again start at index 60.
            for (int i = 0; i < 3; i++)
            {
                list.Add(new MeasurementValue("DUMMY", "PLA34\\Dummy"));
            }
            // From here the eleven 64-entry blocks repeat those of FLASH_valueList in the same
            // order and with the same labels and paths, covering indexes 60 to 763.
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group interharmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP_INTER\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP\\PLA44_FLASH_VOLTAGE\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Current " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_CURRENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Current " + j + " group interharmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP_INTER\\PLA44_FLASH_CURRENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Current " + j + " group harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC_GROUP\\PLA44_FLASH_CURRENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Active power " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_POWER_ACTIVE\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Apparent power " + j + " harmonic phase ", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_POWER_APPARENT\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            // Same reset of the shared counter to 40279 as in FLASH_valueList, so after either
            // flash method returns MODBUSREG is 40279.
            MODBUSREG = 40279;
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " harmonic", "PLA34\\PLA44_FLASH_HARMONIC\\PLA44_FLASH_VOLTAGE_LINE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group interharmonic", "PLA34\\PLA44_FLASH_HARMONIC_GROUP_INTER\\PLA44_FLASH_VOLTAGE_LINE\\PLA44_FLASH_HARMONIC_NO" + j));
            }
            for (int j = 1; j < 65; j++)
            {
                list.Add(new MeasurementValue("Voltage " + j + " group harmonic", "PLA34\\PLA44_FLASH_HARMONIC_GROUP\\PLA44_FLASH_VOLTAGE_LINE\\PLA44_FLASH_HARMONIC_NO" + j));
            }

            return list;
        }
        #endregion
        #region FTPfiles
        /// <summary>
        /// Returns twenty pairs in a fixed order; element 0 of each array is a .dat file name and
        /// element 1 the dotted name of its XML template under PMS.XMLtemplate.
        /// </summary>
        public static List<string[]> FTPfiles()
        {
            // A fresh list per call, so a caller that removes or reorders pairs does not affect
            // other callers.
            List<string[]> list = new List<string[]>();
            
            // Twelve pairs: the global file, then harmonic files for u_ln, u_ll and i, each kind
            // in the order harmonic, group interharmonic, group harmonic, then harm_p and harm_q.
            list.Add(new string[] { "global.dat", "PMS.XMLtemplate.PLA34_FTPglobal.xml" });
            list.Add(new string[] { "harm_u_ln.dat", "PMS.XMLtemplate.PLA34_FTPharm_U_LN.xml" });
            list.Add(new string[] { "group_inter_harm_u_ln.dat", "PMS.XMLtemplate.PLA34_FTPgroupinterharm_U_LN.xml" });
            list.Add(new string[] { "group_harm_u_ln.dat", "PMS.XMLtemplate.PLA34_FTPgroupharm_U_LN.xml" });
            list.Add(new string[] { "harm_u_ll.dat", "PMS.XMLtemplate.PLA34_FTPharm_U_LL.xml" });
            list.Add(new string[] { "group_inter_harm_u_ll.dat", "PMS.XMLtemplate.PLA34_FTPgroupinterharm_U_LL.xml" });
            list.Add(new string[] { "group_harm_u_ll.dat", "PMS.XMLtemplate.PLA34_FTPgroupharm_U_LL.xml" });
            list.Add(new string[] { "harm_i.dat", "PMS.XMLtemplate.PLA34_FTPharm_I.xml" });
            list.Add(new string[] { "group_inter_harm_i.dat", "PMS.XMLtemplate.PLA34_FTPgroupinterharm_I.xml" });
            list.Add(new string[] { "group_harm_i.dat", "PMS.XMLtemplate.PLA34_FTPgroupharm_I.xml" });
            list.Add(new string[] { "harm_p.dat", "PMS.XMLtemplate.PLA34_FTPharm_P.xml" });
            list.Add(new string[] { "harm_q.dat", "PMS.XMLtemplate.PLA34_FTPharm_Q.xml" });
            
            // Three scope files, one each for u_ln, u_ll and i.
            list.Add(new string[] { "scope_u_ln.dat", "PMS.XMLtemplate.PLA34_FTPscope_U_LN.xml" });
            list.Add(new string[] { "scope_u_ll.dat", "PMS.XMLtemplate.PLA34_FTPscope_U_LL.xml" });
            list.Add(new string[] { "scope_i.dat", "PMS.XMLtemplate.PLA34_FTPscope_I.xml" });
            
            // Max, min, average and energy value files, each with its own template.
            list.Add(new string[] { "max_values.dat", "PMS.XMLtemplate.PLA34_FTPmax.xml" });
            list.Add(new string[] { "min_values.dat", "PMS.XMLtemplate.PLA34_FTPmin.xml" });
            list.Add(new string[] { "avg_values.dat", "PMS.XMLtemplate.PLA34_FTPavg.xml" });
            list.Add(new string[] { "energy_values.dat", "PMS.XMLtemplate.PLA34_FTPenergy.xml" });

            // Last pair, at index 19.
            list.Add(new string[] { "inputs_outputs.dat", "PMS.XMLtemplate.PLA34_FTPinputs_outputs.xml" });

            return list;
        }
        #endregion
    }
}
