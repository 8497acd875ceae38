/*
 * Builds the fixed value tables for a PLA404 device: a register-addressed input/output list, two
 * ordered flash value lists, and a table pairing FTP data files with template names. Every method
 * builds and returns a new list on each call, so a caller can change what it gets without
 * affecting later calls. IO_valueList and both flash lists write the shared static MODBUSREG field
 * of this partial class, so after a call that field holds the last value set: 52014 after
 * IO_valueList and 40279 after either flash list. Both flash lists have 764 entries with matching
 * positions and differ only in which slots hold DUMMY placeholders.
 */
using System.Collections.Generic;

namespace PMS
{
    public static partial class PLA404class
    {
        /// <summary>
        /// Returns eight input/output entries in two groups of four. Each entry gets a localized
        /// display name, a fixed key, a third argument running 1 to 4 within its group, and the
        /// value of MODBUSREG at the moment it is built. The counter moves by 2 between entries, so
        /// the addresses run 52000, 52002, up to 52014.
        /// </summary>
        public static List<MeasurementValue> IO_valueList()
        {
            // Display names come from lookups under the PMS.Locale base name in the executing
            // assembly. The second constructor argument is a plain key that is not translated.
            MyResourceManager LanguageSource = new MyResourceManager("PMS.Locale", System.Reflection.Assembly.GetExecutingAssembly());
            // Resetting the shared counter here makes the addresses start at 52000 whatever an
            // earlier call left in the field. Without it, each call would continue from the
            // previous value.
            MODBUSREG = 52000;
            System.Collections.Generic.List<MeasurementValue> values = new System.Collections.Generic.List<MeasurementValue>();

            values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_TYPE_1"), "INPUTS_OUTPUTS_TYPE_1", 1, MODBUSREG));
            // The counter is advanced before the entry is built, so entries sit two registers
            // apart. Adding an int produces an int, so the cast narrows the sum back to ushort.
            // The highest value reached is 52014, well below 65535, so the cast never wraps here.
            MODBUSREG = (ushort)(MODBUSREG + 2); values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_WEIGHT_1"), "INPUTS_OUTPUTS_WEIGHT_1", 2, MODBUSREG));
            MODBUSREG = (ushort)(MODBUSREG + 2); values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_VALUE_1"), "INPUTS_OUTPUTS_VALUE_1", 3, MODBUSREG));
            MODBUSREG = (ushort)(MODBUSREG + 2); values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_UNITS_1"), "INPUTS_OUTPUTS_UNITS_1", 4, MODBUSREG));

            // The second group uses the same keys with suffix 2. It continues the same counter
            // rather than restarting, so its TYPE entry gets 52008 and its UNITS entry 52014.
            MODBUSREG = (ushort)(MODBUSREG + 2); values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_TYPE_2"), "INPUTS_OUTPUTS_TYPE_2", 1, MODBUSREG));
            MODBUSREG = (ushort)(MODBUSREG + 2); values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_WEIGHT_2"), "INPUTS_OUTPUTS_WEIGHT_2", 2, MODBUSREG));
            MODBUSREG = (ushort)(MODBUSREG + 2); values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_VALUE_2"), "INPUTS_OUTPUTS_VALUE_2", 3, MODBUSREG));
            MODBUSREG = (ushort)(MODBUSREG + 2); values.Add(new MeasurementValue(LanguageSource.GetString("VAL_INPUTS_OUTPUTS_UNITS_2"), "INPUTS_OUTPUTS_UNITS_2", 4, MODBUSREG));

            return values;
        }
        /// <summary>
        /// Returns the ordered flash value list. Each entry pairs an English display name with a
        /// backslash-separated path under PLA404 and carries no register address. Any reader that
        /// looks entries up by index depends on the exact order and count, placeholders included,
        /// because adding or removing one entry shifts every entry after it. The list ends with 764
        /// entries: 40 single values, 20 placeholders, eight per-phase blocks of 64, and three
        /// line-voltage blocks of 64.
        /// </summary>
        public static System.Collections.Generic.List<MeasurementValue> FLASH_valueList()
        {
            System.Collections.Generic.List<MeasurementValue> values = new System.Collections.Generic.List<MeasurementValue>();
            // Indexes 0 to 31 use the same paths in the same order in both flash lists.
            values.Add(new MeasurementValue("Voltage phases", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_PHASES"));
            values.Add(new MeasurementValue("Voltage line", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_LINE"));
            values.Add(new MeasurementValue("Voltage THDU", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_THDU"));
            values.Add(new MeasurementValue("Voltage THDU line", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_THDU_LINE"));

            values.Add(new MeasurementValue("Current phase", @"PLA404\PLA44_FLASH_CURRENT\PLA44_FLASH_CURRENT_PHASES"));
            values.Add(new MeasurementValue("Current THDI", @"PLA404\PLA44_FLASH_CURRENT\PLA44_FLASH_CURRENT_THDI"));

            values.Add(new MeasurementValue("Cos fi", @"PLA404\PLA44_FLASH_COSFI"));
            values.Add(new MeasurementValue("Power factor phase", @"PLA404\PLA44_FLASH_POWER_FACTOR\PLA44_FLASH_POWER_FACTOR_PHASES"));
            values.Add(new MeasurementValue("Power factor 3F sum", @"PLA404\PLA44_FLASH_POWER_FACTOR\PLA44_FLASH_POWER_FACTOR_TOTAL_3F"));
            values.Add(new MeasurementValue("Power factor 4F sum", @"PLA404\PLA44_FLASH_POWER_FACTOR\PLA44_FLASH_POWER_FACTOR_TOTAL_4F"));
            values.Add(new MeasurementValue("Frequency", @"PLA404\PLA44_FLASH_FREQUENCY"));

            values.Add(new MeasurementValue("Apparent power phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_APPARENT"));
            values.Add(new MeasurementValue("Active power phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_ACTIVE"));
            values.Add(new MeasurementValue("Reactive power consumption phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION"));
            values.Add(new MeasurementValue("Reactive power supply phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_SUPPLY"));

            values.Add(new MeasurementValue("Total 3F active power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_ACTIVE_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 3F apparent power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_APPARENT_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 3F reactive power consumption", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 3F reactive power supply", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_SUPPLY_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 4F active power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_ACTIVE_TOTAL_4F"));
            values.Add(new MeasurementValue("Total 4F apparent power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_APPARENT_TOTAL_4F"));
            values.Add(new MeasurementValue("Total 4F reactive power consumption", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION_TOTAL_4F"));
            values.Add(new MeasurementValue("Total 4F reactive power supply", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_SUPPLY_TOTAL_4F"));

            // Deviation entries come in phase and line variants. Here the path, not the display
            // name, tells them apart.
            values.Add(new MeasurementValue("Underdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_UNDER_PHASES"));
            values.Add(new MeasurementValue("Overdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_OVER_PHASES"));
            values.Add(new MeasurementValue("Underdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_UNDER_LINE"));
            values.Add(new MeasurementValue("Overdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_OVER_LINE"));
            values.Add(new MeasurementValue("Voltage unbalance phase", @"PLA404\PLA44_FLASH_UNBALANCE\PLA44_FLASH_UNBALANCE_VOLTAGE"));
            values.Add(new MeasurementValue("Current unbalance phase", @"PLA404\PLA44_FLASH_UNBALANCE\PLA44_FLASH_UNBALANCE_CURRENT"));

            // This line adds two entries, and both count toward the indexes. Ripple control is
            // index 29, short flicker 30, and the long flicker entry on the next line is 31.
            values.Add(new MeasurementValue("Ripple control phase", @"PLA404\PLA44_FLASH_RIPPLE_CONTROL")); values.Add(new MeasurementValue("Short flicker phase", @"PLA404\PLA44_FLASH_FLICKER\PLA44_FLASH_FLICKER_SHORT"));
            values.Add(new MeasurementValue("Long flicker phase", @"PLA404\PLA44_FLASH_FLICKER\PLA44_FLASH_FLICKER_LONG"));

            // Three placeholders hold indexes 32 to 34, so K-factor lands at 35.
            // FLASH_valueListV1_0_50 puts its UNBALANCE0 voltage and current values in the first
            // two of these slots.
            values.Add(new MeasurementValue("DUMMY", @"PLA404\Dummy"));
            values.Add(new MeasurementValue("DUMMY", @"PLA404\Dummy"));
            values.Add(new MeasurementValue("DUMMY", @"PLA404\Dummy"));

            values.Add(new MeasurementValue("K-factor", @"PLA404\PLA44_FLASH_K_FACTOR"));
            values.Add(new MeasurementValue("Distortion power", @"PLA404\PLA44_FLASH_DISTORTION"));
            values.Add(new MeasurementValue("Temperature", @"PLA404\PLA44_FLASH_TEMPERATURE"));

            values.Add(new MeasurementValue("Angle U", @"PLA404\PLA44_FLASH_PHASE_ANGLE\PLA44_FLASH_PHASE_ANGLE_VOLTAGE"));
            values.Add(new MeasurementValue("Angle I", @"PLA404\PLA44_FLASH_PHASE_ANGLE\PLA44_FLASH_PHASE_ANGLE_CURRENT"));

            // Twenty placeholders fill indexes 40 to 59, so the first harmonic block starts at
            // index 60.
            for (int i = 0; i < 20; i++)
            {
                values.Add(new MeasurementValue("DUMMY", @"PLA404\Dummy"));
            }
            // Each harmonic loop runs i from 1 to 64 inclusive and appends 64 entries whose paths
            // end in HARMONIC_NO1 through HARMONIC_NO64. This phase-voltage block takes indexes 60
            // to 123. The display names end with a trailing space, and that space is part of the
            // stored string.
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_VOLTAGE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP_INTER\PLA44_FLASH_VOLTAGE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP\PLA44_FLASH_VOLTAGE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            // Block order fixes every index. Voltage harmonics, group interharmonics and group
            // harmonics fill 60 to 251. The same three for current start at 252, active power at
            // 444 and apparent power at 508, ending at 571.
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Current " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_CURRENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Current " + i + " group interharmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP_INTER\PLA44_FLASH_CURRENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Current " + i + " group harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP\PLA44_FLASH_CURRENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Active power " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_POWER_ACTIVE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Apparent power " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_POWER_APPARENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }



            MODBUSREG = 40279;
            //adresy registru
            for (int i = 1; i < 65; i++)
            {
                // The line-voltage blocks use the VOLTAGE_LINE path segment, and their names have
                // no "phase" suffix or trailing space. They occupy indexes 572 to 763, which
                // brings the list to 764 entries.
                values.Add(new MeasurementValue("Voltage " + i + " harmonic", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_VOLTAGE_LINE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group interharmonic", @"PLA404\PLA44_FLASH_HARMONIC_GROUP_INTER\PLA44_FLASH_VOLTAGE_LINE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group harmonic", @"PLA404\PLA44_FLASH_HARMONIC_GROUP\PLA44_FLASH_VOLTAGE_LINE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            return values;
        }

        /// <summary>
        /// Builds the same 764-slot layout as FLASH_valueList, but three of its placeholder slots
        /// carry real values. The UNBALANCE0 voltage and current values sit at 32 and 33, and
        /// Current TDD at 56. Every entry from index 60 onward matches FLASH_valueList path for
        /// path, so the harmonic blocks keep the same indexes in either list.
        /// </summary>
        public static List<MeasurementValue> FLASH_valueListV1_0_50()
        {
            System.Collections.Generic.List<MeasurementValue> values = new System.Collections.Generic.List<MeasurementValue>();
            values.Add(new MeasurementValue("Voltage phases", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_PHASES"));
            values.Add(new MeasurementValue("Voltage line", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_LINE"));
            values.Add(new MeasurementValue("Voltage THDU", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_THDU"));
            values.Add(new MeasurementValue("Voltage THDU line", @"PLA404\PLA44_FLASH_VOLTAGE\PLA44_FLASH_VOLTAGE_THDU_LINE"));

            values.Add(new MeasurementValue("Current phase", @"PLA404\PLA44_FLASH_CURRENT\PLA44_FLASH_CURRENT_PHASES"));
            values.Add(new MeasurementValue("Current THDI", @"PLA404\PLA44_FLASH_CURRENT\PLA44_FLASH_CURRENT_THDI"));

            values.Add(new MeasurementValue("Cos fi", @"PLA404\PLA44_FLASH_COSFI"));
            values.Add(new MeasurementValue("Power factor phase", @"PLA404\PLA44_FLASH_POWER_FACTOR\PLA44_FLASH_POWER_FACTOR_PHASES"));
            values.Add(new MeasurementValue("Power factor 3F sum", @"PLA404\PLA44_FLASH_POWER_FACTOR\PLA44_FLASH_POWER_FACTOR_TOTAL_3F"));
            values.Add(new MeasurementValue("Power factor 4F sum", @"PLA404\PLA44_FLASH_POWER_FACTOR\PLA44_FLASH_POWER_FACTOR_TOTAL_4F"));
            values.Add(new MeasurementValue("Frequency", @"PLA404\PLA44_FLASH_FREQUENCY"));

            values.Add(new MeasurementValue("Apparent power phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_APPARENT"));
            values.Add(new MeasurementValue("Active power phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_ACTIVE"));
            values.Add(new MeasurementValue("Reactive power consumption phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION"));
            values.Add(new MeasurementValue("Reactive power supply phase", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_SUPPLY"));

            values.Add(new MeasurementValue("Total 3F active power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_ACTIVE_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 3F apparent power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_APPARENT_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 3F reactive power consumption", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 3F reactive power supply", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_SUPPLY_TOTAL_3F"));
            values.Add(new MeasurementValue("Total 4F active power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_ACTIVE_TOTAL_4F"));
            values.Add(new MeasurementValue("Total 4F apparent power", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_APPARENT_TOTAL_4F"));
            values.Add(new MeasurementValue("Total 4F reactive power consumption", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_CONSUMPTION_TOTAL_4F"));
            values.Add(new MeasurementValue("Total 4F reactive power supply", @"PLA404\PLA44_FLASH_POWER\PLA44_FLASH_POWER_REACTIVE_SUPPLY_TOTAL_4F"));

            values.Add(new MeasurementValue("Underdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_UNDER_PHASES"));
            values.Add(new MeasurementValue("Overdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_OVER_PHASES"));
            values.Add(new MeasurementValue("Underdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_UNDER_LINE"));
            values.Add(new MeasurementValue("Overdeviation phase", @"PLA404\PLA44_FLASH_DEVIATION\PLA44_FLASH_DEVIATION_OVER_LINE"));

            // The u2 and i2 in these display names set them apart from the UNBALANCE0 entries
            // added below. Their paths are the same as the unbalance paths in FLASH_valueList.
            values.Add(new MeasurementValue("Voltage unbalance phase u2", @"PLA404\PLA44_FLASH_UNBALANCE\PLA44_FLASH_UNBALANCE_VOLTAGE"));
            values.Add(new MeasurementValue("Current unbalance phase i2", @"PLA404\PLA44_FLASH_UNBALANCE\PLA44_FLASH_UNBALANCE_CURRENT"));

            values.Add(new MeasurementValue("Ripple control phase", @"PLA404\PLA44_FLASH_RIPPLE_CONTROL")); values.Add(new MeasurementValue("Short flicker phase", @"PLA404\PLA44_FLASH_FLICKER\PLA44_FLASH_FLICKER_SHORT"));
            values.Add(new MeasurementValue("Long flicker phase", @"PLA404\PLA44_FLASH_FLICKER\PLA44_FLASH_FLICKER_LONG"));
            // These two take indexes 32 and 33, which are placeholders in FLASH_valueList, so
            // K-factor still lands at 35.
            values.Add(new MeasurementValue("Voltage unbalance phase u0", @"PLA404\PLA44_FLASH_UNBALANCE0\PLA44_FLASH_UNBALANCE0_VOLTAGE"));
            values.Add(new MeasurementValue("Current unbalance phase i0", @"PLA404\PLA44_FLASH_UNBALANCE0\PLA44_FLASH_UNBALANCE0_CURRENT"));


            // The one remaining placeholder keeps index 34 occupied.
            values.Add(new MeasurementValue("DUMMY", @"PLA404\Dummy"));



            values.Add(new MeasurementValue("K-factor", @"PLA404\PLA44_FLASH_K_FACTOR"));
            values.Add(new MeasurementValue("Distortion power", @"PLA404\PLA44_FLASH_DISTORTION"));
            values.Add(new MeasurementValue("Temperature", @"PLA404\PLA44_FLASH_TEMPERATURE"));

            values.Add(new MeasurementValue("Angle U", @"PLA404\PLA44_FLASH_PHASE_ANGLE\PLA44_FLASH_PHASE_ANGLE_VOLTAGE"));
            values.Add(new MeasurementValue("Angle I", @"PLA404\PLA44_FLASH_PHASE_ANGLE\PLA44_FLASH_PHASE_ANGLE_CURRENT"));

            // Sixteen placeholders (40 to 55), Current TDD at 56 and three more placeholders (57
            // to 59) add up to the same 20 slots that FLASH_valueList fills with placeholders.
            // That keeps the harmonic blocks starting at 60.
            for (int i = 0; i < 16; i++)
            {
                values.Add(new MeasurementValue("DUMMY", @"PLA404\Dummy"));
            }

            values.Add(new MeasurementValue("Current TDD", @"PLA404\PLA44_FLASH_CURRENT_TDD"));

            for (int i = 0; i < 3; i++)
            {
                values.Add(new MeasurementValue("DUMMY", @"PLA404\Dummy"));
            }

            // From here on, the blocks repeat FLASH_valueList in the same order with the same loop
            // bounds. Changing the blocks in only one of the two lists would make their indexes
            // diverge.
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_VOLTAGE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP_INTER\PLA44_FLASH_VOLTAGE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP\PLA44_FLASH_VOLTAGE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Current " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_CURRENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Current " + i + " group interharmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP_INTER\PLA44_FLASH_CURRENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Current " + i + " group harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC_GROUP\PLA44_FLASH_CURRENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Active power " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_POWER_ACTIVE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Apparent power " + i + " harmonic phase ", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_POWER_APPARENT\PLA44_FLASH_HARMONIC_NO" + (i)));
            }



            MODBUSREG = 40279;
            //adresy registru
            for (int i = 1; i < 65; i++)
            {
                // As in FLASH_valueList, the three line-voltage blocks fill indexes 572 to 763.
                values.Add(new MeasurementValue("Voltage " + i + " harmonic", @"PLA404\PLA44_FLASH_HARMONIC\PLA44_FLASH_VOLTAGE_LINE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group interharmonic", @"PLA404\PLA44_FLASH_HARMONIC_GROUP_INTER\PLA44_FLASH_VOLTAGE_LINE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            for (int i = 1; i < 65; i++)
            {
                values.Add(new MeasurementValue("Voltage " + i + " group harmonic", @"PLA404\PLA44_FLASH_HARMONIC_GROUP\PLA44_FLASH_VOLTAGE_LINE\PLA44_FLASH_HARMONIC_NO" + (i)));
            }
            return values;
        }

        /// <summary>
        /// Returns 19 two-element string arrays, each holding a .dat file name at index 0 and its
        /// matching PMS.XMLtemplate name at index 1. The arrays have no named fields, so callers
        /// must read each pair by position.
        /// </summary>
        public static List<string[]> FTPfiles()
        {
            // The local list has the same name as the method, which C# allows. Inside this body,
            // FTPfiles refers to the list, not the method.
            System.Collections.Generic.List<string[]> FTPfiles = new System.Collections.Generic.List<string[]>();
            FTPfiles.Add(new string[] { "global.dat", "PMS.XMLtemplate.PLA44_FTPglobal.xml" });
            // The harmonic files come in threes: plain, group interharmonic and group harmonic.
            // There is one set each for u_ln, u_ll and i, followed by plain-only p and q files.
            FTPfiles.Add(new string[] { "harm_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPharm_U_LN.xml" });
            FTPfiles.Add(new string[] { "group_inter_harm_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPgroupinterharm_U_LN.xml" });
            FTPfiles.Add(new string[] { "group_harm_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPgroupharm_U_LN.xml" });
            FTPfiles.Add(new string[] { "harm_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPharm_U_LL.xml" });
            FTPfiles.Add(new string[] { "group_inter_harm_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPgroupinterharm_U_LL.xml" });
            FTPfiles.Add(new string[] { "group_harm_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPgroupharm_U_LL.xml" });
            FTPfiles.Add(new string[] { "harm_i.dat", "PMS.XMLtemplate.PLA44_FTPharm_I.xml" });
            FTPfiles.Add(new string[] { "group_inter_harm_i.dat", "PMS.XMLtemplate.PLA44_FTPgroupinterharm_I.xml" });
            FTPfiles.Add(new string[] { "group_harm_i.dat", "PMS.XMLtemplate.PLA44_FTPgroupharm_I.xml" });
            FTPfiles.Add(new string[] { "harm_p.dat", "PMS.XMLtemplate.PLA44_FTPharm_P.xml" });
            FTPfiles.Add(new string[] { "harm_q.dat", "PMS.XMLtemplate.PLA44_FTPharm_Q.xml" });
            // No file name or template name repeats in either column, so each .dat file maps to
            // exactly one template.
            FTPfiles.Add(new string[] { "scope_u_ln.dat", "PMS.XMLtemplate.PLA44_FTPscope_U_LN.xml" });
            FTPfiles.Add(new string[] { "scope_u_ll.dat", "PMS.XMLtemplate.PLA44_FTPscope_U_LL.xml" });
            FTPfiles.Add(new string[] { "scope_i.dat", "PMS.XMLtemplate.PLA44_FTPscope_I.xml" });
            FTPfiles.Add(new string[] { "max_values.dat", "PMS.XMLtemplate.PLA44_FTPmax.xml" });
            FTPfiles.Add(new string[] { "min_values.dat", "PMS.XMLtemplate.PLA44_FTPmin.xml" });
            FTPfiles.Add(new string[] { "avg_values.dat", "PMS.XMLtemplate.PLA44_FTPavg.xml" });
            FTPfiles.Add(new string[] { "energy_values.dat", "PMS.XMLtemplate.PLA44_FTPenergy.xml" });
            return FTPfiles;
        }
    }
}
