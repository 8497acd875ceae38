/*
 * Loads device measurements from Firebird into DataSets for graphs and tables, and offers helpers
 * for blobs, profiles, first and last record times, table checks and index upkeep.
 * SelectTableMeasure sends a device to SelectTable33 when PMS.Utilities.DeviceTypeIsNotG2 holds,
 * which filters XML blob rows through SelectWhere33 and PrepareCosFi33. Otherwise it goes to
 * SelectTable44, which queries one table per record kind, named from DeviceType, a suffix and
 * Guid. Several readers use the ShowUTC setting: when it is false or unreadable, bounds are taken
 * as local time and sent as UTC, and loaded times are turned back to local. Many queries retry on
 * error code 335544569 when the message contains -206.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using PMS;

namespace cs_torviTo
{
    /// <summary>
    /// Stateless: there are no fields, and each method that touches the database opens its own
    /// FbConnection in a using block, so calls share no connection or transaction. The only call
    /// order the code imposes is that DeleteProfileFromDatabase and RenameProfileInDatabase run
    /// AddColumnsToProfileTable first.
    /// </summary>
    public static class SinksSql
    {
        /// <summary>
        /// Data from measurement Table, needed for graphs
        /// </summary>
        /// <returns></returns>
        public static DataSet SelectTableMeasure(string connectionString, IdentifyDevice device)
        {
            // PUE chart types compare a main device with its companions in device.Devices. Each
            // companion gets the main device's selection and time range, every device is queried
            // separately, and the resulting DataSets are wrapped as rows of one table. Any other
            // chart type reads the main device alone, at the end of the method.
            if (device.ChartType == ChartTypes.PueBarGraph || device.ChartType == ChartTypes.PueGraph || device.ChartType == ChartTypes.PueTable)
            {
                // When the main device is non-G2 and the first value parsed from its Sql belongs
                // to the energies table, a PueGraph request becomes PueBarGraph. The change is
                // made on the caller's device object, so the caller sees the new chart type after
                // return. PueBarGraph and PueTable requests are left as they are.
                if (PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType) && ConvertValues.FromSqlToStructValues(device.DeviceType, device.Sql).FirstOrDefault().IsEnergiesTable() &&
                    device.ChartType == ChartTypes.PueGraph)
                {
                    // This assignment changes the caller's device object, not a copy, and the
                    // chart type stays changed after the call returns.
                    device.ChartType = ChartTypes.PueBarGraph;
                }

                // Every companion is prepared before any query runs. A companion whose values do
                // not exist on its device therefore stops the whole call with
                // ArgumentOutOfRangeException before the database is touched.
                foreach (var anyDevice in device.Devices)
                {
                    // There are four branches, chosen by the generation of the main device and of
                    // the companion. A non-G2 device is described by its Sql text and read by
                    // SelectTable33. A G2 device is described by its Values list and read by
                    // SelectTable44. The main selection is converted into the form the companion's
                    // reader expects.
                    if (PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType))
                    {
                        if (PMS.Utilities.DeviceTypeIsNotG2(anyDevice.DeviceType))
                        {
                            // Both devices are non-G2. IsInBothDevices decides from the main Sql
                            // whether the companion type carries the same values; a mismatch
                            // throws with parameter name device and message VALUE_NOT_IN_DEVICE.
                            if (!ConvertValues.IsInBothDevices(device.DeviceType, anyDevice.DeviceType, device.Sql))
                            {
                                // The exception leaves earlier companions already modified,
                                // because they were prepared in place before this one failed.
                                throw new ArgumentOutOfRangeException("device", "VALUE_NOT_IN_DEVICE");
                            }
                            // The companion reads its own columns: an FCR's VOLTAGE_FREQUENCY for a
                            // PLA33's FREQUENCY.
                            anyDevice.Sql = ConvertValues.FromStructValuesToSql(anyDevice.DeviceType, ConvertValues.FromSqlToStructValues(device.DeviceType, device.Sql));
                        }
                        else
                        {
                            // Non-G2 main, G2 companion: the main Sql is parsed into StructValues
                            // so that SelectTable44 can build its TYPE_VALUE and RECORD_TYPE
                            // filters for the companion. No compatibility check runs on this
                            // branch.
                            anyDevice.Values =
                                ConvertValues.FromSqlToStructValues(device.DeviceType, device.Sql).ToList();
                        }
                    }
                    else
                    {
                        if (PMS.Utilities.DeviceTypeIsNotG2(anyDevice.DeviceType))
                        {
                            // G2 main, non-G2 companion: the main Values are rendered as Sql in
                            // the companion type's column names, ready for SelectWhere33. No
                            // compatibility check runs on this branch either.
                            anyDevice.Sql = ConvertValues.FromStructValuesToSql(anyDevice.DeviceType, device.Values);
                        }
                        else
                        {
                            // Both devices are G2. The main Values are checked with the
                            // two-argument IsInBothDevices overload against the companion type; a
                            // failed check throws the same VALUE_NOT_IN_DEVICE exception.
                            if (!ConvertValues.IsInBothDevices(anyDevice.DeviceType, device.Values))
                            {
                                throw new ArgumentOutOfRangeException("device", "VALUE_NOT_IN_DEVICE");
                            }
                            anyDevice.Values = device.Values;
                        }
                    }
                    // Every companion is read over the same From and To as the main device, so the
                    // rows of all DataSets in the result cover one shared window.
                    anyDevice.From = device.From;
                    anyDevice.To = device.To;
                    // SelectTable33 reads TableName as the table to query. SelectTable44 builds
                    // its own names from DeviceType and Guid, so for G2 companions the value set
                    // here is only stored on the device.
                    if (PMS.Utilities.DeviceTypeIsNotG2(anyDevice.DeviceType))
                    {
                        anyDevice.TableName =
                            anyDevice.DeviceType + "_" + anyDevice.Guid;
                    }
                    else
                    {
                        // A G2 companion whose first value belongs to the energies table gets the
                        // _W_ name, the suffix SelectTable44 uses for impulse and energy rows.
                        // Other G2 selections keep the plain DeviceType_Guid name.
                        if (anyDevice.Values.FirstOrDefault().IsEnergiesTable())
                        {
                            anyDevice.TableName =
                            anyDevice.DeviceType + "_W_" + anyDevice.Guid;
                        }
                        else
                        {
                            anyDevice.TableName =
                            anyDevice.DeviceType + "_" + anyDevice.Guid;
                        }                        
                    }
                }

                // The result order is fixed: the main device's DataSet comes first, then one
                // DataSet per companion in device.Devices order, so rows can be matched to devices
                // by position.
                var sinkResults = new List<DataSet>();
                sinkResults.Add(PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType) ? SelectTable33(connectionString, device) : SelectTable44(connectionString, device));
                // Each companion is dispatched by its own type, so a mixed set of G2 and non-G2
                // devices is read with the matching reader for each device.
                sinkResults.AddRange(device.Devices.Select(identifyDevice => PMS.Utilities.DeviceTypeIsNotG2(identifyDevice.DeviceType) ? SelectTable33(connectionString, identifyDevice) : SelectTable44(connectionString, identifyDevice)));
                // A DataTable column typed as DataSet lets whole DataSets travel as row values.
                // The outer PueDataSet therefore holds one table, DataSets, with one row per
                // device.
                var resTable = new DataTable("DataSets");
                resTable.Columns.Add("Column", typeof(DataSet));

                foreach (DataSet dataSet in sinkResults)
                {
                    resTable.Rows.Add(dataSet);
                }                

                var res = new DataSet("PueDataSet");
                res.Tables.Add(resTable);

                return res;
            }

            // Non-PUE charts read only the main device. The same DeviceTypeIsNotG2 test picks the
            // reader, and companions in device.Devices are ignored.
            return PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType) ? SelectTable33(connectionString, device) : SelectTable44(connectionString, device);
        }

        /// <summary>
        /// Reads a G2 device into up to six tables, chosen by the TableId of each entry in
        /// device.Values. Each table has its own filter, retry loop and post-processing. All
        /// queries share one FbConnection, which FbDataAdapter.Fill opens and closes on each call.
        /// The returned DataSet is named by device.Guid and holds MeasuredData, Events, Transients,
        /// Energies, Flags and RippleControl in that order. Tables for kinds that were not
        /// requested stay empty.
        /// </summary>
        private static DataSet SelectTable44(string connectionString, IdentifyDevice device)
        {            
            var dStav = new DataTable("MeasuredData");
            var dEvents = new DataTable("Events");
            var dTransients = new DataTable("Transients");
            var dFlags = new DataTable("Flags");
            var dEnergies = new DataTable("Energies");
            var dRippleControl = new DataTable("RippleControl");

            // The setting comes from a fixed config file under the common application data folder.
            // It is opened as a mapped exe configuration, so it does not depend on the config file
            // of the running executable.
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\torviTo.exe.config" };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            bool showUtc;
            // This is a local copy. A retry loop may turn profile filtering off for this call
            // after a PROFILE error, and that change stays in this method without touching
            // device.SupportsProfiles.
            var supportsProfiles = device.SupportsProfiles;
            try
            {
                // Any failure falls back to false: a missing key, an absent file or text that is
                // not a boolean. With false, times are converted between local time and UTC.
                showUtc = Convert.ToBoolean(Common.GetAppSetting(config, "ShowUTC"));
            }
            catch
            {
                showUtc = false;
            }
            var from = device.From;
            var to = device.To;
            // With ShowUTC false, the caller's From and To are local clock times. Stored
            // RECORD_DATETIME values are treated as UTC throughout this method, so the bounds are
            // marked Local and converted to UTC.
            if (!showUtc)
            {
                // Example: 12:00 local on a machine at UTC+2 is queried as 10:00. The original
                // device.From and device.To stay unconverted and are still used by some of the
                // tests below.
                from = DateTime.SpecifyKind(device.From, DateTimeKind.Local).ToUniversalTime();
                to = DateTime.SpecifyKind(device.To, DateTimeKind.Local).ToUniversalTime();
            }
            // This is set when the default selection includes TYPE_VALUE 6, 7, 8 or 9.
            // PrepareCosFi then adds P and Q sign columns for those rows in Table charts.
            bool cosPhiIsPresent = false;
            var addedVals = new List<int>();
            using (var dCon = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                string viewStr;
                // With no Values, the whole main table is read for the range, with no TYPE_VALUE,
                // profile or column filtering and no retries. The other five tables stay empty.
                if (device.Values == null)
                {
                    // This is the same DeviceType_Guid name as the default table in the branch
                    // below, passed through ShortenTableName.
                    var tabName = device.DeviceType + "_" + device.Guid;
                    tabName = tabName.ShortenTableName();
                    viewStr =
                        String.Format("select * from {0} where RECORD_DATETIME between '{1}' and '{2}';",
                        tabName,
                        from.ToString(CultureInfo.InvariantCulture), to.ToString(CultureInfo.InvariantCulture));
                    var cmd = new FbCommand(viewStr, dCon);
                    dAdapter.SelectCommand = cmd;
                    // No try block here: any FbException on this plain query reaches the caller as
                    // is.
                    dAdapter.Fill(dStav);
                    cmd.Dispose();
                }
                else
                {
                    // Each name is DeviceType, a suffix and Guid, passed through ShortenTableName.
                    // The suffix selects the record kind: none for measurements, _E_ for events,
                    // _T_ for transients, _F_ for flags, _W_ for impulses and energies, and _R_
                    // for ripple control.
                    var defaultTableName = device.DeviceType + "_" + device.Guid;
                    defaultTableName = defaultTableName.ShortenTableName();
                    var eventsTableName = device.DeviceType + "_E_" + device.Guid;
                    eventsTableName = eventsTableName.ShortenTableName();
                    var transTableName = device.DeviceType + "_T_" + device.Guid;
                    transTableName = transTableName.ShortenTableName();
                    var flagTableName = device.DeviceType + "_F_" + device.Guid;
                    flagTableName = flagTableName.ShortenTableName();
                    var impulseTableName = device.DeviceType + "_W_" + device.Guid;
                    impulseTableName = impulseTableName.ShortenTableName();
                    var rippleTableName = device.DeviceType + "_R_" + device.Guid;
                    rippleTableName = rippleTableName.ShortenTableName();

                    // Values are split by TableId, and an empty TableId means the default
                    // measurement table. The default, event and transient lists take RootNode,
                    // while the flag, impulse and ripple lists take SubNode, so the same
                    // StructValues field means different things per table. For impulses and
                    // ripple, only whether the list is non-empty matters; its numbers are not
                    // used.
                    var defaultList = device.Values.Where(value => value.TableId == "").Select(value => value.RootNode).ToList();
                    var eventsList = device.Values.Where(value => value.TableId == "E").Select(value => value.RootNode).ToList();
                    var transList = device.Values.Where(value => value.TableId == "T").Select(value => value.RootNode).ToList();
                    var flagList = device.Values.Where(value => value.TableId == "F").Select(value => value.SubNode).ToList();
                    var impulseList = device.Values.Where(value => value.TableId == "W").Select(value => value.SubNode).ToList();
                    var rippleList = device.Values.Where(value => value.TableId == "R").Select(value => value.SubNode).ToList();                    

                    if (defaultList.Count > 0)
                    {
                        // TYPE_VALUE 6 to 9 are the types that PrepareCosFi decodes as signed cos
                        // phi values. Finding any of them here is what enables that processing.
                        if (defaultList.Contains(6) || defaultList.Contains(7))
                        {
                            cosPhiIsPresent = true;
                        }
                        if (defaultList.Contains(8))
                        {
                            cosPhiIsPresent = true;
                        }
                        if (defaultList.Contains(9))
                        {
                            cosPhiIsPresent = true;
                        }
                        // Builds one parenthesised OR of TYPE_VALUE tests, some with a
                        // SAVE_INTERVAL condition attached. AND binds tighter than OR in SQL, so
                        // each condition sticks to its own TYPE_VALUE. Example: for En50160 with
                        // defaultList [0, 5], the result is (TYPE_VALUE = 0 AND SAVE_INTERVAL =
                        // 600 OR TYPE_VALUE = 5).
                        var selectStr = "(";
                        for (var i = 0; i < defaultList.Count; i++)
                        {
                            selectStr = selectStr + "TYPE_VALUE = " + defaultList[i];
                            // For En50160 charts, some types are limited to one stored interval:
                            // the listed types to 600, type 10 to 10, and type 31 to 7200. Any
                            // other type is read at every interval.
                            if (device.ChartType == ChartTypes.En50160)
                            {
                                switch (defaultList[i])
                                {
                                    case 0:
                                    case 27:
                                    case 61:
                                    case 62:
                                    case 63:
                                    case 64:
                                    case 65:
                                    case 66:
                                    case 67:
                                    case 68:
                                    case 69:
                                    case 70:
                                    case 71:
                                    case 72:
                                    case 73:
                                    case 74:
                                    case 75:
                                    case 76:
                                    case 77:
                                    case 78:
                                    case 79:
                                    case 80:
                                    case 81:
                                    case 82:
                                    case 83:
                                    case 84:
                                        // The clause is appended straight after this term's
                                        // TYPE_VALUE test and before any OR, so it restricts this
                                        // type alone.
                                        selectStr += " AND SAVE_INTERVAL = 600";
                                        break;
                                    case 10:
                                        selectStr += " AND SAVE_INTERVAL = 10";
                                        break;
                                    case 31:
                                        selectStr += " AND SAVE_INTERVAL = 7200";
                                        break;
                                }
                            }
                            // The PGC and PDC chart types, in long and short forms, use a wider
                            // list of types restricted to interval 600, plus type 31 restricted to
                            // 7200. Here type 10 is in the 600 list instead of having its own
                            // case. A chart type holds only one of these values, so at most one of
                            // the two switches adds a clause for a given type.
                            if (device.ChartType == ChartTypes.PGC69kV || device.ChartType == ChartTypes.PGC115_230kV || device.ChartType == ChartTypes.PGC500kV
                                || device.ChartType == ChartTypes.PDC
                                || device.ChartType == ChartTypes.PGC69kV_short || device.ChartType == ChartTypes.PGC115_230kV_short || device.ChartType == ChartTypes.PGC500kV_short
                                || device.ChartType == ChartTypes.PDC_short)
                            {
                                switch (defaultList[i])
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 7:
                                    case 8:
                                    case 10:
                                    case 27:
                                    case 30:
                                    case 32:
                                    case 56:
                                    case 61:
                                    case 62:
                                    case 63:
                                    case 64:
                                    case 65:
                                    case 66:
                                    case 67:
                                    case 68:
                                    case 69:
                                    case 70:
                                    case 71:
                                    case 72:
                                    case 73:
                                    case 74:
                                    case 75:
                                    case 76:
                                    case 77:
                                    case 78:
                                    case 79:
                                    case 80:
                                    case 81:
                                    case 82:
                                    case 83:
                                    case 84:
                                    case 253:
                                    case 254:
                                    case 255:
                                    case 256:
                                    case 257:
                                    case 258:
                                    case 259:
                                    case 260:
                                    case 261:
                                    case 262:
                                    case 263:
                                    case 264:
                                    case 265:
                                    case 266:
                                    case 267:
                                    case 268:
                                    case 269:
                                    case 270:
                                    case 271:
                                    case 272:
                                    case 273:
                                    case 274:
                                    case 275:
                                    case 276:
                                        selectStr += " AND SAVE_INTERVAL = 600";
                                        break;
                                    case 31:
                                        selectStr += " AND SAVE_INTERVAL = 7200";
                                        break;
                                }
                            }
                            // The separator goes only between terms, so a single type yields
                            // (TYPE_VALUE = n) with no trailing OR.
                            if (i < defaultList.Count - 1)
                            {
                                selectStr = selectStr + " OR ";
                            }
                        }
                        selectStr = selectStr + ")";

                        // Retry loop for the default table. j selects the column list passed to
                        // SelectCorrectColumns, starting with the widest list (3, which includes
                        // FLAG, SAVE_INTERVAL and PROFILE). A failure that matches the retry rules
                        // either narrows the list or drops the PROFILE filter, and the query runs
                        // again. flag becomes true once a Fill succeeds.
                        var flag = false;
                        var j = 3;
                        while (!flag)
                        {
                            // When both dates are before 2001 there is no time window, and the
                            // whole table is read for the selected types. The test uses the
                            // device's own unconverted From and To.
                            if ((device.From < new DateTime(2001, 1, 1)) && (device.To < new DateTime(2001, 1, 1)))
                            {
                                // With profile support, rows are also limited to device.ProfileId,
                                // which is written into the query as a number.
                                viewStr = supportsProfiles
                                    ?
                                        String.Format("select {0} from {1} where {2} and PROFILE = {3};",
                                        SelectCorrectColumns(device.Values, j),
                                        defaultTableName, selectStr,
                                        device.ProfileId)
                                        :
                                        String.Format("select {0} from {1} where {2};",
                                        SelectCorrectColumns(device.Values, j),
                                        defaultTableName, selectStr);
                            }
                            else
                            {
                                // Normal case: RECORD_DATETIME must lie between the UTC-adjusted
                                // from and to. The invariant culture keeps the date literal
                                // independent of the machine's date format.
                                viewStr = supportsProfiles
                                                        ?
                                                             String.Format("select {0} from {1} where {2} and RECORD_DATETIME between '{3}' and '{4}' and PROFILE = {5};",
                                                             SelectCorrectColumns(device.Values, j),
                                                             defaultTableName, selectStr,
                                                            from.ToString(CultureInfo.InvariantCulture),
                                                             to.ToString(CultureInfo.InvariantCulture),
                                                             device.ProfileId)
                                                         :
                                                            String.Format("select {0} from {1} where {2} and RECORD_DATETIME between '{3}' and '{4}';",
                                                             SelectCorrectColumns(device.Values, j),
                                                             defaultTableName, selectStr,
                                                            from.ToString(CultureInfo.InvariantCulture),
                                                             to.ToString(CultureInfo.InvariantCulture));
                            }
                            var cmd = new FbCommand(viewStr, dCon);
                            dAdapter.SelectCommand = cmd;
                            // start and stop only time the attempt for the console line below;
                            // they do not affect the query.
                            var start = DateTime.Now;
                            try
                            {
                                // Fill appends to dStav, so a later successful attempt adds its
                                // rows to whatever an earlier attempt left there.
                                dAdapter.Fill(dStav);
                                flag = true;
                            }
                            catch (FbException fbex)
                            {
                                // Only errors with code 335544569 whose message contains -206 are
                                // retried here. Any other FbException is wrapped in a plain
                                // Exception, with the original as inner exception, and thrown to
                                // the caller.
                                if (fbex.ErrorCode != 335544569 || (fbex.ErrorCode == 335544569 && !fbex.Message.Contains("-206")))
                                {
                                    throw new Exception(fbex.Message, fbex);
                                }
                                if (fbex.Message.Contains("-206"))
                                {
                                    // A -206 error that names PROFILE is retried without the
                                    // PROFILE filter, but only when ProfileId is -1. For any other
                                    // profile id the loop ends and nothing is loaded.
                                    if (fbex.Message.Contains("PROFILE"))
                                    {
                                        if (device.ProfileId == -1)
                                        {
                                            supportsProfiles = false;
                                        }
                                        else
                                        {
                                            // Breaking out here leaves flag false, so MeasuredData
                                            // holds only whatever earlier attempts loaded.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Any other -206 error narrows the column list by one
                                        // step: 3 to 2 drops PROFILE, 2 to 1 drops SAVE_INTERVAL,
                                        // and 1 to 0 drops FLAG. A failure at 0 ends the loop, so
                                        // there are at most four such attempts.
                                        if (j == 0)
                                        {
                                            break;
                                        }
                                        j--;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                           
                            cmd.Dispose();
                            var stop = DateTime.Now;
                            // Writes a progress line to the console for each attempt, with the
                            // elapsed time and the current row count of dStav.
                            Console.WriteLine("Time to load: " + (stop - start) + "; number of rows: " + dStav.Rows.Count);
                            // A loaded SAVE_INTERVAL column is rebuilt as decimal. A DataColumn's
                            // type cannot be changed once the table holds rows, so the schema is
                            // cloned, the clone's column is retyped, and each row is copied with
                            // Convert.ToDecimal on that one column.
                            if (dStav.Columns.Contains("SAVE_INTERVAL"))
                            {
                                var clone = dStav.Clone();
                                clone.Columns["SAVE_INTERVAL"].DataType = typeof (decimal);
                                foreach (DataRow row in dStav.Rows)
                                {
                                    var rows = new object[dStav.Columns.Count];
                                    for (var k = 0; k < dStav.Columns.Count; k++)
                                    {
                                        if (dStav.Columns[k].ColumnName == "SAVE_INTERVAL")
                                        {
                                            rows[k] = Convert.ToDecimal(row[k]);
                                        }
                                        else
                                        {
                                            rows[k] = row[k];
                                        }
                                    }
                                    clone.Rows.Add(rows);
                                }
                                // dStav now points at the retyped copy. The old table is dropped,
                                // and later steps and the returned DataSet use the copy.
                                dStav = clone;
                            }
                        }
                    }
                    // The event, transient and flag blocks share one pattern: build a RECORD_TYPE
                    // filter, query inside a retry loop, then rebuild the table so RECORD_DATETIME
                    // is a DateTime.
                    if (eventsList.Count > 0)
                    {
                        var selectStr = "(";
                        for (var i = 0; i < eventsList.Count; i++)
                        {
                            // Each selected RootNode n becomes RECORD_TYPE = n + 1. Example:
                            // RootNode 0 and 3 give (RECORD_TYPE = 1 OR RECORD_TYPE = 4).
                            selectStr += String.Format("RECORD_TYPE = {0}", eventsList[i] + 1);
                            if (i < eventsList.Count - 1)
                            {
                                selectStr += " OR ";
                            }
                        }
                        selectStr += ")";

                        var flag = false;
                        var j = 2;
                        while (!flag)
                        {
                            // Equal From and To mean no time window and no profile filter, so
                            // every event of the selected types is read.
                            if (device.From == device.To)
                            {
                                viewStr = String.Format("select * from {0} where {1};",
                                                        eventsTableName,
                                                        selectStr);
                            }
                            else
                            {
                                // Event times are stored as seconds after 2000-01-01, so the
                                // bounds are converted the same way. Example: 2000-01-02 00:00:30
                                // becomes 86430. Invariant formatting keeps the decimal separator
                                // a dot.
                                var from2 = from.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                                var to2 = to.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;

                                // The seconds values are quoted like date literals, in the same
                                // query form as the default table, so only the numbers differ.
                                viewStr = supportsProfiles
                                              ?
                                                  String.Format("select * from {0} where {1} and RECORD_DATETIME between '{2}' and '{3}' and PROFILE = {4};",
                                                  eventsTableName, selectStr,
                                                  from2.ToString(CultureInfo.InvariantCulture),
                                                  to2.ToString(CultureInfo.InvariantCulture),
                                                  device.ProfileId)
                                              :
                                                 String.Format("select * from {0} where {1} and RECORD_DATETIME between '{2}' and '{3}';",
                                                    eventsTableName, selectStr,
                                                    from2.ToString(CultureInfo.InvariantCulture),
                                                    to2.ToString(CultureInfo.InvariantCulture));
                            }                            
                            var cmd = new FbCommand(viewStr, dCon);
                            dAdapter.SelectCommand = cmd;
                            try
                            {
                                dAdapter.Fill(dEvents);
                                flag = true;
                            }
                            catch (FbException fbex)
                            {
                                // The retry rules here differ from the default table. An
                                // FbException with another code is rethrown, but code 335544569
                                // without -206 in the message simply ends the loop and leaves
                                // Events empty. j only counts retries for -206 errors that do not
                                // name PROFILE; the query text does not depend on it.
                                if (fbex.ErrorCode != 335544569)
                                {
                                    throw new Exception(fbex.Message, fbex);
                                }
                                if (fbex.Message.Contains("-206"))
                                {
                                    if (fbex.Message.Contains("PROFILE"))
                                    {
                                        if (device.ProfileId == -1)
                                        {
                                            supportsProfiles = false;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (j == 0)
                                        {
                                            break;
                                        }
                                        j--;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            cmd.Dispose();

                            // After a failed but retryable attempt, the loop starts over without
                            // the conversion below. A break above skips the conversion as well.
                            if (!flag)
                            {
                                continue;
                            }
                            // Clone copies only the schema, so both time columns can be retyped to
                            // DateTime before any row is added.
                            var clone = dEvents.Clone();
                            clone.Columns["RECORD_DATETIME"].DataType = typeof (DateTime);
                            clone.Columns["RECORD_DATETIMESTOP"].DataType = typeof(DateTime);
                            // A PROFILE column exists only on tables that support profiles; when
                            // it is there, each row gets one extra value.
                            var anyProfile = dEvents.Columns.Contains("PROFILE");

                            // Rows are re-added by position, so the values must follow the table's
                            // column order exactly: ID, RECORD_DATETIME, RECORD_DATETIMESTOP,
                            // RECORD_TYPE, PHASE, SCOPE_START, SCOPE_STOP, VALUE_MAX, VALUE_MIN,
                            // OFFSET, NUMBYTES, ID_FILEDATA, RECORD_MASK, CHECK_NUM, then PROFILE
                            // if present. A reordered column would misplace values.
                            for (var i = 0; i < dEvents.Rows.Count; i++)
                            {
                                var id = dEvents.Rows[i]["ID"];
                                // Converts seconds after 2000-01-01 back to a DateTime: 86430
                                // becomes 2000-01-02 00:00:30. The result is still UTC; it is
                                // turned to local near the end of the method when ShowUTC is
                                // false.
                                var recordDatetime = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dEvents.Rows[i]["RECORD_DATETIME"]));
                                var recordDatetimeStop = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dEvents.Rows[i]["RECORD_DATETIMESTOP"]));
                                var recordType = dEvents.Rows[i]["RECORD_TYPE"];
                                var phase = dEvents.Rows[i]["PHASE"];
                                var scopeStart = dEvents.Rows[i]["SCOPE_START"];
                                var scopeStop = dEvents.Rows[i]["SCOPE_STOP"];
                                var maxVal = dEvents.Rows[i]["VALUE_MAX"];
                                var minVal = dEvents.Rows[i]["VALUE_MIN"];
                                var offset = dEvents.Rows[i]["OFFSET"];
                                var numBytes = dEvents.Rows[i]["NUMBYTES"];
                                var idFileData = dEvents.Rows[i]["ID_FILEDATA"];
                                var recordMask = dEvents.Rows[i]["RECORD_MASK"];
                                var checkNum = dEvents.Rows[i]["CHECK_NUM"];
                                if (anyProfile)
                                {
                                    var profile = dEvents.Rows[i]["PROFILE"];
                                    clone.Rows.Add(id, recordDatetime, recordDatetimeStop, recordType, phase, scopeStart, scopeStop, maxVal, minVal, offset, numBytes, idFileData, recordMask, checkNum, profile);
                                }
                                else
                                {
                                    clone.Rows.Add(id, recordDatetime, recordDatetimeStop, recordType, phase, scopeStart, scopeStop, maxVal, minVal, offset, numBytes, idFileData, recordMask, checkNum);
                                }
                            }

                            // Setting flag to true earlier ends the loop after this swap, so the
                            // conversion happens once per successful load.
                            dEvents = clone;
                        }
                    }
                    // Transients use RootNode + 1 as RECORD_TYPE, the same rule as events.
                    if (transList.Count > 0)
                    {
                        var selectStr = "(";
                        for (var i = 0; i < transList.Count; i++)
                        {
                            selectStr = selectStr + "RECORD_TYPE = " + (transList[i] + 1);
                            if (transList[i] == 4)
                            {
                                // RootNode 4 expands to a group of four types. It adds 6, 7 and 8
                                // after its own 5, giving RECORD_TYPE = 5 OR RECORD_TYPE = 6 OR
                                // RECORD_TYPE = 7 OR RECORD_TYPE = 8 for that entry.
                                selectStr = selectStr + " OR RECORD_TYPE = " + (transList[i] + 2) + " OR RECORD_TYPE = " + (transList[i] + 3) + " OR RECORD_TYPE = " + (transList[i] + 4);
                            }
                            if (i < transList.Count - 1)
                            {
                                selectStr = selectStr + " OR ";
                            }
                        }
                        selectStr = selectStr + ")";

                        var flag = false;
                        var j = 2;
                        while (!flag)
                        {
                            // Equal bounds read every transient of the selected types, with no
                            // time or profile filter.
                            if (from == to)
                            {
                                viewStr = String.Format("select * from {0} where {1};",
                                    transTableName,
                                    selectStr);
                            }
                            else
                            {
                                var from2 = from.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                                var to2 = to.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;

                                // Same seconds-based window and profile choice as the events
                                // query, applied to the _T_ table.
                                viewStr = supportsProfiles
                                             ?
                                                 String.Format("select * from {0} where {1} and RECORD_DATETIME between '{2}' and '{3}' and PROFILE = {4};",
                                                 transTableName, selectStr,
                                                 from2.ToString(CultureInfo.InvariantCulture),
                                                 to2.ToString(CultureInfo.InvariantCulture),
                           device.ProfileId)
                                             :
                                                String.Format("select * from {0} where {1} and RECORD_DATETIME between '{2}' and '{3}';",
                                                 transTableName, selectStr,
                                                 from2.ToString(CultureInfo.InvariantCulture),
                                                 to2.ToString(CultureInfo.InvariantCulture));
                            }                            
                            var cmd = new FbCommand(viewStr, dCon);
                            dAdapter.SelectCommand = cmd;
                            try
                            {
                                dAdapter.Fill(dTransients);
                                flag = true;
                            }
                            catch (FbException fbex)
                            {
                                // Same retry rules as the events block: another code is rethrown,
                                // and the same code without -206 ends the loop quietly.
                                if (fbex.ErrorCode != 335544569)
                                {
                                    throw new Exception(fbex.Message, fbex);
                                }
                                if (fbex.Message.Contains("-206"))
                                {
                                    if (fbex.Message.Contains("PROFILE"))
                                    {
                                        if (device.ProfileId == -1)
                                        {
                                            supportsProfiles = false;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (j == 0)
                                        {
                                            break;
                                        }
                                        j--;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            cmd.Dispose();

                            if (!flag)
                            {
                                continue;
                            }
                            // Only RECORD_DATETIME is retyped, because transient rows have no stop
                            // time.
                            var clone = dTransients.Clone();
                            clone.Columns["RECORD_DATETIME"].DataType = typeof(DateTime);
                            var anyProfile = dTransients.Columns.Contains("PROFILE");
                            for (var i = 0; i < dTransients.Rows.Count; i++)
                            {
                                var id = dTransients.Rows[i]["ID"];
                                var recordDatetime = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dTransients.Rows[i]["RECORD_DATETIME"]));
                                var recordType = dTransients.Rows[i]["RECORD_TYPE"];
                                var phase = dTransients.Rows[i]["PHASE"];
                                var ratio = dTransients.Rows[i]["RATIO"];
                                var offset = dTransients.Rows[i]["OFFSET"];
                                var numBytes = dTransients.Rows[i]["NUMBYTES"];
                                var recordMask = dTransients.Rows[i]["RECORD_MASK"];
                                var scopeStart = dTransients.Rows[i]["SCOPE_START"];
                                var idFileData = dTransients.Rows[i]["ID_FILEDATA"];
                                var checkNum = dTransients.Rows[i]["CHECK_NUM"];
                                if (anyProfile)
                                {
                                    var profile = dTransients.Rows[i]["PROFILE"];
                                    // The positional order here is ID, RECORD_DATETIME,
                                    // RECORD_TYPE, PHASE, RATIO, OFFSET, NUMBYTES, RECORD_MASK,
                                    // SCOPE_START, ID_FILEDATA, CHECK_NUM, then PROFILE and CRATIO
                                    // when present. CRATIO is read only when PROFILE exists as
                                    // well.
                                    if (dTransients.Columns.Contains("CRATIO"))
                                    {
                                        var cRatio = dTransients.Rows[i]["CRATIO"];
                                        clone.Rows.Add(id, recordDatetime, recordType, phase, ratio, offset, numBytes, recordMask, scopeStart, idFileData, checkNum, profile, cRatio);
                                    }
                                    else
                                    {
                                        clone.Rows.Add(id, recordDatetime, recordType, phase, ratio, offset, numBytes, recordMask, scopeStart, idFileData, checkNum, profile);
                                    }
                                }
                                else
                                {
                                    clone.Rows.Add(id, recordDatetime, recordType, phase, ratio, offset, numBytes, recordMask, scopeStart, idFileData, checkNum);
                                }                                
                            }

                            // The rebuilt table replaces dTransients, and its times are converted
                            // to local later if ShowUTC is false.
                            dTransients = clone;
                        }
                    }
                    // Flags build their filter from SubNode rather than RootNode.
                    if (flagList.Count > 0)
                    {
                        var selectStr = "(";
                        for (var i = 0; i < flagList.Count; i++)
                        {
                            // Values of 1100 and above are used as the RECORD_TYPE unchanged, and
                            // lower ones are shifted up by one. Example: SubNode 3 gives
                            // RECORD_TYPE = 4, and SubNode 1100 gives RECORD_TYPE = 1100.
                            if (flagList[i] >= 1100)
                            {
                                selectStr = selectStr + "RECORD_TYPE = " + flagList[i];
                            }
                            else
                            {
                                selectStr = selectStr + "RECORD_TYPE = " + (flagList[i] + 1);
                            }
                            
                            if (i < flagList.Count - 1)
                            {
                                selectStr = selectStr + " OR ";
                            }
                        }
                        selectStr = selectStr + ")";

                        var flag = false;
                        var j = 2;
                        while (!flag)
                        {
                            if (from == to)
                            {
                                viewStr = String.Format("select * from {0} where {1};",
                                    flagTableName,
                                    selectStr);
                            }
                            else
                            {
                                // Seconds after 2000-01-01, as for events and transients.
                                var from2 = from.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                                var to2 = to.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;

                                viewStr = supportsProfiles
                                             ?
                                                 String.Format("select * from {0} where {1} and RECORD_DATETIME between '{2}' and '{3}' and PROFILE = {4};",
                                                 flagTableName, selectStr,
                                                 from2.ToString(CultureInfo.InvariantCulture),
                                                 to2.ToString(CultureInfo.InvariantCulture),
                                                 device.ProfileId)
                                             :
                                                String.Format("select * from {0} where {1} and RECORD_DATETIME between '{2}' and '{3}';",
                                                 flagTableName, selectStr,
                                                 from2.ToString(CultureInfo.InvariantCulture),
                                                 to2.ToString(CultureInfo.InvariantCulture));
                            }
                            var cmd = new FbCommand(viewStr, dCon);
                            dAdapter.SelectCommand = cmd;
                            try
                            {
                                dAdapter.Fill(dFlags);
                                flag = true;
                            }
                            catch (FbException fbex)
                            {
                                if (fbex.ErrorCode != 335544569)
                                {
                                    throw new Exception(fbex.Message, fbex);
                                }
                                if (fbex.Message.Contains("-206"))
                                {
                                    if (fbex.Message.Contains("PROFILE"))
                                    {
                                        if (device.ProfileId == -1)
                                        {
                                            supportsProfiles = false;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (j == 0)
                                        {
                                            break;
                                        }
                                        j--;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            cmd.Dispose();

                            if (!flag)
                            {
                                continue;
                            }
                            // Flag rows keep only ID, both times (converted from seconds after
                            // 2000-01-01), RECORD_TYPE and PROFILE if present. Any further columns
                            // of the flag table receive no value.
                            var clone = dFlags.Clone();
                            clone.Columns["RECORD_DATETIME"].DataType = typeof(DateTime);
                            clone.Columns["RECORD_DATETIMESTOP"].DataType = typeof(DateTime);
                            var anyProfile = dFlags.Columns.Contains("PROFILE");
                            for (var i = 0; i < dFlags.Rows.Count; i++)
                            {
                                var id = dFlags.Rows[i]["ID"];
                                var recordDatetime = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dFlags.Rows[i]["RECORD_DATETIME"]));
                                var recordDatetimeStop = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dFlags.Rows[i]["RECORD_DATETIMESTOP"]));
                                var recordType = dFlags.Rows[i]["RECORD_TYPE"];
                                if (anyProfile)
                                {
                                    var profile = dFlags.Rows[i]["PROFILE"];
                                    clone.Rows.Add(id, recordDatetime, recordDatetimeStop, recordType, profile);
                                }
                                else
                                {
                                    clone.Rows.Add(id, recordDatetime, recordDatetimeStop, recordType);
                                }                                
                            }

                            // The rebuilt flag table replaces dFlags, and its two time columns are
                            // converted to local later if ShowUTC is false.
                            dFlags = clone;
                        }
                    }
                    // Impulses and energies: the whole _W_ table is read for the range, with no
                    // value filter. Unlike events, RECORD_DATETIME here is a timestamp, so the
                    // bounds go in as formatted dates rather than seconds.
                    if (impulseList.Count > 0)
                    {
                        var flag = false;
                        var j = 2;
                        while (!flag)
                        {
                            // Equal From and To read the whole table, with no profile filter.
                            if (device.From == device.To)
                            {
                                viewStr = String.Format("select * from {0};", impulseTableName);
                            }
                            else
                            {
                                // The bounds are the UTC-adjusted from and to, formatted with the
                                // invariant culture, as in the default table query.
                                viewStr = supportsProfiles
                                             ?
                                                 String.Format("select * from {0} where RECORD_DATETIME between '{1}' and '{2}' and PROFILE = {3};",
                                                 impulseTableName,
                                                 from.ToString(CultureInfo.InvariantCulture),
                                                 to.ToString(CultureInfo.InvariantCulture),
                           device.ProfileId)
                                             :
                                                 String.Format("select * from {0} where RECORD_DATETIME between '{1}' and '{2}';",
                                                 impulseTableName,
                                                 from.ToString(CultureInfo.InvariantCulture),
                                                 to.ToString(CultureInfo.InvariantCulture));
                            }
                            var cmd = new FbCommand(viewStr, dCon);
                            dAdapter.SelectCommand = cmd;
                            try
                            {
                                dAdapter.Fill(dEnergies);
                                flag = true;
                            }
                            catch (FbException fbex)
                            {
                                if (fbex.ErrorCode != 335544569)
                                {
                                    throw new Exception(fbex.Message, fbex);
                                }
                                if (fbex.Message.Contains("-206"))
                                {
                                    if (fbex.Message.Contains("PROFILE"))
                                    {
                                        if (device.ProfileId == -1)
                                        {
                                            supportsProfiles = false;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (j == 0)
                                        {
                                            break;
                                        }
                                        j--;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            cmd.Dispose();

                            // When rows were found, the record with the next lower ID before the
                            // first loaded one is fetched and placed in front, so the table starts
                            // with the last record before the window. Example: if the first loaded
                            // ID is 120, the row with the highest ID below 120 is prepended.
                            if (dEnergies.Rows.Count > 0)
                            {
                                var previousEnergies = new DataTable("Energies");
                                var firstId = Convert.ToInt32(dEnergies.Rows[0]["ID"]);
                                // FIRST 1 with ORDER BY ID DESC returns at most one row, the
                                // nearest lower ID.
                                viewStr = String.Format("SELECT FIRST 1 * FROM {0} WHERE ID < {1} ORDER BY ID DESC;", impulseTableName, firstId);
                                dAdapter.SelectCommand = new FbCommand(viewStr, dCon);
                                try
                                {
                                    dAdapter.Fill(previousEnergies);
                                }
                                catch (FbException fbex)
                                {
                                    // Code 335544569 is ignored here, which leaves
                                    // previousEnergies empty and the loaded rows unchanged. Any
                                    // other FbException is rethrown wrapped.
                                    if (fbex.ErrorCode != 335544569)
                                    {
                                        throw new Exception(fbex.Message, fbex);
                                    }
                                }
                                if (previousEnergies.Rows.Count > 0)
                                {
                                    foreach (DataRow row in dEnergies.Rows)
                                    {
                                        previousEnergies.Rows.Add(row.ItemArray);
                                    }
                                    // The earlier row comes from select * on the same table, so
                                    // ItemArray copies line up column for column.
                                    dEnergies = previousEnergies;
                                }
                                // Added as an empty DateTime column. It is filled with the UTC
                                // time only in the ShowUTC false pass near the end, before
                                // RECORD_DATETIME is changed to local. The column exists only when
                                // rows were loaded, which is also the only case in which that pass
                                // writes to it.
                                dEnergies.Columns.Add(new DataColumn("RECORD_DATETIME_UTC", typeof(DateTime)));
                            }
                        }
                    }
                    // Ripple-control rows are read like energies, with timestamp bounds, and then
                    // rebuilt so that RC_MESSAGE holds bytes.
                    if (rippleList.Count > 0)
                    {
                        var flag = false;
                        var j = 2;
                        while (!flag)
                        {
                            if (from == to)
                            {
                                // Equal bounds read every ripple-control row, with no time or
                                // profile filter.
                                viewStr = String.Format("select * from {0};", rippleTableName);
                            }
                            else
                            {
                                viewStr = supportsProfiles
                                             ?
                                                 String.Format("select * from {0} where RECORD_DATETIME between '{1}' and '{2}' and PROFILE = {3};",
                                                 rippleTableName,
                                                 from.ToString(CultureInfo.InvariantCulture),
                                                 to.ToString(CultureInfo.InvariantCulture),
                           device.ProfileId)
                                             :
                                                 String.Format("select * from {0} where RECORD_DATETIME between '{1}' and '{2}';",
                                                 rippleTableName,
                                                 from.ToString(CultureInfo.InvariantCulture),
                                                 to.ToString(CultureInfo.InvariantCulture));
                            }
                            var cmd = new FbCommand(viewStr, dCon);
                            dAdapter.SelectCommand = cmd;
                            try
                            {
                                dAdapter.Fill(dRippleControl);
                                flag = true;
                            }
                            catch (FbException fbex)
                            {
                                if (fbex.ErrorCode != 335544569)
                                {
                                    throw new Exception(fbex.Message, fbex);
                                }
                                if (fbex.Message.Contains("-206"))
                                {
                                    if (fbex.Message.Contains("PROFILE"))
                                    {
                                        if (device.ProfileId == -1)
                                        {
                                            supportsProfiles = false;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (j == 0)
                                        {
                                            break;
                                        }
                                        j--;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            cmd.Dispose();

                            if (!flag)
                            {
                                continue;
                            }
                            var clone = dRippleControl.Clone();
                            // The clone's RC_MESSAGE is retyped to byte[], so each hex text from
                            // the database can be stored as bytes decoded by StringToByteArray.
                            clone.Columns["RC_MESSAGE"].DataType = typeof(byte[]);
                            var anyProfile = dRippleControl.Columns.Contains("PROFILE");
                            for (var i = 0; i < dRippleControl.Rows.Count; i++)
                            {
                                var id = dRippleControl.Rows[i]["ID"];
                                var header = dRippleControl.Rows[i]["HEADER"];
                                var phase = dRippleControl.Rows[i]["PHASE"];
                                var wrongBit = dRippleControl.Rows[i]["WRONG_BIT"];
                                var reserve = dRippleControl.Rows[i]["RESERVE"];
                                var recordDatetime = dRippleControl.Rows[i]["RECORD_DATETIME"];
                                var rcMessage = StringToByteArray((string) dRippleControl.Rows[i]["RC_MESSAGE"]);// RC_MESSAGE IS STRING NOT BYTE
                                var dataId = dRippleControl.Rows[i]["DATA_ID"];
                                // PROFILE is read only when the ripple table has a PROFILE column.
                                var profile = anyProfile ? dRippleControl.Rows[i]["PROFILE"] : null;
                                // The positional order is ID, HEADER, PHASE, WRONG_BIT, RESERVE,
                                // RECORD_DATETIME, RC_MESSAGE, DATA_ID, then PROFILE when present.
                                // RC_MESSAGE is cast to string, so a null message in the database
                                // would throw.
                                if (anyProfile)
                                {
                                    clone.Rows.Add(id, header, phase, wrongBit, reserve, recordDatetime, rcMessage, dataId, profile);
                                }
                                else
                                {
                                    clone.Rows.Add(id, header, phase, wrongBit, reserve, recordDatetime, rcMessage, dataId);
                                }
                            }

                            // RECORD_DATETIME is copied as loaded here, not rebuilt from seconds,
                            // because this table stores a timestamp.
                            dRippleControl = clone;
                        }
                    }
                }
            }

            // Runs on every call. It converts MeasuredData times to local when ShowUTC is false,
            // and adds P and Q sign columns only for Table charts with cos phi types selected.
            PrepareCosFi(dStav, !showUtc, device.ChartType == ChartTypes.Table, cosPhiIsPresent, addedVals);
            // The other five tables are converted after loading. Event, transient and flag times
            // were built from seconds and are marked UTC before ToLocalTime; energy and ripple
            // timestamps are treated as UTC in the same way. Empty tables skip their loops.
            if (!showUtc)
            {
                for (var i = 0; i < dEvents.Rows.Count; i++)
                {
                    // The cast to DateTime relies on the rebuild above; an Events table that was
                    // never rebuilt has no rows, so it never reaches this line.
                    dEvents.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)dEvents.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                    dEvents.Rows[i]["RECORD_DATETIMESTOP"] = DateTime.SpecifyKind((DateTime)dEvents.Rows[i]["RECORD_DATETIMESTOP"], DateTimeKind.Utc).ToLocalTime();
                }
                for (var i = 0; i < dTransients.Rows.Count; i++)
                {
                    dTransients.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)dTransients.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                }
                for (var i = 0; i < dFlags.Rows.Count; i++)
                {
                    dFlags.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)dFlags.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                    dFlags.Rows[i]["RECORD_DATETIMESTOP"] = DateTime.SpecifyKind((DateTime)dFlags.Rows[i]["RECORD_DATETIMESTOP"], DateTimeKind.Utc).ToLocalTime();
                }
                for (var i = 0; i < dEnergies.Rows.Count; i++)
                {
                    // The UTC value is saved in RECORD_DATETIME_UTC before RECORD_DATETIME is
                    // overwritten with local time, so energy rows keep both.
                    dEnergies.Rows[i]["RECORD_DATETIME_UTC"] = DateTime.SpecifyKind((DateTime)dEnergies.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc);
                    dEnergies.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)dEnergies.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                }
                for (var i = 0; i < dRippleControl.Rows.Count; i++)
                {
                    dRippleControl.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)dRippleControl.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                }
            }
            // The DataSet is named by device.Guid. Table index 3 is Energies and index 4 is Flags,
            // which differs from the order the tables were created in.
            var measureSet = new DataSet(device.Guid);
            measureSet.Tables.AddRange(new[] { dStav, dEvents, dTransients, dEnergies, dFlags, dRippleControl });
            return measureSet;
        }       

        /// <summary>
        /// Post-processes MeasuredData in place and returns the same table. It can convert
        /// RECORD_DATETIME from UTC to local. For Table charts with cos phi selected, it also
        /// splits the signed values of TYPE_VALUE 6 to 9 into a magnitude in L1 to L4 and sign text
        /// in PcolumnLn and QcolumnLn. When rows exist and toLocalTime is set, RECORD_DATETIME must
        /// be a DateTime column.
        /// </summary>
        private static DataTable PrepareCosFi(DataTable table, bool toLocalTime, bool isTable, bool isCosPhi, List<int> addedVals)
        {
            var containsL1 = table.Columns.Contains("L1");
            var containsL2 = table.Columns.Contains("L2");
            var containsL3 = table.Columns.Contains("L3");
            var containsL4 = table.Columns.Contains("L4");
            // A P and Q pair is added for each phase column present, so later code writes only to
            // columns that exist.
            if (isTable && isCosPhi)
            {
                if (containsL1)
                {
                    table.Columns.Add("PcolumnL1", typeof(String));
                    table.Columns.Add("QcolumnL1", typeof(String));
                }
                if (containsL2)
                {
                    table.Columns.Add("PcolumnL2", typeof(String));
                    table.Columns.Add("QcolumnL2", typeof(String));
                }
                if (containsL3)
                {
                    table.Columns.Add("PcolumnL3", typeof(String));
                    table.Columns.Add("QcolumnL3", typeof(String));
                }
                if (containsL4)
                {
                    table.Columns.Add("PcolumnL4", typeof(String));
                    table.Columns.Add("QcolumnL4", typeof(String));
                }
            }

            for (var i = 0; i < table.Rows.Count; i++)
            {
                // The conversion runs for every row, whatever its type, before any sign decoding.
                if (toLocalTime)
                {
                    table.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)table.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                }
                // TYPE_VALUE is unboxed as int and the phase values as float, so those columns
                // must hold exactly these types. Rows of other types are left unchanged apart from
                // the time conversion.
                if (isTable && isCosPhi && ((int)table.Rows[i]["TYPE_VALUE"] == 6 || (int)table.Rows[i]["TYPE_VALUE"] == 7 || (int)table.Rows[i]["TYPE_VALUE"] == 8 || (int)table.Rows[i]["TYPE_VALUE"] == 9))
                {
                    if (containsL1)
                    {
                        // Decoding per phase: the sign of the value gives Q, and a magnitude above
                        // 1 means P is negative and 1 was added. Examples: -1.9 becomes 0.9 with P
                        // - and Q -; -0.5 becomes 0.5 with P + and Q -; 1.3 becomes 0.3 with P -
                        // and Q +; 0.8 stays with P + and Q +. Exactly 0 leaves both sign columns
                        // null.
                        var val = (float)table.Rows[i]["L1"];
                        if (val < 0)
                        {
                            if (val < -1)
                            {
                                table.Rows[i]["L1"] = (-val) - 1;
                                table.Rows[i]["PcolumnL1"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["L1"] = -val;
                                table.Rows[i]["PcolumnL1"] = "+";
                            }
                            table.Rows[i]["QcolumnL1"] = "-";
                        }
                        else if (val > 0)
                        {
                            if (val > 1)
                            {
                                table.Rows[i]["L1"] = val - 1;
                                table.Rows[i]["PcolumnL1"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["PcolumnL1"] = "+";
                            }
                            table.Rows[i]["QcolumnL1"] = "+";
                        }
                    }                    
                    // L2, L3 and L4 repeat the same decoding on their own columns and sign pairs.
                    if (containsL2)
                    {
                        var val = (float)table.Rows[i]["L2"];
                        if (val < 0)
                        {
                            if (val < -1)
                            {
                                table.Rows[i]["L2"] = (-val) - 1;
                                table.Rows[i]["PcolumnL2"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["L2"] = -val;
                                table.Rows[i]["PcolumnL2"] = "+";
                            }
                            table.Rows[i]["QcolumnL2"] = "-";
                        }
                        else if (val > 0)
                        {
                            if (val > 1)
                            {
                                table.Rows[i]["L2"] = val - 1;
                                table.Rows[i]["PcolumnL2"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["PcolumnL2"] = "+";
                            }
                            table.Rows[i]["QcolumnL2"] = "+";
                        }
                    }
                    if (containsL3)
                    {
                        var val = (float)table.Rows[i]["L3"];
                        if (val < 0)
                        {
                            if (val < -1)
                            {
                                table.Rows[i]["L3"] = (-val) - 1;
                                table.Rows[i]["PcolumnL3"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["L3"] = -val;
                                table.Rows[i]["PcolumnL3"] = "+";
                            }
                            table.Rows[i]["QcolumnL3"] = "-";
                        }
                        else if (val > 0)
                        {
                            if (val > 1)
                            {
                                table.Rows[i]["L3"] = val - 1;
                                table.Rows[i]["PcolumnL3"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["PcolumnL3"] = "+";
                            }
                            table.Rows[i]["QcolumnL3"] = "+";
                        }
                    }
                    if (containsL4)
                    {
                        var val = (float)table.Rows[i]["L4"];
                        if (val < 0)
                        {
                            if (val < -1)
                            {
                                table.Rows[i]["L4"] = (-val) - 1;
                                table.Rows[i]["PcolumnL4"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["L4"] = -val;
                                table.Rows[i]["PcolumnL4"] = "+";
                            }
                            table.Rows[i]["QcolumnL4"] = "-";
                        }
                        else if (val > 0)
                        {
                            if (val > 1)
                            {
                                table.Rows[i]["L4"] = val - 1;
                                table.Rows[i]["PcolumnL4"] = "-";
                            }
                            else
                            {
                                table.Rows[i]["PcolumnL4"] = "+";
                            }
                            table.Rows[i]["QcolumnL4"] = "+";
                        }
                    }
                }                    
            }
            return table;
        }

        /// <summary>
        /// Builds the column list for the default measurement query from the phases the values
        /// select: SubNode 0 to 3 add L1 to L4. whatToGet sets the leading columns, from 3 (ID,
        /// RECORD_DATETIME, FLAG, SAVE_INTERVAL, TYPE_VALUE, PROFILE) down to 0 (ID,
        /// RECORD_DATETIME, TYPE_VALUE), one fewer optional column per step. SelectTable44 steps it
        /// down when a query fails.
        /// </summary>
        private static string SelectCorrectColumns(List<StructValues> values, int whatToGet = 3)
        {
            // One slot per phase, L1 to L4, so the order in which values arrive does not change
            // the column order.
            var subnodes = new bool[4];

            foreach (var val in values)
            {
                // A SubNode of -1 means all columns and returns * at once, whatever whatToGet is.
                // Any other SubNode indexes the four-element array, so it must lie in 0 to 3.
                if (val.SubNode == -1)
                {
                    return "*";
                }
                subnodes[val.SubNode] = true;
            }
            string result;
            // Example: whatToGet 2 with SubNodes 0 and 2 gives ID, RECORD_DATETIME, FLAG,
            // SAVE_INTERVAL, TYPE_VALUE, L1, L3.
            switch (whatToGet)
            {
                case 0:
                    result = "ID, RECORD_DATETIME, TYPE_VALUE, ";
                    break;
                case 1:
                    result = "ID, RECORD_DATETIME, FLAG, TYPE_VALUE, ";
                    break;
                case 2:
                    result = "ID, RECORD_DATETIME, FLAG, SAVE_INTERVAL, TYPE_VALUE, ";
                    break;
                case 3:
                    result = "ID, RECORD_DATETIME, FLAG, SAVE_INTERVAL, TYPE_VALUE, PROFILE, ";
                    break;
                default:
                    result = "*";
                    break;
            }
            
            if (subnodes[0])
            {
                result += "L1, ";
            }
            if (subnodes[1])
            {
                result += "L2, ";
            }
            if (subnodes[2])
            {
                result += "L3, ";
            }
            if (subnodes[3])
            {
                result += "L4, ";
            }
            // Drops the trailing comma and space left by the last appended name. With no phase
            // selected, the list ends at TYPE_VALUE or PROFILE.
            if (result.Length > 2)
            {
                result = result.Substring(0, result.Length - 2);
            }
            return result;
        }

        

        /// <summary>
        /// Reads a non-G2 device. Rows of device.TableName within the range each carry an XML
        /// record in B_REC; they are loaded as tabMeasure and passed to SelectWhere33, which
        /// extracts the columns and conditions written in device.Sql. The table name is used as set
        /// on the device, without ShortenTableName.
        /// </summary>
        private static DataSet SelectTable33(string connectionString, IdentifyDevice device)
        {            
            var measureSet = new DataSet(device.Guid);
            using (var conn = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                var tableName = device.TableName;
                string view;
                // A From year of 2000 or earlier means no time window, and the whole table is
                // read.
                if (device.From.Year > 2000)
                {
                    // Here the bounds are the device's own From and To, with no ShowUTC conversion
                    // as SelectTable44 does.
                    view = "select * from " + tableName + " where RECORD_DATETIME between '" + device.From.ToString(CultureInfo.InvariantCulture) +
                           "' and '" + device.To.ToString(CultureInfo.InvariantCulture) + "'";
                }
                else
                {
                    view = "select * from " + tableName;
                }
                var cmd = new FbCommand(view, conn);
                dAdapter.SelectCommand = cmd;
                try
                {
                    // Fill names the new table tabMeasure, and SelectWhere33 looks it up by that
                    // name.
                    dAdapter.Fill(measureSet, "tabMeasure");
                    // When the Sql mentions ENERGY, the record just before the window is fetched
                    // and put first, as SelectTable44 does for its energies table. This is the row
                    // with the highest ID below the first loaded ID.
                    if (device.Sql.Contains("ENERGY"))
                    {
                        if (measureSet.Tables[0].Rows.Count > 0)
                        {
                            // Naming the table tabMeasure keeps the lookup in SelectWhere33
                            // working after the swap below.
                            var previousMeasure = new DataTable("tabMeasure");
                            var firstId = Convert.ToInt32(measureSet.Tables[0].Rows[0]["ID"]);
                            view = String.Format("SELECT FIRST 1 * FROM {0} WHERE ID < {1} ORDER BY ID DESC;", tableName, firstId);
                            var previousCmd = new FbCommand(view, conn);
                            dAdapter.SelectCommand = previousCmd;
                            try
                            {
                                dAdapter.Fill(previousMeasure);
                            }
                            catch (FbException fbex)
                            {
                                if (fbex.ErrorCode != 335544569)
                                {
                                    throw new Exception(fbex.Message, fbex);
                                }
                            }
                            // Nothing changes when there is no earlier row or its query failed
                            // with code 335544569.
                            if (previousMeasure.Rows.Count > 0)
                            {
                                foreach (DataRow row in measureSet.Tables[0].Rows)
                                {
                                    previousMeasure.Rows.Add(row.ItemArray);
                                }
                                // A fresh DataSet replaces the old one, so it holds only the
                                // combined table.
                                measureSet = new DataSet(device.Guid);
                                measureSet.Tables.Add(previousMeasure);
                            }
                            previousCmd.Dispose();
                        }
                    }
                }
                catch (FbException ex)
                {
                    // Code 335544569 is swallowed, which leaves measureSet without tabMeasure;
                    // SelectWhere33 then returns that DataSet unchanged. Other FbExceptions are
                    // rethrown wrapped.
                    if (ex.ErrorCode != 335544569)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }
                cmd.Dispose();
            }
            // Runs after the connection is closed, because SelectWhere33 works only on the loaded
            // rows.
            return SelectWhere33(device, measureSet);
        }

        /// <summary>
        /// Turns the tabMeasure blobs into a MeasuredData table. device.Sql is split into a column
        /// list and a where clause, each B_REC is parsed as XML, and the listed columns are read as
        /// float. The where clause is then applied with DataTable.Select, and the result is
        /// returned in a new DataSet named by device.Guid.
        /// </summary>
        private static DataSet SelectWhere33(IdentifyDevice device, DataSet ds)
        {
            string strSql = device.Sql;
            DataTable tabMeasure = ds.Tables["tabMeasure"];
            // Without tabMeasure, ds is returned as it came, with no MeasuredData table.
            if (tabMeasure == null)
                return ds;

            // The split looks only for lowercase where. Example: for select A, B where A > 1,
            // wherePos is 12, the column part becomes ' A, B' once select is removed, and strWhere
            // becomes A > 1. A where at position 0 counts as absent.
            int wherePos = strSql.IndexOf("where");
            string strCmd;
            string strWhere;

            if (wherePos > 0)
            {
                // Removing from wherePos - 1 also drops the space before where.
                strCmd = strSql.Remove(wherePos - 1, strSql.Length - wherePos + 1).Replace("select", string.Empty);
                strWhere = strSql.Remove(0, wherePos + 5).Trim();
            }
            else
            {
                // Without a where clause, the whole text after select is the column list and every
                // row is kept.
                strCmd = strSql.Replace("select", string.Empty).Trim();
                strWhere = string.Empty;
            }

            // Columns are split on commas and trimmed when added. A name listed twice would make
            // Columns.Add throw.
            var columns = strCmd.Split(',');
            var dt = new DataTable();
            // Every value column is float and RECORD_DATETIME is DateTime, whatever types the XML
            // holds.
            dt.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            foreach (var column in columns)
            {
                dt.Columns.Add(column.Trim(), typeof(float));
            }

            var columnList = new List<string>(columns);
            // Each COS_Ln column brings the matching REACT_POWER_CONSUMPT_Ln, and POWER_FACTOR or
            // ACTUAL_EFFECT bring TOTAL_REACTIVE_CONSUMPT, added once. These helpers are read from
            // the XML like the other columns, so PrepareCosFi33 can take the Q sign from them.
            if (dt.Columns.Contains("COS_L1"))
            {
                dt.Columns.Add("REACT_POWER_CONSUMPT_L1", typeof(float));
                columnList.Add("REACT_POWER_CONSUMPT_L1");
            }
            if (dt.Columns.Contains("COS_L2"))
            {
                dt.Columns.Add("REACT_POWER_CONSUMPT_L2", typeof(float));
                columnList.Add("REACT_POWER_CONSUMPT_L2");
            }
            if (dt.Columns.Contains("COS_L3"))
            {
                dt.Columns.Add("REACT_POWER_CONSUMPT_L3", typeof(float));
                columnList.Add("REACT_POWER_CONSUMPT_L3");
            }
            if (dt.Columns.Contains("POWER_FACTOR"))
            {
                dt.Columns.Add("TOTAL_REACTIVE_CONSUMPT", typeof(float));
                columnList.Add("TOTAL_REACTIVE_CONSUMPT");
            }
            if (dt.Columns.Contains("ACTUAL_EFFECT") && !dt.Columns.Contains("TOTAL_REACTIVE_CONSUMPT"))
            {
                dt.Columns.Add("TOTAL_REACTIVE_CONSUMPT", typeof(float));
                columnList.Add("TOTAL_REACTIVE_CONSUMPT");
            }

            columns = columnList.ToArray();

            // Each measurement row holds one XML document in B_REC. It is read into a DataSet, and
            // the first row of the table named after DeviceType supplies the values.
            foreach (DataRow row in tabMeasure.Rows)
            {
                var xmlraw = (byte[]) row["B_REC"];

                var xmlDataSet = new DataSet();
                var ms = new MemoryStream(xmlraw);
                xmlDataSet.ReadXml(ms, XmlReadMode.Auto);

                // If the XML has no table named after DeviceType, this lookup yields null and the
                // next line throws.
                var xmlRow = xmlDataSet.Tables[device.DeviceType.ToString()].Rows[0];
                var visu = dt.NewRow();
                visu["RECORD_DATETIME"] = xmlRow["RECORD_DATETIME"];
                foreach (var column in columns)
                {
                    try
                    {
                        // Values are parsed with the invariant number format.
                        visu[column.Trim()] = float.Parse((string) xmlRow[column.Trim()],
                                                                 CultureInfo.InvariantCulture.NumberFormat);
                    }
                    catch
                    {
                        // Any failure, such as a missing element or non-numeric text, stores 0
                        // instead, so one bad field does not drop the row.
                        visu[column.Trim()] = 0;
                    }
                    
                }
                
                dt.Rows.Add(visu);
            }

            // The where text is a DataTable expression, not SQL, and it is evaluated against the
            // float columns built above. Matching rows are imported into an empty clone; with no
            // where clause, every row is kept through Copy.
            DataTable result = dt.Clone();
            if (strWhere.Trim() != String.Empty)
            {
                DataRow[] rows = dt.Select(strWhere);
                foreach (DataRow newr in rows)
                    result.ImportRow(newr);
            }
            else
            {
                result = dt.Copy();
            }

            // Named MeasuredData, the same name SelectTable44 gives its main table.
            result.TableName = "MeasuredData";

            // Cos phi signs are processed only for Table charts.
            result = PrepareCosFi33(result, device.ChartType == ChartTypes.Table);

            // The result DataSet holds only this one table.
            var test = new DataSet(device.Guid);
            test.Tables.Add(result);
            return test;
        }

        /// <summary>
        /// Runs only for Table charts that have any of COS_L1 to COS_L3, POWER_FACTOR or
        /// ACTUAL_EFFECT. It stores each value's magnitude, writes its sign to a P column and the
        /// sign of the matching reactive value to a Q column, then removes the reactive helper
        /// columns. Otherwise the table is returned untouched, helper columns included.
        /// </summary>
        private static DataTable PrepareCosFi33(DataTable table, bool isTable)
        {
            // An early return skips the sign columns and the helper removal alike.
            if ((!table.Columns.Contains("COS_L1") && !table.Columns.Contains("COS_L2") && !table.Columns.Contains("COS_L3") && !table.Columns.Contains("POWER_FACTOR") && !table.Columns.Contains("ACTUAL_EFFECT")) || !isTable)
            {
                return table;
            }
            // columns lists the value columns to process, and each one gets a P and Q text pair
            // named after it.
            var columns = new List<string>();
            if (table.Columns.Contains("COS_L1"))
            {
                columns.Add("COS_L1");
                table.Columns.Add("PcolumnL1Cos", typeof(String));
                table.Columns.Add("QcolumnL1Cos", typeof(String));
            }
            if (table.Columns.Contains("COS_L2"))
            {
                columns.Add("COS_L2");
                table.Columns.Add("PcolumnL2Cos", typeof(String));
                table.Columns.Add("QcolumnL2Cos", typeof(String));
            }
            if (table.Columns.Contains("COS_L3"))
            {
                columns.Add("COS_L3");
                table.Columns.Add("PcolumnL3Cos", typeof(String));
                table.Columns.Add("QcolumnL3Cos", typeof(String));
            }
            if (table.Columns.Contains("POWER_FACTOR"))
            {
                columns.Add("POWER_FACTOR");
                table.Columns.Add("PcolumnPf", typeof(String));
                table.Columns.Add("QcolumnPf", typeof(String));
            }
            if (table.Columns.Contains("ACTUAL_EFFECT"))
            {
                columns.Add("ACTUAL_EFFECT");
                table.Columns.Add("PcolumnAe", typeof(String));
                table.Columns.Add("QcolumnAe", typeof(String));
            }

            // Example for COS_L1: -0.9 with REACT_POWER_CONSUMPT_L1 of 5 becomes 0.9, with
            // PcolumnL1Cos - and QcolumnL1Cos +. A zero value, or a zero reactive value, leaves
            // the matching sign column null.
            for (var i = 0; i < table.Rows.Count; i++)
            {
                for (var j = 0; j < columns.Count; j++)
                {
                    switch (columns[j])
                    {
                        case "COS_L1":
                            // POWER_FACTOR and ACTUAL_EFFECT follow the same steps, but both take
                            // their Q sign from TOTAL_REACTIVE_CONSUMPT.
                            if ((float)table.Rows[i][columns[j]] < 0)
                            {
                                table.Rows[i]["PcolumnL1Cos"] = "-";
                                table.Rows[i][columns[j]] = (float) ((float) table.Rows[i][columns[j]] * -1); 
                            }
                            else if ((float)table.Rows[i][columns[j]] > 0)
                            {
                                table.Rows[i]["PcolumnL1Cos"] = "+";
                            }
                            if (table.Columns.Contains("REACT_POWER_CONSUMPT_L1"))
                            {
                                if ((float)table.Rows[i]["REACT_POWER_CONSUMPT_L1"] < 0)
                                {
                                    table.Rows[i]["QcolumnL1Cos"] = "-";
                                }
                                else if ((float)table.Rows[i]["REACT_POWER_CONSUMPT_L1"] > 0)
                                {
                                    table.Rows[i]["QcolumnL1Cos"] = "+";
                                }
                            }
                            break;
                        case "COS_L2":
                            if ((float)table.Rows[i][columns[j]] < 0)
                            {
                                table.Rows[i]["PcolumnL2Cos"] = "-";
                                table.Rows[i][columns[j]] = (float) ((float) table.Rows[i][columns[j]] * -1); 
                            }
                            else if ((float)table.Rows[i][columns[j]] > 0)
                            {
                                table.Rows[i]["PcolumnL2Cos"] = "+";
                            }
                            if (table.Columns.Contains("REACT_POWER_CONSUMPT_L2"))
                            {
                                if ((float)table.Rows[i]["REACT_POWER_CONSUMPT_L2"] < 0)
                                {
                                    table.Rows[i]["QcolumnL2Cos"] = "-";
                                }
                                else if ((float)table.Rows[i]["REACT_POWER_CONSUMPT_L2"] > 0)
                                {
                                    table.Rows[i]["QcolumnL2Cos"] = "+";
                                }
                            }
                            break;
                        case "COS_L3":
                            if ((float)table.Rows[i][columns[j]] < 0)
                            {
                                table.Rows[i]["PcolumnL3Cos"] = "-";
                                table.Rows[i][columns[j]] = (float) ((float) table.Rows[i][columns[j]] * -1); 
                            }
                            else if ((float)table.Rows[i][columns[j]] > 0)
                            {
                                table.Rows[i]["PcolumnL3Cos"] = "+";
                            }
                            if (table.Columns.Contains("REACT_POWER_CONSUMPT_L3"))
                            {
                                if ((float)table.Rows[i]["REACT_POWER_CONSUMPT_L3"] < 0)
                                {
                                    table.Rows[i]["QcolumnL3Cos"] = "-";
                                }
                                else if ((float)table.Rows[i]["REACT_POWER_CONSUMPT_L3"] > 0)
                                {
                                    table.Rows[i]["QcolumnL3Cos"] = "+";
                                }
                            }
                            break;
                        case "POWER_FACTOR":
                            if ((float)table.Rows[i][columns[j]] < 0)
                            {
                                table.Rows[i]["PcolumnPf"] = "-";
                                table.Rows[i][columns[j]] = (float) ((float) table.Rows[i][columns[j]] * -1); 
                            }
                            else if ((float)table.Rows[i][columns[j]] > 0)
                            {
                                table.Rows[i]["PcolumnPf"] = "+";
                            }
                            if (table.Columns.Contains("TOTAL_REACTIVE_CONSUMPT"))
                            {
                                if ((float)table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] < 0)
                                {
                                    table.Rows[i]["QcolumnPf"] = "-";
                                }
                                else if ((float)table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] > 0)
                                {
                                    table.Rows[i]["QcolumnPf"] = "+";
                                }
                            }
                            break;
                        case "ACTUAL_EFFECT":
                            if ((float)table.Rows[i][columns[j]] < 0)
                            {
                                table.Rows[i]["PcolumnAe"] = "-";
                                table.Rows[i][columns[j]] = (float) ((float) table.Rows[i][columns[j]] * -1); 
                            }
                            else if ((float)table.Rows[i][columns[j]] > 0)
                            {
                                table.Rows[i]["PcolumnAe"] = "+";
                            }
                            if (table.Columns.Contains("TOTAL_REACTIVE_CONSUMPT"))
                            {
                                if ((float)table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] < 0)
                                {
                                    table.Rows[i]["QcolumnAe"] = "-";
                                }
                                else if ((float)table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] > 0)
                                {
                                    table.Rows[i]["QcolumnAe"] = "+";
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The reactive helper columns are dropped after use, so the output shows only the
            // requested values and the sign columns.
            if (table.Columns.Contains("REACT_POWER_CONSUMPT_L1"))
            {
                table.Columns.Remove("REACT_POWER_CONSUMPT_L1");
            }
            if (table.Columns.Contains("REACT_POWER_CONSUMPT_L2"))
            {
                table.Columns.Remove("REACT_POWER_CONSUMPT_L2");
            }
            if (table.Columns.Contains("REACT_POWER_CONSUMPT_L3"))
            {
                table.Columns.Remove("REACT_POWER_CONSUMPT_L3");
            }
            if (table.Columns.Contains("TOTAL_REACTIVE_CONSUMPT"))
            {
                table.Columns.Remove("TOTAL_REACTIVE_CONSUMPT");
            }
            return table;
        }

        /// <summary>
        /// Selecting profiles from the profile table
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectProfiles(string connectionString, IdentifyDevice device)
        {           
            // Reads every row of the device's _P_ profile table. With ShowUTC false, both times
            // are converted from UTC to local. An error message containing -204 becomes a
            // DataException; any other exception is swallowed and an empty table returned.
            var tableName = device.DeviceType + "_P_" + device.Guid;
            tableName = tableName.ShortenTableName();
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\torviTo.exe.config" };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            bool showUtc;
            try
            {
                showUtc = Convert.ToBoolean(Common.GetAppSetting(config, "ShowUTC"));
            }
            catch
            {
                showUtc = false;
            }
            
            using (var conn = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                var dSet = new DataTable();
                string viewStr;
                
                    viewStr = String.Format("select * from {0}",
                            tableName);
                
                var cmd = new FbCommand(viewStr, conn);
                dAdapter.SelectCommand = cmd;
                try
                {
                    // The connection is opened by Fill itself, so no explicit Open is needed.
                    dAdapter.Fill(dSet);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("-204"))//-204 table does not exist
                    {
                        throw new DataException("Table does not exist.", ex);
                    }
                }
                // Conversion runs only when ShowUTC is false. With ShowUTC true, the times are
                // returned as stored, year 9999 stop times included.
                if (!showUtc)
                {
                    for (var i = 0; i < dSet.Rows.Count; i++)
                    {
                        dSet.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)dSet.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                        dSet.Rows[i]["RECORD_DATETIMESTOP"] = DateTime.SpecifyKind((DateTime)dSet.Rows[i]["RECORD_DATETIMESTOP"], DateTimeKind.Utc).ToLocalTime();
                        // Checked after ToLocalTime, so any stop time that lands in year 9999
                        // after the shift is set to DateTime.MaxValue.
                        if (((DateTime) dSet.Rows[i]["RECORD_DATETIMESTOP"]).Year == 9999)
                        {
                            dSet.Rows[i]["RECORD_DATETIMESTOP"] = DateTime.MaxValue;
                        }
                    }
                }
                cmd.Dispose();
                return dSet;
            }
        }

        /// <summary>
        /// Selecting blob from the table
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="tableName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Byte[] GetBlobFromDatabase(string connectionString, string tableName, string id, int profileId, bool supportsProfile)
        {
            // Returns B_REC of the first row whose ID_FILEDATA equals id, or null when none match.
            // id goes in as a command parameter, while the profile id is written into the query as
            // a number. A failure with code 335544569 and a -206 message naming PROFILE is retried
            // without the profile filter only when profileId is -1; otherwise the result is null.
            tableName = tableName.ShortenTableName();
            using (var conn = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                var dSet = new DataTable();
                string viewStr;
                try
                {
                    if (supportsProfile)
                    {
                        viewStr = String.Format("select B_REC from {0} where ID_FILEDATA = @id AND PROFILE = {1}",
                            tableName, profileId);
                    }
                    else
                    {
                        viewStr = String.Format("select B_REC from {0} where ID_FILEDATA = @id",
                                tableName);
                    }
                    var cmd = new FbCommand(viewStr, conn);
                    // id is bound as a parameter and not built into the query text, unlike
                    // profileId and the table name.
                    cmd.Parameters.AddWithValue("@id", id);
                    dAdapter.SelectCommand = cmd;
                    dAdapter.Fill(dSet);
                    cmd.Dispose();
                }
                catch (FbException fbex)
                {
                    if (fbex.ErrorCode != 335544569)
                    {
                        throw new Exception(fbex.Message, fbex);
                    }
                    // Errors with code 335544569 that lack -206, or whose -206 message does not
                    // name PROFILE, are rethrown as the original FbException rather than wrapped.
                    if (fbex.Message.Contains("-206"))
                    {
                        if (fbex.Message.Contains("PROFILE"))
                        {
                            if (profileId == -1)
                            {
                                viewStr = String.Format("select B_REC from {0} where ID_FILEDATA = @id",
                                tableName);
                                var cmd = new FbCommand(viewStr, conn);
                                cmd.Parameters.AddWithValue("@id", id);
                                dAdapter.SelectCommand = cmd;
                                dAdapter.Fill(dSet);
                                cmd.Dispose();
                            }
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
                // Only the first matching row's blob is returned, even when several rows share the
                // ID_FILEDATA.
                if (dSet.Rows.Count > 0)
                {
                    return (byte[])dSet.Rows[0][0];
                }
                return null;
            }
        }

        /// <summary>
        /// Same flow as GetBlobFromDatabase, but it matches the ID column, and id is written into
        /// the query text in quotes instead of being passed as a parameter.
        /// </summary>
        public static Byte[] GetHdoBlobFromDatabase(string connectionString, string tableName, long id, int profileId, bool supportsProfile)
        {
            tableName = tableName.ShortenTableName();
            using (var conn = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                var dSet = new DataTable();
                string viewStr;
                try
                {
                    if (supportsProfile)
                    {
                        // The numeric id is quoted as a string literal and compared with ID.
                        viewStr = String.Format("select B_REC from {0} where ID = '{1}' AND PROFILE = {2}",
                            tableName, id, profileId);
                    }
                    else
                    {
                        viewStr = String.Format("select B_REC from {0} where ID = '{1}'",
                                tableName, id);
                    }
                    var cmd = new FbCommand(viewStr, conn);
                    dAdapter.SelectCommand = cmd;
                    dAdapter.Fill(dSet);
                    cmd.Dispose();
                }
                catch (FbException fbex)
                {
                    if (fbex.ErrorCode != 335544569)
                    {
                        throw new Exception(fbex.Message, fbex);
                    }
                    if (fbex.Message.Contains("-206"))
                    {
                        if (fbex.Message.Contains("PROFILE"))
                        {
                            // The fallback without the profile filter runs only for profileId -1;
                            // any other profileId with a PROFILE error returns null.
                            if (profileId == -1)
                            {
                                viewStr = String.Format("select B_REC from {0} where ID = '{1}'",
                                tableName, id);
                                var cmd = new FbCommand(viewStr, conn);
                                dAdapter.SelectCommand = cmd;
                                dAdapter.Fill(dSet);
                                cmd.Dispose();
                            }
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
                if (dSet.Rows.Count > 0)
                {
                    return (byte[])dSet.Rows[0][0];
                }
                return null;
            }
        }


        /// <summary>
        /// Selecting blob from the table
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="tableName"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Byte[] GetBlobConfigFromDatabase(string connectionString, string tableName, string id)
        {
            // Returns B_REC of the last row whose TEXT equals id, or null when none match. Unlike
            // the other blob readers it has no error handling, so any FbException reaches the
            // caller unchanged.
            tableName = tableName.ShortenTableName();
            using (var conn = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                var dSet = new DataTable();
                // The lookup value is bound as a parameter named @text.
                var viewStr = String.Format("select B_REC from {0} where TEXT = @text",
                            tableName);
                var cmd = new FbCommand(viewStr, conn);
                cmd.Parameters.AddWithValue("@text", id);
                dAdapter.SelectCommand = cmd;
                dAdapter.Fill(dSet);
                cmd.Dispose();
                if (dSet.Rows.Count > 0)
                {
                    // The last row is taken, so when several rows share the same TEXT, the one
                    // Fill returned last wins; no ORDER BY fixes which row that is.
                    return (byte[])dSet.Rows[dSet.Rows.Count - 1]["B_REC"];
                }
                return null;
            }
        }

        /// <summary>
        /// Finds events that overlap a window: rows that start inside it, stop inside it, or start
        /// before it and stop after it. The window is converted from local time to UTC when ShowUTC
        /// is false, then to seconds after 2000-01-01. Loaded rows are rebuilt with DateTime times,
        /// which are converted back to local when ShowUTC is false.
        /// </summary>
        public static DataTable GetSpecificEventsFromDatabase(string connectionString, string tableName, DateTime from, DateTime to, int profileId, bool supportsProfile)
        {
            tableName = tableName.ShortenTableName();
            var configFile = new ExeConfigurationFileMap { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\torviTo.exe.config" };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            bool showUtc;
            try
            {
                showUtc = Convert.ToBoolean(Common.GetAppSetting(config, "ShowUTC"));
            }
            catch
            {
                showUtc = false;
            }
            if (!showUtc)
            {
                // The caller's bounds are taken as local clock times, as in SelectTable44.
                from = DateTime.SpecifyKind(from, DateTimeKind.Local);
                from = from.ToUniversalTime();

                to = DateTime.SpecifyKind(to, DateTimeKind.Local);
                to = to.ToUniversalTime();
            }
            using (var conn = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                var dSet = new DataTable();
                // Example: a UTC bound of 2000-01-01 01:00:00 becomes 3600 seconds.
                var from2 = from.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                var to2 = to.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                try
                {
                    string viewStr;
                    if (supportsProfile)
                    {
                        // The three OR'd tests cover start inside, stop inside and full span.
                        // profileId is written in as a number.
                        viewStr = String.Format("select * from {0} where ((RECORD_DATETIME > '{1}' and RECORD_DATETIME < '{2}') or (RECORD_DATETIMESTOP > '{1}' and RECORD_DATETIMESTOP < '{2}') or (RECORD_DATETIME < '{1}' and RECORD_DATETIMESTOP > '{2}')) and PROFILE = {3}",
                            tableName, from2.ToString(CultureInfo.InvariantCulture), to2.ToString(CultureInfo.InvariantCulture), profileId);
                    }
                    else
                    {
                        viewStr = String.Format("select * from {0} where ((RECORD_DATETIME > '{1}' and RECORD_DATETIME < '{2}') or (RECORD_DATETIMESTOP > '{1}' and RECORD_DATETIMESTOP < '{2}') or (RECORD_DATETIME < '{1}' and RECORD_DATETIMESTOP > '{2}'))",
                            tableName, from2.ToString(CultureInfo.InvariantCulture), to2.ToString(CultureInfo.InvariantCulture));
                    }
                    var cmd = new FbCommand(viewStr, conn);
                    dAdapter.SelectCommand = cmd;
                    dAdapter.Fill(dSet);
                    cmd.Dispose();
                }
                catch (FbException fbex)
                {
                    if (fbex.ErrorCode != 335544569)
                    {
                        throw new Exception(fbex.Message, fbex);
                    }
                    // A -206 PROFILE error with profileId -1 is retried without the filter; with
                    // any other profileId, dSet stays empty.
                    if (fbex.Message.Contains("-206"))
                    {
                        if (fbex.Message.Contains("PROFILE"))
                        {
                            if (profileId == -1)
                            {
                                // The same overlap query without the PROFILE condition.
                                var viewStr = String.Format("select * from {0} where ((RECORD_DATETIME > '{1}' and RECORD_DATETIME < '{2}') or (RECORD_DATETIMESTOP > '{1}' and RECORD_DATETIMESTOP < '{2}') or (RECORD_DATETIME < '{1}' and RECORD_DATETIMESTOP > '{2}'))",
                                    tableName, from2.ToString(CultureInfo.InvariantCulture), to2.ToString(CultureInfo.InvariantCulture));
                                dAdapter.SelectCommand = new FbCommand(viewStr, conn);
                                dAdapter.Fill(dSet);
                            }
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
                // A failed or skipped fill leaves dSet with no columns. It is returned as is,
                // because the clone step below needs the time columns.
                if (dSet.Columns.Count == 0)
                {
                    return dSet;
                }
                // Same rebuild as the Events table in SelectTable44: clone, retype both times to
                // DateTime, and re-add rows in the fixed column order, with PROFILE appended when
                // present.
                var clone = dSet.Clone();
                clone.Columns["RECORD_DATETIME"].DataType = typeof(DateTime);
                clone.Columns["RECORD_DATETIMESTOP"].DataType = typeof(DateTime);
                var anyProfile = dSet.Columns.Contains("PROFILE");
                for (var i = 0; i < dSet.Rows.Count; i++)
                {
                    var id = dSet.Rows[i]["ID"];
                    // Converts seconds after 2000-01-01 to a DateTime, still UTC at this point.
                    var recordDatetime = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dSet.Rows[i]["RECORD_DATETIME"]));
                    var recordDatetimeStop = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dSet.Rows[i]["RECORD_DATETIMESTOP"]));
                    var recordType = dSet.Rows[i]["RECORD_TYPE"];
                    var phase = dSet.Rows[i]["PHASE"];
                    var scopeStart = dSet.Rows[i]["SCOPE_START"];
                    var scopeStop = dSet.Rows[i]["SCOPE_STOP"];
                    var maxVal = dSet.Rows[i]["VALUE_MAX"];
                    var minVal = dSet.Rows[i]["VALUE_MIN"];
                    var offset = dSet.Rows[i]["OFFSET"];
                    var numBytes = dSet.Rows[i]["NUMBYTES"];
                    var idFileData = dSet.Rows[i]["ID_FILEDATA"];
                    var recordMask = dSet.Rows[i]["RECORD_MASK"];
                    var checkNum = dSet.Rows[i]["CHECK_NUM"];
                    if (anyProfile)
                    {
                        var profile = dSet.Rows[i]["PROFILE"];
                        clone.Rows.Add(id, recordDatetime, recordDatetimeStop, recordType, phase, scopeStart, scopeStop, maxVal, minVal, offset, numBytes, idFileData, recordMask, checkNum, profile);
                    }
                    else
                    {
                        clone.Rows.Add(id, recordDatetime, recordDatetimeStop, recordType, phase, scopeStart, scopeStop, maxVal, minVal, offset, numBytes, idFileData, recordMask, checkNum);
                    }
                }

                // Converts to local only after the rebuild, so every time is a DateTime by then.
                if (!showUtc)
                {
                    for (var i = 0; i < clone.Rows.Count; i++)
                    {
                        clone.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)clone.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                        clone.Rows[i]["RECORD_DATETIMESTOP"] = DateTime.SpecifyKind((DateTime)clone.Rows[i]["RECORD_DATETIMESTOP"], DateTimeKind.Utc).ToLocalTime();
                    }
                }
                return clone;
            }
        }
        /// <summary>
        /// Reads transients in a window of seconds after 2000-01-01, with the same ShowUTC handling
        /// and retry rules as the transient block of SelectTable44. Returns a table whose
        /// RECORD_DATETIME is DateTime. When the loop gives up, the result is an empty table with
        /// no columns.
        /// </summary>
        public static DataTable GetSpecificTransientsFromDatabase(string connectionString, string tableName, DateTime from, DateTime to, int profileId, bool supportsProfile)
        {
            tableName = tableName.ShortenTableName();
           var configFile = new ExeConfigurationFileMap { ExeConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\JALVIRIA_PMS\\Config\\torviTo.exe.config" };
            var config = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            bool showUtc;
            try
            {
                showUtc = Convert.ToBoolean(Common.GetAppSetting(config, "ShowUTC"));
            }
            catch
            {
                showUtc = false;
            }
            if (!showUtc)
            {
                from = DateTime.SpecifyKind(from, DateTimeKind.Local);
                from = from.ToUniversalTime();

                to = DateTime.SpecifyKind(to, DateTimeKind.Local);
                to = to.ToUniversalTime();
            }

            using (var conn = new FbConnection(connectionString))
            {
                var dAdapter = new FbDataAdapter();
                var dSet = new DataTable();
                // Starts as an empty table, so a loop that ends through break returns it
                // unchanged.
                var clone = new DataTable();
                var from2 = from.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                var to2 = to.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                var flag = false;
                var j = 2;
                // supportsProfile is the parameter itself, so turning it off after a PROFILE error
                // with profileId -1 affects only this call's later attempts.
                while (!flag)
                {
                    // Unlike the transient block of SelectTable44, there is no case for equal
                    // bounds here: the time window is always applied.
                    var viewStr = supportsProfile
                        ?
                               String.Format("select * from {0} where RECORD_DATETIME between '{1}' and '{2}' and PROFILE = {3};",
                               tableName, from2.ToString(CultureInfo.InvariantCulture), to2.ToString(CultureInfo.InvariantCulture), profileId)
                               :
                               String.Format("select * from {0} where RECORD_DATETIME between '{1}' and '{2}';",
                               tableName, from2.ToString(CultureInfo.InvariantCulture), to2.ToString(CultureInfo.InvariantCulture));
                    var cmd = new FbCommand(viewStr, conn);
                    dAdapter.SelectCommand = cmd;
                    try
                    {
                        dAdapter.Fill(dSet);
                        flag = true;
                    }
                    catch (FbException fbex)
                    {
                        if (fbex.ErrorCode != 335544569)
                        {
                            throw new Exception(fbex.Message, fbex);
                        }
                        if (fbex.Message.Contains("-206"))
                        {
                            if (fbex.Message.Contains("PROFILE"))
                            {
                                if (profileId == -1)
                                {
                                    supportsProfile = false;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (j == 0)
                                {
                                    break;
                                }
                                j--;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // After a failed but retryable attempt, the command is disposed and the loop
                    // runs the query again.
                    if (!flag)
                    {
                        cmd.Dispose();
                        continue;
                    }
                    // Positional rebuild as in SelectTable44, with PROFILE and CRATIO appended
                    // only when PROFILE exists.
                    clone = dSet.Clone();
                    clone.Columns["RECORD_DATETIME"].DataType = typeof(DateTime);
                    var anyProfile = dSet.Columns.Contains("PROFILE");

                    for (var i = 0; i < dSet.Rows.Count; i++)
                    {
                        var id = dSet.Rows[i]["ID"];
                        // Seconds after 2000-01-01 become a UTC DateTime, and are made local below
                        // when ShowUTC is false.
                        var recordDatetime = new DateTime(2000, 1, 1).AddSeconds(Convert.ToDouble(dSet.Rows[i]["RECORD_DATETIME"]));
                        var recordType = dSet.Rows[i]["RECORD_TYPE"];
                        var phase = dSet.Rows[i]["PHASE"];
                        var ratio = dSet.Rows[i]["RATIO"];
                        var offset = dSet.Rows[i]["OFFSET"];
                        var numBytes = dSet.Rows[i]["NUMBYTES"];
                        var recordMask = dSet.Rows[i]["RECORD_MASK"];
                        var scopeStart = dSet.Rows[i]["SCOPE_START"];
                        var idFileData = dSet.Rows[i]["ID_FILEDATA"];
                        var checkNum = dSet.Rows[i]["CHECK_NUM"];
                        if (anyProfile)
                        {
                            var profile = dSet.Rows[i]["PROFILE"];
                            if (dSet.Columns.Contains("CRATIO"))
                            {
                                var cRatio = dSet.Rows[i]["CRATIO"];
                                clone.Rows.Add(id, recordDatetime, recordType, phase, ratio, offset, numBytes, recordMask, scopeStart, idFileData, checkNum, profile, cRatio);
                            }
                            else
                            {
                                clone.Rows.Add(id, recordDatetime, recordType, phase, ratio, offset, numBytes, recordMask, scopeStart, idFileData, checkNum, profile);
                            }
                            
                        }
                        else
                        {
                            clone.Rows.Add(id, recordDatetime, recordType, phase, ratio, offset, numBytes, recordMask, scopeStart, idFileData, checkNum);
                        }                    
                    }

                    cmd.Dispose();
                }
                // Converted to local after the loop, and only when ShowUTC is false.
                if (!showUtc)
                {
                    for (var i = 0; i < clone.Rows.Count; i++)
                    {
                        clone.Rows[i]["RECORD_DATETIME"] = DateTime.SpecifyKind((DateTime)clone.Rows[i]["RECORD_DATETIME"], DateTimeKind.Utc).ToLocalTime();
                    }
                }
                return clone;
            }
        }

        /// <summary>
        /// Decodes a hex string two digits per byte: 0A1F gives the bytes 0x0A and 0x1F. The string
        /// needs an even number of hex digits. An odd length makes the last Substring throw, and a
        /// non-hex pair makes Convert.ToByte throw.
        /// </summary>
        private static byte[] StringToByteArray(string hex)
        {
            int count = hex.Length;
            var returnBytes = new Byte[count / 2];
            // The step of 2 walks digit pairs, and i / 2 is the byte slot each pair fills.
            for (var i = 0; i < count; i += 2)
                returnBytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return returnBytes;
        }

        #region Utility functions

        /// <summary>
        /// Select lates record in table in database
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DateTime SelectDateTimeLastRecord(string connectionString, string tableName)
        {
            // Returns the largest RECORD_DATETIME of the table as a DateTime, or 2000-01-01 when
            // any step throws, from opening the connection to reading the value.
            tableName = tableName.ShortenTableName();
            var dateTime = new DateTime(2000, 1, 1);
            try
            {
                using (var conn = new FbConnection(connectionString))
                {
                    // Opened explicitly because a data reader is used here, not a data adapter.
                    conn.Open();
                    var cmd = new FbCommand("select max(RECORD_DATETIME) from " + tableName + ";", conn);
                    FbDataReader reader = null;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        // Only the first row is read, since max() returns exactly one row.
                        if (reader.FieldCount > 0)
                            dateTime = reader.GetDateTime(0);
                    }
                    catch
                    {
                        dateTime = new DateTime(2000, 1, 1);
                    }
                    finally
                    {
                        cmd.Dispose();
                        reader.Close();
                    }
                }
            }
            catch
            {
                dateTime = new DateTime(2000, 1, 1);
            }
            return dateTime;
        }

        /// <summary>
        /// Variant for tables that store RECORD_DATETIME as decimal seconds after 2000-01-01. The
        /// integer part becomes seconds and the fraction becomes milliseconds, so 86400.25 gives
        /// 2000-01-02 00:00:00.250. Failures give 2000-01-01, as in SelectDateTimeLastRecord.
        /// </summary>
        public static DateTime SelectDateTimeLastRecordDecimal(string connectionString, string tableName)
        {
            tableName = tableName.ShortenTableName();
            var dateTime = new DateTime(2000, 1, 1);
            try
            {
                using (var conn = new FbConnection(connectionString))
                {
                    conn.Open();
                    var cmd = new FbCommand("select max(RECORD_DATETIME) from " + tableName + ";", conn);
                    FbDataReader reader = null;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        if (reader.FieldCount > 0)
                        {
                            // The decimal is converted to double before the split, so the fraction
                            // is as precise as a double can hold.
                            var dbValue = Convert.ToDouble(reader.GetDecimal(0));
                            var seconds = Convert.ToDouble(Math.Truncate(dbValue));
                            var ms = (dbValue - seconds) * 1000;
                            var dateTimeDb = new DateTime(2000, 1, 1).AddSeconds(seconds);
                            dateTimeDb = dateTimeDb.AddMilliseconds(ms);
                            dateTime = dateTimeDb;
                        }
                    }
                    catch
                    {
                        dateTime = new DateTime(2000, 1, 1);
                    }
                    finally
                    {
                        cmd.Dispose();
                        reader.Close();
                    }
                }
            }
            catch
            {
                dateTime = new DateTime(2000, 1, 1);
            }
            return dateTime;
        }

        /// <summary>
        /// Selects first record in table in database
        /// </summary>
        /// <param name="connectionString">Database connection string of database adapter</param>
        /// <param name="tableName">The name of the table</param>
        /// <returns></returns>
        public static DateTime SelectDateTimeFirstRecord(string connectionString, string tableName)
        {
            // Returns the smallest RECORD_DATETIME, or DateTime.MaxValue when any step throws. The
            // fallback is MaxValue, unlike the 2000-01-01 fallback of the last-record readers.
            tableName = tableName.ShortenTableName();
            var dateTime = DateTime.MaxValue;
            try
            {
                using (var conn = new FbConnection(connectionString))
                {
                    conn.Open();
                    // min() returns a single row, read as a DateTime below.
                    var cmd = new FbCommand("select min(RECORD_DATETIME) from " + tableName + ";", conn);
                    FbDataReader reader = null;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        if (reader.FieldCount > 0)
                            dateTime = reader.GetDateTime(0);
                    }
                    catch
                    {
                        dateTime = DateTime.MaxValue;
                    }
                    finally
                    {
                        cmd.Dispose();
                        reader.Close();
                    }
                }
            }
            catch
            {
                dateTime = DateTime.MaxValue;
            }
            return dateTime;
        }

        /// <summary>
        /// Select first record in table in database
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DateTime SelectDateTimeFirstRecordDecimal(string connectionString, string tableName)
        {
            // Decimal-seconds variant of SelectDateTimeFirstRecord: 3600.5 gives 2000-01-01
            // 01:00:00.500, and any failure gives DateTime.MaxValue.
            tableName = tableName.ShortenTableName();
            var dateTime = DateTime.MaxValue;
            try
            {
                using (var conn = new FbConnection(connectionString))
                {
                    conn.Open();
                    var cmd = new FbCommand("select min(RECORD_DATETIME) from " + tableName + ";", conn);
                    FbDataReader reader = null;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        if (reader.FieldCount > 0)
                        {
                            var dbValue = Convert.ToDouble(reader.GetDecimal(0));
                            var seconds = Convert.ToDouble(Math.Truncate(dbValue));
                            var ms = (dbValue - seconds) * 1000;
                            var dateTimeDb = new DateTime(2000, 1, 1).AddSeconds(seconds);
                            dateTimeDb = dateTimeDb.AddMilliseconds(ms);
                            dateTime = dateTimeDb;
                        }
                    }
                    catch
                    {
                        dateTime = DateTime.MaxValue;
                    }
                    finally
                    {
                        cmd.Dispose();
                        reader.Close();
                    }
                }
            }
            catch
            {
                dateTime = DateTime.MaxValue;
            }
            return dateTime;
        }

        /// <summary>
        /// Check if table exists in database
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static bool CheckIfTableExists(string connectionString, string tableName)
        {
            // Looks the name up in RDB$RELATIONS after shortening it. Returns true only if reading
            // the first column of a returned row succeeds; no row, or any other exception, gives
            // false.
            tableName = tableName.ShortenTableName();
            // Upper-cased because Firebird stores unquoted names in upper case in its system
            // tables, and the comparison is exact.
            tableName = tableName.ToUpper();
            bool exists;
            try
            {
                using (var conn = new FbConnection(connectionString))
                {
                    conn.Open();
                    var cmd = new FbCommand("SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = '" + tableName + "';", conn);
                    FbDataReader reader = null;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        var chars = new char[31];
                        // GetChars on column 0 serves as the check that a row was read; the 31
                        // characters are not used further.
                        reader.GetChars(0, 0, chars, 0, 31);
                        exists = true;
                    }
                    catch
                    {
                        exists = false;
                    }
                    finally
                    {
                        cmd.Dispose();
                        reader.Close();
                    }
                }
            }
            catch
            {
                exists = false;
            }
            return exists;
        }

        /// <summary>
        /// Creates the combined type and time indexes on the device tables and drops the old ones
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="device"></param>
        public static void CreateBetterIndex(string connectionString, IdentifyDevice device)
        {
            // Runs for G2 devices only. It creates composite I3_ indexes on (TYPE_VALUE or
            // RECORD_TYPE, RECORD_DATETIME) for the main, events, transients and flags tables. It
            // then drops the old I_ and I2_ indexes, plus I_ on the profile table. Non-G2 devices
            // are skipped silently, and failures are rethrown wrapped as Error occured.
            if (!PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType))
            {
                var tableName = device.DeviceType + "_" + device.Guid;
                tableName = tableName.ShortenTableName();
                tableName = tableName.ToUpper();
                var eventsTableName = device.DeviceType + "_E_" + device.Guid;
                eventsTableName = eventsTableName.ShortenTableName();
                eventsTableName = eventsTableName.ToUpper();
                var transientsTableName = device.DeviceType + "_T_" + device.Guid;
                transientsTableName = transientsTableName.ShortenTableName();
                transientsTableName = transientsTableName.ToUpper();
                var flagsTableName = device.DeviceType + "_F_" + device.Guid;
                flagsTableName = flagsTableName.ShortenTableName();
                flagsTableName = flagsTableName.ToUpper();
                var profileTableName = device.DeviceType + "_P_" + device.Guid;
                profileTableName = profileTableName.ShortenTableName();
                profileTableName = profileTableName.ToUpper();

                // Index names are I_, I2_ or I3_ in front of the upper-cased table name, matching
                // the exact names the block compares against RDB$INDICES.
                var tableIndex = "I_" + tableName;
                var tableIndex2 = "I2_" + tableName;
                var eventsIndex = "I_" + eventsTableName;
                var eventsIndex2 = "I2_" + eventsTableName;
                var transientsIndex = "I_" + transientsTableName;
                var transientsIndex2 = "I2_" + transientsTableName;
                var flagsIndex = "I_" + flagsTableName;
                var flagsIndex2 = "I2_" + flagsTableName;
                var profileIndex = "I_" + profileTableName;

                var tableIndex3 = "I3_" + tableName;
                var eventsIndex3 = "I3_" + eventsTableName;
                var transientsIndex3 = "I3_" + transientsTableName;
                var flagsIndex3 = "I3_" + flagsTableName;

                try
                {
                    using (var conn = new FbConnection(connectionString))
                    {
                        conn.Open();
                        // One EXECUTE BLOCK does all the work. Each create runs only if its I3_
                        // index is absent and its table exists, and each drop runs only if the old
                        // index exists, so a second run finds nothing to change. Creates come
                        // before drops in the block. Each DDL statement runs through EXECUTE
                        // STATEMENT with an autonomous transaction, so it commits on its own.
                        var queryString =
                            "EXECUTE BLOCK AS BEGIN " +
                            "IF(NOT EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + tableName + "' AND RDB$INDEX_NAME = '" + tableIndex3 + "') AND EXISTS(SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = '" + tableName + "')) THEN BEGIN EXECUTE STATEMENT 'create index " + tableIndex3 + " on " + tableName + " (TYPE_VALUE, RECORD_DATETIME)'  with autonomous transaction; END " +
                            "IF(NOT EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + eventsTableName + "' AND RDB$INDEX_NAME = '" + eventsIndex3 + "') AND EXISTS(SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = '" + eventsTableName + "')) THEN BEGIN EXECUTE STATEMENT 'create index " + eventsIndex3 + " on " + eventsTableName + " (RECORD_TYPE, RECORD_DATETIME)'  with autonomous transaction; END " +
                            "IF(NOT EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + transientsTableName + "' AND RDB$INDEX_NAME = '" + transientsIndex3 + "') AND EXISTS(SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = '" + transientsTableName + "')) THEN BEGIN EXECUTE STATEMENT 'create index " + transientsIndex3 + " on " + transientsTableName + " (RECORD_TYPE, RECORD_DATETIME)'  with autonomous transaction; END " +
                            "IF(NOT EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + flagsTableName + "' AND RDB$INDEX_NAME = '" + flagsIndex3 + "') AND EXISTS(SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE RDB$RELATION_NAME = '" + flagsTableName + "')) THEN BEGIN EXECUTE STATEMENT 'create index " + flagsIndex3 + " on " + flagsTableName + " (RECORD_TYPE, RECORD_DATETIME)'  with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + tableName + "' AND RDB$INDEX_NAME = '" + tableIndex + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + tableIndex + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + tableName + "' AND RDB$INDEX_NAME = '" + tableIndex2 + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + tableIndex2 + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + eventsTableName + "' AND RDB$INDEX_NAME = '" + eventsIndex + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + eventsIndex + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + eventsTableName + "' AND RDB$INDEX_NAME = '" + eventsIndex2 + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + eventsIndex2 + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + transientsTableName + "' AND RDB$INDEX_NAME = '" + transientsIndex + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + transientsIndex + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + transientsTableName + "' AND RDB$INDEX_NAME = '" + transientsIndex2 + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + transientsIndex2 + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + flagsTableName + "' AND RDB$INDEX_NAME = '" + flagsIndex + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + flagsIndex + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + flagsTableName + "' AND RDB$INDEX_NAME = '" + flagsIndex2 + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + flagsIndex2 + "' with autonomous transaction; END " +
                            "IF(EXISTS(SELECT RDB$INDEX_NAME FROM RDB$INDICES WHERE RDB$RELATION_NAME = '" + profileTableName + "' AND RDB$INDEX_NAME = '" + profileIndex + "')) THEN BEGIN EXECUTE STATEMENT 'drop index " + profileIndex + "' with autonomous transaction; END " +
                            "END";
                        // ExecuteNonQuery runs the whole block in one round trip; rowsAffected is
                        // not used.
                        var cmd = new FbCommand(queryString, conn);

                        try
                        {
                            int rowsAffected = cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error occured", ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the inner and outer levels are both wrapped, so the caller
                    // may see an Error occured exception inside another.
                    throw new Exception("Error occured", ex);
                }
            }
        }

        /// <summary>
        /// Check if old indexes are still present, so the better ones are needed
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool CheckIfBetterIndexesAreNeeded(string connectionString)
        {
            // Returns true when RDB$INDICES holds any index whose name matches the LIKE pattern
            // %I2_%, the prefix of indexes that CreateBetterIndex drops. Any failure gives false.
            bool exists;
            try
            {
                using (var conn = new FbConnection(connectionString))
                {
                    conn.Open();
                    // count(*) always returns one row, so reading column 0 as Int32 gives the
                    // number of matches.
                    var cmd = new FbCommand("SELECT count(*) FROM RDB$INDICES where RDB$INDEX_NAME like '%I2_%';", conn);
                    FbDataReader reader = null;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        var num = reader.GetInt32(0);
                        exists = num > 0;
                    }
                    catch
                    {
                        exists = false;
                    }
                    finally
                    {
                        cmd.Dispose();
                        reader.Close();
                    }
                }
            }
            catch
            {
                exists = false;
            }
            return exists;
        }

        #endregion Utility functions

        /// <summary>
        /// Runs for G2 devices only. It makes sure the profile table has NEW_NAME and DELETED,
        /// deletes every row tagged with profileId from nine data tables, and marks the profile row
        /// DELETED = '1' instead of deleting it. Non-G2 devices are skipped.
        /// </summary>
        public static void DeleteProfileFromDatabase(string connectionString, IdentifyDevice device, int profileId)
        {
            if (!PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType))
            {
                // Must run first, because the UPDATE below sets DELETED, a column this call adds
                // when it is missing.
                AddColumnsToProfileTable(connectionString, device);
                var profileTableName = device.DeviceType + "_P_" + device.Guid;
                profileTableName = profileTableName.ShortenTableName().ToUpper();
                // Nine data tables, including the _ED_, _TD_ and _RD_ tables that the readers in
                // this class never query.
                var tableNames = new[]
                                     {
                                         device.DeviceType + "_" + device.Guid,
                                         device.DeviceType + "_E_" + device.Guid,
                                         device.DeviceType + "_ED_" + device.Guid,
                                         device.DeviceType + "_T_" + device.Guid,
                                         device.DeviceType + "_TD_" + device.Guid,
                                         device.DeviceType + "_F_" + device.Guid,
                                         device.DeviceType + "_R_" + device.Guid,
                                         device.DeviceType + "_RD_" + device.Guid,
                                         device.DeviceType + "_W_" + device.Guid,
                                     };
                for (var i = 0; i < tableNames.Length; i++)
                {
                    // Each name is shortened and upper-cased, like the profile table name.
                    tableNames[i] = tableNames[i].ShortenTableName().ToUpper();
                }
                try
                {
                    using (var conn = new FbConnection(connectionString))
                    {
                        conn.Open();
                        // All deletes and the update run as one EXECUTE BLOCK statement, so if any
                        // table is missing or any delete fails, the whole block fails together.
                        var queryString = "EXECUTE BLOCK AS BEGIN ";
                        for (int i = 0; i < tableNames.Length; i++)
                        {
                            queryString += "DELETE FROM " + tableNames[i] + " WHERE PROFILE = " + profileId + "; ";
                        }
                        // The profile row is kept and flagged, so readers of the _P_ table still
                        // see it, with DELETED set.
                        queryString += "UPDATE " + profileTableName + " SET DELETED = '1' WHERE ID = " + profileId + "; " + "END;";
                        var cmd = new FbCommand(queryString, conn);

                        try
                        {
                            int rowsAffected = cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error occured", ex);
                        }
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception("Error occured", ex);
                }
            }
        }
        

        /// <summary>
        /// Runs for G2 devices only. It makes sure the extra profile columns exist, then stores
        /// newName in NEW_NAME of the profile row whose ID is profileId. Non-G2 devices are
        /// skipped.
        /// </summary>
        public static void RenameProfileInDatabase(string connectionString, IdentifyDevice device, int profileId, string newName)
        {
            if (!PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType))
            {
                // Guarantees that NEW_NAME exists before the UPDATE refers to it.
                AddColumnsToProfileTable(connectionString, device);
                var profileTableName = device.DeviceType + "_P_" + device.Guid;
                profileTableName = profileTableName.ShortenTableName().ToUpper();
                try
                {
                    using (var conn = new FbConnection(connectionString))
                    {
                        conn.Open();
                        // A null name becomes empty, and each single quote is doubled for the SQL
                        // literal. Example: the text A'B is sent as A''B and stored as A'B.
                        var safeName = (newName ?? string.Empty).Replace("'", "''");
                        var queryString = "EXECUTE BLOCK AS BEGIN ";
                        // profileId is written in as a number, and no row changes when no profile
                        // has that ID.
                        queryString += "UPDATE " + profileTableName + " SET NEW_NAME = '" + safeName + "' WHERE ID = " + profileId + "; " + "END;";
                        var cmd = new FbCommand(queryString, conn);

                        try
                        {
                            int rowsAffected = cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error occured", ex);
                        }
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception("Error occured", ex);
                }
            }
        }

        /// <summary>
        /// Runs for G2 devices only. It adds NEW_NAME (VARCHAR(100), default empty) and DELETED
        /// (CHAR(1), default '0') to the _P_ table when RDB$RELATION_FIELDS shows they are missing.
        /// Because each add is guarded, it can run before every rename or delete.
        /// </summary>
        public static void AddColumnsToProfileTable(string connectionString, IdentifyDevice device)
        {
            if (!PMS.Utilities.DeviceTypeIsNotG2(device.DeviceType))
            {
                var profileTableName = device.DeviceType + "_P_" + device.Guid;
                profileTableName = profileTableName.ShortenTableName().ToUpper();
                try
                {
                    using (var conn = new FbConnection(connectionString))
                    {
                        conn.Open();
                        var queryString = "EXECUTE BLOCK AS BEGIN ";
                        // Inside the EXECUTE STATEMENT text, the quotes are doubled: '''' becomes
                        // the empty default '', and ''0'' becomes '0'. The ALTER runs in an
                        // autonomous transaction and commits on its own.
                        queryString += "IF(NOT EXISTS(SELECT 1 FROM RDB$RELATION_FIELDS rf WHERE rf.RDB$RELATION_NAME = '" + profileTableName + "' AND rf.RDB$FIELD_NAME = 'NEW_NAME')) THEN BEGIN EXECUTE STATEMENT 'ALTER TABLE " + profileTableName + " ADD NEW_NAME VARCHAR(100) DEFAULT '''' NOT NULL' with autonomous transaction; END ";
                        // DELETED is checked and added separately from NEW_NAME, so a table that
                        // has only one of the two columns gets the other.
                        queryString += "IF(NOT EXISTS(SELECT 1 FROM RDB$RELATION_FIELDS rf WHERE rf.RDB$RELATION_NAME = '" + profileTableName + "' AND rf.RDB$FIELD_NAME = 'DELETED')) THEN BEGIN EXECUTE STATEMENT 'ALTER TABLE " + profileTableName + " ADD DELETED CHAR(1) DEFAULT ''0'' NOT NULL' with autonomous transaction; END ";
                        queryString += " END;";
                        var cmd = new FbCommand(queryString, conn);

                        try
                        {
                            int rowsAffected = cmd.ExecuteNonQuery();
                            cmd.Dispose();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Error occured", ex);
                        }
                    }
                }
                catch (FbException ex)
                {
                    throw new Exception("Error occured", ex);
                }
            }
        }        
    }
}
