/*
 * Builds in-memory lookup tables once per application domain. The tables pair the names of
 * measured quantities, and of device events or settings, with numeric ids, and the class adds
 * name-to-id and name-to-name conversions on top. The static constructor fills the two
 * measured-value tables, which share one schema of Id, Name and CountL, and the flag table, which
 * has Id and Name only. The first touch of any member runs it, so every method sees filled tables.
 * Older names go through GetG2NameFromG1 to become PLA44 names, which GetIndexByValue then
 * resolves to ids by querying the 44 table; GetKeyByValue stands apart and reads only a resource
 * manager.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Collections;
using System.Threading;

namespace cs_torviTo
{
    /// <summary>
    /// Static lookup tables that give each measured quantity and each device event or setting flag
    /// a numeric id. The tables are built once in the static constructor. The setters are public,
    /// so any caller can replace a table for every user of the class.
    /// </summary>
    public static class MeasuredValues
    {
        /// <summary>
        /// Holds one row per quantity of the 44 standard: 744 rows, with ids from 0 to 763. It is
        /// the only table GetIndexByValue queries, so an entry added to the 34 table alone cannot
        /// be found by name. Replacing it through the setter changes every later lookup, and
        /// setting it to null makes each GetIndexByValue call return -1 through its catch.
        /// </summary>
        public static DataTable MeasuredValues44Table { get; set; }
        /// <summary>
        /// Has the same three columns as the 44 table and 739 rows. It omits five of the 44 ids and
        /// gives many quantities a CountL of 3 instead of 4. Its TableName is also
        /// "MeasuredValues", so the two tables cannot sit in one DataSet under the same namespace
        /// unless one is renamed.
        /// </summary>
        public static DataTable MeasuredValues34Table { get; set; }
        /// <summary>
        /// Holds 161 rows: 27 event ids and 134 setting or change ids. Its rows have no CountL
        /// column, so reading CountL from one of them throws instead of giving a default.
        /// </summary>
        public static DataTable Flags44Table { get; set; }

        /// <summary>
        /// Fills all tables in a fixed order on first use of the class. Ids are what stored
        /// recordings refer to, so an existing id must never be renumbered. The gaps (34, 40 to 55,
        /// 57 to 59) are unused here, and a new entry must not take an id already present.
        /// </summary>
        static MeasuredValues()
        {
            #region 44 standard
            #region measured

            // The property stays null until this assignment runs. Outside code cannot see it
            // earlier, because the static constructor completes before any member is reached.
            MeasuredValues44Table = new DataTable("MeasuredValues");
            // Typed as Int32, so each id literal is stored as an integer. GetIndexByValue still
            // passes the cell through Convert.ToInt32 because DataRow indexing returns object. No
            // primary key or unique constraint is set, so Rows.Add accepts a repeated id without
            // complaint.
            MeasuredValues44Table.Columns.Add( "Id", typeof( Int32 ) );
            // Added without a type, so the column holds strings, which is what the filter in
            // GetIndexByValue compares against.
            MeasuredValues44Table.Columns.Add("Name");
            // The default just below is set by column index 2, so inserting a column ahead of this
            // one would put the default of 1 on the wrong column.
            MeasuredValues44Table.Columns.Add("CountL", typeof(Int32));
            // CountL is the number of phase or conductor columns of a quantity. Rows added without
            // a third argument get the default 1, which marks single-value totals such as
            // frequency or the summed powers.
            MeasuredValues44Table.Columns[2].DefaultValue = 1;
            //------------------------------------------------------------
            MeasuredValues44Table.Rows.Add( 0, "PLA44VOLT_LN", 4 );
            // Rows.Add fills columns by position: the id, then the name, then CountL. Passing more
            // than three values throws ArgumentException, and passing fewer leaves the rest at
            // their defaults. The _LL rows count 3, while most _LN rows in this table count 4.
            MeasuredValues44Table.Rows.Add( 1, "PLA44VOLT_LL", 3 );
            MeasuredValues44Table.Rows.Add(2, "PLA44VOLT_THDU_LN", 4);
            MeasuredValues44Table.Rows.Add(3, "PLA44VOLT_THDU_LL", 3);
            MeasuredValues44Table.Rows.Add(4, "PLA44CURR_LN", 4);
            MeasuredValues44Table.Rows.Add(5, "PLA44CURR_THDI_LN", 4);
            MeasuredValues44Table.Rows.Add(6, "PLA44COS_LN", 4);
            MeasuredValues44Table.Rows.Add(7, "PLA44POWER_FACTOR_LN", 4);
            MeasuredValues44Table.Rows.Add(8, "PLA44POWER_FACTOR_SUM3F");
            MeasuredValues44Table.Rows.Add(9, "PLA44POWER_FACTOR_SUM4F");
            MeasuredValues44Table.Rows.Add(10, "PLA44FREQUENCY");
            MeasuredValues44Table.Rows.Add(11, "PLA44APPARENT_POWER_LN", 4);
            MeasuredValues44Table.Rows.Add(12, "PLA44ACTIVE_POWER_LN", 4);
            MeasuredValues44Table.Rows.Add(13, "PLA44REACT_POWER_CONSUMPT_LN", 4);
            MeasuredValues44Table.Rows.Add(14, "PLA44REACT_POWER_SUPPLY_LN", 4);
            MeasuredValues44Table.Rows.Add(15, "PLA44TOTAL_3F_ACTIVE_POWER");
            MeasuredValues44Table.Rows.Add(16, "PLA44TOTAL_3F_APPARENT_POWER");
            MeasuredValues44Table.Rows.Add(17, "PLA44TOTAL_3F_REACTIVE_CONSUMPT");
            MeasuredValues44Table.Rows.Add(18, "PLA44TOTAL_3F_REACTIVE_SUPPLY");
            MeasuredValues44Table.Rows.Add(19, "PLA44TOTAL_4F_ACTIVE_POWER");
            MeasuredValues44Table.Rows.Add(20, "PLA44TOTAL_4F_APPARENT_POWER");
            MeasuredValues44Table.Rows.Add(21, "PLA44TOTAL_4F_REACTIVE_CONSUMPT");
            MeasuredValues44Table.Rows.Add(22, "PLA44TOTAL_4F_REACTIVE_SUPPLY");
            MeasuredValues44Table.Rows.Add(23, "PLA44UNDERDEVIATION_LN", 4);
            MeasuredValues44Table.Rows.Add(24, "PLA44OVERDEVIATION_LN", 4);
            MeasuredValues44Table.Rows.Add(25, "PLA44UNDERDEVIATION_LL", 3);
            MeasuredValues44Table.Rows.Add(26, "PLA44OVERDEVIATION_LL", 3);
            // The unbalance rows carry _LN in their names yet count 1, because no third value is
            // passed. The count comes from the argument list alone and never from the suffix, so a
            // new row must state its count whenever it differs from 1.
            MeasuredValues44Table.Rows.Add(27, "PLA44UNBALANCE_VOLT_LN");
            MeasuredValues44Table.Rows.Add(28, "PLA44UNBALANCE_CURR_LN");
            MeasuredValues44Table.Rows.Add(29, "PLA44RIPPLE_CONTROL_LN", 4);
            MeasuredValues44Table.Rows.Add(30, "PLA44FLICKER_SHORT_LN", 4);
            MeasuredValues44Table.Rows.Add(31, "PLA44FLICKER_LONG_LN", 4);
            MeasuredValues44Table.Rows.Add(32, "PLA44UNBALANCE0_VOLT_LN");
            MeasuredValues44Table.Rows.Add(33, "PLA44UNBALANCE0_CURR_LN");
            // The id jumps from 33 to 35 here, so from this row on the row index and the id part
            // ways: row 34 holds id 35. Rows are found by matching a column value, so code must
            // not use Rows[id].
            MeasuredValues44Table.Rows.Add(35, "PLA44K_FACTOR_LN", 4);
            MeasuredValues44Table.Rows.Add(36, "PLA44DISTORTION_POWER_LN", 4);
            MeasuredValues44Table.Rows.Add(37, "PLA44TEMPERATURE");

            // The angles are per phase without the neutral, so they count 3 even though the names
            // end in _LN.
            MeasuredValues44Table.Rows.Add(38, "PLA44ANGLE_U_LN", 3);
            MeasuredValues44Table.Rows.Add(39, "PLA44ANGLE_I_LN", 3);

            // Id 56 lies alone in the gap before the harmonic blocks, which start at the fixed
            // base 60. A new single quantity therefore has to take a free id below 60 or above 763
            // rather than shift the blocks.
            MeasuredValues44Table.Rows.Add(56, "PLA44CURR_TDD_LN", 4);

            //harm
            for (int i = 0; i < 64; i++)
            {
                // Each pass adds one order. For i = 0 the id is 60 and the name is
                // "PLA44HARM_U01_LN"; for i = 63 the id is 123 and the name ends in "U64_LN".
                // PadLeft(2, '0') only changes single-digit orders, so 1 becomes "01" while 10 to
                // 64 stay as they are. The two-digit form is the spelling that GetIndexByValue and
                // GetG2NameFromG1 use for orders.
                MeasuredValues44Table.Rows.Add( i + 60, "PLA44HARM_U" + (i + 1).ToString( CultureInfo.InvariantCulture ).PadLeft( 2, '0') + "_LN", 4);
            }

            //interharm
            for (int i = 0; i < 64; i++)
            {
                // Every block holds 64 ids and starts 64 above the previous base: 60, 124, 188,
                // and so on up to 700. Voltage interharmonic order n therefore sits at 124 + n -
                // 1, so order 10 is id 133.
                MeasuredValues44Table.Rows.Add(i + 124, "PLA44INTERHARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //groupharm
            for (int i = 0; i < 64; i++)
            {
                // Voltage group harmonics take ids 188 to 251; the last one, order 64, is
                // "PLA44GROUP_HARM_U64_LN".
                MeasuredValues44Table.Rows.Add(i + 188, "PLA44GROUP_HARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //harm i
            for (int i = 0; i < 64; i++)
            {
                // Current harmonics run from 252 to 315 and keep a CountL of 4 like the current
                // rows above. The letter U, I, P or Q inside the name is all that separates these
                // series, so a wrong letter yields a name that no lookup matches.
                MeasuredValues44Table.Rows.Add(i + 252, "PLA44HARM_I" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //interharm i
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues44Table.Rows.Add(i + 316, "PLA44INTERHARM_I" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //groupharm i
            for (int i = 0; i < 64; i++)
            {
                // Current group harmonics end at 443, directly below the P series.
                MeasuredValues44Table.Rows.Add(i + 380, "PLA44GROUP_HARM_I" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //harm P
            for (int i = 0; i < 64; i++)
            {
                // The P series takes 444 to 507 and the Q series 508 to 571. Both count 4 in this
                // table but 3 in the 34 table.
                MeasuredValues44Table.Rows.Add(i + 444, "PLA44HARM_P" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //harm Q
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues44Table.Rows.Add(i + 508, "PLA44HARM_Q" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //harm LL
            for (int i = 0; i < 64; i++)
            {
                // The _LL voltage series reuse the base names of the _LN ones and differ only in
                // the suffix and in counting 3. Order 5 is id 576 here against 64 in the _LN
                // block, so the suffix must be kept when building or parsing names.
                MeasuredValues44Table.Rows.Add(i + 572, "PLA44HARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LL", 3);
            }

            //interharm LL
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues44Table.Rows.Add(i + 636, "PLA44INTERHARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LL", 3);
            }

            //groupharm LL
            for (int i = 0; i < 64; i++)
            {
                // The last block ends at id 763, the highest measured-value id. With the 40 single
                // rows above, the table holds 744 rows.
                MeasuredValues44Table.Rows.Add(i + 700, "PLA44GROUP_HARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LL", 3);
            }

            #endregion

            #region flags

            // Flags have no CountL column. Ids 1 to 27 are events, and 1100 upwards are device
            // settings and change records.
            Flags44Table = new DataTable( "Flags" );
            // Typed as Int32 like the measured tables, so the same Convert.ToInt32 reading of an
            // Id cell works here.
            Flags44Table.Columns.Add( "Id", typeof( Int32 ) );
            // Declared with an explicit String type, the same type the untyped Name columns of the
            // measured tables get by default.
            Flags44Table.Columns.Add( "Name", typeof( String ) );


            // Each event family takes four consecutive ids, one per channel suffix 1 to 4, so the
            // id is the family base plus the channel minus 1. For example, FLAG_DIP_U3 is 1 + 3 -
            // 1 = 3 and FLAG_SWELL_U1 is 5. FLAG_INTERRUPT at 17 breaks the pattern with a single
            // id, and the two transient families resume it at 18 and 22.
            Flags44Table.Rows.Add(1, "FLAG_DIP_U1");
            Flags44Table.Rows.Add(2, "FLAG_DIP_U2");
            Flags44Table.Rows.Add(3, "FLAG_DIP_U3");
            Flags44Table.Rows.Add(4, "FLAG_DIP_U4");
            Flags44Table.Rows.Add(5, "FLAG_SWELL_U1");
            Flags44Table.Rows.Add(6, "FLAG_SWELL_U2");
            Flags44Table.Rows.Add(7, "FLAG_SWELL_U3");
            Flags44Table.Rows.Add(8, "FLAG_SWELL_U4");
            Flags44Table.Rows.Add(9, "FLAG_IMAX_I1");
            Flags44Table.Rows.Add(10, "FLAG_IMAX_I2");
            Flags44Table.Rows.Add(11, "FLAG_IMAX_I3");
            Flags44Table.Rows.Add(12, "FLAG_IMAX_I4");
            Flags44Table.Rows.Add(13, "FLAG_RVC_U1");
            Flags44Table.Rows.Add(14, "FLAG_RVC_U2");
            Flags44Table.Rows.Add(15, "FLAG_RVC_U3");
            Flags44Table.Rows.Add(16, "FLAG_RVC_U4");
            Flags44Table.Rows.Add(17, "FLAG_INTERRUPT");
            Flags44Table.Rows.Add(18, "FLAG_TRANSIENT_ABSOLUTE_U1");
            Flags44Table.Rows.Add(19, "FLAG_TRANSIENT_ABSOLUTE_U2");
            Flags44Table.Rows.Add(20, "FLAG_TRANSIENT_ABSOLUTE_U3");
            Flags44Table.Rows.Add(21, "FLAG_TRANSIENT_ABSOLUTE_U4");
            Flags44Table.Rows.Add(22, "FLAG_TRANSIENT_DIFFERENT_U1");
            Flags44Table.Rows.Add(23, "FLAG_TRANSIENT_DIFFERENT_U2");
            Flags44Table.Rows.Add(24, "FLAG_TRANSIENT_DIFFERENT_U3");
            Flags44Table.Rows.Add(25, "FLAG_TRANSIENT_DIFFERENT_U4");
            Flags44Table.Rows.Add(26, "FLAG_LOSS_OFF_SYNCHRONIZATION");
            Flags44Table.Rows.Add(27, "FLAG_TURN_DEVICE_ON");
            // Setting ids start at 1100 and run without gaps to 1233. There are no flag rows
            // between 28 and 1099.
            Flags44Table.Rows.Add(1100, "FLAG_DESCRIPTION_DEVICE_NAME");
            Flags44Table.Rows.Add(1101, "FLAG_DESCRIPTION_DEVICE");
            Flags44Table.Rows.Add(1102, "FLAG_MEASUREMENT_TYPE_CONNECTION_UI");
            Flags44Table.Rows.Add(1103, "FLAG_MEASUREMENT_VOLTAGE_TRANSFORMER_YES_NO");
            Flags44Table.Rows.Add(1104, "FLAG_MEASUREMENT_CURRENT_TRANSFORMER_YES_NO");
            Flags44Table.Rows.Add(1105, "FLAG_MEASUREMENT_VOLTAGE_TRANSFORMER_PRIMARY");
            Flags44Table.Rows.Add(1106, "FLAG_MEASUREMENT_VOLTAGE_TRANSFORMER_SECUNDARY");
            Flags44Table.Rows.Add(1107, "FLAG_MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY");
            Flags44Table.Rows.Add(1108, "FLAG_MEASUREMENT_CURRENT_TRANSFORMER_SECUNDARY");
            Flags44Table.Rows.Add(1109, "FLAG_MEASUREMENT_FREQUENCY");
            Flags44Table.Rows.Add(1110, "FLAG_MEASUREMENT_TYPE_AVERAGE");
            Flags44Table.Rows.Add(1111, "FLAG_MEASUREMENT_TIME_AVERAGE");
            Flags44Table.Rows.Add(1112, "FLAG_MEASUREMENT_FLICKER");
            Flags44Table.Rows.Add(1113, "FLAG_MEASUREMENT_NOMINAL_VOLAGE");
            // The five flash slots take ids 1114 to 1118, and their change records further down
            // take 1198 to 1202. Slot n is therefore at 1113 + n and 1197 + n.
            Flags44Table.Rows.Add(1114, "FLAG_SAVE_VALUE_TO_FLASH1");
            Flags44Table.Rows.Add(1115, "FLAG_SAVE_VALUE_TO_FLASH2");
            Flags44Table.Rows.Add(1116, "FLAG_SAVE_VALUE_TO_FLASH3");
            Flags44Table.Rows.Add(1117, "FLAG_SAVE_VALUE_TO_FLASH4");
            Flags44Table.Rows.Add(1118, "FLAG_SAVE_VALUE_TO_FLASH5");
            Flags44Table.Rows.Add(1119, "FLAG_DISPLAY_BRIGHTNESS");
            Flags44Table.Rows.Add(1120, "FLAG_DISPLAY_STANDBY_BRIGHTNESS");
            Flags44Table.Rows.Add(1121, "FLAG_DISPLAY_BRIGHTNESS_TIME");
            // The display colour ids run U1 to U4 at 1122 to 1125 and I1 to I4 at 1126 to 1129.
            Flags44Table.Rows.Add(1122, "FLAG_DISPLAY_COLOR_U1");
            Flags44Table.Rows.Add(1123, "FLAG_DISPLAY_COLOR_U2");
            Flags44Table.Rows.Add(1124, "FLAG_DISPLAY_COLOR_U3");
            Flags44Table.Rows.Add(1125, "FLAG_DISPLAY_COLOR_U4");
            Flags44Table.Rows.Add(1126, "FLAG_DISPLAY_COLOR_I1");
            Flags44Table.Rows.Add(1127, "FLAG_DISPLAY_COLOR_I2");
            Flags44Table.Rows.Add(1128, "FLAG_DISPLAY_COLOR_I3");
            Flags44Table.Rows.Add(1129, "FLAG_DISPLAY_COLOR_I4");
            Flags44Table.Rows.Add(1130, "FLAG_DISPLAY_LANGUAGE");
            Flags44Table.Rows.Add(1131, "FLAG_DISPLAY_TIME_FOR_SHOW_VALUE");
            Flags44Table.Rows.Add(1132, "FLAG_DISPLAY_PASSWORD");
            Flags44Table.Rows.Add(1133, "FLAG_ETHERNET_YES_NO");
            Flags44Table.Rows.Add(1134, "FLAG_ETHERNET_IP_ADDRESS");
            Flags44Table.Rows.Add(1135, "FLAG_ETHERNET_MASK");
            Flags44Table.Rows.Add(1136, "FLAG_ETHERNET_GATE");
            Flags44Table.Rows.Add(1137, "FLAG_ETHERNET_MACADDRESS");
            Flags44Table.Rows.Add(1138, "FLAG_ETHERNET_WEB_LOGIN");
            Flags44Table.Rows.Add(1139, "FLAG_ETHERNET_WEB_PASSWORD");
            Flags44Table.Rows.Add(1140, "FLAG_ETHERNET_WEBSERVER_YES_NO");
            Flags44Table.Rows.Add(1141, "FLAG_ETHERNET_WEB_PORT");
            Flags44Table.Rows.Add(1142, "FLAG_ETHERNET_MODBUS_YES_NO");
            Flags44Table.Rows.Add(1143, "FLAG_ETHERNET_MODBUS_PORT");
            Flags44Table.Rows.Add(1144, "FLAG_ETHERNET_FTP_LOGIN");
            Flags44Table.Rows.Add(1145, "FLAG_ETHERNET_FTP_PASSWORD");
            Flags44Table.Rows.Add(1146, "FLAG_ETHERNET_FTP_YES_NO");
            Flags44Table.Rows.Add(1147, "FLAG_ETHERNET_FTP_PORT");
            Flags44Table.Rows.Add(1148, "FLAG_RS485_ID");
            Flags44Table.Rows.Add(1149, "FLAG_RS485_BD");
            Flags44Table.Rows.Add(1150, "FLAG_RS485_PARITY");
            Flags44Table.Rows.Add(1151, "FLAG_RS485_STOP_BIT");
            Flags44Table.Rows.Add(1152, "FLAG_TRANSIENT_ABSOLUTE_YES_NO");
            Flags44Table.Rows.Add(1153, "FLAG_TRANSIENT_DIFFERENT_YES_NO");
            Flags44Table.Rows.Add(1154, "FLAG_TRANSIENT_PRETRIG");
            Flags44Table.Rows.Add(1155, "FLAG_TRANSIENT_POS_TRIG");
            Flags44Table.Rows.Add(1156, "FLAG_TRANSIENT_DELAY_TIME");
            Flags44Table.Rows.Add(1157, "FLAG_TRANSIENT_INCREASE_VALUE");
            Flags44Table.Rows.Add(1158, "FLAG_TRANSIENT_ABSOLUTE_TRESHOLD");
            Flags44Table.Rows.Add(1159, "FLAG_TRANSIENT_DIFFERENT_TRESHOLD");
            Flags44Table.Rows.Add(1160, "FLAG_EVENT_REFERENCE");
            Flags44Table.Rows.Add(1161, "FLAG_EVENT_PRETRIG");
            Flags44Table.Rows.Add(1162, "FLAG_EVENT_POSTRIG");
            Flags44Table.Rows.Add(1163, "FLAG_EVENT_OVER_VOLTAGE_TRESHOLD");
            Flags44Table.Rows.Add(1164, "FLAG_EVENT_OVER_VOLTAGE_HYSTERES");
            Flags44Table.Rows.Add(1165, "FLAG_EVENT_UNDER_VOLTAGE_TRESHOLD");
            Flags44Table.Rows.Add(1166, "FLAG_EVENT_UNDER_VOLTAGE_HYSTERESE");
            Flags44Table.Rows.Add(1167, "FLAG_EVENT_INTERRUPT_TRESHOLD");
            Flags44Table.Rows.Add(1168, "FLAG_EVENT_INTERRUPT_HYSTERESE");
            Flags44Table.Rows.Add(1169, "FLAG_EVENT_OVER_CURRENT_TRESHOLD");
            Flags44Table.Rows.Add(1170, "FLAG_EVENT_OVER_CURRENT_HYSTERESE");
            Flags44Table.Rows.Add(1171, "FLAG_RVC_TRESHOLD");
            Flags44Table.Rows.Add(1172, "FLAG_RVC_HYSTERESE");
            Flags44Table.Rows.Add(1173, "FLAG_RIPPLE_CONTROL");
            Flags44Table.Rows.Add(1174, "FLAG_INTERNAL_IO1");
            Flags44Table.Rows.Add(1175, "FLAG_INTERNAL_IO2");
            Flags44Table.Rows.Add(1176, "FLAG_FOLDER_SIZE_EVENTS_HEAD");
            Flags44Table.Rows.Add(1177, "FLAG_FOLDER_SIZE_EVENTS_RECORD");
            Flags44Table.Rows.Add(1178, "FLAG_FOLDER_SIZE_TRANSIENTS_HEAD");
            Flags44Table.Rows.Add(1179, "FLAG_FOLDER_SIZE_TRANSIENTS_RECORD");
            Flags44Table.Rows.Add(1180, "FLAG_FOLDER_SIZE_SAVE_VALUE");
            Flags44Table.Rows.Add(1181, "FLAG_FOLDER_SIZE_FLAGGING");
            Flags44Table.Rows.Add(1182, "FLAG_CHANGES_CLEAR_MAX_MIN");
            Flags44Table.Rows.Add(1183, "FLAG_CHANGES_RESET");
            // There are six alarm change records, 1184 to 1189, where alarm n is at 1183 + n.
            Flags44Table.Rows.Add(1184, "FLAG_ALARM1_CHANGE");
            Flags44Table.Rows.Add(1185, "FLAG_ALARM2_CHANGE");
            Flags44Table.Rows.Add(1186, "FLAG_ALARM3_CHANGE");
            Flags44Table.Rows.Add(1187, "FLAG_ALARM4_CHANGE");
            Flags44Table.Rows.Add(1188, "FLAG_ALARM5_CHANGE");
            Flags44Table.Rows.Add(1189, "FLAG_ALARM6_CHANGE");
            Flags44Table.Rows.Add(1190, "FLAG_MEASUREMENT_NOMINAL_CURRENT");
            Flags44Table.Rows.Add(1191, "FLAG_WDT");
            // NTP entries 1 to 4 map to ids 1192 to 1195.
            Flags44Table.Rows.Add(1192, "FLAG_CHANGE_NTP1_IP");
            Flags44Table.Rows.Add(1193, "FLAG_CHANGE_NTP2_IP");
            Flags44Table.Rows.Add(1194, "FLAG_CHANGE_NTP3_IP");
            Flags44Table.Rows.Add(1195, "FLAG_CHANGE_NTP4_IP");
            Flags44Table.Rows.Add(1196, "FLAG_ETHERNET_FTP_EXT_IP");
            Flags44Table.Rows.Add(1197, "FLAG_ETHERNET_FTP_USE_PUBLIC_IP");
            Flags44Table.Rows.Add(1198, "FLAG_CHANGE_SAVE_FLASH_1");
            Flags44Table.Rows.Add(1199, "FLAG_CHANGE_SAVE_FLASH_2");
            Flags44Table.Rows.Add(1200, "FLAG_CHANGE_SAVE_FLASH_3");
            Flags44Table.Rows.Add(1201, "FLAG_CHANGE_SAVE_FLASH_4");
            Flags44Table.Rows.Add(1202, "FLAG_CHANGE_SAVE_FLASH_5");
            Flags44Table.Rows.Add(1203, "FLAG_SAVE_ENERGY_INTERVAL");
            Flags44Table.Rows.Add(1204, "FLAG_ETHERNET_IPPUBLIC_ADDRESS");
            // The erase records take the nine ids from 1205 to 1213.
            Flags44Table.Rows.Add(1205, "FLAG_ERASED_EVENTS_HEADS");
            Flags44Table.Rows.Add(1206, "FLAG_ERASED_EVENTS_SCOPES");
            Flags44Table.Rows.Add(1207, "FLAG_ERASED_TRANS_HEADS");
            Flags44Table.Rows.Add(1208, "FLAG_ERASED_TRANS_SCOPES");
            Flags44Table.Rows.Add(1209, "FLAG_ERASED_SAVE_VALUES");
            Flags44Table.Rows.Add(1210, "FLAG_ERASED_FLAGS");
            Flags44Table.Rows.Add(1211, "FLAG_ERASED_POWER_CUTS");
            Flags44Table.Rows.Add(1212, "FLAG_ERASED_ENERGYS");
            Flags44Table.Rows.Add(1213, "FLAG_ERASED_ENRGY_METERS");
            Flags44Table.Rows.Add(1214, "FLAG_ETHERNET_MODBUS_CONVERTER");
            Flags44Table.Rows.Add(1215, "FLAG_ETHERNET_MODBUS_TIMEOUT");
            // The e-mail rows fill the top of the range, 1216 to 1233. A setting appended after
            // the last one would start at 1234.
            Flags44Table.Rows.Add(1216, "FLAG_EMAIL_EVENT_RVC");
            Flags44Table.Rows.Add(1217, "FLAG_EMAIL_EVENT_IMAX");
            Flags44Table.Rows.Add(1218, "FLAG_EMAIL_EVENT_INT");
            Flags44Table.Rows.Add(1219, "FLAG_EMAIL_EVENT_DIP");
            Flags44Table.Rows.Add(1220, "FLAG_EMAIL_EVENT_SWELL");
            Flags44Table.Rows.Add(1221, "FLAG_EMAIL_TRAN_ABS");
            Flags44Table.Rows.Add(1222, "FLAG_EMAIL_TRAN_DIFF");
            Flags44Table.Rows.Add(1223, "FLAG_EMAIL_EVENT_ALARM");
            Flags44Table.Rows.Add(1224, "FLAG_EMAIL_ADDRESS_TO1");
            Flags44Table.Rows.Add(1225, "FLAG_EMAIL_ADDRESS_TO2");
            Flags44Table.Rows.Add(1226, "FLAG_EMAIL_ADDRESS_TO3");
            Flags44Table.Rows.Add(1227, "FLAG_EMAIL_ADDRESS_TO4");
            Flags44Table.Rows.Add(1228, "FLAG_EMAIL_ADDRESS_FROM");
            Flags44Table.Rows.Add(1229, "FLAG_EMAIL_ADDRESS_SMTP");
            Flags44Table.Rows.Add(1230, "FLAG_EMAIL_USER_NAME");
            Flags44Table.Rows.Add(1231, "FLAG_EMAIL_PASSWORD");
            Flags44Table.Rows.Add(1232, "FLAG_EMAIL_TIME");
            Flags44Table.Rows.Add(1233, "FLAG_EMAIL_REPEAT_TIME");

            #endregion
            #endregion 

            #region 33 standard
            #region measured


            // The table for the 3-phase, 4-wire meter generation. Its ids and names match the 44
            // table for every name it shares, including the "PLA44" prefix, so one id resolves the
            // same way in both tables. Voltage-side and power quantities count 3 here instead of
            // 4, while current-side ones stay at 4. Ids 9 and 19 to 22 are left out because this
            // generation records no 4F totals or 4F power factor.
            MeasuredValues34Table = new DataTable("MeasuredValues");
            // The columns must keep the order of the 44 table, because Rows.Add fills them by
            // position and the default below is set by index 2.
            MeasuredValues34Table.Columns.Add("Id", typeof(Int32));
            MeasuredValues34Table.Columns.Add("Name");
            MeasuredValues34Table.Columns.Add("CountL", typeof(Int32));
            // With the same default of 1, the single-value rows of this table also read back a
            // CountL of 1.
            MeasuredValues34Table.Columns[2].DefaultValue = 1;
            //------------------------------------------------------------
            MeasuredValues34Table.Rows.Add(0, "PLA44VOLT_LN", 3);
            // Only the _LN voltage rows drop to 3, while the _LL rows count 3 in both tables. For
            // id 1 the two tables agree, but for id 0 they differ, 4 against 3.
            MeasuredValues34Table.Rows.Add(1, "PLA44VOLT_LL", 3);
            MeasuredValues34Table.Rows.Add(2, "PLA44VOLT_THDU_LN", 3);
            MeasuredValues34Table.Rows.Add(3, "PLA44VOLT_THDU_LL", 3);
            // Current rows keep 4 here, so this table mixes counts: id 4 reads 4 and id 6 reads 3.
            MeasuredValues34Table.Rows.Add(4, "PLA44CURR_LN", 4);
            MeasuredValues34Table.Rows.Add(5, "PLA44CURR_THDI_LN", 4);
            MeasuredValues34Table.Rows.Add(6, "PLA44COS_LN", 3);
            MeasuredValues34Table.Rows.Add(7, "PLA44POWER_FACTOR_LN", 3);
            MeasuredValues34Table.Rows.Add(8, "PLA44POWER_FACTOR_SUM3F");
            // Id 10 directly follows 8. GetIndexByValue still returns 9 for
            // "PLA44POWER_FACTOR_SUM4F", because it reads the 44 table, and a Select on Id = 9
            // here returns no rows.
            MeasuredValues34Table.Rows.Add(10, "PLA44FREQUENCY");
            MeasuredValues34Table.Rows.Add(11, "PLA44APPARENT_POWER_LN", 3);
            MeasuredValues34Table.Rows.Add(12, "PLA44ACTIVE_POWER_LN", 3);
            MeasuredValues34Table.Rows.Add(13, "PLA44REACT_POWER_CONSUMPT_LN", 3);
            MeasuredValues34Table.Rows.Add(14, "PLA44REACT_POWER_SUPPLY_LN", 3);
            MeasuredValues34Table.Rows.Add(15, "PLA44TOTAL_3F_ACTIVE_POWER");
            MeasuredValues34Table.Rows.Add(16, "PLA44TOTAL_3F_APPARENT_POWER");
            MeasuredValues34Table.Rows.Add(17, "PLA44TOTAL_3F_REACTIVE_CONSUMPT");
            MeasuredValues34Table.Rows.Add(18, "PLA44TOTAL_3F_REACTIVE_SUPPLY");
            // The _LN deviation rows count 3 here against 4 in the 44 table, while the _LL ones
            // count 3 in both.
            MeasuredValues34Table.Rows.Add(23, "PLA44UNDERDEVIATION_LN", 3);
            MeasuredValues34Table.Rows.Add(24, "PLA44OVERDEVIATION_LN", 3);
            MeasuredValues34Table.Rows.Add(25, "PLA44UNDERDEVIATION_LL", 3);
            MeasuredValues34Table.Rows.Add(26, "PLA44OVERDEVIATION_LL", 3);
            MeasuredValues34Table.Rows.Add(27, "PLA44UNBALANCE_VOLT_LN");
            MeasuredValues34Table.Rows.Add(28, "PLA44UNBALANCE_CURR_LN");
            // Ripple control and the two flicker rows follow this table's rule for _LN voltage
            // rows and count 3.
            MeasuredValues34Table.Rows.Add(29, "PLA44RIPPLE_CONTROL_LN", 3);
            MeasuredValues34Table.Rows.Add(30, "PLA44FLICKER_SHORT_LN", 3);
            MeasuredValues34Table.Rows.Add(31, "PLA44FLICKER_LONG_LN", 3);
            MeasuredValues34Table.Rows.Add(32, "PLA44UNBALANCE0_VOLT_LN");
            MeasuredValues34Table.Rows.Add(33, "PLA44UNBALANCE0_CURR_LN");
            MeasuredValues34Table.Rows.Add(35, "PLA44K_FACTOR_LN", 3);
            MeasuredValues34Table.Rows.Add(36, "PLA44DISTORTION_POWER_LN", 3);
            MeasuredValues34Table.Rows.Add(37, "PLA44TEMPERATURE");

            // The angle rows count 3 in both tables, so unlike the other per-phase voltage rows
            // they keep their count between the two.
            MeasuredValues34Table.Rows.Add(38, "PLA44ANGLE_U_LN", 3);
            MeasuredValues34Table.Rows.Add(39, "PLA44ANGLE_I_LN", 3);

            // Current TDD keeps a count of 4 in both generations, as do the other current rows.
            MeasuredValues34Table.Rows.Add(56, "PLA44CURR_TDD_LN", 4);

            //harm
            for (int i = 0; i < 64; i++)
            {
                // The voltage harmonic series switch to 3 here. The ids are unchanged, so order 5
                // is id 64 in both tables and only CountL differs.
                MeasuredValues34Table.Rows.Add(i + 60, "PLA44HARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 3);
            }

            //interharm
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues34Table.Rows.Add(i + 124, "PLA44INTERHARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 3);
            }

            //groupharm
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues34Table.Rows.Add(i + 188, "PLA44GROUP_HARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 3);
            }

            //harm i
            for (int i = 0; i < 64; i++)
            {
                // The three current series keep 4, so ids 252 to 443 read the same CountL in both
                // tables.
                MeasuredValues34Table.Rows.Add(i + 252, "PLA44HARM_I" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //interharm i
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues34Table.Rows.Add(i + 316, "PLA44INTERHARM_I" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //groupharm i
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues34Table.Rows.Add(i + 380, "PLA44GROUP_HARM_I" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 4);
            }

            //harm P
            for (int i = 0; i < 64; i++)
            {
                // P and Q harmonics count 3 here, one fewer than in the 44 table.
                MeasuredValues34Table.Rows.Add(i + 444, "PLA44HARM_P" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 3);
            }

            //harm Q
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues34Table.Rows.Add(i + 508, "PLA44HARM_Q" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LN", 3);
            }

            //harm LL
            for (int i = 0; i < 64; i++)
            {
                // The _LL series are identical in both tables, ids and counts alike.
                MeasuredValues34Table.Rows.Add(i + 572, "PLA44HARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LL", 3);
            }

            //interharm LL
            for (int i = 0; i < 64; i++)
            {
                MeasuredValues34Table.Rows.Add(i + 636, "PLA44INTERHARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LL", 3);
            }

            //groupharm LL
            for (int i = 0; i < 64; i++)
            {
                // With this block the table ends at id 763 like the 44 table, and it holds 739
                // rows, five fewer.
                MeasuredValues34Table.Rows.Add(i + 700, "PLA44GROUP_HARM_U" + (i + 1).ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + "_LL", 3);
            }

            #endregion
            #endregion
        }

        /// <summary>
        /// Reverse lookup in a resource file: returns the first key whose value for the current UI
        /// culture equals the given text. The result is an empty string when nothing matches. If
        /// several keys hold the same text, which one comes back depends on the enumeration order
        /// of the resource set. The 'true, false' arguments load the set if needed but do not fall
        /// back to parent cultures, so only entries of the exact current culture are searched.
        /// </summary>
        public static string GetKeyByValue(System.Resources.ResourceManager res, string value)
        {
            // The culture comes from the calling thread, so two threads with different UI cultures
            // can get different keys for the same text. With createIfNotExists set to true, the
            // manager may load the set from its resources during this call.
            var set = res.GetResourceSet(Thread.CurrentThread.CurrentUICulture, true, false);
            // Returning string.Empty here gives the same result as a search that matched nothing,
            // so a caller cannot tell a missing set from a missing text.
            if (set == null) return string.Empty;
            // The set is enumerated as DictionaryEntry pairs, and each value is turned into text
            // with ToString and compared with ==. That test is ordinal and case-sensitive, so
            // "Start" does not match "start". Non-string resources take part through their
            // ToString text.
            var r = (from one in set.Cast<DictionaryEntry>()
                     where one.Value.ToString() == value select one.Key.ToString()).DefaultIfEmpty(string.Empty).First();
            // The query cannot yield nothing: DefaultIfEmpty supplies string.Empty when no entry
            // matched, so First always has one element to return.
            return r;
        }

        /// <summary>
        /// Returns the numeric id for a measured-value name, or -1 when the name cannot be
        /// resolved. It accepts the exact table names plus the wildcard "_W" series names below.
        /// </summary>
        public static Int32 GetIndexByValue(String value)
        {
            // Every failure becomes -1: a null value, an unknown name, or a missing row. Callers
            // must treat -1 as "not found", since no table row uses a negative id.
            try
            {
                #region replace for general export
                // A name ending in "_W" covers a whole harmonic series in general export. It is
                // mapped to the first order of that series, so the caller gets the block's base
                // id. For example, "PLA44HARM_I_LN_W" becomes "PLA44HARM_I01_LN" and returns 252;
                // order n then sits at 252 + n - 1.
                switch( value )
                {
                    // The switch compares exactly, ordinal and case-sensitive, so only these
                    // eleven spellings are rewritten; any other value goes on to the query
                    // unchanged. A null value matches no case, then throws at Replace, and the
                    // catch returns -1. The query itself follows the table's CaseSensitive
                    // setting, which is false for a table created outside a DataSet, so a table
                    // name in other casing can still resolve.
                    case "PLA44HARM_U_LN_W":
                        {
                            // This maps to base id 60. A caller reading order n of the series adds
                            // n - 1, so order 64 lands on 123, the last id of the block.
                            value = "PLA44HARM_U01_LN";
                        }
                        break;
                    case "PLA44INTERHARM_U_LN_W":
                        {
                            // This maps to 124, the base of the voltage interharmonics.
                            value = "PLA44INTERHARM_U01_LN";
                        }
                        break;
                    case "PLA44GROUP_HARM_U_LN_W":
                        {
                            value = "PLA44GROUP_HARM_U01_LN";
                        }
                        break;
                    case "PLA44HARM_I_LN_W":
                        {
                            value = "PLA44HARM_I01_LN";
                        }
                        break;
                    case "PLA44INTERHARM_I_LN_W":
                        {
                            value = "PLA44INTERHARM_I01_LN";
                        }
                        break;
                    case "PLA44GROUP_HARM_I_LN_W":
                        {
                            value = "PLA44GROUP_HARM_I01_LN";
                        }
                        break;
                    case "PLA44HARM_P_LN_W":
                        {
                            // This maps to 444, and the Q series below starts 64 higher, at 508.
                            value = "PLA44HARM_P01_LN";
                        }
                        break;
                    case "PLA44HARM_Q_LN_W":
                        {
                            value = "PLA44HARM_Q01_LN";
                        }
                        break;
                    case "PLA44HARM_U_LL_W":
                        {
                            // This maps to 572, not to 60, because the _LL and _LN series of one
                            // kind have separate bases 512 apart.
                            value = "PLA44HARM_U01_LL";
                        }
                        break;
                    case "PLA44INTERHARM_U_LL_W":
                        {
                            // This maps to 636, which is 512 above the _LN interharmonic base of
                            // 124.
                            value = "PLA44INTERHARM_U01_LL";
                        }
                        break;
                    case "PLA44GROUP_HARM_U_LL_W":
                        {
                            // This maps to 700, which is 512 above the _LN group base of 188.
                            value = "PLA44GROUP_HARM_U01_LL";
                        }
                        break;
                }
                #endregion
                // Looks up the id in MeasuredValues44Table only, never MeasuredValues34Table; the
                // 34 table reuses the same ids for the names it shares, so the result also fits 34
                // data for those names. Single quotes are doubled because DataTable.Select takes a
                // filter expression in which a quote would end the string literal. Taking [0] on
                // an empty result throws, and the catch below turns that into -1.
                return Convert.ToInt32(MeasuredValues.MeasuredValues44Table.Select(String.Format("Name = '{0}'", value.Replace("'", "''")))[0]["Id"]);
            }
            catch
            {
                // Any exception from the lookup ends here: no matching row, which makes the [0]
                // index throw, a null value, or a table replaced with null through the public
                // setter. Every case gives -1, so the caller learns only that the name did not
                // resolve, not why.
                return -1;
            }
        }

        /// <summary>
        /// Converts an older device's quantity name to the matching PLA44 name. Per-phase names
        /// (L1, L2, L3, and the FCR/ICR/GCR variants) all collapse onto one _LN or _LL name, so the
        /// phase itself is lost here and must be carried separately by the caller. Names that
        /// already start with "PLA44" pass through unchanged, and an unknown name is returned as
        /// given rather than failing. A null name throws at StartsWith.
        /// </summary>
        public static String GetG2NameFromG1(String name)
        {
            // The prefix test is case-sensitive, so "pla44volt_ln" is not passed through here; it
            // matches no case below and comes back unchanged from the final return anyway. A PLA44
            // name is returned even when no table row has it, so passing through here does not
            // mean GetIndexByValue will find it.
            if (name.StartsWith("PLA44")) return name;

            // Each group of labels shares one return, so no break is needed, and every section
            // ends in a return as C# requires.
            switch (name)
            {
                // The FCR, ICR and GCR forms carry no phase suffix, while the PLA33 forms carry L1
                // to L3. All six land on one name, which GetIndexByValue resolves to 0.
                case "FCREFFECTIVE_VOLTAGE":
                case "ICREFFECTIVE_VOLTAGE":
                case "GCREFFECTIVE_VOLTAGE":
                case "PLA33VOLT_L1":
                case "PLA33VOLT_L2":
                case "PLA33VOLT_L3": { return "PLA44VOLT_LN"; }

                // The phase pairs map to the _LL name, id 1, whose CountL of 3 matches the three
                // pairs L1_L2, L2_L3 and L3_L1.
                case "PLA33VOLT_L1_L2":
                case "PLA33VOLT_L2_L3":
                case "PLA33VOLT_L3_L1": { return "PLA44VOLT_LL"; }

                case "FCRHARM_VOLTAGE_DISTORTION":
                case "ICRHARM_VOLTAGE_DISTORTION":
                case "GCRHARM_VOLTAGE_DISTORTION":
                case "PLA33VOLT_THDU_L1":
                case "PLA33VOLT_THDU_L2":
                case "PLA33VOLT_THDU_L3": { return "PLA44VOLT_THDU_LN"; }

                // For example, "GCRAPPARENT_CURRENT" and "PLA33CURR_L2" both become
                // "PLA44CURR_LN", which resolves to id 4.
                case "FCRAPPARENT_CURRENT":
                case "ICRAPPARENT_CURRENT":
                case "GCRAPPARENT_CURRENT":
                case "PLA33CURR_L1":
                case "PLA33CURR_L2":
                case "PLA33CURR_L3":
                // The neutral-conductor current maps to the same name as the phase currents; the
                // PLA44CURR_LN row counts 4 conductors for this reason.
                case "PLA33CURR_NULL": { return "PLA44CURR_LN"; }

                case "FCRHARM_CURRENT_DISTORTION":
                case "ICRHARM_CURRENT_DISTORTION":
                case "GCRHARM_CURRENT_DISTORTION":
                case "PLA33CURR_THDI_L1":
                case "PLA33CURR_THDI_L2":
                case "PLA33CURR_THDI_L3": { return "PLA44CURR_THDI_LN"; }

                // Eighteen older names land on the _LN cos name, id 6: the twelve prefixed AVG
                // effect names, COS_L1 to COS_L3 without any prefix, and the three PLA33 per-phase
                // names. Which of them was given cannot be recovered from the result.
                case "FCRAVG_IND_CONSUMP_EFFECT":
                case "FCRAVG_CAP_CONSUMP_EFFECT":
                case "FCRAVG_IND_SUPPLY_EFFECT":
                case "FCRAVG_CAP_SUPPLY_EFFECT":
                case "ICRAVG_IND_CONSUMP_EFFECT":
                case "ICRAVG_CAP_CONSUMP_EFFECT":
                case "ICRAVG_IND_SUPPLY_EFFECT":
                case "ICRAVG_CAP_SUPPLY_EFFECT":
                case "GCRAVG_IND_CONSUMP_EFFECT":
                case "GCRAVG_CAP_CONSUMP_EFFECT":
                case "GCRAVG_IND_SUPPLY_EFFECT":
                case "GCRAVG_CAP_SUPPLY_EFFECT":
                case "COS_L1":
                case "COS_L2":
                case "COS_L3":
                case "PLA33COS_L1":
                case "PLA33COS_L2":
                case "PLA33COS_L3": { return "PLA44COS_LN"; }

                // Six names resolve here, to id 7, and "ACTUAL_EFFECT" and "POWER_FACTOR" carry no
                // prefix at all.
                case "ACTUAL_EFFECT":
                case "FCRACTUAL_EFFECT":
                case "ICRACTUAL_EFFECT":
                case "GCRACTUAL_EFFECT":
                case "POWER_FACTOR":
                case "PLA33POWER_FACTOR": { return "PLA44POWER_FACTOR_LN"; }

                // Frequency is a single figure, id 10 with a CountL of 1, and none of the older
                // names here has a phase suffix.
                case "FCRVOLTAGE_FREQUENCY":
                case "ICRVOLTAGE_FREQUENCY":
                case "GCRVOLTAGE_FREQUENCY":
                case "PLA33FREQUENCY": { return "PLA44FREQUENCY"; }

                
                #region harm 3,5,7,9,11,13,15,17,19
                // Only odd orders 3 to 19 have a mapping. Any other harmonic name from the older
                // devices falls through to the final return and keeps its old name, which
                // GetIndexByValue will not find.
                case "FCRHARM_VOLTAGE_3RD":
                case "ICRHARM_VOLTAGE_3RD":
                case "GCRHARM_VOLTAGE_3RD":
                case "PLA33HARM_U3_L1":
                case "PLA33HARM_U3_L2":
                case "PLA33HARM_U3_L3": { return "PLA44HARM_U03_LN"; }

                // The older voltage labels end in "RD" for every order, 5, 7 and the rest
                // included, so a label must match letter for letter as written;
                // "FCRHARM_VOLTAGE_5TH" would not match. Order 5 becomes "PLA44HARM_U05_LN", which
                // resolves to 60 + 5 - 1 = 64.
                case "FCRHARM_VOLTAGE_5RD":
                case "ICRHARM_VOLTAGE_5RD":
                case "GCRHARM_VOLTAGE_5RD":
                case "PLA33HARM_U5_L1":
                case "PLA33HARM_U5_L2":
                case "PLA33HARM_U5_L3": { return "PLA44HARM_U05_LN"; }

                case "FCRHARM_VOLTAGE_7RD":
                case "ICRHARM_VOLTAGE_7RD":
                case "GCRHARM_VOLTAGE_7RD":
                case "PLA33HARM_U7_L1":
                case "PLA33HARM_U7_L2":
                case "PLA33HARM_U7_L3": { return "PLA44HARM_U07_LN"; }

                case "FCRHARM_VOLTAGE_9RD":
                case "ICRHARM_VOLTAGE_9RD":
                case "GCRHARM_VOLTAGE_9RD":
                case "PLA33HARM_U9_L1":
                case "PLA33HARM_U9_L2":
                case "PLA33HARM_U9_L3": { return "PLA44HARM_U09_LN"; }

                case "FCRHARM_VOLTAGE_11RD":
                case "ICRHARM_VOLTAGE_11RD":
                case "GCRHARM_VOLTAGE_11RD":
                case "PLA33HARM_U11_L1":
                case "PLA33HARM_U11_L2":
                case "PLA33HARM_U11_L3": { return "PLA44HARM_U11_LN"; }

                case "FCRHARM_VOLTAGE_13RD":
                case "ICRHARM_VOLTAGE_13RD":
                case "GCRHARM_VOLTAGE_13RD":
                case "PLA33HARM_U13_L1":
                case "PLA33HARM_U13_L2":
                case "PLA33HARM_U13_L3": { return "PLA44HARM_U13_LN"; }

                case "FCRHARM_VOLTAGE_15RD":
                case "ICRHARM_VOLTAGE_15RD":
                case "GCRHARM_VOLTAGE_15RD":
                case "PLA33HARM_U15_L1":
                case "PLA33HARM_U15_L2":
                case "PLA33HARM_U15_L3": { return "PLA44HARM_U15_LN"; }

                case "FCRHARM_VOLTAGE_17RD":
                case "ICRHARM_VOLTAGE_17RD":
                case "GCRHARM_VOLTAGE_17RD":
                case "PLA33HARM_U17_L1":
                case "PLA33HARM_U17_L2":
                case "PLA33HARM_U17_L3": { return "PLA44HARM_U17_LN"; }

                case "FCRHARM_VOLTAGE_19RD":
                case "ICRHARM_VOLTAGE_19RD":
                case "GCRHARM_VOLTAGE_19RD":
                case "PLA33HARM_U19_L1":
                case "PLA33HARM_U19_L2":
                case "PLA33HARM_U19_L3": { return "PLA44HARM_U19_LN"; }

                // The PLA33 current harmonics use the letter A, as in "PLA33HARM_A3_L1", while the
                // result uses I. Order 3 becomes "PLA44HARM_I03_LN", which resolves to 252 + 3 - 1
                // = 254.
                case "FCRHARM_CURRENT_3RD":
                case "ICRHARM_CURRENT_3RD":
                case "GCRHARM_CURRENT_3RD":
                case "PLA33HARM_A3_L1":
                case "PLA33HARM_A3_L2":
                case "PLA33HARM_A3_L3": { return "PLA44HARM_I03_LN"; }

                case "FCRHARM_CURRENT_5RD":
                case "ICRHARM_CURRENT_5RD":
                case "GCRHARM_CURRENT_5RD":
                case "PLA33HARM_A5_L1":
                case "PLA33HARM_A5_L2":
                case "PLA33HARM_A5_L3": { return "PLA44HARM_I05_LN"; }

                case "FCRHARM_CURRENT_7RD":
                case "ICRHARM_CURRENT_7RD":
                case "GCRHARM_CURRENT_7RD":
                case "PLA33HARM_A7_L1":
                case "PLA33HARM_A7_L2":
                case "PLA33HARM_A7_L3": { return "PLA44HARM_I07_LN"; }

                case "FCRHARM_CURRENT_9RD":
                case "ICRHARM_CURRENT_9RD":
                case "GCRHARM_CURRENT_9RD":
                case "PLA33HARM_A9_L1":
                case "PLA33HARM_A9_L2":
                case "PLA33HARM_A9_L3": { return "PLA44HARM_I09_LN"; }

                case "FCRHARM_CURRENT_11RD":
                case "ICRHARM_CURRENT_11RD":
                case "GCRHARM_CURRENT_11RD":
                case "PLA33HARM_A11_L1":
                case "PLA33HARM_A11_L2":
                case "PLA33HARM_A11_L3": { return "PLA44HARM_I11_LN"; }

                case "FCRHARM_CURRENT_13RD":
                case "ICRHARM_CURRENT_13RD":
                case "GCRHARM_CURRENT_13RD":
                case "PLA33HARM_A13_L1":
                case "PLA33HARM_A13_L2":
                case "PLA33HARM_A13_L3": { return "PLA44HARM_I13_LN"; }

                case "FCRHARM_CURRENT_15RD":
                case "ICRHARM_CURRENT_15RD":
                case "GCRHARM_CURRENT_15RD":
                case "PLA33HARM_A15_L1":
                case "PLA33HARM_A15_L2":
                case "PLA33HARM_A15_L3": { return "PLA44HARM_I15_LN"; }

                case "FCRHARM_CURRENT_17RD":
                case "ICRHARM_CURRENT_17RD":
                case "GCRHARM_CURRENT_17RD":
                case "PLA33HARM_A17_L1":
                case "PLA33HARM_A17_L2":
                case "PLA33HARM_A17_L3": { return "PLA44HARM_I17_LN"; }

                case "FCRHARM_CURRENT_19RD":
                case "ICRHARM_CURRENT_19RD":
                case "GCRHARM_CURRENT_19RD":
                case "PLA33HARM_A19_L1":
                case "PLA33HARM_A19_L2":
                case "PLA33HARM_A19_L3": { return "PLA44HARM_I19_LN"; }
                #endregion

                // This resolves to id 11.
                case "FCRAPPARENT_POWER":
                case "ICRAPPARENT_POWER":
                case "GCRAPPARENT_POWER":
                case "PLA33APPARENT_POWER_L1":
                case "PLA33APPARENT_POWER_L2":
                case "PLA33APPARENT_POWER_L3": { return "PLA44APPARENT_POWER_LN"; }

                // This resolves to id 12.
                case "FCRACTIVE_POWER":
                case "ICRACTIVE_POWER":
                case "GCRACTIVE_POWER":
                case "PLA33ACTIVE_POWER_L1":
                case "PLA33ACTIVE_POWER_L2":
                case "PLA33ACTIVE_POWER_L3": { return "PLA44ACTIVE_POWER_LN"; }

                // Only the PLA33 forms exist for the reactive powers, so no FCR, ICR or GCR name
                // maps to id 13, or to 14 below.
                case "PLA33REACT_POWER_CONSUMPT_L1":
                case "PLA33REACT_POWER_CONSUMPT_L2":
                case "PLA33REACT_POWER_CONSUMPT_L3": { return "PLA44REACT_POWER_CONSUMPT_LN"; }

                case "PLA33REACT_POWER_SUPPLY_L1":
                case "PLA33REACT_POWER_SUPPLY_L2":
                case "PLA33REACT_POWER_SUPPLY_L3": { return "PLA44REACT_POWER_SUPPLY_LN"; }

                // The older totals have no 3-wire/4-wire distinction; they map to the 3F variants,
                // not the 4F ones.
                case "PLA33TOTAL_APPARENT_POWER": return ("PLA44TOTAL_3F_APPARENT_POWER");
                // This resolves to id 15. None of the 4F total ids, 19 to 22, can be reached
                // through this method.
                case "PLA33TOTAL_ACTIVE_POWER": return ("PLA44TOTAL_3F_ACTIVE_POWER");
                case "PLA33TOTAL_REACTIVE_CONSUMPT": return ("PLA44TOTAL_3F_REACTIVE_CONSUMPT");
                case "PLA33TOTAL_REACTIVE_SUPPLY": return ("PLA44TOTAL_3F_REACTIVE_SUPPLY");
                
                // Only the three prefixed forms map to id 37; no PLA33 label appears for
                // temperature.
                case "FCRENV_TEMPERATURE":
                case "ICRENV_TEMPERATURE":
                case "GCRENV_TEMPERATURE": return "PLA44TEMPERATURE";
            }
            // Every mapped result starts with "PLA44", so a result without that prefix can only
            // come from this return, which hands back an unrecognised name unchanged.
            return name;
        }
    }
}
