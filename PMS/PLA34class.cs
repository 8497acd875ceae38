/*
 * Builds a fixed catalogue of PLA34 measurement values and defines the directory strings for the
 * device's stored data. Each catalogue entry has a display name, an identifier, a small index, a
 * backslash-separated tree path and a Modbus register number. GLOBAL_valueList computes every
 * register number by stepping the class-level MODBUSREG counter. The order of the Add calls, and
 * of the bare increments between them, therefore fixes each address, and moving, adding or
 * deleting a line shifts every later address until the counter is next reset to a fixed base. Each
 * call creates a new list and leaves MODBUSREG at its last value.
 */
using System.Collections.Generic;

namespace PMS
{
    public static partial class PLA34class
    {
        #region Constants
        public const int FTP_MAXNUM_FILES = 65535;
        /// <summary>
        /// Absolute folder paths, each under the FTP_PATH_DATA parent below and each ending with a
        /// slash, so text appended directly lands inside that folder.
        /// </summary>
        public const string FTP_PATH_SAVEVALUES = "/PLA34/data/save_values/";
        public const string FTP_PATH_FLAGS = "/PLA34/data/flags/";
        public const string FTP_PATH_EVENTS_HEAD = "/PLA34/data/events_heads/";
        public const string FTP_PATH_EVENTS_DATA = "/PLA34/data/events_records/";
        public const string FTP_PATH_TRANS_HEAD = "/PLA34/data/tran_heads/";
        public const string FTP_PATH_TRANS_DATA = "/PLA34/data/tran_records/";
        public const string FTP_PATH_ENERGIES = "/PLA34/data/save_energy/";
        public const string FTP_PATH_RIPPLE_CONTROL = "/PLA34/data/ripple_control/";
        public const string FTP_PATH_DATA = "/PLA34/data/";

        /// <summary>
        /// Each PROFILE_ value is the last segment, with its leading and trailing slash, of the
        /// FTP_PATH_ constant with the same suffix. For example, PROFILE_FLAGS "/flags/" is the
        /// tail of FTP_PATH_FLAGS "/PLA34/data/flags/". A change to one list needs the same change
        /// in the other to keep the pairs matching.
        /// </summary>
        public const string PROFILE_SAVEVALUES = "/save_values/";
        public const string PROFILE_FLAGS = "/flags/";
        public const string PROFILE_EVENTS_HEAD = "/events_heads/";
        public const string PROFILE_EVENTS_DATA = "/events_records/";
        public const string PROFILE_TRANS_HEAD = "/tran_heads/";
        public const string PROFILE_TRANS_DATA = "/tran_records/";
        public const string PROFILE_ENERGIES = "/save_energy/";
        public const string PROFILE_RIPPLE_CONTROL = "/ripple_control/";
        #endregion

