using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PMS;

namespace cs_torviTo {
    public static class ConvertValues {
        private static readonly Dictionary<int, StructValues> Pla44Values;
        private static readonly Dictionary<int, StructValues> Pla34Values;
        private static readonly Dictionary<int, StructValues> Pla33Values;
        private static readonly Dictionary<int, StructValues> Fcr12Values;
        private static readonly Dictionary<int, StructValues> Gcr12Values;
        private static readonly Dictionary<int, StructValues> Icr12Values;

        /// <summary>
        /// Each table maps a device index to a StructValues that describes the same quantity across
        /// devices. Conversion finds the entries with an equal StructValues in the target table.
        /// The keys must match the integer values of the device's SqlColumn enum, because
        /// FromDeviceIndexesToSql casts them directly.
        /// </summary>
        static ConvertValues() {
            Pla44Values = new Dictionary<int, StructValues>();
            Pla34Values = new Dictionary<int, StructValues>();
            Pla33Values = new Dictionary<int, StructValues>();
            Fcr12Values = new Dictionary<int, StructValues>();
            Gcr12Values = new Dictionary<int, StructValues>();
            Icr12Values = new Dictionary<int, StructValues>();

            // The PLA44 and PLA34 keys come from the Id column of the measured-value tables, so
            // those tables must be loaded before this class is first used. Duplicate Ids would
            // make Add throw and fail type initialization.
            foreach(DataRow row in MeasuredValues.MeasuredValues44Table.Rows)
                Pla44Values.Add((int)row[0], new StructValues((int)row[0], -1, ""));
            // The energy entries use keys 10000 to 10005 so they stay above any table Id.
            // FromDeviceIndexesToSql relies on this threshold to emit "ENERGIES".
            Pla44Values.Add(10000, new StructValues(0, "W"));
            Pla44Values.Add(10001, new StructValues(1, "W"));
            Pla44Values.Add(10002, new StructValues(2, "W"));
            Pla44Values.Add(10003, new StructValues(3, "W"));
            Pla44Values.Add(10004, new StructValues(4, "W"));
            Pla44Values.Add(10005, new StructValues(5, "W"));

            foreach(DataRow row in MeasuredValues.MeasuredValues34Table.Rows)
                Pla34Values.Add((int)row[0], new StructValues((int)row[0], -1, ""));
            // These six energy entries are the same as in the PLA44 table, so energies convert
            // between PLA34 and PLA44.
            Pla34Values.Add(10000, new StructValues(0, "W"));
            Pla34Values.Add(10001, new StructValues(1, "W"));
            Pla34Values.Add(10002, new StructValues(2, "W"));
            Pla34Values.Add(10003, new StructValues(3, "W"));
            Pla34Values.Add(10004, new StructValues(4, "W"));
            Pla34Values.Add(10005, new StructValues(5, "W"));

            // Each PLA33 key lists its root value with SubNode 0, 1 and 2 in turn. Some roots,
            // such as 4, also have SubNode 3, and some, such as 8, use SubNode -1.
            Pla33Values.Add(1, new StructValues(0, 0, ""));
            Pla33Values.Add(2, new StructValues(0, 1, ""));
            Pla33Values.Add(3, new StructValues(0, 2, ""));
            Pla33Values.Add(4, new StructValues(1, 0, ""));
            Pla33Values.Add(5, new StructValues(1, 1, ""));
            Pla33Values.Add(6, new StructValues(1, 2, ""));
            Pla33Values.Add(7, new StructValues(2, 0, ""));
            Pla33Values.Add(8, new StructValues(2, 1, ""));
            Pla33Values.Add(9, new StructValues(2, 2, ""));
            Pla33Values.Add(10, new StructValues(4, 0, ""));
            Pla33Values.Add(11, new StructValues(4, 1, ""));
            Pla33Values.Add(12, new StructValues(4, 2, ""));
            Pla33Values.Add(13, new StructValues(4, 3, ""));
            Pla33Values.Add(14, new StructValues(5, 0, ""));
            Pla33Values.Add(15, new StructValues(5, 1, ""));
            Pla33Values.Add(16, new StructValues(5, 2, ""));
            Pla33Values.Add(17, new StructValues(6, 0, ""));
            Pla33Values.Add(18, new StructValues(6, 1, ""));
            Pla33Values.Add(19, new StructValues(6, 2, ""));
            Pla33Values.Add(20, new StructValues(8, -1, ""));
            Pla33Values.Add(21, new StructValues(10, -1, ""));
            Pla33Values.Add(22, new StructValues(62, 0, ""));
            Pla33Values.Add(23, new StructValues(62, 1, ""));
            Pla33Values.Add(24, new StructValues(62, 2, ""));
            Pla33Values.Add(25, new StructValues(64, 0, ""));
            Pla33Values.Add(26, new StructValues(64, 1, ""));
            Pla33Values.Add(27, new StructValues(64, 2, ""));
            Pla33Values.Add(28, new StructValues(66, 0, ""));
            Pla33Values.Add(29, new StructValues(66, 1, ""));
            Pla33Values.Add(30, new StructValues(66, 2, ""));
            Pla33Values.Add(31, new StructValues(68, 0, ""));
            Pla33Values.Add(32, new StructValues(68, 1, ""));
            Pla33Values.Add(33, new StructValues(68, 2, ""));
            Pla33Values.Add(34, new StructValues(70, 0, ""));
            Pla33Values.Add(35, new StructValues(70, 1, ""));
            Pla33Values.Add(36, new StructValues(70, 2, ""));
            Pla33Values.Add(37, new StructValues(72, 0, ""));
            Pla33Values.Add(38, new StructValues(72, 1, ""));
            Pla33Values.Add(39, new StructValues(72, 2, ""));
            Pla33Values.Add(40, new StructValues(74, 0, ""));
            Pla33Values.Add(41, new StructValues(74, 1, ""));
            Pla33Values.Add(42, new StructValues(74, 2, ""));
            // PLA33 energies use keys 92 to 97 rather than 10000 and above. They carry the same
            // "W" entries, so they still convert to the energy keys of PLA34 and PLA44.
            Pla33Values.Add(43, new StructValues(76, 0, ""));
            Pla33Values.Add(44, new StructValues(76, 1, ""));
            Pla33Values.Add(45, new StructValues(76, 2, ""));
            Pla33Values.Add(46, new StructValues(78, 0, ""));
            Pla33Values.Add(47, new StructValues(78, 1, ""));
            Pla33Values.Add(48, new StructValues(78, 2, ""));
            Pla33Values.Add(49, new StructValues(253, 0, ""));
            Pla33Values.Add(50, new StructValues(253, 1, ""));
            Pla33Values.Add(51, new StructValues(253, 2, ""));
            Pla33Values.Add(52, new StructValues(255, 0, ""));
            Pla33Values.Add(53, new StructValues(255, 1, ""));
            Pla33Values.Add(54, new StructValues(255, 2, ""));
            Pla33Values.Add(55, new StructValues(257, 0, ""));
            Pla33Values.Add(56, new StructValues(257, 1, ""));
            Pla33Values.Add(57, new StructValues(257, 2, ""));
            Pla33Values.Add(58, new StructValues(259, 0, ""));
            Pla33Values.Add(59, new StructValues(259, 1, ""));
            Pla33Values.Add(60, new StructValues(259, 2, ""));
            Pla33Values.Add(61, new StructValues(261, 0, ""));
            Pla33Values.Add(62, new StructValues(261, 1, ""));
            Pla33Values.Add(63, new StructValues(261, 2, ""));
            Pla33Values.Add(64, new StructValues(263, 0, ""));
            Pla33Values.Add(65, new StructValues(263, 1, ""));
            Pla33Values.Add(66, new StructValues(263, 2, ""));
            Pla33Values.Add(67, new StructValues(265, 0, ""));
            Pla33Values.Add(68, new StructValues(265, 1, ""));
            Pla33Values.Add(69, new StructValues(265, 2, ""));
            Pla33Values.Add(70, new StructValues(267, 0, ""));
            Pla33Values.Add(71, new StructValues(267, 1, ""));
            Pla33Values.Add(72, new StructValues(267, 2, ""));
            Pla33Values.Add(73, new StructValues(269, 0, ""));
            Pla33Values.Add(74, new StructValues(269, 1, ""));
            Pla33Values.Add(75, new StructValues(269, 2, ""));
            Pla33Values.Add(76, new StructValues(11, 0, ""));
            Pla33Values.Add(77, new StructValues(11, 1, ""));
            Pla33Values.Add(78, new StructValues(11, 2, ""));
            Pla33Values.Add(79, new StructValues(12, 0, ""));
            Pla33Values.Add(80, new StructValues(12, 1, ""));
            Pla33Values.Add(81, new StructValues(12, 2, ""));
            Pla33Values.Add(82, new StructValues(13, 0, ""));
            Pla33Values.Add(83, new StructValues(13, 1, ""));
            Pla33Values.Add(84, new StructValues(13, 2, ""));
            Pla33Values.Add(85, new StructValues(14, 0, ""));
            Pla33Values.Add(86, new StructValues(14, 1, ""));
            Pla33Values.Add(87, new StructValues(14, 2, ""));
            Pla33Values.Add(88, new StructValues(16, -1, ""));
            Pla33Values.Add(89, new StructValues(15, -1, ""));
            Pla33Values.Add(90, new StructValues(17, -1, ""));
            Pla33Values.Add(91, new StructValues(18, -1, ""));
            Pla33Values.Add(92, new StructValues(0, "W"));
            Pla33Values.Add(93, new StructValues(1, "W"));
            Pla33Values.Add(94, new StructValues(2, "W"));
            Pla33Values.Add(95, new StructValues(3, "W"));
            Pla33Values.Add(96, new StructValues(4, "W"));
            Pla33Values.Add(97, new StructValues(5, "W"));

            // Keys 2 to 5 use roots 10000 to 10003 with SubNode -1 and no "W". Because of this
            // they are not equal to the energy entries of the other devices.
            Fcr12Values.Add(1, new StructValues(7, 0, ""));
            Fcr12Values.Add(2, new StructValues(10000, -1, ""));
            Fcr12Values.Add(3, new StructValues(10001, -1, ""));
            Fcr12Values.Add(4, new StructValues(10002, -1, ""));
            Fcr12Values.Add(5, new StructValues(10003, -1, ""));
            Fcr12Values.Add(6, new StructValues(4, 0, ""));
            Fcr12Values.Add(7, new StructValues(5, 0, ""));
            Fcr12Values.Add(8, new StructValues(253, 0, ""));
            Fcr12Values.Add(9, new StructValues(255, 0, ""));
            Fcr12Values.Add(10, new StructValues(257, 0, ""));
            Fcr12Values.Add(11, new StructValues(259, 0, ""));
            Fcr12Values.Add(12, new StructValues(261, 0, ""));
            Fcr12Values.Add(13, new StructValues(263, 0, ""));
            Fcr12Values.Add(14, new StructValues(265, 0, ""));
            Fcr12Values.Add(15, new StructValues(267, 0, ""));
            Fcr12Values.Add(16, new StructValues(269, 0, ""));
            Fcr12Values.Add(17, new StructValues(0, 0, ""));
            Fcr12Values.Add(18, new StructValues(2, 0, ""));
            Fcr12Values.Add(19, new StructValues(62, 0, ""));
            Fcr12Values.Add(20, new StructValues(64, 0, ""));
            Fcr12Values.Add(21, new StructValues(66, 0, ""));
            Fcr12Values.Add(22, new StructValues(68, 0, ""));
            Fcr12Values.Add(23, new StructValues(70, 0, ""));
            Fcr12Values.Add(24, new StructValues(72, 0, ""));
            Fcr12Values.Add(25, new StructValues(74, 0, ""));
            Fcr12Values.Add(26, new StructValues(76, 0, ""));
            Fcr12Values.Add(27, new StructValues(78, 0, ""));
            Fcr12Values.Add(28, new StructValues(11, 0, ""));
            Fcr12Values.Add(29, new StructValues(12, 0, ""));
            Fcr12Values.Add(30, new StructValues(10, -1, ""));
            Fcr12Values.Add(31, new StructValues(37, -1, ""));

            // This table is identical to the FCR12 table, so values move between these two devices
            // one for one.
            Gcr12Values.Add(1, new StructValues(7, 0, ""));
            Gcr12Values.Add(2, new StructValues(10000, -1, ""));
            Gcr12Values.Add(3, new StructValues(10001, -1, ""));
            Gcr12Values.Add(4, new StructValues(10002, -1, ""));
            Gcr12Values.Add(5, new StructValues(10003, -1, ""));
            Gcr12Values.Add(6, new StructValues(4, 0, ""));
            Gcr12Values.Add(7, new StructValues(5, 0, ""));
            Gcr12Values.Add(8, new StructValues(253, 0, ""));
            Gcr12Values.Add(9, new StructValues(255, 0, ""));
            Gcr12Values.Add(10, new StructValues(257, 0, ""));
            Gcr12Values.Add(11, new StructValues(259, 0, ""));
            Gcr12Values.Add(12, new StructValues(261, 0, ""));
            Gcr12Values.Add(13, new StructValues(263, 0, ""));
            Gcr12Values.Add(14, new StructValues(265, 0, ""));
            Gcr12Values.Add(15, new StructValues(267, 0, ""));
            Gcr12Values.Add(16, new StructValues(269, 0, ""));
            Gcr12Values.Add(17, new StructValues(0, 0, ""));
            Gcr12Values.Add(18, new StructValues(2, 0, ""));
            Gcr12Values.Add(19, new StructValues(62, 0, ""));
            Gcr12Values.Add(20, new StructValues(64, 0, ""));
            Gcr12Values.Add(21, new StructValues(66, 0, ""));
            Gcr12Values.Add(22, new StructValues(68, 0, ""));
            Gcr12Values.Add(23, new StructValues(70, 0, ""));
            Gcr12Values.Add(24, new StructValues(72, 0, ""));
            Gcr12Values.Add(25, new StructValues(74, 0, ""));
            Gcr12Values.Add(26, new StructValues(76, 0, ""));
            Gcr12Values.Add(27, new StructValues(78, 0, ""));
            Gcr12Values.Add(28, new StructValues(11, 0, ""));
            Gcr12Values.Add(29, new StructValues(12, 0, ""));
            Gcr12Values.Add(30, new StructValues(10, -1, ""));
            Gcr12Values.Add(31, new StructValues(37, -1, ""));

            // ICR12 has only eight entries. Its roots 10004 and 10005 are not present in the FCR12
            // or GCR12 tables.
            Icr12Values.Add(1, new StructValues(7, 0, ""));
            Icr12Values.Add(2, new StructValues(10000, -1, ""));
            Icr12Values.Add(3, new StructValues(10001, -1, ""));
            Icr12Values.Add(4, new StructValues(10002, -1, ""));
            Icr12Values.Add(5, new StructValues(10003, -1, ""));
            Icr12Values.Add(6, new StructValues(12, 0, ""));
            Icr12Values.Add(7, new StructValues(10004, -1, ""));
            Icr12Values.Add(8, new StructValues(10005, -1, ""));
        }

