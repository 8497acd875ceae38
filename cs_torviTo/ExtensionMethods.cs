/*
 * Static extension helpers for the display layer: they find the start of a week, build measurement
 * labels with units, map generic variable names to per-device resource keys, compute
 * daylight-saving transition dates for a year, sort a DataTable and format a TimeSpan compactly.
 * Unit labels flow from GetVariableWithUnit through GetUnitForVariable, which picks a base unit
 * from the shared resources and, for scalable quantities, asks GetUnitPrefix. GetUnitPrefix turns
 * the multiplier from GetUnitMultiplier into a localized prefix, and GetUnitMultiplier reads the
 * configured prefix setting on every call. Daylight-saving dates are computed by finding the
 * adjustment rule for a year with GetAdjustmentRuleForYear, then resolving its start or end
 * TransitionTime through GetDateForYear. Nothing is cached between calls: the configuration file
 * and the shared resource manager are reopened each time.
 */
using System;
using PMS;
using System.Data;
using System.Globalization;
using System.Configuration;
using System.Reflection;

namespace cs_torviTo
{
    /// <summary>
    /// Holds no state, so every member is independent and can be called in any order; the unit
    /// helpers depend only on resource files and the mapped configuration file.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Returns midnight of the most recent day that is startOfWeek, on or before dt. If dt
        /// already falls on that weekday, the result is dt's own date.
        /// </summary>
        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek startOfWeek)
        {
            // The weekday difference lies in the range -6..6. For a Wednesday (3) with a Monday
            // (1) start, diff is 2, so the result is two days earlier.
            int diff = (int)dt.DayOfWeek - (int)startOfWeek;
            // A negative difference means the start day comes later in the numbering. For example,
            // a Sunday (0) with a Monday (1) start gives -1, which becomes 6, and the result is
            // the Monday six days before.
            if (diff < 0) diff += 7;
            // Date drops the time of day, so callers get a day boundary they can use directly as a
            // range start.
            return dt.AddDays(-1 * diff).Date;
            
        }

        /// <summary>
        /// Builds a label of the form "text [unit]" for a variable key. The text comes from res,
        /// and the unit comes from GetUnitForVariable with an optional kilo, mega or giga prefix. A
        /// key with no known unit still yields the text followed by empty brackets.
        /// </summary>
        public static string GetVariableWithUnit(this System.Resources.ResourceManager res, string variable, bool withPrefix = true)
        {
            // The shortened key is widened to the full key before both lookups, so the text and
            // the unit are found under the same name that GetStringFromNode produces for the total
            // reactive consumption.
            if (variable == "PLA33TOTAL_REACTIVE_CONSUMPT") variable = "PLA33TOTAL_REACTIVE_CONSUMPTION";

            string text = res.GetString(variable);
            // Called as a plain static method even though it is an extension on string; res is
            // passed through only so that the prefix can be localized from the caller's resources.
            string unit = GetUnitForVariable(variable, res, withPrefix);

            return string.Format("{0} [{1}]", text, unit);
        }

        /// <summary>
        /// Maps a variable key to its localized unit symbol through a fixed list of keys. Only
        /// volt-ampere, ampere, watt, var and volt quantities can carry a scale prefix.
        /// Percentages, frequency, degrees, temperature and the energy units are always returned
        /// bare, and any unlisted key gives an empty string.
        /// </summary>
        public static string GetUnitForVariable(this string variable, System.Resources.ResourceManager res, bool withPrefix = true)
        {
            // The unit strings are the shared texts ("PMS.Locale"), in this assembly, which holds
            // the shared library's code too.
            System.Resources.ResourceManager resourcePMS = new MyResourceManager("PMS.Locale", Assembly.GetExecutingAssembly());

            // Each branch assigns unit exactly once before the break, and default covers every
            // other key, so unit is always definitely assigned at the return.
            string unit;
            switch (variable)
            {
                case "PLA33APPARENT_POWER":
                case "PLA33APPARENT_POWER_L1":
                case "PLA33APPARENT_POWER_L2":
                case "PLA33APPARENT_POWER_L3":
                case "PLA33TOTAL_APPARENT_POWER":
                case "PLA44APPARENT_POWER_LN":
                case "PLA44TOTAL_3F_APPARENT_POWER":
                case "PLA44TOTAL_4F_APPARENT_POWER":
                case "PLA44DISTORTION_POWER_LN":
                case "FCR12_APPARENT_POWER":
                case "GCR12_APPARENT_POWER":
                case "FCR12APPARENT_POWER":
                case "GCR12APPARENT_POWER":
                    // With withPrefix set, the configured scale for "VA" is placed before the base
                    // symbol. For example, a mega setting gives the mega prefix from res followed
                    // by the VA text from the shared resources.
                    if (withPrefix)
                        unit = GetUnitPrefix("VA", res) + resourcePMS.GetString("UNIT_VA");
                    else unit = resourcePMS.GetString("UNIT_VA");
                    break;
                case "PLA33CURR":
                case "PLA33CURR_L1":
                case "PLA33CURR_L2":
                case "PLA33CURR_L3":
                case "PLA33CURR_NULL":
                case "PLA44CURR_LN":
                case "FCR12_APPARENT_CURRENT":
                case "GCR12_APPARENT_CURRENT":                
                    // The prefix lookup key "A" must match the suffix of the configuration setting
                    // name ("UnitsPrefixA") read in GetUnitMultiplier.
                    if (withPrefix)
                        unit = GetUnitPrefix("A", res) + resourcePMS.GetString("UNIT_A");
                    else unit = resourcePMS.GetString("UNIT_A");
                    break;
                case "PLA33CURR_THDI":
                case "PLA33CURR_THDI_L1":
                case "PLA33CURR_THDI_L2":
                case "PLA33CURR_THDI_L3":
                case "PLA33HARM_A11":
                case "PLA33HARM_A11_L1":
                case "PLA33HARM_A11_L2":
                case "PLA33HARM_A11_L3":
                case "PLA33HARM_A13":
                case "PLA33HARM_A13_L1":
                case "PLA33HARM_A13_L2":
                case "PLA33HARM_A13_L3":
                case "PLA33HARM_A15":
                case "PLA33HARM_A15_L1":
                case "PLA33HARM_A15_L2":
                case "PLA33HARM_A15_L3":
                case "PLA33HARM_A17":
                case "PLA33HARM_A17_L1":
                case "PLA33HARM_A17_L2":
                case "PLA33HARM_A17_L3":
                case "PLA33HARM_A19":
                case "PLA33HARM_A19_L1":
                case "PLA33HARM_A19_L2":
                case "PLA33HARM_A19_L3":
                case "PLA33HARM_A3":
                case "PLA33HARM_A3_L1":
                case "PLA33HARM_A3_L2":
                case "PLA33HARM_A3_L3":
                case "PLA33HARM_A5":
                case "PLA33HARM_A5_L1":
                case "PLA33HARM_A5_L2":
                case "PLA33HARM_A5_L3":
                case "PLA33HARM_A7":
                case "PLA33HARM_A7_L1":
                case "PLA33HARM_A7_L2":
                case "PLA33HARM_A7_L3":
                case "PLA33HARM_A9":
                case "PLA33HARM_A9_L1":
                case "PLA33HARM_A9_L2":
                case "PLA33HARM_A9_L3":
                case "PLA33HARM_U11":
                case "PLA33HARM_U11_L1":
                case "PLA33HARM_U11_L2":
                case "PLA33HARM_U11_L3":
                case "PLA33HARM_U13":
                case "PLA33HARM_U13_L1":
                case "PLA33HARM_U13_L2":
                case "PLA33HARM_U13_L3":
                case "PLA33HARM_U15":
                case "PLA33HARM_U15_L1":
                case "PLA33HARM_U15_L2":
                case "PLA33HARM_U15_L3":
                case "PLA33HARM_U17":
                case "PLA33HARM_U17_L1":
                case "PLA33HARM_U17_L2":
                case "PLA33HARM_U17_L3":
                case "PLA33HARM_U19":
                case "PLA33HARM_U19_L1":
                case "PLA33HARM_U19_L2":
                case "PLA33HARM_U19_L3":
                case "PLA33HARM_U3":
                case "PLA33HARM_U3_L1":
                case "PLA33HARM_U3_L2":
                case "PLA33HARM_U3_L3":
                case "PLA33HARM_U5":
                case "PLA33HARM_U5_L1":
                case "PLA33HARM_U5_L2":
                case "PLA33HARM_U5_L3":
                case "PLA33HARM_U7":
                case "PLA33HARM_U7_L1":
                case "PLA33HARM_U7_L2":
                case "PLA33HARM_U7_L3":
                case "PLA33HARM_U9":
                case "PLA33HARM_U9_L1":
                case "PLA33HARM_U9_L2":
                case "PLA33HARM_U9_L3":
                case "PLA33VOLT_THDU":
                case "PLA33VOLT_THDU_L1":
                case "PLA33VOLT_THDU_L2":
                case "PLA33VOLT_THDU_L3":
                case "PLA44CURR_THDI_LN":
                case "PLA44GROUP_HARM_I_LN":
                case "PLA44GROUP_HARM_U_LL":
                case "PLA44GROUP_HARM_U_LN":
                case "PLA44HARM_I_LN":
                case "PLA44HARM_P_LN":
                case "PLA44HARM_Q_LN":
                case "PLA44HARM_U_LL":
                case "PLA44HARM_U_LN":
                case "PLA44INTERHARM_I_LN":
                case "PLA44INTERHARM_U_LL":
                case "PLA44INTERHARM_U_LN":
                case "PLA44VOLT_THDU_LL":
                case "PLA44VOLT_THDU_LN":
                case "PLA44GROUP_HARM_I_LN_W":
                case "PLA44GROUP_HARM_U_LL_W":
                case "PLA44GROUP_HARM_U_LN_W":
                case "PLA44HARM_I_LN_W":
                case "PLA44HARM_P_LN_W":
                case "PLA44HARM_Q_LN_W":
                case "PLA44HARM_U_LL_W":
                case "PLA44HARM_U_LN_W":
                case "PLA44INTERHARM_I_LN_W":
                case "PLA44INTERHARM_U_LL_W":
                case "PLA44INTERHARM_U_LN_W":
                case "PLA44K_FACTOR_LN":
                case "PLA44UNBALANCE_CURR_LN":
                case "PLA44UNBALANCE_VOLT_LN":
                case "PLA44UNBALANCE0_CURR_LN":
                case "PLA44UNBALANCE0_VOLT_LN":
                case "PLA44OVERDEVIATION_LL":
                case "PLA44OVERDEVIATION_LN":
                case "PLA44UNDERDEVIATION_LL":
                case "PLA44UNDERDEVIATION_LN":
                case "PLA44CURR_TDD_LN":
                case "FCR12_HARM_CURRENT_DISTORTION":
                case "FCR12_HARM_CURRENT_3RD":
                case "FCR12_HARM_CURRENT_5RD":
                case "FCR12_HARM_CURRENT_7RD":
                case "FCR12_HARM_CURRENT_9RD":
                case "FCR12_HARM_CURRENT_11RD":
                case "FCR12_HARM_CURRENT_13RD":
                case "FCR12_HARM_CURRENT_15RD":
                case "FCR12_HARM_CURRENT_17RD":
                case "FCR12_HARM_CURRENT_19RD":
                case "FCR12_HARM_VOLTAGE_DISTORTION":
                case "FCR12_HARM_VOLTAGE_3RD":
                case "FCR12_HARM_VOLTAGE_5RD":
                case "FCR12_HARM_VOLTAGE_7RD": 
                case "FCR12_HARM_VOLTAGE_9RD":
                case "FCR12_HARM_VOLTAGE_11RD":
                case "FCR12_HARM_VOLTAGE_13RD":
                case "FCR12_HARM_VOLTAGE_15RD":
                case "FCR12_HARM_VOLTAGE_17RD":
                case "FCR12_HARM_VOLTAGE_19RD":
                case "GCR12_HARM_CURRENT_DISTORTION":
                case "GCR12_HARM_CURRENT_3RD":
                case "GCR12_HARM_CURRENT_5RD":
                case "GCR12_HARM_CURRENT_7RD":
                case "GCR12_HARM_CURRENT_9RD":
                case "GCR12_HARM_CURRENT_11RD":
                case "GCR12_HARM_CURRENT_13RD":
                case "GCR12_HARM_CURRENT_15RD":
                case "GCR12_HARM_CURRENT_17RD":
                case "GCR12_HARM_CURRENT_19RD":
                case "GCR12_HARM_VOLTAGE_DISTORTION":
                case "GCR12_HARM_VOLTAGE_3RD":
                case "GCR12_HARM_VOLTAGE_5RD":
                case "GCR12_HARM_VOLTAGE_7RD":
                case "GCR12_HARM_VOLTAGE_9RD":
                case "GCR12_HARM_VOLTAGE_11RD":
                case "GCR12_HARM_VOLTAGE_13RD":
                case "GCR12_HARM_VOLTAGE_15RD":
                case "GCR12_HARM_VOLTAGE_17RD":
                case "GCR12_HARM_VOLTAGE_19RD":
                case "FCR12CUR_THDI":
                case "FCR12HARM_A3":
                case "FCR12HARM_A5":
                case "FCR12HARM_A7":
                case "FCR12HARM_A9":
                case "FCR12HARM_A11":
                case "FCR12HARM_A13":
                case "FCR12HARM_A15":
                case "FCR12HARM_A17":
                case "FCR12HARM_A19":
                case "FCR12VOLT_THDU":
                case "FCR12HARM_U3":
                case "FCR12HARM_U5":
                case "FCR12HARM_U7":
                case "FCR12HARM_U9":
                case "FCR12HARM_U11":
                case "FCR12HARM_U13":
                case "FCR12HARM_U15":
                case "FCR12HARM_U17":
                case "FCR12HARM_U19":
                case "GCR12CUR_THDI":
                case "GCR12HARM_A3":
                case "GCR12HARM_A5":
                case "GCR12HARM_A7":
                case "GCR12HARM_A9":
                case "GCR12HARM_A11":
                case "GCR12HARM_A13":
                case "GCR12HARM_A15":
                case "GCR12HARM_A17":
                case "GCR12HARM_A19":
                case "GCR12VOLT_THDU":
                case "GCR12HARM_U3":
                case "GCR12HARM_U5":
                case "GCR12HARM_U7":
                case "GCR12HARM_U9":
                case "GCR12HARM_U11":
                case "GCR12HARM_U13":
                case "GCR12HARM_U15":
                case "GCR12HARM_U17":
                case "GCR12HARM_U19":
                    // Harmonic, distortion, unbalance, deviation and K-factor quantities are all
                    // shown as percentages and never scaled, even when withPrefix is true.
                    unit = resourcePMS.GetString("UNIT_PERCENTAGE");
                    break;
                case "PLA33FREQUENCY":
                case "PLA44FREQUENCY":
                case "FCR12_VOLTAGE_FREQUENCY":
                case "GCR12_VOLTAGE_FREQUENCY":
                case "FCR12FREQUENCY":
                case "GCR12FREQUENCY":
                    // Frequency is never prefixed. GetUnitMultiplier also refuses to scale "Hz",
                    // although this branch never asks it to.
                    unit = resourcePMS.GetString("UNIT_HZ");
                    break;
                case "PLA33ACTIVE_POWER":
                case "PLA33ACTIVE_POWER_L1":
                case "PLA33ACTIVE_POWER_L2":
                case "PLA33ACTIVE_POWER_L3":
                case "PLA33TOTAL_ACTIVE_POWER":
                case "PLA44ACTIVE_POWER_LN":
                case "PLA44TOTAL_3F_ACTIVE_POWER":
                case "PLA44TOTAL_4F_ACTIVE_POWER":
                case "FCR12_ACTIVE_POWER":
                case "GCR12_ACTIVE_POWER":
                case "ICR12_ACTIVE_POWER":
                case "FCR12ACTIVE_POWER":
                case "GCR12ACTIVE_POWER":
                case "ICR12ACTIVE_POWER":
                    // The watt quantities use the configuration key suffix "W"; the base symbol
                    // comes from the shared UNIT_WATT text.
                    if (withPrefix)
                        unit = GetUnitPrefix("W", res) + resourcePMS.GetString("UNIT_WATT");
                    else unit = resourcePMS.GetString("UNIT_WATT");
                    break;
                case "PLA33REACT_POWER_CONSUMPT":
                case "PLA33REACT_POWER_CONSUMPT_L1":
                case "PLA33REACT_POWER_CONSUMPT_L2":
                case "PLA33REACT_POWER_CONSUMPT_L3":
                case "PLA33REACT_POWER_SUPPLY":
                case "PLA33REACT_POWER_SUPPLY_L1":
                case "PLA33REACT_POWER_SUPPLY_L2":
                case "PLA33REACT_POWER_SUPPLY_L3":
                case "PLA33TOTAL_REACTIVE_CONSUMPTION":
                case "PLA33TOTAL_REACTIVE_SUPPLY":
                case "PLA44REACT_POWER_CONSUMPT_LN":
                case "PLA44REACT_POWER_SUPPLY_LN":
                case "PLA44TOTAL_3F_REACTIVE_CONSUMPT":
                case "PLA44TOTAL_3F_REACTIVE_SUPPLY":
                case "PLA44TOTAL_4F_REACTIVE_CONSUMPT":
                case "PLA44TOTAL_4F_REACTIVE_SUPPLY":
                case "ICR12_REACTIVE_POWER":
                case "ICR12_ALLOWED_REACTIVE_POWER":
                case "ICR12REACTIVE_POWER":
                case "ICR12ALLOWED_REACTIVE_POWER":
                    // Reactive power quantities share one prefix setting under the lowercase key
                    // "var", and that exact spelling is what forms the setting name in
                    // GetUnitMultiplier.
                    if (withPrefix)
                        unit = GetUnitPrefix("var", res) + resourcePMS.GetString("UNIT_VAR");
                    else unit = resourcePMS.GetString("UNIT_VAR");
                    break;
                case "PLA33VOLT":
                case "PLA33VOLT_L1":
                case "PLA33VOLT_L2":
                case "PLA33VOLT_L3":
                case "PLA33VOLT_L1_L2":
                case "PLA33VOLT_L2_L3":
                case "PLA33VOLT_L3_L1":
                case "PLA33VOLTLINE":
                case "PLA44VOLT_LL":
                case "PLA44VOLT_LN":
                case "PLA44RIPPLE_CONTROL_LN":
                case "FCR12_EFFECTIVE_VOLTAGE":
                case "GCR12_EFFECTIVE_VOLTAGE":
                case "FCR12VOLT":
                case "GCR12VOLT":
                    // Voltage quantities are scaled by the "V" setting. This list includes the
                    // names that GetStringFromNode produces for the FCR and GCR effective voltage,
                    // so those device labels get the same unit.
                    if (withPrefix)
                        unit = GetUnitPrefix("V", res) + resourcePMS.GetString("UNIT_V");
                    else unit = resourcePMS.GetString("UNIT_V");
                    break;
                case "PLA44ANGLE_I_LN":
                case "PLA44ANGLE_U_LN":
                    unit = resourcePMS.GetString("UNIT_DEGREES");
                    break;
                case "PLA44TEMPERATURE":
                case "FCR12_ENV_TEMPERATURE":
                case "GCR12_ENV_TEMPERATURE":
                case "FCR12TEMPERATURE":
                case "GCR12TEMPERATURE":
                    unit = resourcePMS.GetString("UNIT_TEMPERATURE");
                    break;
                case "ACTIVE_CONSUMPTION":
                case "ACTIVE_DISTRIBUTION":
                    // Energy totals use a fixed kilo-based unit text from the resources and skip
                    // the configurable prefix entirely.
                    unit = resourcePMS.GetString("UNIT_KWATTH");
                    break;
                case "IND_CONSUMPTION":
                case "CAP_CONSUMPTION":
                case "IND_DISTRIBUTION":
                case "CAP_DISTRIBUTION":
                    unit = resourcePMS.GetString("UNIT_KVARH");
                    break;
                default:
                    // An unknown key yields an empty unit rather than an exception, so
                    // GetVariableWithUnit still produces a label, just with empty brackets.
                    unit = string.Empty;
                    break;
            }

            return unit;
        }

        /// <summary>
        /// Converts the configured multiplier for a base unit key into the localized prefix text
        /// from res. A multiplier of 1, which covers no setting, an unreadable setting or any value
        /// other than 1, 2 or 3, gives an empty prefix.
        /// </summary>
        private static string GetUnitPrefix(string unit, System.Resources.ResourceManager res)
        {
            // The case values must stay equal to the values returned by GetUnitMultiplier, or the
            // prefix silently falls back to empty.
            switch (GetUnitMultiplier(unit))
            {
                case 1000:
                    return res.GetString("UnitsMultiplierKilo");
                case 1000000:
                    return res.GetString("UnitsMultiplierMega");
                case 1000000000:
                    return res.GetString("UnitsMultiplierGiga");
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the "UnitsPrefix" plus unit setting from a fixed configuration file under the
        /// common application data folder. It maps the stored level 1, 2 or 3 to a factor of 1000,
        /// 1000000 or 1000000000, and any other case gives 1. For example, "UnitsPrefixW" set to
        /// "2" yields 1000000. The file is opened on every call.
        /// </summary>
        public static int GetUnitMultiplier(this string unit)
        {
            // Maps an explicit configuration file instead of the running application's own, so the
            // setting is shared system-wide and does not depend on which executable calls this.
            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap
            {
                ExeConfigFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) +
                @"\JALVIRIA_PMS\Config\torviTo.exe.config"
            };

            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);

            // Starting at 0 makes every skipped or failed lookup fall through to the default
            // factor of 1 below.
            int unitMultiplier = 0;
            try
            {
                // Null or empty units and the frequency and temperature units skip the lookup, so
                // they are never scaled whatever the configuration holds.
                if (!string.IsNullOrEmpty(unit) && unit != "Hz" && unit != "°C")
                {
                    try
                    {
                        // Any exception from reading the setting or from int.Parse, such as a
                        // missing or non-numeric value, is caught and leaves the level at 0. A bad
                        // setting therefore means no scaling rather than a crash.
                        unitMultiplier = int.Parse(Common.GetAppSetting(config, "UnitsPrefix" + unit));
                    }
                    catch
                    { unitMultiplier = 0; }
                }
            }
            catch 
            { unitMultiplier = 0; }

            // Only the levels 1 to 3 are meaningful. 0, negative and larger values all return 1,
            // and callers such as GetUnitPrefix treat 1 as "no prefix".
            switch (unitMultiplier)
            {
                case 1: return 1000;
                case 2: return 1000000;
                case 3: return 1000000000;
            }
            return 1;
        }

        /// <summary>
        /// Turns a generic variable name into a device-specific resource key and returns the
        /// localized text for it. For example, PLA33 with "VOLT_L" looks up "PLA33VOLT", and FCR
        /// with "HARM_CURRENT_3RD" looks up "FCR12HARM_A3". These resulting keys are the same ones
        /// GetUnitForVariable recognises, so a label and its unit can be built from one name.
        /// </summary>
        public static string GetStringFromNode(this System.Resources.ResourceManager res, TYPE_DEVICE deviceType, string variable)
        {
            // If the device type or the variable has no mapping, node keeps this empty value and
            // that is what gets passed to the resource lookup.
            string node = string.Empty;
            
            switch (deviceType)
            {
                case TYPE_DEVICE.PLA33:
                    switch (variable)
                    {
                        case "VOLT_L": node = "PLA33VOLT"; break;
                        case "VOLT_L_L": node = "PLA33VOLTLINE"; break;
                        case "VOLT_THDU_L": node = "PLA33VOLT_THDU"; break;
                        case "CURR_L": node = "PLA33CURR"; break;
                        case "CURR_NULL": node = "PLA33CURR_NULL"; break;
                        case "CURR_THDI_L": node = "PLA33CURR_THDI"; break;
                        case "COS_L": node = "PLA33COS"; break;
                        case "POWER_FACTOR": node = "PLA33POWER_FACTOR"; break;
                        case "FREQUENCY": node = "PLA33FREQUENCY"; break;
                        case "HARM_U3_L": node = "PLA33HARM_U3"; break;
                        case "HARM_U5_L": node = "PLA33HARM_U5"; break;
                        case "HARM_U7_L": node = "PLA33HARM_U7"; break;
                        case "HARM_U9_L": node = "PLA33HARM_U9"; break;
                        case "HARM_U11_L": node = "PLA33HARM_U11"; break;
                        case "HARM_U13_L": node = "PLA33HARM_U13"; break;
                        case "HARM_U15_L": node = "PLA33HARM_U15"; break;
                        case "HARM_U17_L": node = "PLA33HARM_U17"; break;
                        case "HARM_U19_L": node = "PLA33HARM_U19"; break;
                        case "HARM_A3_L": node = "PLA33HARM_A3"; break;                        
                        case "HARM_A5_L": node = "PLA33HARM_A5"; break;
                        case "HARM_A7_L": node = "PLA33HARM_A7"; break;
                        case "HARM_A9_L": node = "PLA33HARM_A9"; break;
                        case "HARM_A11_L": node = "PLA33HARM_A11"; break;
                        case "HARM_A13_L": node = "PLA33HARM_A13"; break;
                        case "HARM_A15_L": node = "PLA33HARM_A15"; break;
                        case "HARM_A17_L": node = "PLA33HARM_A17"; break;
                        case "HARM_A19_L": node = "PLA33HARM_A19"; break;
                        case "APPARENT_POWER_L": node = "PLA33APPARENT_POWER"; break;
                        case "ACTIVE_POWER_L": node = "PLA33ACTIVE_POWER"; break;
                        case "REACT_POWER_CONSUMPT_L": node = "PLA33REACT_POWER_CONSUMPT"; break;
                        case "REACT_POWER_SUPPLY_L": node = "PLA33REACT_POWER_SUPPLY"; break;
                        case "TOTAL_APPARENT_POWER": node = "PLA33TOTAL_APPARENT_POWER"; break;
                        case "TOTAL_ACTIVE_POWER": node = "PLA33TOTAL_ACTIVE_POWER"; break;
                        // Here the full key is produced directly; GetVariableWithUnit widens the
                        // shortened key to this same full key.
                        case "TOTAL_REACTIVE_CONSUMPT": node = "PLA33TOTAL_REACTIVE_CONSUMPTION"; break;
                        case "TOTAL_REACTIVE_SUPPLY": node = "PLA33TOTAL_REACTIVE_SUPPLY"; break;
                        case "ENERGY_ACTIVE_CONSUMPT": node = "PLA33ENERGY_ACTIVE_CONSUMPT"; break;
                        case "ENERGY_REACTIVE_CONSUMPT_L": node = "PLA33ENERGY_REACTIVE_CONSUMPT_L"; break;
                        case "ENERGY_REACTIVE_CONSUMPT_C": node = "PLA33ENERGY_REACTIVE_CONSUMPT_C"; break;
                        case "ENERGY_ACTIVE_SUPPLY": node = "PLA33ENERGY_ACTIVE_SUPPLY"; break;
                        case "ENERGY_REACTIVE_SUPPLY_L": node = "PLA33ENERGY_REACTIVE_SUPPLY_L"; break;
                        case "ENERGY_REACTIVE_SUPPLY_C": node = "PLA33ENERGY_REACTIVE_SUPPLY_C"; break;
                    }
                    break;
                case TYPE_DEVICE.FCR:
                    switch (variable)
                    {
                        case "ACTUAL_EFFECT": node = "FCR12_ACTUAL_EFFECT"; break;
                        case "AVG_IND_CONSUMP_EFFECT": node = "FCR12_AVG_IND_CONSUMP_EFFECT"; break;
                        case "AVG_CAP_CONSUMP_EFFECT": node = "FCR12_AVG_CAP_CONSUMP_EFFECT"; break;
                        case "AVG_IND_SUPPLY_EFFECT": node = "FCR12_AVG_IND_SUPPLY_EFFECT"; break;
                        case "AVG_CAP_SUPPLY_EFFECT": node = "FCR12_AVG_CAP_SUPPLY_EFFECT"; break;
                        case "APPARENT_CURRENT": node = "FCR12_APPARENT_CURRENT"; break;
                        // Distortion totals map to the THD keys rather than to a name built from
                        // the generic one, so the key cannot be derived by simple prefixing.
                        case "HARM_CURRENT_DISTORTION": node = "FCR12CUR_THDI"; break;
                        case "HARM_CURRENT_3RD": node = "FCR12HARM_A3"; break;
                        case "HARM_CURRENT_5RD": node = "FCR12HARM_A5"; break;
                        case "HARM_CURRENT_7RD": node = "FCR12HARM_A7"; break;
                        case "HARM_CURRENT_9RD": node = "FCR12HARM_A9"; break;
                        case "HARM_CURRENT_11RD": node = "FCR12HARM_A11"; break;
                        case "HARM_CURRENT_13RD": node = "FCR12HARM_A13"; break;
                        case "HARM_CURRENT_15RD": node = "FCR12HARM_A15"; break;
                        case "HARM_CURRENT_17RD": node = "FCR12HARM_A17"; break;
                        case "HARM_CURRENT_19RD": node = "FCR12HARM_A19"; break;
                        case "EFFECTIVE_VOLTAGE": node = "FCR12VOLT"; break;
                        case "HARM_VOLTAGE_DISTORTION": node = "FCR12VOLT_THDU"; break;
                        case "HARM_VOLTAGE_3RD": node = "FCR12HARM_U3"; break;
                        case "HARM_VOLTAGE_5RD": node = "FCR12HARM_U5"; break;
                        case "HARM_VOLTAGE_7RD": node = "FCR12HARM_U7"; break;
                        case "HARM_VOLTAGE_9RD": node = "FCR12HARM_U9"; break;
                        case "HARM_VOLTAGE_11RD": node = "FCR12HARM_U11"; break;
                        case "HARM_VOLTAGE_13RD": node = "FCR12HARM_U13"; break;
                        case "HARM_VOLTAGE_15RD": node = "FCR12HARM_U15"; break;
                        case "HARM_VOLTAGE_17RD": node = "FCR12HARM_U17"; break;
                        case "HARM_VOLTAGE_19RD": node = "FCR12HARM_U19"; break;
                        case "APPARENT_POWER": node = "FCR12APPARENT_POWER"; break;
                        case "ACTIVE_POWER": node = "FCR12ACTIVE_POWER"; break;
                        case "VOLTAGE_FREQUENCY": node = "FCR12FREQUENCY"; break;
                        case "TEMPERATURE": node = "FCR12TEMPERATURE"; break;   
                    }
                    break;
                case TYPE_DEVICE.GCR:
                    switch (variable)
                    {
                        case "ACTUAL_EFFECT": node = "GCR12_ACTUAL_EFFECT"; break;
                        case "AVG_IND_CONSUMP_EFFECT": node = "GCR12_AVG_IND_CONSUMP_EFFECT"; break;
                        case "AVG_CAP_CONSUMP_EFFECT": node = "GCR12_AVG_CAP_CONSUMP_EFFECT"; break;
                        case "AVG_IND_SUPPLY_EFFECT": node = "GCR12_AVG_IND_SUPPLY_EFFECT"; break;
                        case "AVG_CAP_SUPPLY_EFFECT": node = "GCR12_AVG_CAP_SUPPLY_EFFECT"; break;
                        case "APPARENT_CURRENT": node = "GCR12_APPARENT_CURRENT"; break;
                        case "HARM_CURRENT_DISTORTION": node = "GCR12CUR_THDI"; break;
                        case "HARM_CURRENT_3RD": node = "GCR12HARM_A3"; break;
                        case "HARM_CURRENT_5RD": node = "GCR12HARM_A5"; break;
                        case "HARM_CURRENT_7RD": node = "GCR12HARM_A7"; break;
                        case "HARM_CURRENT_9RD": node = "GCR12HARM_A9"; break;
                        case "HARM_CURRENT_11RD": node = "GCR12HARM_A11"; break;
                        case "HARM_CURRENT_13RD": node = "GCR12HARM_A13"; break;
                        case "HARM_CURRENT_15RD": node = "GCR12HARM_A15"; break;
                        case "HARM_CURRENT_17RD": node = "GCR12HARM_A17"; break;
                        case "HARM_CURRENT_19RD": node = "GCR12HARM_A19"; break;
                        case "EFFECTIVE_VOLTAGE": node = "GCR12VOLT"; break;
                        case "HARM_VOLTAGE_DISTORTION": node = "GCR12VOLT_THDU"; break;
                        case "HARM_VOLTAGE_3RD": node = "GCR12HARM_U3"; break;
                        case "HARM_VOLTAGE_5RD": node = "GCR12HARM_U5"; break;
                        case "HARM_VOLTAGE_7RD": node = "GCR12HARM_U7"; break;
                        case "HARM_VOLTAGE_9RD": node = "GCR12HARM_U9"; break;
                        case "HARM_VOLTAGE_11RD": node = "GCR12HARM_U11"; break;
                        case "HARM_VOLTAGE_13RD": node = "GCR12HARM_U13"; break;
                        case "HARM_VOLTAGE_15RD": node = "GCR12HARM_U15"; break;
                        case "HARM_VOLTAGE_17RD": node = "GCR12HARM_U17"; break;
                        case "HARM_VOLTAGE_19RD": node = "GCR12HARM_U19"; break;
                        case "APPARENT_POWER": node = "GCR12APPARENT_POWER"; break;
                        case "ACTIVE_POWER": node = "GCR12ACTIVE_POWER"; break;
                        case "VOLTAGE_FREQUENCY": node = "GCR12FREQUENCY"; break;
                        case "TEMPERATURE": node = "GCR12TEMPERATURE"; break;
                    }
                    break;
                case TYPE_DEVICE.ICR:
                    switch (variable)
                    {
                        // The ICR device maps only effect, active, reactive and allowed reactive
                        // power; every other generic name leaves the key empty.
                        case "ACTUAL_EFFECT": node = "ICR12_ACTUAL_EFFECT"; break;
                        case "AVG_IND_CONSUMP_EFFECT": node = "ICR12_AVG_IND_CONSUMP_EFFECT"; break;
                        case "AVG_CAP_CONSUMP_EFFECT": node = "ICR12_AVG_CAP_CONSUMP_EFFECT"; break;
                        case "AVG_IND_SUPPLY_EFFECT": node = "ICR12_AVG_IND_SUPPLY_EFFECT"; break;
                        case "AVG_CAP_SUPPLY_EFFECT": node = "ICR12_AVG_CAP_SUPPLY_EFFECT"; break;
                        case "ACTIVE_POWER": node = "ICR12ACTIVE_POWER"; break;
                        case "REACTIVE_POWER": node = "ICR12REACTIVE_POWER"; break;
                        case "ALLOWED_REACTIVE_POWER": node = "ICR12ALLOWED_REACTIVE_POWER"; break;
                    }
                    break;
            }
            return res.GetString(node);
        }


        /// <summary>
        /// Returns the first adjustment rule whose start and end years include the given year, or
        /// null when none does, for example for a zone with no rules. Callers must check for null
        /// before asking for transition dates.
        /// </summary>
        public static TimeZoneInfo.AdjustmentRule GetAdjustmentRuleForYear(this TimeZoneInfo timeZoneInfo, int year)
        {
            TimeZoneInfo.AdjustmentRule[] adjustmentRules = timeZoneInfo.GetAdjustmentRules();

            foreach (TimeZoneInfo.AdjustmentRule adjustment in adjustmentRules)
            {
                // The comparison uses whole years only, so a rule that starts or ends partway
                // through the year still matches it.
                if (adjustment.DateStart.Year <= year && adjustment.DateEnd.Year >= year) return adjustment;
            }
            return null;
        }

        /// <summary>
        /// Gives the local wall-clock moment when daylight time begins in that year, with Kind left
        /// Unspecified.
        /// </summary>
        public static DateTime GetDaylightTransitionStartForYear(this TimeZoneInfo.AdjustmentRule adjustmentRule, int year)
        {
            return GetDateForYear(adjustmentRule.DaylightTransitionStart, year);
        }

        public static DateTime GetDaylightTransitionEndForYear(this TimeZoneInfo.AdjustmentRule adjustmentRule, int year)
        {
            return GetDateForYear(adjustmentRule.DaylightTransitionEnd, year);
        }

        /// <summary>
        /// Resolves a TransitionTime to a concrete date in the given year. It dispatches on whether
        /// the rule names a fixed day of the month or a floating weekday such as "second Sunday".
        /// </summary>
        public static DateTime GetDateForYear(this TimeZoneInfo.TransitionTime transitionTime, int year)
        {
            if (transitionTime.IsFixedDateRule) return GetFixedDateRuleDate(transitionTime, year);
            return GetFloatingDateRuleDate(transitionTime, year);
        }

        private static DateTime GetFixedDateRuleDate(TimeZoneInfo.TransitionTime transitionTime, int year)
        {
            // A fixed rule uses its month and day directly, plus the hour, minute and second of
            // TimeOfDay. Milliseconds are dropped, and Kind is Unspecified because the time is
            // local to the zone.
            return new DateTime(
                year,
                transitionTime.Month,
                transitionTime.Day,
                transitionTime.TimeOfDay.Hour,
                transitionTime.TimeOfDay.Minute,
                transitionTime.TimeOfDay.Second,
                DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Finds the Nth occurrence of a weekday in the month, where an overshoot past the month's
        /// end falls back to the last occurrence. For example, if March 1 is a Wednesday (3) and
        /// the rule is Week 5 Sunday (0): delta is 29, day is 29 + (7 - 3 + 0) = 33, and since 33
        /// is more than 31 it becomes 26, the last Sunday.
        /// </summary>
        private static DateTime GetFloatingDateRuleDate(TimeZoneInfo.TransitionTime transitionTime, int year)
        {
            var calendar = CultureInfo.CurrentCulture.Calendar;
            // delta is the first day of the requested week within the month: 1 for week 1, 8 for
            // week 2, 29 for week 5.
            var delta = (transitionTime.Week - 1) * 7 + 1;
            // This is the weekday of the 1st of the month, used to shift delta forward to the
            // first day of the wanted weekday within that week.
            var startOfWeekOffset = (int)calendar.GetDayOfWeek(new DateTime(year, transitionTime.Month, 1));
            int day;
            var targetDayOfWeek = (int)transitionTime.DayOfWeek;
            // When the target weekday falls on or after the weekday of the 1st, the same week's
            // offset is enough. For example, a Wednesday 1st and a Friday (5) target in week 2
            // give 8 + 2 = 10.
            if (startOfWeekOffset <= targetDayOfWeek) day = delta + (targetDayOfWeek - startOfWeekOffset);
            else day = delta + (7 - startOfWeekOffset + targetDayOfWeek);
            // A single pull back of 7 is enough: day is at most 29 + 6 = 35, and 28 then fits in
            // every month.
            if (day > calendar.GetDaysInMonth(year, transitionTime.Month)) day -= 7;
            return new DateTime(
                year,
                transitionTime.Month,
                day,
                transitionTime.TimeOfDay.Hour,
                transitionTime.TimeOfDay.Minute,
                transitionTime.TimeOfDay.Second,
                DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Compares only the year, month and day fields, so the time of day and DateTimeKind are
        /// ignored. Two values in different kinds that mean the same instant can therefore compare
        /// unequal.
        /// </summary>
        public static bool IsSameDay(this DateTime dateTime, DateTime otherDateTime)
        {
            return dateTime.Year == otherDateTime.Year
                && dateTime.Month == otherDateTime.Month
                && dateTime.Day == otherDateTime.Day;
        }

        /// <summary>
        /// Returns a new table sorted by one column, where direction is appended to the sort
        /// expression (for example "ASC" or "DESC"). The names "CAUSE" and "TYPE" are first mapped
        /// to the columns "RECORD_TYPE" and "HEADER", and the resulting name must be a column of
        /// the table.
        /// </summary>
        public static DataTable Sort(this DataTable dt, string colName, string direction)
        {
            if (colName == "CAUSE") colName = "RECORD_TYPE";
            else if (colName == "TYPE") colName = "HEADER";
            // The sort expression is set on the caller's own DefaultView, so that table's default
            // view stays sorted this way after the call.
            dt.DefaultView.Sort = colName + " " + direction;
            // ToTable copies the rows in the view's sorted order into a fresh DataTable; only the
            // local reference is replaced, not the caller's variable.
            dt = dt.DefaultView.ToTable();
            return dt;
        }

        /// <summary>
        /// Formats a duration with only the fields it needs. For example, 1 day 2:03:04 gives
        /// "1.02:03:04", 2:05:00 gives "02:05:00", 90 seconds gives "01:30" and 45 seconds gives
        /// "45". With withMs set, 45.5 seconds gives "45.500".
        /// </summary>
        public static string ToReadableString(this TimeSpan span, bool withMs = false)
        {
            // The backslash escapes the dot, because TimeSpan custom formats treat unescaped
            // separators as errors.
            string ms = withMs ? @"\.fff" : string.Empty;
            // The branches are checked from the largest threshold down, so each span uses the
            // first format that covers its magnitude.
            if (span >= new TimeSpan(1, 0, 0, 0))
            {
                return span.ToString(@"d\.hh\:mm\:ss" + ms);
            }
            else if (span >= new TimeSpan(1, 0, 0))
            {
                return span.ToString(@"hh\:mm\:ss" + ms);
            }
            else if (span >= new TimeSpan(0, 1, 0))
            {
                // Used when the span is at least one minute but under an hour, so the hour field
                // is always zero and can be left out.
                return span.ToString(@"mm\:ss" + ms);
            }
            else return span.ToString(@"ss" + ms);
        }
    }
}