        #region valueList
        /// <summary>
        /// Returns a new list on every call. An argument written as "MODBUSREG += 2" evaluates to
        /// the value after the increment, so that entry gets the stepped address. A standalone
        /// "MODBUSREG += 2;" reserves a two-register slot that has no entry. The third constructor
        /// argument is 1–3 for per-phase and per-line values, 4 for the fourth current conductor,
        /// and 5 for three-phase totals and energies. Because the counter is class state rather
        /// than a local, the addresses are correct only if nothing else writes MODBUSREG while this
        /// runs.
        /// </summary>
        public static List<MeasurementValue> GLOBAL_valueList()
        {

            // Unlike the harmonic blocks, this first entry takes the base value directly, without
            // incrementing, so Voltage phase 1 gets 40001.
            MODBUSREG = 40001;
            List<MeasurementValue> valueList = new List<MeasurementValue>();
            #region Common data (1-2701)

            valueList.Add(new MeasurementValue("Voltage phase 1", "VOLT_L1", 1, @"PLA34\Voltage\Voltage phases", MODBUSREG));
            // Every value here occupies two registers: phase 2 gets 40003 and phase 3 gets 40005.
            valueList.Add(new MeasurementValue("Voltage phase 2", "VOLT_L2", 2, @"PLA34\Voltage\Voltage phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage phase 3", "VOLT_L3", 3, @"PLA34\Voltage\Voltage phases", MODBUSREG += 2));
            // Reserves 40007, so the line-to-line voltages start at 40009. The same bare step
            // follows each three-phase group below.
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Voltage phase 1-2", "VOLT_L1_L2", 1, @"PLA34\Voltage\Voltage line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage phase 2-3", "VOLT_L2_L3", 2, @"PLA34\Voltage\Voltage line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage phase 1-3", "VOLT_L3_L1", 3, @"PLA34\Voltage\Voltage line", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Voltage THDU phase 1", "VOLT_THDU_L1", 1, @"PLA34\Voltage\THDU", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage THDU phase 2", "VOLT_THDU_L2", 2, @"PLA34\Voltage\THDU", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage THDU phase 3", "VOLT_THDU_L3", 3, @"PLA34\Voltage\THDU", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Voltage THDU phase L1-L2", "VOLT_THDU_L1_L2", 1, @"PLA34\Voltage\THDU line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage THDU phase L2-L3", "VOLT_THDU_L2_L3", 2, @"PLA34\Voltage\THDU line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage THDU phase L3-L1", "VOLT_THDU_L3_L1", 3, @"PLA34\Voltage\THDU line", MODBUSREG += 2));
            MODBUSREG += 2;
            // The current block has four entries and no trailing reserve, so THDI phase 1 follows
            // directly at 40041 after phase 4 at 40039.
            valueList.Add(new MeasurementValue("Current phase 1", "CURR_L1", 1, @"PLA34\Current\Current phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current phase 2", "CURR_L2", 2, @"PLA34\Current\Current phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current phase 3", "CURR_L3", 3, @"PLA34\Current\Current phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current phase 4", "CURR_L4", 4, @"PLA34\Current\Current phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current THDI phase 1", "CURR_THDI_L1", 1, @"PLA34\Current\THDI", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current THDI phase 2", "CURR_THDI_L2", 2, @"PLA34\Current\THDI", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current THDI phase 3", "CURR_THDI_L3", 3, @"PLA34\Current\THDI", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current THDI phase 4", "CURR_THDI_L4", 4, @"PLA34\Current\THDI", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Cos fi phase 1", "COS_L1", 1, @"PLA34\Cos fi", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Cos fi phase 2", "COS_L2", 2, @"PLA34\Cos fi", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Cos fi phase 3", "COS_L3", 3, @"PLA34\Cos fi", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Power factor phase 1", "POWER_FACTOR_L1", 1, @"PLA34\Power factor\Power factor phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Power factor phase 2", "POWER_FACTOR_L2", 2, @"PLA34\Power factor\Power factor phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Power factor phase 3", "POWER_FACTOR_L3", 3, @"PLA34\Power factor\Power factor phases", MODBUSREG += 2));
            MODBUSREG += 2;
            // After the reserve at 40063, the three-phase power factor sum lands at 40065.
            valueList.Add(new MeasurementValue("Power factor 3F sum", "POWER_FACTOR_SUM3F", 5, @"PLA34\Power factor\Power factor total 3F", MODBUSREG += 2));
            // Seven consecutive reserved slots move the counter from 40065 to 40079, so Frequency
            // is assigned 40081.
            MODBUSREG += 2; //Phase Rotations
            MODBUSREG += 2; //Neutral Line Current
            MODBUSREG += 2; //Neutral Line Current (RMS)
            MODBUSREG += 2; //Measured voltage unbalance
            MODBUSREG += 2; //Measured current unbalance
            MODBUSREG += 2; //Net Frequency
            MODBUSREG += 2; //Net Frequency (in %)
            valueList.Add(new MeasurementValue("Frequency", "FREQUENCY", 1, @"PLA34\Frequency", MODBUSREG += 2));
            MODBUSREG += 2; //Signed frequency deviation from 50 Hz
            MODBUSREG += 2; //Measured frequency deviation from the resulting frequency (GOST)
            MODBUSREG += 2; //Frequency deviation from measured average (by EN50160 for Europe)

            // After the three reserved slots above leave the counter at 40087, this step of 8
            // skips three more slots, so apparent power phase 1 is 40095.
            valueList.Add(new MeasurementValue("Apparent power phase 1", "APPARENT_POWER_L1", 1, @"PLA34\Power\Apparent power", MODBUSREG += 8));
            valueList.Add(new MeasurementValue("Apparent power phase 2", "APPARENT_POWER_L2", 2, @"PLA34\Power\Apparent power", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Apparent power phase 3", "APPARENT_POWER_L3", 3, @"PLA34\Power\Apparent power", MODBUSREG += 2));
            MODBUSREG += 2; //Apparent power L4
            valueList.Add(new MeasurementValue("Active power phase 1", "ACTIVE_POWER_L1", 1, @"PLA34\Power\Active power", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Active power phase 2", "ACTIVE_POWER_L2", 2, @"PLA34\Power\Active power", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Active power phase 3", "ACTIVE_POWER_L3", 3, @"PLA34\Power\Active power", MODBUSREG += 2));
            MODBUSREG += 2; //Active power L4
            valueList.Add(new MeasurementValue("Reactive power consumption phase 1", "REACT_POWER_CONSUMPT_L1", 1, @"PLA34\Power\Reactive consumption", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Reactive power consumption phase 2", "REACT_POWER_CONSUMPT_L2", 2, @"PLA34\Power\Reactive consumption", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Reactive power consumption phase 3", "REACT_POWER_CONSUMPT_L3", 3, @"PLA34\Power\Reactive consumption", MODBUSREG += 2));
            MODBUSREG += 2; //Reactive power L4 consumption
            valueList.Add(new MeasurementValue("Reactive power supply phase 1", "REACT_POWER_SUPPLY_L1", 1, @"PLA34\Power\Reactive supply", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Reactive power supply phase 2", "REACT_POWER_SUPPLY_L2", 2, @"PLA34\Power\Reactive supply", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Reactive power supply phase 3", "REACT_POWER_SUPPLY_L3", 3, @"PLA34\Power\Reactive supply", MODBUSREG += 2));
            MODBUSREG += 2; //Reactive power consumption that take into account capacity
            // Traced from 40095 with the single reserves between groups, the 3F active power total
            // is 40127. Each later total is followed by three reserved slots.
            valueList.Add(new MeasurementValue("Total 3F active power", "TOTAL_3F_ACTIVE_POWER", 5, @"PLA34\Power\Total 3F power", MODBUSREG += 2));
            MODBUSREG += 2; //Total 3F inductive power
            MODBUSREG += 2; //Total 3F capaticy power
            MODBUSREG += 2; //Total 3F mixed power
            valueList.Add(new MeasurementValue("Total 3F apparent power", "TOTAL_3F_APPARENT_POWER", 5, @"PLA34\Power\Total 3F power", MODBUSREG += 2));
            MODBUSREG += 2; //Total 3F apparent power consumption
            MODBUSREG += 2; //Total 3F apparent power supply
            MODBUSREG += 2; //Total 3F apparent power fictive
            valueList.Add(new MeasurementValue("Total 3F reactive power consumption", "TOTAL_3F_REACTIVE_CONSUMPT", 5, @"PLA34\Power\Total 3F power", MODBUSREG += 2));
            MODBUSREG += 2; //Total 3F inductive power consumption
            MODBUSREG += 2; //Total 3F capacity power consumption
            MODBUSREG += 2; //Total 3F mixed power consumption
            valueList.Add(new MeasurementValue("Total 3F reactive power supply", "TOTAL_3F_REACTIVE_SUPPLY", 5, @"PLA34\Power\Total 3F power", MODBUSREG += 2));
            MODBUSREG += 2; //Total 3F inductive power supply
            MODBUSREG += 2; //Total 3F capacity power supply
            MODBUSREG += 2; //Total 3F total power supply
            // This reserve and the thirteen after it advance the counter from 40151, the 3F
            // reactive supply total, to 40179, so Underdeviation phase 1 is assigned 40181.
            MODBUSREG += 2; //Delta cut-off voltage
            MODBUSREG += 2; //0.1 seconds half cycle RMS value on channel 1
            MODBUSREG += 2; //0.1 seconds half cycle RMS value on channel 2
            MODBUSREG += 2; //0.1 seconds half cycle RMS value on channel 3
            MODBUSREG += 2; //10/12 minute value (averaged at every 3 sec)
            MODBUSREG += 2; //10/12 minute value phase 2 (averaged at every 3 sec)
            MODBUSREG += 2; //10/12 minute value phase 3 (averaged at every 3 sec)
            MODBUSREG += 2; //Temperature at Wasion H25 device 
            MODBUSREG += 2; //Power factor histogram - 487
            MODBUSREG += 2; //Active power histogram - 493
            MODBUSREG += 2; //Angle histogram  - 499
            valueList.Add(new MeasurementValue("Underdeviation phase 1", "UNDERDEVIATION_L1", 1, @"PLA34\Deviation\Underdeviation phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Underdeviation phase 2", "UNDERDEVIATION_L2", 2, @"PLA34\Deviation\Underdeviation phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Underdeviation phase 3", "UNDERDEVIATION_L3", 3, @"PLA34\Deviation\Underdeviation phases", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Overdeviation phase 1", "OVERDEVIATION_L1", 1, @"PLA34\Deviation\Overdeviation phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Overdeviation phase 2", "OVERDEVIATION_L2", 2, @"PLA34\Deviation\Overdeviation phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Overdeviation phase 3", "OVERDEVIATION_L3", 3, @"PLA34\Deviation\Overdeviation phases", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Underdeviation phase L1-L2", "UNDERDEVIATION_L1_L2", 1, @"PLA34\Deviation\Underdeviation line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Underdeviation phase L2-L3", "UNDERDEVIATION_L2_L3", 2, @"PLA34\Deviation\Underdeviation line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Underdeviatione phase L3-L1", "UNDERDEVIATION_L3_L1", 3, @"PLA34\Deviation\Underdeviation line", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Overdeviation phase L1-L2", "OVERDEVIATION_L1_L2", 1, @"PLA34\Deviation\Overdeviation line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Overdeviation phase L2-L3", "OVERDEVIATION_L2_L3", 2, @"PLA34\Deviation\Overdeviation line", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Overdeviation phase L3-L1", "OVERDEVIATION_L3_L1", 3, @"PLA34\Deviation\Overdeviation line", MODBUSREG += 2));
            MODBUSREG += 2;
            // Each deviation and unbalance group keeps the pattern of three entries plus one
            // reserve. Voltage unbalance therefore starts at 40213.
            valueList.Add(new MeasurementValue("Voltage unbalance phase 1", "UNBALANCE_VOLT_L1", 1, @"PLA34\Unbalance\Unbalance voltage phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage unbalance phase 2", "UNBALANCE_VOLT_L2", 2, @"PLA34\Unbalance\Unbalance voltage phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Voltage unbalance phase 3", "UNBALANCE_VOLT_L3", 3, @"PLA34\Unbalance\Unbalance voltage phases", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Current unbalance phase 1", "UNBALANCE_CURR_L1", 1, @"PLA34\Unbalance\Unbalance current phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current unbalance phase 2", "UNBALANCE_CURR_L2", 2, @"PLA34\Unbalance\Unbalance current phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current unbalance phase 3", "UNBALANCE_CURR_L3", 3, @"PLA34\Unbalance\Unbalance current phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Current unbalance phase 4", "UNBALANCE_CURR_L4", 4, @"PLA34\Unbalance\Unbalance current phases", MODBUSREG += 2));
            // Current unbalance phase 4 sits at 40227. This step of 18 passes eight unused slots,
            // so ripple control phase 1 is 40245.
            valueList.Add(new MeasurementValue("Ripple control phase 1", "RIPPLE_CONTROL_L1", 1, @"PLA34\Ripple control", MODBUSREG += 18));
            valueList.Add(new MeasurementValue("Ripple control phase 2", "RIPPLE_CONTROL_L2", 2, @"PLA34\Ripple control", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Ripple control phase 3", "RIPPLE_CONTROL_L3", 3, @"PLA34\Ripple control", MODBUSREG += 2));
            MODBUSREG += 2; //Impulse current
            // The reserve at 40251 places Short flicker phase 1 at 40253.
            valueList.Add(new MeasurementValue("Short flicker phase 1", "FLICKER_SHORT_L1", 1, @"PLA34\Flicker\Short flicker", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Short flicker phase 2", "FLICKER_SHORT_L2", 2, @"PLA34\Flicker\Short flicker", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Short flicker phase 3", "FLICKER_SHORT_L3", 3, @"PLA34\Flicker\Short flicker", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Long flicker phase 1", "FLICKER_LONG_L1", 1, @"PLA34\Flicker\Long flicker", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Long flicker phase 2", "FLICKER_LONG_L2", 2, @"PLA34\Flicker\Long flicker", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Long flicker phase 3", "FLICKER_LONG_L3", 3, @"PLA34\Flicker\Long flicker", MODBUSREG += 2));
            MODBUSREG += 2;
            // Long flicker phase 3 at 40265 plus one reserve leaves 40267. The step of 14 then
            // gives K-factor phase 1 the address 40281.
            valueList.Add(new MeasurementValue("K-factor phase 1", "K_FACTOR_L1", 1, @"PLA34\K-Factor", MODBUSREG += 14));
            valueList.Add(new MeasurementValue("K-factor phase 2", "K_FACTOR_L2", 2, @"PLA34\K-Factor", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("K-factor phase 3", "K_FACTOR_L3", 3, @"PLA34\K-Factor", MODBUSREG += 2));
            MODBUSREG += 2;
            valueList.Add(new MeasurementValue("Distortion power phase 1", "DISTORTION_POWER_L1", 1, @"PLA34\Distortion power phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Distortion power phase 2", "DISTORTION_POWER_L2", 2, @"PLA34\Distortion power phases", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Distortion power phase 3", "DISTORTION_POWER_L3", 3, @"PLA34\Distortion power phases", MODBUSREG += 2));
            MODBUSREG += 2; //Distortion power L4
            MODBUSREG += 2; //Total 3F Distortion power
            // Distortion power phase 3 is at 40293, and the two reserves above bring the counter
            // to 40297. This step of 6 covers three more slots, so Angle U1 is 40305.
            MODBUSREG += 6; //Power factor at 1 second with Metcom Standard MID
            // The escaped "\\" form yields the same single backslashes as the verbatim @ strings
            // used above.
            valueList.Add(new MeasurementValue("Angle U1", "ANGLE_U_L1", 1, "PLA34\\Phase angle\\Angle voltage", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Angle U2", "ANGLE_U_L2", 2, "PLA34\\Phase angle\\Angle voltage", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Angle U3", "ANGLE_U_L3", 3, "PLA34\\Phase angle\\Angle voltage", MODBUSREG += 2));
            MODBUSREG += 2; //Angle U4
            valueList.Add(new MeasurementValue("Angle I1", "ANGLE_I_L1", 1, "PLA34\\Phase angle\\Angle current", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Angle I2", "ANGLE_I_L2", 2, "PLA34\\Phase angle\\Angle current", MODBUSREG += 2));
            valueList.Add(new MeasurementValue("Angle I3", "ANGLE_I_L3", 3, "PLA34\\Phase angle\\Angle current", MODBUSREG += 2));
            // The common block ends with the counter at 40319. The next block does not continue
            // from this value.
            MODBUSREG += 2; //Angle I4
            #endregion

            #region Harmonic (2901-9999)
            // Resets the counter to a fixed base. Each harmonic address is taken after an
            // increment, so the first harmonic entry is 40281, not 40279.
            MODBUSREG = 40279;  //Harmonics (voltage)
            // j runs from 1 to 64 inclusive, giving the harmonic order used in each name,
            // identifier and path.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                // Phases 1 to 3. For example, j = 5 and phase = 2 produce "Voltage 5 harmonic
                // phase 2", identifier "HARM_U5_L2" and path "PLA34\Harmonic\Voltage\Harmonic no.
                // 5".
                for (int phase = 1; phase < 4; phase++)
                {
                    valueList.Add(new MeasurementValue("Voltage " + j + " harmonic phase " + phase, "HARM_U" + j + "_L" + phase, phase, ("PLA34\\Harmonic\\Voltage\\Harmonic no. " + j), MODBUSREG += 2));
                }
                // The extra step makes each harmonic span eight registers (three values plus one
                // reserve). j = 1 uses 40281, 40283 and 40285, and j = 2 starts at 40289. After
                // all 64 orders the counter is 40279 + 512 = 40791.
                MODBUSREG += 2;
            }
            // This loop is not reset; it continues from 40791, so group harmonic 1 phase 1 is
            // 40793 and the loop ends at 41303.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                for (int phase = 1; phase < 4; phase++)
                {
                    valueList.Add(new MeasurementValue("Voltage " + j + " group harmonic phase " + phase, "GROUP_HARM_U" + j + "_L" + phase, phase, ("PLA34\\Group Harmonic\\Voltage\\Harmonic no. " + j), MODBUSREG += 2));
                }
                MODBUSREG += 2;
            }
            // The group interharmonics follow at 41305 and end with the counter at 41815.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                for (int phase = 1; phase < 4; phase++)
                {
                    valueList.Add(new MeasurementValue("Voltage " + j + " group interharmonic phase " + phase, "GROUP_INTERHARM_U" + j + "_L" + phase, phase, ("PLA34\\Group Inter Harmonic\\Voltage\\Harmonic no. " + j), MODBUSREG += 2));
                }
                MODBUSREG += 2;
            }
            // The four current phases fill the eight registers per harmonic with no reserve.
            // Current harmonic 1 phase 1 is 41817, and the loop ends at 42327.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                for (int phase = 1; phase < 5; phase++)
                {
                    valueList.Add(new MeasurementValue("Current " + j + " harmonic phase " + phase, "HARM_I" + j + "_L" + phase, phase, ("PLA34\\Harmonic\\Current\\Harmonic no. " + j), MODBUSREG += 2));
                }
            }
            // The group current harmonics run from 42329 and end at 42839.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                for (int phase = 1; phase < 5; phase++)
                {
                    valueList.Add(new MeasurementValue("Current " + j + " group harmonic phase " + phase, "GROUP_HARM_I" + j + "_L" + phase, phase, ("PLA34\\Group Harmonic\\Current\\Harmonic no. " + j), MODBUSREG += 2));
                }
            }
            // The group current interharmonics run from 42841 and end at 43351.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                for (int phase = 1; phase < 5; phase++)
                {
                    valueList.Add(new MeasurementValue("Current " + j + " group interharmonic phase " + phase, "GROUP_INTERHARM_I" + j + "_L" + phase, phase, ("PLA34\\Group Inter Harmonic\\Current\\Harmonic no. " + j), MODBUSREG += 2));
                }
            }
            // This loop returns to three phases plus one reserve per order. It starts at 43353 and
            // ends at 43863.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                for (int phase = 1; phase < 4; phase++)
                {
                    valueList.Add(new MeasurementValue("Active power " + j + " harmonic phase " + phase, "HARM_P" + j + "_L" + phase, phase, ("PLA34\\Harmonic\\Active power\\Harmonic no. " + j), MODBUSREG += 2));
                }
                MODBUSREG += 2;
            }
            // The last per-phase loop starts at 43865 and leaves the counter at 44375.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                for (int phase = 1; phase < 4; phase++)
                {
                    valueList.Add(new MeasurementValue("Apparent power " + j + " harmonic phase " + phase, "HARM_Q" + j + "_L" + phase, phase, ("PLA34\\Harmonic\\Apparent power\\Harmonic no. " + j), MODBUSREG += 2));
                }
                MODBUSREG += 2;
            }
            // Resets to the same base as the per-phase voltage harmonics. These line-to-line loops
            // add three entries per order with no reserve, so each order spans six registers. For
            // j = 1 the addresses are 40281, 40283 and 40285, and j = 2 starts at 40287.
            MODBUSREG = 40279;  //Harmonics (voltage)
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                // Index 1, 2 and 3 correspond to the pairs L1-L2, L2-L3 and L3-L1, matching the
                // line-voltage entries in the common block.
                valueList.Add(new MeasurementValue("Voltage " + j + " harmonic phase L1-L2", "HARM_U" + j + "_L1_L2", 1, ("PLA34\\Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
                valueList.Add(new MeasurementValue("Voltage " + j + " harmonic phase L2-L3", "HARM_U" + j + "_L2_L3", 2, ("PLA34\\Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
                valueList.Add(new MeasurementValue("Voltage " + j + " harmonic phase L3-L1", "HARM_U" + j + "_L3_L1", 3, ("PLA34\\Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
            }
            // This loop continues from 40663, the end of the previous loop (40279 + 64 × 6), so
            // its first entry is 40665. It ends at 41047.
            for (int j = 1; j < 65; j++) //64 harmonics
            {
                valueList.Add(new MeasurementValue("Voltage " + j + " group harmonic phase L1-L2", "GROUP_HARM_U" + j + "_L1_L2", 1, ("PLA34\\Group Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
                valueList.Add(new MeasurementValue("Voltage " + j + " group harmonic phase L2-L3", "GROUP_HARM_U" + j + "_L2_L3", 2, ("PLA34\\Group Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
                valueList.Add(new MeasurementValue("Voltage " + j + " group harmonic phase L3-L1", "GROUP_HARM_U" + j + "_L3_L1", 3, ("PLA34\\Group Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
            }
            // This loop starts at 41049 and leaves the counter at 41431 before the energy block
            // reset.
            for (int j = 1; j < 65; j++) //64 harmonics
            {

                valueList.Add(new MeasurementValue("Voltage " + j + " group interharmonic phase L1-L2", "GROUP_INTERHARM_U" + j + "_L1_L2", 1, ("PLA34\\Group Inter Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
                valueList.Add(new MeasurementValue("Voltage " + j + " group interharmonic phase L2-L3", "GROUP_INTERHARM_U" + j + "_L2_L3", 2, ("PLA34\\Group Inter Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
                valueList.Add(new MeasurementValue("Voltage " + j + " group interharmonic phase L3-L1", "GROUP_INTERHARM_U" + j + "_L3_L1", 3, ("PLA34\\Group Inter Harmonic\\Voltage line\\Harmonic no. " + j), MODBUSREG += 2));
            }
            #endregion

            //Instant values (15201-15788)
            #region Instant Values (15201-15788)
            //OBIS R0 Type A (Real consumption)
            MODBUSREG = 55000; //15201
            // The energy entries take the base directly for the first value and then step by 4.
            // They are assigned 55000, 55004, 55008, 55012, 55016 and 55020, so each energy value
            // spans four registers, not two.
            valueList.Add(new MeasurementValue("Active consumption", "ENERGY_ACTIVE_CONSUMPT", 5, "PLA44\\Energy", MODBUSREG));
            valueList.Add(new MeasurementValue("Reactive inductive consumption", "ENERGY_REACTIVE_CONSUMPT_L", 5, "PLA44\\Energy", MODBUSREG += 4));
            valueList.Add(new MeasurementValue("Reactive capacity consumption", "ENERGY_REACTIVE_CONSUMPT_C", 5, "PLA44\\Energy", MODBUSREG += 4));

            //OBIS R2 Type C (Real supply)
            valueList.Add(new MeasurementValue("Active distribution", "ENERGY_ACTIVE_SUPPLY", 5, "PLA44\\Energy", MODBUSREG += 4));
            valueList.Add(new MeasurementValue("Reactive inductive distribution", "ENERGY_REACTIVE_SUPPLY_L", 5, "PLA44\\Energy", MODBUSREG += 4));
            valueList.Add(new MeasurementValue("Reactive capacity distribution", "ENERGY_REACTIVE_SUPPLY_C", 5, "PLA44\\Energy", MODBUSREG += 4));
            #endregion

            // The list is in the order of the Add calls. Because of the counter resets, that is
            // not ascending address order: after 44375 the line harmonics restart at 40281, and
            // the energies jump to 55000.
            return valueList;
        }
        #endregion
    }
}