        /// <summary>
        /// Convert a member of the StructValues class to the correct string to use in the SQL sentence, depending on the device
        /// </summary>
        /// <param name="toDevice">Device that will be target to the SQL sentence</param>
        /// <param name="fromIndexes">Collection of indexes that will be inserted in the SQL sentence</param>
        /// <returns>String with values FOR SQL</returns>
        /// <exception cref="ArgumentException">Thrown when one of the values doesn't exist in the device</exception>
        public static String FromStructValuesToSql(TYPE_DEVICE toDevice, IEnumerable<StructValues> fromIndexes) {
            return FromDeviceIndexesToSql(toDevice, FromStructValuesToDeviceIndexes(toDevice, fromIndexes));
        }

        /// <summary>
        /// Tells whether the StructValue member is from the energies table or not 
        /// </summary>
        /// <param name="value">Member to analize</param>
        /// <returns>true if <paramref name="value"/> is an energie. False if not</returns>
        public static bool IsEnergiesTable(this StructValues value) {
            // Only entries built with "W" are energies. Entries with an empty table id are not.
            return value.TableId == "W";
        }

        /// <summary>
        /// Convert a string for SQL to a collection of StructValues
        /// </summary>
        /// <param name="device">Device that <paramref name="sql" /> belongs to.</param>
        /// <param name="sql">String that come from SQL</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">Thrown when one of the values isn't in the device or has a bad format</exception>
        public static IEnumerable<StructValues> FromSqlToStructValues(TYPE_DEVICE device, String sql) {
            IEnumerable<int> indexesList = FromSqlToDeviceIndexes(device, sql);
            // Each column name is first parsed to that device's enum value. That value is then
            // used as the key into the device's table.
            return indexesList.Select(index => GetStructValues(device, index));
        }

