/*
 * Replaces a Firebird database file with a fresh copy of a template and seeds the new file from
 * the old one. CreateNewDatabaseFile reads the current file's path from the ConnectStringSQL
 * setting, moves that file aside, copies the template into its place and returns a connection
 * string for the moved file. CreateSqlTablesFromOldDatabase and CreateSqlTables build the tables
 * for each device; the first also copies each table's newest row and its old generator values for
 * PLA34, PLA44 and PLA404. WriteConfigDataSet stores the device configuration and can log date
 * ranges to a history XML file. CopyDataBetweenDatabases writes per-table filters to a def file
 * and runs an external fbcopy batch file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Configuration;


namespace PMS.DatabaseManager
{
    /// <summary>
    /// Создние новой базы данных на основе старой
    /// </summary>
    static class NewDatabaseCreator
    {

        /// <summary>
        /// This is read once, when the class is first used. Later changes to the path are not
        /// picked up.
        /// </summary>
        private static readonly String HistoryDsPath = Utilities.PmsDsHistoryPath;

        /// <summary>
        /// Перемещает текущую бд в указанное расположение и создает на ее месте новую бд на основе шаблона
        /// </summary>
        /// <param name="newPathToOld">Куда переместить текущую бд</param>
        /// <returns>Строка подключения к перемещенной бд</returns>
        public static String CreateNewDatabaseFile(String newPathToOld)
        {
            // Получаем путь к старой бд.
            string oldPath = GetCurrentDatabasePath();
            // Перемещаем текущую бд
            File.Move(oldPath, newPathToOld);
            // Путь к бд-шаблону, находящемуся в папке с данными программы.
            string pathToTemplate = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"JALVIRIA_PMS\Templates", "DB_PMS.FDB");
            // Копирование базы-шаблона в целевое местоположение
            File.Copy(pathToTemplate, oldPath);

            // Строка подключения к перемещенной бд.
            string newConnString = GetConnStringForSpecifiedPath(newPathToOld);

            // The returned string names the moved file. The ConnectStringSQL setting still names
            // oldPath, which now holds the empty template. The move has to come before the copy,
            // because File.Copy without overwrite throws when its target exists. File.Move also
            // throws if newPathToOld already exists. If the template copy throws, the database has
            // already been moved and stays at newPathToOld.
            return newConnString;
        }

        /// <summary>
        /// Создает бд в указанном расположении на основе шаблона. Прежде чем использовать проверить нет ли уже такого файла.
        /// </summary>
        /// <param name="path">Полный путь к файлу</param>
        /// <returns>строка подключения к созданной базе данных</returns>
        public static String CreateNewDatabaseFileOnSpecifiedLocation(String path)
        {
            // This is the same template location that CreateNewDatabaseFile uses: a fixed
            // subfolder of the machine-wide CommonApplicationData folder, whatever folder the
            // program runs from. If the template file is absent, File.Copy throws
            // FileNotFoundException and nothing is created.
            string pathToTemplate = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"JALVIRIA_PMS\Templates", "DB_PMS.FDB");
            // File.Copy without overwrite throws IOException if `path` already exists, so the
            // caller has to check first.
            File.Copy(pathToTemplate, path);
            // The result is the configured connection string with only its data-source value
            // replaced by path. The user, password and other settings therefore come from the
            // configuration file at Server.ConfigPath.
            return GetConnStringForSpecifiedPath(path);
        }

        /// <summary>
        /// Получает путь к текущей бд.
        /// </summary>
        /// <returns>Путь к текущей бд.</returns>
        public static String GetCurrentDatabasePath()
        {
            // The settings are read from the file named by Server.ConfigPath, opened as a mapped
            // configuration, not from this program's own configuration file. The file is reopened
            // on every call, so later edits to it take effect on the next call.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = Server.ConfigPath;

            // ConfigurationUserLevel.None opens only the mapped file, with no per-user roaming or
            // local overrides layered over it.
            System.Configuration.Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

            string connectionString = Utilities.GetAppSetting(configuration, "ConnectStringSQL");
            // The code expects at least three ';'-separated parameters. With fewer, indexing
            // connectionParams[2] throws IndexOutOfRangeException. Parameters are counted by
            // position, so inserting a parameter before the data source in the configuration makes
            // both this method and GetConnStringForSpecifiedPath read the wrong one.
            string[] connectionParams = connectionString.Split(';');
            // The third ';'-separated parameter is assumed to be the data source in key=value
            // form. For example, "User=a;Password=b;Database=C:\db.fdb" gives "C:\db.fdb". Only
            // the text between the first and second '=' is returned.
            string[] dataSource = connectionParams[2].Split('=');
            
            // If the third parameter contains no '=', dataSource has a single element and this
            // index throws IndexOutOfRangeException. Spaces are not trimmed, so "Database =
            // C:\db.fdb" returns " C:\db.fdb" with a leading space, and File.Move and File.Copy
            // then get that string as their path.
            return dataSource[1];
        }

        /// <summary>
        /// Builds a string equal to the configured ConnectStringSQL except that the value of its
        /// third parameter is path. It parses the configuration the same way as
        /// GetCurrentDatabasePath, so both depend on the data source being parameter 2. The new
        /// string is only returned; nothing is written back to the configuration file.
        /// </summary>
        private static String GetConnStringForSpecifiedPath(String path)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = Server.ConfigPath;

            System.Configuration.Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

            string connectionString = Utilities.GetAppSetting(configuration, "ConnectStringSQL");
            // Split keeps empty entries, so a trailing ';' yields an empty last element that the
            // rejoin loop restores. "a;b;Database=x;" comes back as "a;b;Database=y;" with the
            // same trailing separator.
            string[] connectionParams = connectionString.Split(';');
            // This is the same parameter position that GetCurrentDatabasePath reads, so the path
            // that method returns and the one replaced here come from the same setting.
            string[] dataSource = connectionParams[2].Split('=');

            // Only the value part is replaced. The key and any further '='-separated pieces are
            // rejoined unchanged, so "Database=C:\db.fdb" becomes "Database=" + path.
            dataSource[1] = path;
            string buff = "";
            // Element 0, the key, is written bare, and every later element is prefixed with '='.
            // With dataSource = ["Database", "D:\arch.fdb"], buff becomes "Database=D:\arch.fdb".
            for (int i = 0; i < dataSource.Length; i++)
            {
                if (i == 0)
                    buff += dataSource[i];
                else
                    buff += "=" + dataSource[i];
            }

            // Putting buff back into the split array lets the second loop rebuild the whole string
            // with the new data source in its original position.
            connectionParams[2] = buff;
            // connectionString is reused for the output. The configured value is not needed after
            // the split.
            connectionString = "";

            // The other parameters are rejoined in their original order. Only parameter 2 changes.
            for (int i = 0; i < connectionParams.Length; i++)
            {
                // The first parameter gets no leading separator and each later one is prefixed
                // with ';', so n elements produce n−1 separators and the original layout is
                // restored.
                if (i == 0)
                    connectionString += connectionParams[i];
                else
                    connectionString += ";" + connectionParams[i];
            }

            // Example: "User=u;Charset=c;Database=C:\old.fdb" with path "D:\arch.fdb" returns
            // "User=u;Charset=c;Database=D:\arch.fdb".
            return connectionString;
        }
        
        /// <summary>
        /// Create tables for each devise from last values of old database.
        /// </summary>
        /// <param name="srv">srv</param>
        /// <param name="connectionStringToOld">connectionStringToOld</param>
        /// <param name="connectionString">connectionString</param>
        /// <param name="dsServer">dsServer</param>
        /// <returns>Errors</returns>
        public static IEnumerable<string> CreateSqlTablesFromOldDatabase(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, PMSdsServer dsServer)
        {
            // Errors are collected rather than thrown, so one failing device does not stop the
            // rest, and the caller receives all messages together. The list is filled eagerly, so
            // all table work is finished before the method returns, not deferred until the result
            // is enumerated.
            List<string> errors = new List<string>();
            // Each row is cast to the typed DataTableDevicesRow, but its fields are read through
            // the untyped indexer by column name. DBNull in TYPE_DEVICE or GUID makes the string
            // cast throw InvalidCastException outside any try, which ends the whole loop.
            foreach (PMSdsServer.DataTableDevicesRow row in dsServer.Tables["DataTableDevices"].Rows)
            {

                // The column holds the enum member's name as text. Enum.Parse below compares it
                // case-sensitively, so "pla44" does not match PLA44.
                string str = (string)row["TYPE_DEVICE"];
                // The GUID text becomes part of every table and generator name for this device,
                // such as TYPE_GUID and G_TYPE_0_GUID in the copy helpers, so it is passed
                // unchanged to each call.
                string str2 = (string)row["GUID"];
                // Enum.Parse sits outside the per-device try. An unknown TYPE_DEVICE string throws
                // out of the method, and the remaining devices are not processed.
                TYPE_DEVICE tYPE_DEVICE = (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), str);
                // Enum members without a case here pass through the switch silently: no tables are
                // created and no error message is added.
                switch (tYPE_DEVICE)
                {

                    // PLA33 gets table creation only. The CopyLastRecord helpers have switch cases
                    // for PLA44, PLA34 and PLA404 only, so no PLA33 rows reach the new database.
                    case TYPE_DEVICE.PLA33:
                        {
                            try
                            {
                                // PLA33, FCR, GCR and ICR only get their tables created; no last
                                // records are carried over. Here the connection string argument is
                                // null, while CreateSqlTables passes one.
                                srv.Pla33CreateTables(tYPE_DEVICE, str2, null);
                            }
                            catch (Exception exception)
                            {
                                // Failures are collected, one message per failed device, and the
                                // loop goes on with the next device.
                                errors.Add("NewDatabaseCreator.CSTFOD PLA33 " + exception.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.PLA44:
                        {
                            // Создание таблиц в новой бд
                            try
                            {
                                // The tables are created first because the CopyLastRecord helpers
                                // insert straight into the new device tables and pass generator
                                // values for them.
                                srv.Pla44CreateTables(tYPE_DEVICE, str2, null);
                                // Table creation and record copy share one try. A failure in
                                // either one gives the same PLA44 message, and any steps after the
                                // failing one are skipped.
                                CopyLastRecords(srv, connectionStringToOld, connectionString, tYPE_DEVICE, str2);
                            }
                            catch (Exception exception2)
                            {
                                // The message carries the prefix CSTFOD and the device type but
                                // not the GUID. Two failing PLA44 devices therefore produce
                                // messages that differ only in the exception text.
                                errors.Add("NewDatabaseCreator.CSTFOD PLA44 " + exception2.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.PLA34:
                        {

                            try
                            {
                                // PLA34 follows the same create-then-copy order as PLA44.
                                // CopyLastRecords picks the PLA34 record classes and insert
                                // methods from tYPE_DEVICE.
                                srv.Pla34CreateTables(tYPE_DEVICE, str2, null);
                                CopyLastRecords(srv, connectionStringToOld, connectionString, tYPE_DEVICE, str2);
                            }
                            catch (Exception exception3)
                            {
                                errors.Add("NewDatabaseCreator.CSTFOD PLA34 " + exception3.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.PLA404:
                        {
                            try
                            {
                                // PLA404 also copies its last records. Its value rows go through
                                // BatchInsertV1_0_10 in CopyLastRecordValues.
                                srv.Pla404CreateTables(tYPE_DEVICE, str2, null);
                                CopyLastRecords(srv, connectionStringToOld, connectionString, tYPE_DEVICE, str2);
                            }
                            catch (Exception exception4)
                            {
                                errors.Add("NewDatabaseCreator.CSTFOD PLA404 " + exception4.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.FCR:
                        {
                            // Создание таблиц в новой бд
                            try
                            {
                                // FCR, like GCR, ICR and PLA33, gets tables only, so the new
                                // database starts with no rows for these devices.
                                srv.FcrCreateTables(tYPE_DEVICE, str2, null);
                            }
                            catch (Exception exception5)
                            {
                                errors.Add("NewDatabaseCreator.CSTFOD FCR " + exception5.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.GCR:
                        {
                            // Создание таблиц в новой бд
                            try
                            {
                                srv.GcrCreateTables(tYPE_DEVICE, str2, null);
                            }
                            catch (Exception exception6)
                            {
                                errors.Add("NewDatabaseCreator.CSTFOD GCR " + exception6.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.ICR:
                        {
                            // Создание таблиц в новой бд
                            try
                            {
                                srv.IcrCreateTables(tYPE_DEVICE, str2, null);
                            }
                            catch (Exception exception7)
                            {
                                errors.Add("NewDatabaseCreator.CSTFOD ICR " + exception7.Message);
                            }
                        }
                        break;
                }

            }

            // An empty list means every device that matched a case was handled without an
            // exception.
            return errors;
        }


        /// <summary>
        /// Create tables for each devise.
        /// </summary>
        /// <param name="connectionString">connectionString</param>
        /// <param name="dsServer">dsServer</param>
        /// <param name="srv">srv</param>
        /// <returns>Errors</returns>
        public static IEnumerable<string> CreateSqlTables(String connectionString, PMSdsServer dsServer, AbstractRemoteServer srv)
        {
            // This is the same device loop as in CreateSqlTablesFromOldDatabase, but it only
            // creates tables and passes the given connectionString to each CreateTables call
            // instead of null. No rows are copied.
            List<string> errors = new List<string>();
            foreach (PMSdsServer.DataTableDevicesRow row in dsServer.Tables["DataTableDevices"].Rows)
            {

                string str = (string)row["TYPE_DEVICE"];
                string str2 = (string)row["GUID"];
                // An unknown TYPE_DEVICE text makes Enum.Parse throw ArgumentException here,
                // outside the per-device try. The exception leaves the method, and the messages
                // gathered so far are not returned.
                TYPE_DEVICE tYPE_DEVICE = (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), str);
                switch (tYPE_DEVICE)
                {

                    case TYPE_DEVICE.PLA33:
                        {
                            try
                            {
                                srv.Pla33CreateTables(tYPE_DEVICE, str2, connectionString);
                            }
                            catch (Exception exception)
                            {
                                // These messages use the prefix CST instead of CSTFOD, so a caller
                                // can tell which of the two methods produced them.
                                errors.Add("NewDatabaseCreator.CST PLA33 " + exception.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.PLA44:
                        {
                            try
                            {
                                srv.Pla44CreateTables(tYPE_DEVICE, str2, connectionString);
                            }
                            catch (Exception exception2)
                            {
                                errors.Add("NewDatabaseCreator.CST PLA44 " + exception2.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.PLA34:
                        {

                            try
                            {
                                srv.Pla34CreateTables(tYPE_DEVICE, str2, connectionString);
                            }
                            catch (Exception exception3)
                            {
                                errors.Add("NewDatabaseCreator.CST PLA34 " + exception3.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.PLA404:
                        {
                            try
                            {
                                srv.Pla404CreateTables(tYPE_DEVICE, str2, connectionString);
                            }
                            catch (Exception exception4)
                            {
                                errors.Add("NewDatabaseCreator.CST PLA404 " + exception4.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.FCR:
                        {
                            try
                            {
                                srv.FcrCreateTables(tYPE_DEVICE, str2, connectionString);
                            }
                            catch (Exception exception5)
                            {
                                errors.Add("NewDatabaseCreator.CST FCR " + exception5.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.GCR:
                        {
                            try
                            {
                                srv.GcrCreateTables(tYPE_DEVICE, str2, connectionString);
                            }
                            catch (Exception exception6)
                            {
                                errors.Add("NewDatabaseCreator.CST GCR " + exception6.Message);
                            }
                        }
                        break;
                    case TYPE_DEVICE.ICR:
                        {
                            try
                            {
                                srv.IcrCreateTables(tYPE_DEVICE, str2, connectionString);
                            }
                            catch (Exception exception7)
                            {
                                errors.Add("NewDatabaseCreator.CST ICR " + exception7.Message);
                            }
                        }
                        break;
                }

            }
            // The list is fully built before it is returned. It is empty when every device that
            // matched a case succeeded.
            return errors;
        }

        /// <summary>
        /// Write config dataset to new database
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="ds">dataset</param>
        /// <param name="setMinMax">false to use setting from ds</param>
        public static void WriteConfigDataSet(String connectionString, PMSdsServer ds, bool setMinMax = true)
        {
            // Max and min Dates
            PMSdsServer d = (PMSdsServer)ds.Copy();
            // ds itself is never changed, because the settings row is added to the copy d. With
            // setMinMax false, the history file is not touched and d is stored as a plain copy of
            // ds, keeping any settings rows ds already has.
            if (setMinMax)
            {
                // The extremes start inverted so the first real timestamp replaces them. With no
                // devices, the settings row gets MaxValue as min and MinValue as max.
                DateTime min = DateTime.MaxValue;
                DateTime max = DateTime.MinValue;
                // The history dataset is loaded from HistoryDsPath and saved back to it. Each call
                // appends one row per device, so recording the same database twice leaves two rows
                // per device in the file.
                PmsDsHistory h = new PmsDsHistory();
                // Existing history rows are kept. New rows are appended and the whole file is
                // rewritten below.
                if (File.Exists(HistoryDsPath))
                {
                    // ReadXml fills the empty dataset from the file. If the file does not exist,
                    // the history starts empty and is created by WriteXml below.
                    h.ReadXml(HistoryDsPath);
                }
                // Devices are taken from the copy d in row order. Each device's range is measured
                // in the database named by connectionString, which is also written into its
                // history row.
                foreach (PMSdsServer.DataTableDevicesRow dev in d.DataTableDevices)
                {

                    // Find and set Min and Max
                    DateTime tmp;
                    // prevMin and prevMax hold the range of all earlier devices, while min and max
                    // are reset to measure this device alone. Example: device A spans day 1 to day
                    // 5 and device B spans day 0 to day 3. B gets its own history row [0, 3], and
                    // the merge then gives min day 0 (from B) and max day 5 (from A).
                    DateTime prevMin = min, prevMax = max;
                    min = DateTime.MaxValue;
                    max = DateTime.MinValue;
                    // Matching is done on the type name string, so each label here must equal the
                    // stored TYPE_DEVICE text.
                    switch (dev.TYPE_DEVICE)
                    {
                        // The labels must match the stored text exactly. Any other text leaves min
                        // at MaxValue and max at MinValue for that device's history row, and the
                        // merge then keeps the earlier range unchanged.
                        case "PLA33":
                            // For PLA33 the first and last times come from the main, _F_ and _P_
                            // tables, all through the non-decimal queries. GetDefPartForDevice
                            // likewise filters every PLA33 table with the date condition.
                            tmp = SinksSQL.SelectDateTimeFirstRecord(connectionString, dev.TYPE_DEVICE + "_" + dev.GUID);
                            if (min > tmp) min = tmp;
                            tmp = SinksSQL.SelectDateTimeFirstRecord(connectionString, dev.TYPE_DEVICE + "_F_" + dev.GUID);
                            if (min > tmp) min = tmp;
                            tmp = SinksSQL.SelectDateTimeFirstRecord(connectionString, dev.TYPE_DEVICE + "_P_" + dev.GUID);
                            if (min > tmp) min = tmp;

                            tmp = SinksSQL.SelectDateTimeLastRecord(connectionString, dev.TYPE_DEVICE + "_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            tmp = SinksSQL.SelectDateTimeLastRecord(connectionString, dev.TYPE_DEVICE + "_F_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            tmp = SinksSQL.SelectDateTimeLastRecord(connectionString, dev.TYPE_DEVICE + "_P_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            break;
                        // This group reads five tables per device. The _P_, _ED_, _TD_ and _R_
                        // tables are not queried, so their records do not widen the range.
                        case "PLA34":
                        case "PLA44":
                        case "PLA04":
                        case "PLA404":
                            tmp = SinksSQL.SelectDateTimeFirstRecord(connectionString, dev.TYPE_DEVICE + "_" + dev.GUID);
                            if (min > tmp) min = tmp;
                            tmp = SinksSQL.SelectDateTimeFirstRecord(connectionString, dev.TYPE_DEVICE + "_W_" + dev.GUID);
                            if (min > tmp) min = tmp;
                            // The _F_, _E_ and _T_ tables hold decimal-second timestamps, hence
                            // the Decimal variants of the queries.
                            tmp = SinksSQL.SelectDateTimeFirstRecordDecimal(connectionString, dev.TYPE_DEVICE + "_F_" + dev.GUID);
                            if (min > tmp) min = tmp;
                            tmp = SinksSQL.SelectDateTimeFirstRecordDecimal(connectionString, dev.TYPE_DEVICE + "_E_" + dev.GUID);
                            if (min > tmp) min = tmp;
                            tmp = SinksSQL.SelectDateTimeFirstRecordDecimal(connectionString, dev.TYPE_DEVICE + "_T_" + dev.GUID);
                            if (min > tmp) min = tmp;

                            tmp = SinksSQL.SelectDateTimeLastRecord(connectionString, dev.TYPE_DEVICE + "_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            tmp = SinksSQL.SelectDateTimeLastRecord(connectionString, dev.TYPE_DEVICE + "_W_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            tmp = SinksSQL.SelectDateTimeLastRecordDecimal(connectionString, dev.TYPE_DEVICE + "_F_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            tmp = SinksSQL.SelectDateTimeLastRecordDecimal(connectionString, dev.TYPE_DEVICE + "_E_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            tmp = SinksSQL.SelectDateTimeLastRecordDecimal(connectionString, dev.TYPE_DEVICE + "_T_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            break;
                        // The FCR, GCR and ICR types have a single TYPE_GUID table, so that table
                        // gives both ends of the range.
                        case "FCR":
                        case "GCR":
                        case "ICR":
                            tmp = SinksSQL.SelectDateTimeFirstRecord(connectionString, dev.TYPE_DEVICE + "_" + dev.GUID);
                            if (min > tmp) min = tmp;

                            tmp = SinksSQL.SelectDateTimeLastRecord(connectionString, dev.TYPE_DEVICE + "_" + dev.GUID);
                            if (max < tmp) max = tmp;
                            break;

                    }

                    // min and max hold this device's range here; they are merged into the
                    // overall range right after the history row is added.
                    h.Devices.AddDevicesRow(dev.GUID, dev.TYPE_DEVICE, connectionString, min, max);
                    // Merging after AddDevicesRow lets the history row keep the device's own
                    // range, while min and max become the range over all devices processed so far.
                    if (prevMin < min) min = prevMin;
                    if (prevMax > max) max = prevMax;

                }

                // The file is rewritten with the old and new rows before the settings row is
                // added. It is written even when d has no devices.
                h.WriteXml(HistoryDsPath);
                // The row values are given by position: the overall min first, then the overall
                // max.
                d.DataTableSettings.Rows.Add(new Object[] { min, max });
            }


            // Create new table
            SinksSQL.CreateTableConfig(connectionString);

            // Insert
            
            byte[] bytemas = SinksConfigure.ConvertDataSetToBytes(d);
            // The whole dataset, including any new settings row, is stored as one binary entry
            // under this name.
            SinksSQL.Insert2TableConfig(connectionString, "pms_ds_config.xml", bytemas);
        }

        /// <summary>
        /// Copy records between two databases. Using FBCOPY tool.
        /// </summary>
        /// <param name="pathToOriginalDatabase">Path to original database</param>
        /// <param name="pathToDestinationDatabase">Path to destination database</param>
        /// <param name="devices">Devices to copy</param>
        /// <param name="from">From date</param>
        /// <param name="to">To date</param>
        /// <param name="originalConnectionString">Original database connection string</param>
        public static void CopyDataBetweenDatabases(String pathToOriginalDatabase, String pathToDestinationDatabase,
            Dictionary<String, TYPE_DEVICE> devices, DateTime from, DateTime to, String originalConnectionString)
        {
            // Create temporary def file
            String pathToTemporary = Path.Combine(
                Path.GetTempPath(),
                "tmp.def");
            // The def file has a fixed name in the temp folder and is overwritten on every call.
            using (StreamWriter writer = new StreamWriter(pathToTemporary))
            {
                // Keys are device GUIDs and values are their types. Each pair adds its def lines
                // in dictionary enumeration order. An empty dictionary leaves an empty def file,
                // and the tool is still started below.
                foreach (var pair in devices)
                {
                    // Filters and BLOB id ranges are computed per device by querying the source
                    // database before fbcopy runs. Leaving the using block disposes the writer,
                    // which flushes and closes the file; this has to happen before fbcopy opens
                    // it.
                    writer.Write(GetDefPartForDevice(pair.Key, pair.Value, from, to, originalConnectionString));
                }
            }

            // Get path to FBcopy
            String path = (String)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\JALVIRIA\PMS service\Settings", "InstallPath", null);
            // Without the InstallPath registry value nothing is copied and no error is raised. The
            // def file is left in the temp folder.
            if (path != null)
            {
                // The process runs the batch file from the install folder and passes it the full
                // path of fbcopy.exe as its first argument.
                var fbcopy = new System.Diagnostics.Process();
                fbcopy.StartInfo.FileName = Path.Combine(path, "fbcopy.bat");
                // The login is the one of the configured connection string.
                var login = new FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder(originalConnectionString);
                // Argument order: executable path, source as user:password@localhost:path,
                // destination in the same form, then the def file path, each in quotes. With
                // UserID u, password pw and source C:\a.fdb, the second argument is
                // "u:pw@localhost:C:\a.fdb". Both databases are reached through the local server
                // with the one login.
                fbcopy.StartInfo.Arguments = String.Format("\"{0}\" \"{4}:{5}@localhost:{1}\" \"{4}:{5}@localhost:{2}\" \"{3}\"",
                    Path.Combine(path, "fbcopy.exe"),
                    pathToOriginalDatabase, pathToDestinationDatabase,
                    pathToTemporary, login.UserID, login.Password);
                fbcopy.StartInfo.CreateNoWindow = true;
                fbcopy.Start();
                // This blocks until the batch file exits. The exit code is not read.
                fbcopy.WaitForExit();
            }
        }

        /// <summary>
        /// Builds the def-file lines for one device, one line per table, each with a column list
        /// and an optional where clause. Clauses take one of two forms: a date comparison for
        /// DateTime columns or a numeric comparison in seconds for decimal-second columns. For
        /// PLA34, PLA44 and PLA404, the BLOB tables get an ID_FILEDATA range looked up through
        /// connectionString.
        /// </summary>
        private static String GetDefPartForDevice(String guid, TYPE_DEVICE typeDevice, DateTime from, DateTime to, String connectionString)
        {
            // timeCondition is used for tables whose RECORD_DATETIME is a DateTime: the main,
            // energy and profile tables, and every PLA33, FCR, GCR and ICR table.
            String timeCondition = String.Empty;
            // secondCondition gets the same bounds as timeCondition, written as seconds after the
            // reference date, for the _F_, _E_ and _T_ tables of PLA34, PLA44 and PLA404.
            String secondCondition = String.Empty;
            // DateTime.MinValue for `from` and DateTime.MaxValue for `to` mean "no bound". If both
            // are unbounded, both conditions stay empty.
            if (from > DateTime.MinValue)
            {
                // The cast compares calendar dates only, so every record on the `from` day counts,
                // whatever its time. The invariant MM/dd/yyyy format keeps the literal the same on
                // every machine culture.
                timeCondition = "where cast(RECORD_DATETIME as date) >= cast('" + from.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' as date)";
                // Flag, event and transient tables keep RECORD_DATETIME as decimal seconds since
                // 2000-01-01, so this filter is numeric. For example, from = 2000-01-02 00:00
                // gives 86400, and from = 2000-01-01 12:00 gives 43200.
                secondCondition = "where RECORD_DATETIME >= " + from.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
            }
            // A `to` of DateTime.MaxValue adds no upper bound. Any other value adds one, compared
            // by calendar day in timeCondition and by second in secondCondition.
            if (to < DateTime.MaxValue)
            {
                // `to` is the only bound, so the clause must open with "where" rather than "and".
                if (String.IsNullOrEmpty(timeCondition))
                {
                    // Example with only `to` set, one day after the reference date: timeCondition
                    // becomes a "<=" date comparison and secondCondition becomes "where
                    // RECORD_DATETIME <= 86400".
                    timeCondition = "where cast(RECORD_DATETIME as date) <= cast('" + to.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' as date)";
                    secondCondition = "where RECORD_DATETIME <= " + to.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                }
                else
                {
                    // With both bounds set, each clause reads "where … >= … and … <= …", so a
                    // single def line carries the whole window.
                    timeCondition += " and cast(RECORD_DATETIME as date) <= cast('" + to.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' as date)";
                    secondCondition += " and RECORD_DATETIME <= " + to.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
                }
            }
            // Table prefixes are built from the enum member name via ToString, for example PLA34_
            // followed by the GUID. The PLA404 case swaps this prefix before it returns.
            switch (typeDevice)
            {
                // These three types have one table each, copied with ID, RECORD_DATETIME and B_REC
                // and filtered by date.
                case TYPE_DEVICE.FCR:
                case TYPE_DEVICE.GCR:
                case TYPE_DEVICE.ICR:
                    // Each def line has the form table:columns::condition and ends with a newline.
                    // An empty condition copies the whole table.
                    return typeDevice + "_" + guid + ":ID,RECORD_DATETIME,B_REC::" + timeCondition + Environment.NewLine;
                case TYPE_DEVICE.PLA33:
                    // PLA33 copies three tables, all filtered with timeCondition. Its _P_ table
                    // names six energy columns directly instead of using a column constant.
                    return typeDevice + "_" + guid + ":ID,RECORD_DATETIME,B_REC::" + timeCondition + Environment.NewLine
                        + typeDevice + "_P_" + guid + ":ID,RECORD_DATETIME,"
                        + "ENERGY_ACTIVE_CONSUMPT,ENERGY_REACTIVE_CONSUMPT_L,ENERGY_REACTIVE_CONSUMPT_C,ENERGY_ACTIVE_SUPPLY,ENERGY_REACTIVE_SUPPLY_L,ENERGY_REACTIVE_SUPPLY_C::" + timeCondition + Environment.NewLine
                        + typeDevice + "_F_" + guid + ":ID,RECORD_DATETIME,B_REC::" + timeCondition + Environment.NewLine;
                // For PLA34, PLA44 and PLA404 the column lists come from each device class's
                // constants. Their version suffixes are the same as those of the
                // BatchInsertV1_0_xx method used for each type in CopyLastRecordValues.
                case TYPE_DEVICE.PLA34:
                    {
                        // Find ID_FILEDATA range
                        // fbcopy will not replicate BLOB data automatically so we should write appropriate defs
                        String blobFilter = String.Empty;
                        // "where " is 6 characters long, so this test is true only when a date
                        // bound was added. Substring(6) passes the bare condition to SelectFrom.
                        if (secondCondition.Length > 6)
                        {
                            // connectionString here is the original database's connection string,
                            // as passed by CopyDataBetweenDatabases, so the ids come from the
                            // source. The event table's decimal-second window selects the events,
                            // and group by returns each referenced ID_FILEDATA once.
                            var r = SinksSQL.SelectFrom(
                                        connectionString,
                                        "ID_FILEDATA",
                                        typeDevice + "_E_" + guid,
                                        secondCondition.Substring(6) + " group by ID_FILEDATA");
                            // Convert.ToInt32 accepts whatever numeric type the driver returns for
                            // the column. An empty result leaves blobFilter empty.
                            var linqR = (from System.Data.DataRow row in r.Rows
                                         select Convert.ToInt32(row[0])).ToList();
                            if (linqR.Count > 0)
                            {
                                // Only the smallest and largest ID_FILEDATA are used. The BLOB
                                // filter is a closed range, so any BLOB row whose id falls between
                                // them is copied, even if no event in the window points to it.
                                linqR.Sort();
                                // Example: ids 7, 3 and 12 sort to 3, 7, 12 and give "where
                                // ID_FILEDATA >= 3 and ID_FILEDATA <= 12". A single id 5 gives a
                                // range containing only 5.
                                blobFilter = "where ID_FILEDATA >= " + linqR[0] + " and ID_FILEDATA <= " + linqR[linqR.Count - 1];
                            }
                        }
                        // blobFilter2 is built the same way from the transient (_T_) table and
                        // later limits the _TD_ lines.
                        String blobFilter2 = String.Empty;
                        if (secondCondition.Length > 6)
                        {
                            // This second lookup is separate because events and transients keep
                            // their BLOB rows in different tables, _ED_ and _TD_, each with its
                            // own generator (E1 and T1 in the copy helpers).
                            var r = SinksSQL.SelectFrom(
                                        connectionString,
                                        "ID_FILEDATA",
                                        typeDevice + "_T_" + guid,
                                        secondCondition.Substring(6) + " group by ID_FILEDATA");
                            var linqR = (from System.Data.DataRow row in r.Rows
                                         select Convert.ToInt32(row[0])).ToList();
                            if (linqR.Count > 0)
                            {
                                linqR.Sort();
                                blobFilter2 = "where ID_FILEDATA >= " + linqR[0] + " and ID_FILEDATA <= " + linqR[linqR.Count - 1];
                            }
                        }

                        // Data, energy and profile tables use DateTime columns and take
                        // timeCondition. Flag, event and transient tables use decimal seconds and
                        // take secondCondition.
                        String retValue = typeDevice + "_" + guid + ":" +PLA34class.SQLTABLECOLUMN_DATAV1_0_20_DEF + "::" + timeCondition + Environment.NewLine
                            + typeDevice + "_F_" + guid + ":" + PLA34class.SQLTABLECOLUMN_FLAGV1_0_20_DEF + "::" + secondCondition + Environment.NewLine
                            + typeDevice + "_E_" + guid + ":" + PLA34class.SQLTABLECOLUMN_EVENTV1_0_20_DEF + "::" + secondCondition + Environment.NewLine
                            + typeDevice + "_T_" + guid + ":" + PLA34class.SQLTABLECOLUMN_TRANSV1_0_40_DEF + "::" + secondCondition + Environment.NewLine;
                        // The BLOB table gets a def line only when a range was found. With no date
                        // bounds, or with no events in the window, the _ED_ table is left out of
                        // the copy.
                        if (!String.IsNullOrEmpty(blobFilter))
                            retValue += typeDevice + "_ED_" + guid + ":" + PLA34class.SQLTABLECOLUMN_EVENT_DATA_DEF + "::" + blobFilter + Environment.NewLine;
                        // Same rule for the _TD_ table, driven by the transient (_T_) table.
                        if (!String.IsNullOrEmpty(blobFilter2))
                            retValue += typeDevice + "_TD_" + guid + ":" + PLA34class.SQLTABLECOLUMN_TRANS_DATA_DEF + "::" + blobFilter2 + Environment.NewLine;
                        // The energy (_W_) and profile (_P_) lines come last and use the date
                        // condition, like the main table.
                        retValue += typeDevice + "_W_" + guid + ":" + PLA34class.SQLTABLECOLUMN_ENERGYV1_0_20_DEF + "::" + timeCondition + Environment.NewLine;
                        retValue += typeDevice + "_P_" + guid + ":" + PLA34class.SQLTABLECOLUMN_PROFILE_DEF + "::" + timeCondition + Environment.NewLine;
                        // PLA34 lines keep the full enum name as their prefix; only PLA404 renames
                        // its tables.
                        return retValue;
                    }
                // PLA44 repeats the PLA34 steps with PLA44class column lists. Only the constants
                // differ, with version suffixes 50 for data, flag, event and energy and 60 for
                // transients.
                case TYPE_DEVICE.PLA44:
                    {
                        // Find ID_FILEDATA range
                        // fbcopy will not replicate BLOB data automatically so we should write appropriate defs
                        String blobFilter = String.Empty;
                        if (secondCondition.Length > 6)
                        {
                            var r = SinksSQL.SelectFrom(
                                        connectionString,
                                        "ID_FILEDATA",
                                        typeDevice + "_E_" + guid,
                                        secondCondition.Substring(6) + " group by ID_FILEDATA");
                            var linqR = (from System.Data.DataRow row in r.Rows
                                         select Convert.ToInt32(row[0])).ToList();
                            if (linqR.Count > 0)
                            {
                                linqR.Sort();
                                blobFilter = "where ID_FILEDATA >= " + linqR[0] + " and ID_FILEDATA <= " + linqR[linqR.Count - 1];
                            }
                        }
                        String blobFilter2 = String.Empty;
                        if (secondCondition.Length > 6)
                        {
                            var r = SinksSQL.SelectFrom(
                                        connectionString,
                                        "ID_FILEDATA",
                                        typeDevice + "_T_" + guid,
                                        secondCondition.Substring(6) + " group by ID_FILEDATA");
                            var linqR = (from System.Data.DataRow row in r.Rows
                                         select Convert.ToInt32(row[0])).ToList();
                            if (linqR.Count > 0)
                            {
                                linqR.Sort();
                                blobFilter2 = "where ID_FILEDATA >= " + linqR[0] + " and ID_FILEDATA <= " + linqR[linqR.Count - 1];
                            }
                        }

                        // The line order is the same as for PLA34: main, flag, event and transient
                        // tables, then the optional BLOB tables, energy and profile.
                        String retValue = typeDevice + "_" + guid + ":" + PLA44class.SQLTABLECOLUMN_DATAV1_0_50_DEF + "::" + timeCondition + Environment.NewLine
                            + typeDevice + "_F_" + guid + ":" + PLA44class.SQLTABLECOLUMN_FLAGV1_0_50_DEF + "::" + secondCondition + Environment.NewLine
                            + typeDevice + "_E_" + guid + ":" + PLA44class.SQLTABLECOLUMN_EVENTV1_0_50_DEF + "::" + secondCondition + Environment.NewLine
                            + typeDevice + "_T_" + guid + ":" + PLA44class.SQLTABLECOLUMN_TRANSV1_0_60_DEF + "::" + secondCondition + Environment.NewLine;
                        if (!String.IsNullOrEmpty(blobFilter))
                            retValue += typeDevice + "_ED_" + guid + ":" + PLA44class.SQLTABLECOLUMN_EVENT_DATA_DEF + "::" + blobFilter + Environment.NewLine;
                        if (!String.IsNullOrEmpty(blobFilter2))
                            retValue += typeDevice + "_TD_" + guid + ":" + PLA44class.SQLTABLECOLUMN_TRANS_DATA_DEF + "::" + blobFilter2 + Environment.NewLine;
                        retValue += typeDevice + "_W_" + guid + ":" + PLA44class.SQLTABLECOLUMN_ENERGYV1_0_50_DEF + "::" + timeCondition + Environment.NewLine;
                        retValue += typeDevice + "_P_" + guid + ":" + PLA44class.SQLTABLECOLUMN_PROFILE_DEF + "::" + timeCondition + Environment.NewLine;
                        return retValue;
                    }
                // PLA404 builds the same set of lines from PLA404class constants, then replaces
                // every "PLA404_" prefix in the text before returning it.
                case TYPE_DEVICE.PLA404:
                    {
                        // Find ID_FILEDATA range
                        // fbcopy will not replicate BLOB data automatically so we should write appropriate defs
                        String blobFilter = String.Empty;
                        if (secondCondition.Length > 6)
                        {
                            var r = SinksSQL.SelectFrom(
                                        connectionString,
                                        "ID_FILEDATA",
                                        typeDevice + "_E_" + guid,
                                        secondCondition.Substring(6) + " group by ID_FILEDATA");
                            var linqR = (from System.Data.DataRow row in r.Rows
                                         select Convert.ToInt32(row[0])).ToList();
                            if (linqR.Count > 0)
                            {
                                linqR.Sort();
                                blobFilter = "where ID_FILEDATA >= " + linqR[0] + " and ID_FILEDATA <= " + linqR[linqR.Count - 1];
                            }
                        }
                        String blobFilter2 = String.Empty;
                        if (secondCondition.Length > 6)
                        {
                            var r = SinksSQL.SelectFrom(
                                        connectionString,
                                        "ID_FILEDATA",
                                        typeDevice + "_T_" + guid,
                                        secondCondition.Substring(6) + " group by ID_FILEDATA");
                            var linqR = (from System.Data.DataRow row in r.Rows
                                         select Convert.ToInt32(row[0])).ToList();
                            if (linqR.Count > 0)
                            {
                                linqR.Sort();
                                blobFilter2 = "where ID_FILEDATA >= " + linqR[0] + " and ID_FILEDATA <= " + linqR[linqR.Count - 1];
                            }
                        }

                        String retValue = typeDevice + "_" + guid + ":" + PLA404class.SQLTABLECOLUMN_DATAV1_0_10_DEF + "::" + timeCondition + Environment.NewLine
                            + typeDevice + "_F_" + guid + ":" + PLA404class.SQLTABLECOLUMN_FLAGV1_0_10_DEF + "::" + secondCondition + Environment.NewLine
                            + typeDevice + "_E_" + guid + ":" + PLA404class.SQLTABLECOLUMN_EVENTV1_0_10_DEF + "::" + secondCondition + Environment.NewLine
                            + typeDevice + "_T_" + guid + ":" + PLA404class.SQLTABLECOLUMN_TRANSV1_0_20_DEF + "::" + secondCondition + Environment.NewLine;
                        if (!String.IsNullOrEmpty(blobFilter))
                            retValue += typeDevice + "_ED_" + guid + ":" + PLA404class.SQLTABLECOLUMN_EVENT_DATA_DEF + "::" + blobFilter + Environment.NewLine;
                        if (!String.IsNullOrEmpty(blobFilter2))
                            retValue += typeDevice + "_TD_" + guid + ":" + PLA404class.SQLTABLECOLUMN_TRANS_DATA_DEF + "::" + blobFilter2 + Environment.NewLine;
                        retValue += typeDevice + "_W_" + guid + ":" + PLA404class.SQLTABLECOLUMN_ENERGYV1_0_10_DEF + "::" + timeCondition + Environment.NewLine;
                        retValue += typeDevice + "_P_" + guid + ":" + PLA404class.SQLTABLECOLUMN_PROFILE_DEF + "::" + timeCondition + Environment.NewLine;
                        // The tables are stored under the short name (ShortenTableName).
                        return retValue.Replace(typeDevice + "_", typeDevice.ToTableString() + "_");
                    }
                // Any other device type adds nothing to the def file, so its tables are not
                // copied.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Two hex characters make one byte, so "0AFF" becomes { 0x0A, 0xFF }. An odd-length string
        /// throws ArgumentOutOfRangeException on its last character.
        /// </summary>
        private static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            // The array holds one byte per two characters. An empty string gives an empty array.
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Копирование последних значений <see cref="TYPE_DEVICE"/>.
        /// </summary>
        private static void CopyLastRecords(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            // Each step reads only the newest row of one table and returns quietly if that table
            // is empty. Events are copied before their BLOB data, and transients before theirs.
            CopyLastRecordValues(srv, connectionStringToOld, connectionString, td, guid);
            // All nine steps read from connectionStringToOld and write to connectionString, and
            // each inserts at most one row. No step uses another's result, but an exception in any
            // step skips the remaining ones. The caller catches it and records one message for the
            // device.
            CopyLastRecordFlags(srv, connectionStringToOld, connectionString, td, guid);
            CopyLastRecordEvents(srv, connectionStringToOld, connectionString, td, guid);
            CopyLastRecordEventsData(srv, connectionStringToOld, connectionString, td, guid);
            CopyLastRecordTransients(srv, connectionStringToOld, connectionString, td, guid);
            CopyLastRecordTransientsData(srv, connectionStringToOld, connectionString, td, guid);
            CopyLastRecordEnergies(srv, connectionStringToOld, connectionString, td, guid);
            CopyLastRecordProfiles(srv, connectionStringToOld, connectionString, td, guid);
            // Ripple control runs last and combines rows from two old tables, _RD_ and _R_, into a
            // single new record.
            CopyLastRecordRippleControls(srv, connectionStringToOld, connectionString, td, guid);
        }

        /// <summary>
        /// Copies the newest row of the main TYPE_GUID table, together with the old values of its
        /// two generators (_0_ and _0L_), into the new database through the BatchInsert version for
        /// the device type.
        /// </summary>
        private static void CopyLastRecordValues(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            // The fourth argument is false for the DateTime-keyed tables (main, _W_, _P_, _R_) and
            // true for the decimal-second ones (_F_, _E_, _T_). The BLOB tables use the
            // three-argument overload.
            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_" + guid, false);
            if (dt.Rows.Count > 0)
            {
                // The old database's generator value is passed along with the generator name, so
                // the ids in the new database can carry on from the old ones.
                int tblRecordId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_0_" + guid);
                DataRow row = dt.Rows[0];

                // Регулярные
                int tbl0LRecordId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_0L_" + guid);
                // RECORD_DATETIME and L1 to L4 are unboxed directly, so NULL in any of them throws
                // InvalidCastException and ends CopyLastRecords for this device.
                DateTime recordDateTime = (DateTime)row["RECORD_DATETIME"];
                // A NULL column becomes -1, because the record structures have no null state.
                Int32 flag = row["FLAG"] == DBNull.Value ? -1 : (Int32)row["FLAG"];
                // SAVE_INTERVAL is stored as decimal and converted to Single, so 250.5 stays
                // 250.5. NULL becomes -1, as FLAG and PROFILE do.
                Single intervalMs = row["SAVE_INTERVAL"] == DBNull.Value ? -1 : Convert.ToSingle((decimal)row["SAVE_INTERVAL"]);
                Int32 profile = row["PROFILE"] == DBNull.Value ? -1 : (Int32)row["PROFILE"];
                // The boxed value must be unboxed as its exact type (int) before it is narrowed. A
                // direct cast to Int16 would throw.
                Int16 recordType = (Int16)(int)row["TYPE_VALUE"];
                Single l1 = (Single)row["L1"];
                Single l2 = (Single)row["L2"];
                Single l3 = (Single)row["L3"];
                Single l4 = (Single)row["L4"];

                // The cases differ only in record class and insert method: V1_0_50 for PLA44,
                // V1_0_20 for PLA34 and V1_0_10 for PLA404. The field values are identical.
                switch (td)
                {
                    case TYPE_DEVICE.PLA44:
                        List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES> objValues4 = new List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES>() { new PLA44recordSQL.PLA44recordSQL_SAVEVALUES 
                            { 
                            RecordDatetime = recordDateTime, 
                            Flag = flag, 
                            IntervalMs = intervalMs, 
                            Profile = profile, 
                            RecordType = recordType, 
                            L1 = l1, 
                            L2 = l2, 
                            L3 = l3, 
                            L4 = l4 
                        } };
                        // Generator names and their old values are passed in pairs: first the _0_
                        // generator, then the _0L_ one.
                        SinksSQL.BatchInsertV1_0_50(connectionString, td + "_" + guid, objValues4, "G_" + td + "_0_" + guid, tblRecordId,
                            "G_" + td + "_0L_" + guid, tbl0LRecordId, false);
                        break;
                    case TYPE_DEVICE.PLA34:
                        List<PLA34recordSQL.PLA34recordSQL_SAVEVALUES> objValues3 = new List<PLA34recordSQL.PLA34recordSQL_SAVEVALUES>() { new PLA34recordSQL.PLA34recordSQL_SAVEVALUES 
                            { 
                            RecordDatetime = recordDateTime, 
                            Flag = flag, 
                            IntervalMs = intervalMs, 
                            Profile = profile, 
                            RecordType = recordType, 
                            L1 = l1, 
                            L2 = l2, 
                            L3 = l3, 
                            L4 = l4 
                        } };
                        SinksSQL.BatchInsertV1_0_20(connectionString, td + "_" + guid, objValues3, "G_" + td + "_0_" + guid, tblRecordId,
                            "G_" + td + "_0L_" + guid, tbl0LRecordId, false);
                        break;
                    case TYPE_DEVICE.PLA404:
                        List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES> objValues44 = new List<PLA404recordSQL.PLA404recordSQL_SAVEVALUES>() { new PLA404recordSQL.PLA404recordSQL_SAVEVALUES 
                            { 
                            RecordDatetime = recordDateTime, 
                            Flag = flag, 
                            IntervalMs = intervalMs, 
                            Profile = profile, 
                            RecordType = recordType, 
                            L1 = l1, 
                            L2 = l2, 
                            L3 = l3, 
                            L4 = l4 
                        } };
                        SinksSQL.BatchInsertV1_0_10(connectionString, td + "_" + guid, objValues44, "G_" + td + "_0_" + guid, tblRecordId,
                            "G_" + td + "_0L_" + guid, tbl0LRecordId, false);
                        break;

                }
            }
        }

        /// <summary>
        /// Copies the newest _F_ row and turns its decimal-second start and stop times back into
        /// DateTime values for the flag record classes.
        /// </summary>
        private static void CopyLastRecordFlags(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {

            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_F_" + guid, true);
            if (dt.Rows.Count > 0)
            {
                // The _F0_ generator belongs to the flag table. Its old value is passed with the
                // insert below.
                int flagsRecordId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_F0_" + guid);
                DataRow row = dt.Rows[0];
                // The timestamp is decimal seconds since 2000-01-01. The whole seconds and the
                // fraction are added separately, so 86400.250 gives 2000-01-02 00:00:00.250.
                double timeStart = Convert.ToDouble((decimal)row["RECORD_DATETIME"]);
                double timeStartS = Convert.ToDouble(Math.Truncate(timeStart));
                // The fractional part times 1000 gives the milliseconds, so 7.125 splits into 7
                // seconds and 125 ms.
                var timeStartms = (timeStart - timeStartS) * 1000;
                DateTime timeStartDate;
                DateTime refDate = new DateTime(2000, 1, 1);
                refDate = refDate.AddSeconds(timeStartS);
                timeStartDate = refDate.AddMilliseconds(timeStartms);

                // The stop time uses the same encoding as the start.
                double timeStop = Convert.ToDouble((decimal)row["RECORD_DATETIMESTOP"]);
                double timeStopS = Convert.ToDouble(Math.Truncate(timeStop));
                var timeStopms = (timeStop - timeStopS) * 1000;
                DateTime timeStopDate; refDate = new DateTime(2000, 1, 1);
                refDate = refDate.AddSeconds(timeStopS);
                timeStopDate = refDate.AddMilliseconds(timeStopms);

                // Недоразвернутые журнальные записи
                int recordType = (int)row["RECORD_TYPE"];
                int profile = row["PROFILE"] == DBNull.Value ? -1 : (Int32)row["PROFILE"];
                // The same three cases as in the other copy helpers. Each pairs the _F_ table with
                // its _F0_ generator.
                switch (td)
                {
                    case TYPE_DEVICE.PLA44:
                        List<PLA44recordSQL.PLA44recordSQL_FLAG> obj4 = new List<PLA44recordSQL.PLA44recordSQL_FLAG>() { new PLA44recordSQL.PLA44recordSQL_FLAG { RECORD_DATETIME = timeStartDate, RECORD_DATETIMESTOP = timeStopDate, RECORD_TYPE = recordType, Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_F_" + guid, obj4, "G_" + td + "_F0_" + guid, flagsRecordId, false);
                        break;

                    case TYPE_DEVICE.PLA34:
                        List<PLA34recordSQL.PLA34recordSQL_FLAG> obj = new List<PLA34recordSQL.PLA34recordSQL_FLAG>() { new PLA34recordSQL.PLA34recordSQL_FLAG { RECORD_DATETIME = timeStartDate, RECORD_DATETIMESTOP = timeStopDate, RECORD_TYPE = recordType, Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_F_" + guid, obj, "G_" + td + "_F0_" + guid, flagsRecordId, false);
                        break;

                    case TYPE_DEVICE.PLA404:
                        List<PLA404recordSQL.PLA404recordSQL_FLAG> obj44 = new List<PLA404recordSQL.PLA404recordSQL_FLAG>() { new PLA404recordSQL.PLA404recordSQL_FLAG { RECORD_DATETIME = timeStartDate, RECORD_DATETIMESTOP = timeStopDate, RECORD_TYPE = recordType, Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_F_" + guid, obj44, "G_" + td + "_F0_" + guid, flagsRecordId, false);
                        break;
                }
            }
        }


        /// <summary>
        /// Copies the newest _E_ row with all its event fields. ID_FILEDATA is carried over
        /// unchanged, and CopyLastRecordEventsData copies the newest _ED_ row on its own.
        /// </summary>
        private static void CopyLastRecordEvents(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_E_" + guid, true);
            if (dt.Rows.Count > 0)
            {
                // _E0_ is the events generator. The events BLOB table has its own _E1_ generator.
                int guidEventsId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_E0_" + guid);
                DataRow row = dt.Rows[0];

                // The same decimal-second encoding as the flag table. For example, 3600.5 gives
                // 2000-01-01 01:00:00.500.
                double timeStart = Convert.ToDouble((decimal)row["RECORD_DATETIME"]);
                double timeStartS = Convert.ToDouble(Math.Truncate(timeStart));
                var timeStartms = (timeStart - timeStartS) * 1000;
                DateTime timeStartDate;
                DateTime refDate = new DateTime(2000, 1, 1);
                refDate = refDate.AddSeconds(timeStartS);
                timeStartDate = refDate.AddMilliseconds(timeStartms);

                double timeStop = Convert.ToDouble((decimal)row["RECORD_DATETIMESTOP"]);
                double timeStopS = Convert.ToDouble(Math.Truncate(timeStop));
                var timeStopms = (timeStop - timeStopS) * 1000;
                DateTime timeStopDate;
                refDate = new DateTime(2000, 1, 1);
                refDate = refDate.AddSeconds(timeStopS);
                timeStopDate = refDate.AddMilliseconds(timeStopms);

                // События
                byte recordType = (byte)(int)row["RECORD_TYPE"];
                byte phase = (byte)(int)row["PHASE"];
                ushort scopeStart = (ushort)(int)row["SCOPE_START"];
                ushort scopeStop = (ushort)(int)row["SCOPE_STOP"];
                // VALUE_MAX and VALUE_MIN are unboxed as float, which works only if the driver
                // returns Single for them. A Double or NULL throws InvalidCastException.
                float valueMax = (float)row["VALUE_MAX"];
                float valueMin = (float)row["VALUE_MIN"];
                // The columns are read as int and reinterpreted as unsigned. Unchecked casts keep
                // the bit pattern, so -1 becomes 4294967295.
                uint offset = (uint)(int)row["OFFSET"];
                uint numBytes = (uint)(int)row["NUMBYTES"];
                uint idFileData = (uint)(int)row["ID_FILEDATA"];
                ushort recordMask = (ushort)(int)row["RECORD_MASK"];
                ushort checkNum = (ushort)(int)row["CHECK_NUM"];
                int profile = row["PROFILE"] == DBNull.Value ? -1 : (Int32)row["PROFILE"];
                switch (td)
                {
                    case TYPE_DEVICE.PLA44:
                        List<PLA44recordSQL.PLA44recordSQL_EVENT> obj4 = new List<PLA44recordSQL.PLA44recordSQL_EVENT>() { 
                            new PLA44recordSQL.PLA44recordSQL_EVENT { 
                            RECORD_DATETIME = timeStartDate, 
                            RECORD_DATETIMESTOP = timeStopDate, 
                            RECORD_TYPE = recordType,
                            PHASE = phase,
                            SCOPE_START = scopeStart,
                            SCOPE_STOP = scopeStop,
                            VALUE_MAX = valueMax,
                            VALUE_MIN = valueMin,
                            OFFSET = offset,
                            NUMBYTES = numBytes,
                            ID_FILEDATA = idFileData,
                            RECORD_MASK = recordMask,
                            CHECK_NUM = checkNum, 
                            Profile = profile } };
                        // Table and generator names pair _E_ with _E0_, and the old generator
                        // value goes along with the one record.
                        SinksSQL.BatchInsert(connectionString, td + "_E_" + guid, obj4, "G_" + td + "_E0_" + guid, guidEventsId, false);
                        break;
                    case TYPE_DEVICE.PLA34:
                        List<PLA34recordSQL.PLA34recordSQL_EVENT> obj = new List<PLA34recordSQL.PLA34recordSQL_EVENT>() { 
                            new PLA34recordSQL.PLA34recordSQL_EVENT { 
                            RECORD_DATETIME = timeStartDate, 
                            RECORD_DATETIMESTOP = timeStopDate, 
                            RECORD_TYPE = recordType,
                            PHASE = phase,
                            SCOPE_START = scopeStart,
                            SCOPE_STOP = scopeStop,
                            VALUE_MAX = valueMax,
                            VALUE_MIN = valueMin,
                            OFFSET = offset,
                            NUMBYTES = numBytes,
                            ID_FILEDATA = idFileData,
                            RECORD_MASK = recordMask,
                            CHECK_NUM = checkNum,
                            Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_E_" + guid, obj, "G_" + td + "_E0_" + guid, guidEventsId, false);
                        break;
                    case TYPE_DEVICE.PLA404:
                        List<PLA404recordSQL.PLA404recordSQL_EVENT> obj44 = new List<PLA404recordSQL.PLA404recordSQL_EVENT>() { 
                            new PLA404recordSQL.PLA404recordSQL_EVENT { 
                            RECORD_DATETIME = timeStartDate, 
                            RECORD_DATETIMESTOP = timeStopDate, 
                            RECORD_TYPE = recordType,
                            PHASE = phase,
                            SCOPE_START = scopeStart,
                            SCOPE_STOP = scopeStop,
                            VALUE_MAX = valueMax,
                            VALUE_MIN = valueMin,
                            OFFSET = offset,
                            NUMBYTES = numBytes,
                            ID_FILEDATA = idFileData,
                            RECORD_MASK = recordMask,
                            CHECK_NUM = checkNum,
                            Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_E_" + guid, obj44, "G_" + td + "_E0_" + guid, guidEventsId, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the newest row of the events BLOB table. Its id, checksum, raw bytes and profile
        /// go to BlobInsert with the old _E1_ generator value.
        /// </summary>
        private static void CopyLastRecordEventsData(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_ED_" + guid);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                int eventsDataId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_E1_" + guid);

                // ID_FILEDATA and CHECK_NUM stay int here, while the event row narrows them to
                // uint and ushort.
                int idFileData = (int)row["ID_FILEDATA"];
                int sum = (int)row["CHECK_NUM"];
                // B_REC must come back as a byte array. NULL makes this cast throw
                // InvalidCastException.
                byte[] wave = (byte[])row["B_REC"];
                // PROFILE is unboxed directly, so a NULL value throws InvalidCastException here,
                // unlike the tables that map NULL to -1.
                int profile = (int)row["PROFILE"];
                SinksSQL.BlobInsert(connectionString, td + "_ED_" + guid, idFileData, sum, wave,
                    "G_" + td + "_E1_" + guid, eventsDataId, profile, false);
            }
        }

        /// <summary>
        /// Copies the newest _T_ row. Unlike events it has no stop time and carries RATIO, and its
        /// SCOPE_START is widened to uint.
        /// </summary>
        private static void CopyLastRecordTransients(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_T_" + guid, true);
            if (dt.Rows.Count > 0)
            {
                int guidTransientsId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_T0_" + guid);
                DataRow row = dt.Rows[0];

                // Transients store only a start time, with the same decimal-second encoding.
                double timeStart = Convert.ToDouble((decimal)row["RECORD_DATETIME"]);
                double timeStartS = Convert.ToDouble(Math.Truncate(timeStart));
                var timeStartms = (timeStart - timeStartS) * 1000;
                DateTime timeStartDate;
                DateTime refDate = new DateTime(2000, 1, 1);
                refDate = refDate.AddSeconds(timeStartS);
                timeStartDate = refDate.AddMilliseconds(timeStartms);

                // провалы
                byte recordType = (byte)(int)row["RECORD_TYPE"];
                byte phase = (byte)(int)row["PHASE"];
                float ratio = (float)row["RATIO"];
                uint offset = (uint)(int)row["OFFSET"];
                uint numBytes = (uint)(int)row["NUMBYTES"];
                ushort recordMask = (ushort)(int)row["RECORD_MASK"];
                // SCOPE_START becomes uint here but ushort in events, so a value such as 70000
                // survives unchanged only in transients.
                uint scopeStart = (uint)(int)row["SCOPE_START"];
                uint idFileData = (uint)(int)row["ID_FILEDATA"];
                ushort checkNum = (ushort)(int)row["CHECK_NUM"];
                int profile = row["PROFILE"] == DBNull.Value ? -1 : (Int32)row["PROFILE"];
                switch (td)
                {
                    case TYPE_DEVICE.PLA44:
                        List<PLA44recordSQL.PLA44recordSQL_TRANS> obj4 = new List<PLA44recordSQL.PLA44recordSQL_TRANS>() { 
                            new PLA44recordSQL.PLA44recordSQL_TRANS { 
                            RECORD_DATETIME = timeStartDate, 
                            RECORD_TYPE = recordType,
                            PHASE = phase,
                            RATIO = ratio,
                            OFFSET = offset,
                            NUMBYTES = numBytes,
                            RECORD_MASK = recordMask,
                            SCOPE_START = scopeStart,
                            ID_FILEDATA = idFileData,
                            CHECK_NUM = checkNum,
                            Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_T_" + guid, obj4, "G_" + td + "_T0_" + guid, guidTransientsId, false);
                        break;
                    case TYPE_DEVICE.PLA34:
                        List<PLA34recordSQL.PLA34recordSQL_TRANS> obj = new List<PLA34recordSQL.PLA34recordSQL_TRANS>() { 
                            new PLA34recordSQL.PLA34recordSQL_TRANS { 
                            RECORD_DATETIME = timeStartDate, 
                            RECORD_TYPE = recordType,
                            PHASE = phase,
                            RATIO = ratio,
                            OFFSET = offset,
                            NUMBYTES = numBytes,
                            RECORD_MASK = recordMask,
                            SCOPE_START = scopeStart,
                            ID_FILEDATA = idFileData,
                            CHECK_NUM = checkNum,
                            Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_T_" + guid, obj, "G_" + td + "_T0_" + guid, guidTransientsId, false);
                        break;
                    case TYPE_DEVICE.PLA404:
                        List<PLA404recordSQL.PLA404recordSQL_TRANS> obj44 = new List<PLA404recordSQL.PLA404recordSQL_TRANS>() { 
                            new PLA404recordSQL.PLA404recordSQL_TRANS { 
                            RECORD_DATETIME = timeStartDate, 
                            RECORD_TYPE = recordType,
                            PHASE = phase,
                            RATIO = ratio,
                            OFFSET = offset,
                            NUMBYTES = numBytes,
                            RECORD_MASK = recordMask,
                            SCOPE_START = scopeStart,
                            ID_FILEDATA = idFileData,
                            CHECK_NUM = checkNum,
                            Profile = profile } };
                        SinksSQL.BatchInsert(connectionString, td + "_T_" + guid, obj44, "G_" + td + "_T0_" + guid, guidTransientsId, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Transient counterpart of CopyLastRecordEventsData, using the _TD_ table and the _T1_
        /// generator.
        /// </summary>
        private static void CopyLastRecordTransientsData(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_TD_" + guid);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                int transientsDataId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_T1_" + guid);

                int idFileData = (int)row["ID_FILEDATA"];
                int sum = (int)row["CHECK_NUM"];
                byte[] wave = (byte[])row["B_REC"];
                // The same direct unboxing as in the event data: a NULL PROFILE throws.
                int profile = (int)row["PROFILE"];
                SinksSQL.BlobInsert(connectionString, td + "_TD_" + guid, idFileData, sum, wave,
                     "G_" + td + "_T1_" + guid, transientsDataId, profile, false);
            }
        }

        /// <summary>
        /// Copies the newest energy (_W_) row. Its timestamp is already a DateTime, so no
        /// decimal-second conversion is needed.
        /// </summary>
        private static void CopyLastRecordEnergies(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_W_" + guid, false);
            if (dt.Rows.Count > 0)
            {
                int guidEnergyId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_W0_" + guid);
                DataRow row = dt.Rows[0];

                // Энергия
                DateTime timestart = (DateTime)row["RECORD_DATETIME"];
                // The six counters are unboxed as decimal, and NULL in any of them throws. Only
                // PROFILE maps NULL to -1.
                decimal activeCons = (decimal)row["ACTIVE_CONSUMPTION"];
                decimal indCons = (decimal)row["IND_CONSUMPTION"];
                decimal capCons = (decimal)row["CAP_CONSUMPTION"];
                decimal activeDist = (decimal)row["ACTIVE_DISTRIBUTION"];
                decimal indDist = (decimal)row["IND_DISTRIBUTION"];
                decimal capDist = (decimal)row["CAP_DISTRIBUTION"];
                int profile = row["PROFILE"] == DBNull.Value ? -1 : (Int32)row["PROFILE"];

                switch (td)
                {
                    case TYPE_DEVICE.PLA44:
                        List<PLA44recordSQL.PLA44recordSQL_ENERGY> obj4 = new List<PLA44recordSQL.PLA44recordSQL_ENERGY>() { 
                            new PLA44recordSQL.PLA44recordSQL_ENERGY 
                            { 
                            RECORD_DATETIME = timestart, 
                            ACTIVE_CONSUMPTION = activeCons, 
                            IND_CONSUMPTION = indCons,
                            CAP_CONSUMPTION = capCons,
                            ACTIVE_DISTRIBUTION = activeDist,
                            IND_DISTRIBUTION = indDist,
                            CAP_DISTRIBUTION = capDist,
                            Profile = profile } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_W_" + guid, obj4, "G_" + td + "_W0_" + guid, guidEnergyId, false);
                        break;
                    case TYPE_DEVICE.PLA34:
                        List<PLA34recordSQL.PLA34recordSQL_ENERGY> obj = new List<PLA34recordSQL.PLA34recordSQL_ENERGY>() { 
                            new PLA34recordSQL.PLA34recordSQL_ENERGY  
                            { 
                            RECORD_DATETIME = timestart,
                            ACTIVE_CONSUMPTION = activeCons,
                            IND_CONSUMPTION = indCons,
                            CAP_CONSUMPTION = capCons,
                            ACTIVE_DISTRIBUTION = activeDist,
                            IND_DISTRIBUTION = indDist,
                            CAP_DISTRIBUTION = capDist,
                            Profile = profile  } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_W_" + guid, obj, "G_" + td + "_W0_" + guid, guidEnergyId, false);
                        break;

                    case TYPE_DEVICE.PLA404:
                        List<PLA404recordSQL.PLA404recordSQL_ENERGY> obj44 = new List<PLA404recordSQL.PLA404recordSQL_ENERGY>() { 
                            new PLA404recordSQL.PLA404recordSQL_ENERGY 
                            { 
                            RECORD_DATETIME = timestart,
                            ACTIVE_CONSUMPTION = activeCons,
                            IND_CONSUMPTION = indCons,
                            CAP_CONSUMPTION = capCons,
                            ACTIVE_DISTRIBUTION = activeDist,
                            IND_DISTRIBUTION = indDist,
                            CAP_DISTRIBUTION = capDist,
                            Profile = profile  } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_W_" + guid, obj44, "G_" + td + "_W0_" + guid, guidEnergyId, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the newest profile (_P_) row: its NAME and its start and stop DateTime values. No
        /// PROFILE value is read.
        /// </summary>
        private static void CopyLastRecordProfiles(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {
            DataTable dt = srv.GetLastRecord(connectionStringToOld, "*", td + "_P_" + guid, false);
            if (dt.Rows.Count > 0)
            {
                // This generator's name is the table name with a G_ prefix and no digit suffix,
                // unlike the generators of the other tables.
                int guidProfileId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_P_" + guid);
                DataRow row = dt.Rows[0];

                // Профили
                string name = (string)row["NAME"];
                DateTime timeMonitoringStart = (DateTime)row["RECORD_DATETIME"];
                DateTime timeMonitoringStop = (DateTime)row["RECORD_DATETIMESTOP"];
                
                switch (td)
                {
                    case TYPE_DEVICE.PLA44:
                        List<PLA44recordSQL.PLA44recordSQL_PROFILE> obj4 = new List<PLA44recordSQL.PLA44recordSQL_PROFILE>() { 
                            new PLA44recordSQL.PLA44recordSQL_PROFILE 
                            { 
                                NAME = name,
                                RECORD_DATETIME = timeMonitoringStart,
                                RECORD_DATETIMESTOP = timeMonitoringStop 
                            } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_P_" + guid, obj4, "G_" + td + "_P_" + guid, guidProfileId, false);
                        break;
                    case TYPE_DEVICE.PLA34:
                        List<PLA34recordSQL.PLA34recordSQL_PROFILE> obj = new List<PLA34recordSQL.PLA34recordSQL_PROFILE>() { 
                            new PLA34recordSQL.PLA34recordSQL_PROFILE 
                            { 
                                NAME = name,
                                RECORD_DATETIME = timeMonitoringStart,
                                RECORD_DATETIMESTOP = timeMonitoringStop 
                            } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_P_" + guid, obj, "G_" + td + "_P_" + guid, guidProfileId, false);
                        break;
                    case TYPE_DEVICE.PLA404:
                        List<PLA404recordSQL.PLA404recordSQL_PROFILE> obj44 = new List<PLA404recordSQL.PLA404recordSQL_PROFILE>() { 
                            new PLA404recordSQL.PLA404recordSQL_PROFILE 
                            { 
                                NAME = name,
                                RECORD_DATETIME = timeMonitoringStart,
                                RECORD_DATETIMESTOP = timeMonitoringStop 
                            } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_P_" + guid, obj44, "G_" + td + "_P_" + guid, guidProfileId, false);
                        break;

                }
            }
        }

        /// <summary>
        /// Rebuilds the newest ripple-control record from two old tables, with header fields from
        /// _R_ and raw bytes from the newest _RD_ row. It inserts the record through the
        /// BatchInsert overload that takes both table names.
        /// </summary>
        private static void CopyLastRecordRippleControls(AbstractRemoteServer srv, String connectionStringToOld, String connectionString, TYPE_DEVICE td, String guid)
        {

            // An empty array stands for "no _RD_ row", so the ripple-control record still gets a
            // non-null Data value.
            byte[] countBytesData = new byte[0];
            // _RD_ is read first so its bytes are ready when the _R_ record is built. If _R_ is
            // empty, these bytes are read and then discarded.
            DataTable dataTable = srv.GetLastRecord(connectionStringToOld, "*", td + "_RD_" + guid);
            if (dataTable.Rows.Count > 0)
            {
                DataRow rowD = dataTable.Rows[0];
                countBytesData = (byte[])rowD["B_REC"];
            }
            dataTable = srv.GetLastRecord(connectionStringToOld, "*", td + "_R_" + guid, false);
            if (dataTable.Rows.Count > 0)
            {
                // The _R0_ generator value is read only when an _R_ row exists.
                int rippleControlId = srv.GetGenerator(connectionStringToOld, "G_" + td + "_R0_" + guid);
                DataRow row = dataTable.Rows[0];

                // Управление нагрузкой
                DateTime recordDateTime = (DateTime)row["RECORD_DATETIME"];
                // The columns come back as short. The cast to byte keeps only the low 8 bits, so
                // 300 becomes 44.
                byte header = (byte)(short)row["HEADER"];
                byte phase = (byte)(short)row["PHASE"];
                byte wrongBit = (byte)(short)row["WRONG_BIT"];
                byte reserve = (byte)(short)row["RESERVE"];
                // PROFILE is unboxed directly here, so NULL throws InvalidCastException, unlike
                // the value, flag, event, transient and energy tables.
                int profile = (Int32)row["PROFILE"];
                // RC_MESSAGE is stored as a hex string and turned back into raw bytes for the
                // record.
                byte[] countBytesMessage = StringToByteArray((string)row["RC_MESSAGE"]);

                // Every case fills the same eight fields. Data is either the _RD_ bytes or the
                // empty array.
                switch (td)
                {
                    case TYPE_DEVICE.PLA44:
                        List<PLA44recordSQL.PLA44recordSQL_RIPPLECONTROL> obj4 = new List<PLA44recordSQL.PLA44recordSQL_RIPPLECONTROL>() { 
                            new PLA44recordSQL.PLA44recordSQL_RIPPLECONTROL 
                            { 
                                RecordDateTime = recordDateTime,
                                Header = header,
                                Phase = phase,
                                WrongBit = wrongBit,
                                Reserve = reserve,
                                Profile = profile,
                                Message = countBytesMessage,
                                Data = countBytesData
                            } 
                        };
                        // Both the _R_ and _RD_ table names are passed, followed by the _R0_
                        // generator name and its old value.
                        SinksSQL.BatchInsert(connectionString, td + "_R_" + guid, td + "_RD_" + guid, obj4, "G_" + td + "_R0_" + guid, rippleControlId, false);
                        break;
                    case TYPE_DEVICE.PLA34:
                        List<PLA34recordSQL.PLA34recordSQL_RIPPLECONTROL> obj = new List<PLA34recordSQL.PLA34recordSQL_RIPPLECONTROL>() { 
                            new PLA34recordSQL.PLA34recordSQL_RIPPLECONTROL 
                            { 
                                RecordDateTime = recordDateTime,
                                Header = header,
                                Phase = phase,
                                WrongBit = wrongBit,
                                Reserve = reserve,
                                Profile = profile,
                                Message = countBytesMessage,
                                Data = countBytesData
                            } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_R_" + guid, td + "_RD_" + guid, obj, "G_" + td + "_R0_" + guid, rippleControlId, false);
                        break;
                    case TYPE_DEVICE.PLA404:
                        List<PLA404recordSQL.PLA404recordSQL_RIPPLECONTROL> obj44 = new List<PLA404recordSQL.PLA404recordSQL_RIPPLECONTROL>() { 
                            new PLA404recordSQL.PLA404recordSQL_RIPPLECONTROL 
                            { 
                                RecordDateTime = recordDateTime,
                                Header = header,
                                Phase = phase,
                                WrongBit = wrongBit,
                                Reserve = reserve,
                                Profile = profile,
                                Message = countBytesMessage,
                                Data = countBytesData
                            } 
                        };
                        SinksSQL.BatchInsert(connectionString, td + "_R_" + guid, td + "_RD_" + guid, obj44, "G_" + td + "_R0_" + guid, rippleControlId, false);
                        break;
                }
            }
        }
    }


}