        /// <summary>
        /// Tells whether the string for SQl is in both devices or not.
        /// </summary>
        /// <param name="fromDevice">The device that need to have all the values</param>
        /// <param name="toDevice">Device that will be target to convert the string </param>
        /// <param name="sql">String with values for SQL</param>
        /// <returns>True if the values can be converted to both devices, false otherwise</returns>
        public static bool IsInBothDevices(TYPE_DEVICE fromDevice, TYPE_DEVICE toDevice, String sql) {
            // Any exception counts as "not available". This covers unknown column names, values
            // missing on the target, and unsupported devices.
            try {
                // The values are parsed using the source device and then rendered for the target
                // device. Building the string is only the test and its result is discarded.
                FromStructValuesToSql(toDevice, FromSqlToStructValues(fromDevice, sql));
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// This is the same test when the values are already StructValues. Only the target device
        /// is checked.
        /// </summary>
        public static bool IsInBothDevices(TYPE_DEVICE toDevice, IEnumerable<StructValues> values) {
            try {
                FromStructValuesToSql(toDevice, values);
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Convert a string for SQL into the indexes of the device <paramref name="device"/>.
        /// </summary>
        /// <param name="device">Device that <paramref name="sql"/> belongs to.</param>
        /// <param name="sql">String with values for SQL</param>
        /// <returns>Collection of index owning by <paramref name="device"/></returns>
        private static IEnumerable<int> FromSqlToDeviceIndexes(TYPE_DEVICE device, String sql) {
            // The separator must match the ", " that FromDeviceIndexesToSql puts between columns,
            // or the names will not parse. RemoveEmptyEntries means an empty string gives an empty
            // sequence, not an error.
            String[] sqlValueTable = sql.Split(new[] {", "}, StringSplitOptions.RemoveEmptyEntries);
            return sqlValueTable.Select(s => GetIndexFromSqlPart(device, s));
        }

        /// <summary>
        /// Convert any member of a device into the respective members of the device <paramref name="toDevice" />.
        /// </summary>
        /// <param name="fromIndexes">Collection of indexes to be converted.</param>
        /// <param name="toDevice">Device that will be target to convert the values</param>
        /// <returns>Collection of index owning by <paramref name="toDevice"/></returns>
        /// <exception cref="ArgumentException">Thrown when one of the values doesn't exist in the device <paramref name="toDevice"/></exception>
        private static IEnumerable<int> FromStructValuesToDeviceIndexes(TYPE_DEVICE toDevice, IEnumerable<StructValues> fromIndexes) {
            List<int> outIndexes = new List<int>();
            foreach(StructValues myValue in fromIndexes) {
                // Every value must match at least one entry of the target device.
                int countBefore = outIndexes.Count;
                outIndexes.AddRange(GetDeviceIndex(toDevice, myValue));
                if(outIndexes.Count == countBefore) {
                    throw new ArgumentOutOfRangeException("fromIndexes", "VALUE_NOT_IN_DEVICE");
                }
            }

            // If nothing maps to the target device, this throws rather than returning an empty
            // list. The "is in both devices" checks depend on this to answer false. It also keeps
            // FromDeviceIndexesToSql from trimming an empty string.
            if(outIndexes.Count == 0) {
                throw new ArgumentOutOfRangeException("fromIndexes", "VALUE_NOT_IN_DEVICE");
            }

            return outIndexes;
        }

        /// <summary>
        /// Convert a list of indexes, that belongs to a device, into a list of strings ready to be attached to a SQL sentence.
        /// </summary>
        /// <param name="device">Device the indexes come from.</param>
        /// <param name="valuesList">List of indexes of the device.</param>
        /// <returns>String with the indexes ready to be attached to a SQL sentence.</returns>
        /// <exception cref="ArgumentException">Thrown when the device <paramref name="device"/> has not implemented yet.</exception>
        private static String FromDeviceIndexesToSql(TYPE_DEVICE device, IEnumerable<int> valuesList) {
            // The comma after each column is added unconditionally and trimmed once after the
            // loop.
            String outValue = "";
            // All the ways at the SQL to get the value
            foreach(int value in valuesList) {
                try {
                    // Enum casts never throw, even for undefined values. The PLA branches throw
                    // when no row has that Id, because indexing [0] on an empty result raises
                    // IndexOutOfRangeException and not ArgumentException.
                    switch(device) {
                        case TYPE_DEVICE.FCR:
                            outValue += (Fcr12SqlColumn)value;
                            break;
                        case TYPE_DEVICE.GCR:
                            outValue += (Fcr12SqlColumn)value;
                            break;
                        case TYPE_DEVICE.ICR:
                            outValue += (Icr12SqlColumn)value;
                            break;
                        case TYPE_DEVICE.PLA33:
                            outValue += (Pla33SqlColumn)value;
                            break;
                        case TYPE_DEVICE.PLA34:
                            // Indexes of 10000 and above are the energy entries. Each one renders
                            // as the single column "ENERGIES", so several energy indexes produce
                            // "ENERGIES" several times. Smaller indexes are looked up in the table
                            // by Id, and column 1 of the first matching row is used.
                            outValue += value >= 10000 ? "ENERGIES" : MeasuredValues.MeasuredValues34Table.Select("Id=" + value)[0][1];
                            break;
                        case TYPE_DEVICE.PLA44:
                        case TYPE_DEVICE.PLA404:
                            // PLA44 and PLA404 share the PLA44 table. Energies follow the
                            // same 10000 rule as PLA34.
                            outValue += value >= 10000 ? "ENERGIES" : MeasuredValues.MeasuredValues44Table.Select("Id=" + value)[0][1];
                            break;
                        default:
                            throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
                    }
                } catch(ArgumentOutOfRangeException) {
                    throw new ArgumentOutOfRangeException("valuesList", "VALUE_NOT_IN_DEVICE");
                } catch(ArgumentException) {
                    throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
                }

                outValue += ", ";
            }

            // This strips the trailing ", " left by the loop, so "A, B, " becomes "A, B". An empty
            // list would make this throw. On the public path the count check in
            // FromStructValuesToDeviceIndexes keeps the list from being empty.
            return outValue.Remove(outValue.Length - 2);
        }

        /// <summary>
        /// Convert a part of a SQL sentence into its (sql) index in the specified device.
        /// </summary>
        /// <param name="device">Device to get the conversion.</param>
        /// <param name="sqlPart">For example, "POSITIVEENERGY"</param>
        /// <returns>Value (int, not SQL enum) of <paramref name="sqlPart"/></returns>
        /// <exception cref="ArgumentException">Thrown when the device <paramref name="device"/> has not implemented yet.</exception>
        private static int GetIndexFromSqlPart(TYPE_DEVICE device, String sqlPart) {
            // Only the four enum-backed devices can be parsed from column names. The table-backed
            // PLA devices fall to the default branch.
            try {
                switch(device) {
                    case TYPE_DEVICE.FCR:
                        // The column names must be the exact enum member names, case-sensitive, as
                        // returned by the matching cast in FromDeviceIndexesToSql.
                        return (int)Enum.Parse(typeof(Fcr12SqlColumn), sqlPart);
                    case TYPE_DEVICE.GCR:
                        return (int)Enum.Parse(typeof(Fcr12SqlColumn), sqlPart);
                    case TYPE_DEVICE.ICR:
                        return (int)Enum.Parse(typeof(Icr12SqlColumn), sqlPart);
                    case TYPE_DEVICE.PLA33:
                        return (int)Enum.Parse(typeof(Pla33SqlColumn), sqlPart);
                    default:
                        throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
                }
            } catch(ArgumentOutOfRangeException) {
                throw new ArgumentOutOfRangeException("sqlPart", "VALUE_NOT_IN_DEVICE");
            } catch(ArgumentException) {
                throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
            }
        }

        /// <summary>
        /// Convert an value of a device into the struct better suited to move among devices.
        /// </summary>
        /// <param name="device">Device <paramref name="deviceIndex"/> belongs.</param>
        /// <param name="deviceIndex">Value to convert.</param>
        /// <returns>StructValues with the best fitting values for convert.</returns>
        /// <exception cref="ArgumentException">Thrown when the device <paramref name="device"/> has not implemented yet.</exception>
        private static StructValues GetStructValues(TYPE_DEVICE device, int deviceIndex) {
            // The table-backed and fixed devices share one lookup. PLA44 and PLA404 read the
            // same dictionary.
            try {
                switch(device) {
                    case TYPE_DEVICE.FCR:
                        return Fcr12Values[deviceIndex];
                    case TYPE_DEVICE.GCR:
                        return Gcr12Values[deviceIndex];
                    case TYPE_DEVICE.ICR:
                        return Icr12Values[deviceIndex];
                    case TYPE_DEVICE.PLA33:
                        return Pla33Values[deviceIndex];
                    case TYPE_DEVICE.PLA34:
                        return Pla34Values[deviceIndex];
                    case TYPE_DEVICE.PLA44:
                    case TYPE_DEVICE.PLA404:
                        return Pla44Values[deviceIndex];
                    default:
                        throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
                }
            } catch(ArgumentOutOfRangeException) {
                throw new ArgumentOutOfRangeException("deviceIndex", "VALUE_NOT_IN_DEVICE");
            } catch(ArgumentException) {
                throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
            }
        }


        /// <summary>
        /// Convert a index of the device referred by <paramref name="myIndex"/> into the ones of the device <paramref name="device"/>.
        /// </summary>
        /// <param name="device">Device that will be target to convert the value</param>
        /// <param name="myIndex">Index to convert.</param>
        /// <returns>Value of <paramref name="device"/> for the <paramref name="myIndex"/> value.</returns>
        /// <exception cref="ArgumentException">Thrown when the device <paramref name="device"/> has not implemented yet</exception>
        private static IEnumerable<int> GetDeviceIndex(TYPE_DEVICE device, StructValues myIndex) {
            try {
                switch(device) {
                    case TYPE_DEVICE.FCR:
                        // For the fixed-table devices, a value must equal a stored StructValues
                        // exactly. A source value can map to several keys, and each matching key
                        // is returned.
                        return Fcr12Values.Cast<KeyValuePair<int, StructValues>>().Where(pair => pair.Value == myIndex).Select(pair => pair.Key);
                    case TYPE_DEVICE.GCR:
                        return Gcr12Values.Cast<KeyValuePair<int, StructValues>>().Where(pair => pair.Value == myIndex).Select(pair => pair.Key);
                    case TYPE_DEVICE.ICR:
                        return Icr12Values.Cast<KeyValuePair<int, StructValues>>().Where(pair => pair.Value == myIndex).Select(pair => pair.Key);
                    case TYPE_DEVICE.PLA33:
                        return Pla33Values.Cast<KeyValuePair<int, StructValues>>().Where(pair => pair.Value == myIndex).Select(pair => pair.Key);
                    case TYPE_DEVICE.PLA34:
                        // PLA34 ignores SubNode when matching; it compares only RootNode and
                        // TableId. For entries without a table id, the SubNode must also be less
                        // than column 2 of the MeasuredValues34Table row at position RootNode. For
                        // example, SubNode 2 matches only if that row holds 3 or more. Note that
                        // the row is picked by position, not by Id. Entries with a non-empty table
                        // id pass on RootNode and TableId alone.
                        return Pla34Values.Cast<KeyValuePair<int, StructValues>>().Where(pair => pair.Value.RootNode == myIndex.RootNode && pair.Value.TableId == myIndex.TableId && (myIndex.TableId == String.Empty ? myIndex.SubNode < (int)MeasuredValues.MeasuredValues34Table.Rows[myIndex.RootNode][2] : myIndex.TableId != String.Empty)).Select(pair => pair.Key);
                    case TYPE_DEVICE.PLA44:
                    case TYPE_DEVICE.PLA404:
                        // PLA44 and PLA404 match on RootNode and TableId only. Any SubNode
                        // maps to the same key, so a PLA33 value with SubNode 0, 1 or 2 all
                        // resolve to one PLA44 index.
                        return Pla44Values.Cast<KeyValuePair<int, StructValues>>().Where(pair => pair.Value.RootNode == myIndex.RootNode && pair.Value.TableId == myIndex.TableId).Select(pair => pair.Key);
                    default:
                        throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
                }
            } catch(ArgumentOutOfRangeException) {
                throw new ArgumentOutOfRangeException("myIndex", "VALUE_NOT_IN_DEVICE");
            } catch(ArgumentException) {
                throw new ArgumentException("NOT_IMPLEMENTED_DEVICE", "device");
            }
        }
    }
}
