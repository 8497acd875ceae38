/*
 * Splits, copies and trims the server's Firebird database, and empties folders on an FTP server. A
 * BackgroundWorker runs BgwMakeDatabaseSplit with a Hashtable of time ranges, device groups and a
 * target path. That method stops the server and the Firebird service, rebuilds the live database
 * and restarts both. It then fills one new file per time range, device group or pair of the two.
 * BgwDatabaseSplitCompleted and DeleteOldDbTempFile then delete the kept previous database, or
 * move it back if DatabaseSplitErrors is not empty. DeleteUndeletedTablesAndGenerators and
 * DeleteCursesOlderThan prune tables and rows against the devices in DSserver.
 */
namespace PMS
{
    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.ServiceProcess;
    using log4net;
    using PMS.DatabaseManager;
    using PMS.PLA;
    using PMS.PLA44;
    using System.Diagnostics;

    public partial class Server : AbstractRemoteServer
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static List<IDevices> ListDevices = new List<IDevices>();

        public static List<IComm> ListCommchannels = new List<IComm>();

        private static readonly List<SQLworker> WorkersSql = new List<SQLworker>();

        private static readonly List<ONLINEworker> WorkersOnlinePla44 = new List<ONLINEworker>();

        private static readonly Version _tableVersion1_3_0_9 = new Version(1, 3, 0, 9);
        private static readonly Version _tableVersion1_3_2_3 = new Version(1, 3, 2, 3);
        private static readonly Version _tableVersion1_3_2_4 = new Version(1, 3, 2, 4);
        private static readonly Version _tableVersion1_3_2_6 = new Version(1, 3, 2, 6);
        private static readonly Version _tableVersion1_3_3_0 = new Version(1, 3, 3, 0);
        private static readonly Version _tableVersion1_3_4_4 = new Version(1, 3, 4, 4);
        private static readonly Version _tableVersion1_3_5_0 = new Version(1, 3, 5, 0);
        private static readonly Version _tableVersion1_3_5_1 = new Version(1, 3, 5, 1);
        private static readonly Version _tableVersion1_3_6_6 = new Version(1, 3, 6, 6);

        public delegate void InvokeSendMsgHandler(string msg);

        private class DtLastProfileRecentAddress
        {
            public string Guid { get; set; }
            public uint LastAddress { get; set; }
            public uint LastOffset { get; set; }
            public DateTime LastDatetime { get; set; }
            public ushort Interval { get; set; }
        }

        private class UpravenyLoadProfil
        {
            public float S1 { get; set; }
            public float S2 { get; set; }
            public float S3 { get; set; }
            public float S4 { get; set; }
            public float S5 { get; set; }

            public UpravenyLoadProfil(float s1, float s2, float s3, float s4, float s5)
            {
                S1 = s1;
                S2 = s2;
                S3 = s3;
                S4 = s4;
                S5 = s5;
            }
        }

        /// <summary>
        /// One entry of an FTP directory listing as parsed by GetFileDirs: whether it is a folder,
        /// and its name.
        /// </summary>
        private class FileDir
        {
            public bool IsFolder { get; set; }
            public string Name { get; set; }

            public FileDir(bool isFolder, string name)
            {
                IsFolder = isFolder;
                Name = name;
            }
        }
        
        #region Změny: 09.01.2014 (Zdroj : LZ000012)

        /// <summary>
        /// Runs on the background worker thread. e.Argument must be a Hashtable with the keys
        /// "times" (the start and end of each range), "devices" (each item is one group of device
        /// GUIDs with their types) and "newPathToOld". If both times and devices are null the
        /// database is copied. Times alone splits by time, devices alone splits by device group,
        /// and both split by every pair of range and group. Problems are collected in
        /// DatabaseSplitErrors rather than thrown, and an exception that escapes reaches
        /// BgwDatabaseSplitCompleted as e.Error.
        /// </summary>
        private void BgwMakeDatabaseSplit(object sender, DoWorkEventArgs e)
        {
            var args = (Hashtable)e.Argument;
            var times = (Dictionary<DateTime, DateTime>)args["times"];
            var devices = (List<Dictionary<string, TYPE_DEVICE>>)args["devices"];
            var newPathToOld = (string)args["newPathToOld"];

            // With no devices in memory, the configuration file is read again. The in-memory set
            // is replaced only when the file has devices, so an empty file never overwrites it.
            if (DSserver.DataTableDevices.Count == 0)
            {
                PMSdsServer temp = SinksConfigure.ReadConfiguration(_appSettings);
                if (temp.DataTableDevices.Count > 0)
                {
                    DSserver.Clear();
                    DSserver = temp;
                }
            }

            // Copy mode: the new file is created from newPathToOld while the Firebird service is
            // stopped. Its tables are made by CreateSqlTablesFromOldDatabase from the current
            // connection. The configuration data set is then written to both the current and the
            // new database, with the last flag set only for the new one.
            if (times == null && devices == null)
            {
                StopServer();
                ManageFirebirdService(true);
                string databasePath = NewDatabaseCreator.CreateNewDatabaseFile(newPathToOld);

                ManageFirebirdService(false);

                DatabaseSplitErrors.AddRange(NewDatabaseCreator.CreateSqlTablesFromOldDatabase(this, databasePath, _connectionString, DSserver));
                NewDatabaseCreator.WriteConfigDataSet(_connectionString, DSserver, false);
                NewDatabaseCreator.WriteConfigDataSet(databasePath, DSserver, true);

                StartServer();
                try
                {
                    // AcceptChanges marks the reloaded rows as unchanged before SetDevConfigure
                    // stores the devices. A failure here is only recorded, and the server is still
                    // restarted.
                    DSserver.AcceptChanges();
                    SetDevConfigure(DSserver);
                }
                catch (Exception e1)
                {
                    DatabaseSplitErrors.Add("Accepting changes after copy db: " + e1.Message);
                }

                RestartServer(false);
            }
            else
            {
                // The previous database is kept beside the current one under the same name with a
                // leading underscore, so dir\db.ext gives dir\_db.ext. The path is also stored in
                // _oldDbTempPath so the completion handler can restore or delete it after an
                // unhandled exception.
                string currentPath = NewDatabaseCreator.GetCurrentDatabasePath();
                string newDir = Path.GetDirectoryName(currentPath);
                string tempFile = "_" + Path.GetFileName(currentPath);
                string tempPath = Path.Combine(newDir, tempFile);
                _oldDbTempPath = tempPath;

                string oldDbFile = Path.GetFileNameWithoutExtension(newPathToOld);
                string oldDbDir = Path.GetDirectoryName(newPathToOld);
                string oldDbExt = Path.GetExtension(newPathToOld);

                // newFilePathList holds the target file names and newPathTo holds the paths
                // CreateNewDatabaseFileOnSpecifiedLocation returns for them. Both are filled in
                // the same order, so index i names the same output file in both.
                var newFilePathList = new List<string>();
                var newPathTo = new List<string>();
                if (devices == null)
                {
                    // Progress counters: DbSplitFilesCount is the total, and DbSplitFilesCurrent
                    // and DbSplitFilesCurrentName show the file being filled.
                    DbSplitFilesCount = times.Count;

                    // Every output file is created before the server is stopped. Each is named
                    // after the old file with a zero-padded index: 12 ranges give the format "00"
                    // and names db_00.ext to db_11.ext in the old file's directory.
                    string formatInt = PrepareIntFormat(times.Count);

                    for (int i = 0; i < times.Count; i++)
                    {
                        newFilePathList.Add(Path.Combine(oldDbDir,
                            oldDbFile + "_" + (i).ToString(formatInt) + oldDbExt));
                        newPathTo.Add(NewDatabaseCreator.CreateNewDatabaseFileOnSpecifiedLocation(
                            newFilePathList[newFilePathList.Count - 1]));
                    }

                    // The live database is rebuilt with Firebird stopped, so no file is held open.
                    // From here on tempPath is the previous database that DeleteOldDbTempFile
                    // later deletes or moves back, and each copy reads from it.
                    StopServer();
                    ManageFirebirdService(true);
                    string databasePath = NewDatabaseCreator.CreateNewDatabaseFile(tempPath);
                    ManageFirebirdService(false);

                    DatabaseSplitErrors.AddRange(NewDatabaseCreator.CreateSqlTablesFromOldDatabase(
                        this, databasePath, _connectionString, DSserver));
                    NewDatabaseCreator.WriteConfigDataSet(_connectionString, DSserver, false);

                    StartServer();
                    try
                    {
                        DSserver.AcceptChanges();
                        SetDevConfigure(DSserver);
                    }
                    catch (Exception e1)
                    {
                        DatabaseSplitErrors.Add("Accepting changes after time split: " + e1.Message);
                    }

                    RestartServer(false);

                    // Every configured device, with its type parsed from the TYPE_DEVICE text, so
                    // each time-range file gets all devices. A duplicate GUID makes ToDictionary
                    // throw, and an unknown type name makes Enum.Parse throw.
                    var allDeviceGuidsTypes = DSserver.DataTableDevices.Cast<PMSdsServer.DataTableDevicesRow>()
                        .ToDictionary(row => row.GUID, row => (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), row.TYPE_DEVICE));

                    // Each file first gets the full table set and then the rows of its own time
                    // range. Ranges are taken by position from times.Keys, so the dictionary's
                    // enumeration order decides which index each range's file gets.
                    for (int i = 0; i < newFilePathList.Count; i++)
                    {
                        DbSplitFilesCurrent = i;
                        DbSplitFilesCurrentName = newFilePathList[i];

                        DatabaseSplitErrors.AddRange(NewDatabaseCreator.CreateSqlTables(newPathTo[i], DSserver, this));
                        NewDatabaseCreator.CopyDataBetweenDatabases(
                            tempPath, newFilePathList[i], allDeviceGuidsTypes, times.Keys.ToList()[i],
                            times[times.Keys.ToList()[i]], databasePath);
                        NewDatabaseCreator.WriteConfigDataSet(newPathTo[i], DSserver, true);
                    }

                    // Reached only if no exception escaped the loop; otherwise
                    // BgwDatabaseSplitCompleted does this clean-up with _oldDbTempPath.
                    DeleteOldDbTempFile(tempPath);
                }
                else if (times == null)
                {
                    DbSplitFilesCount = devices.Count;

                    string formatInt = PrepareIntFormat(devices.Count);

                    for (int i = 0; i < devices.Count; i++)
                    {
                        newFilePathList.Add(Path.Combine(oldDbDir,
                            oldDbFile + "_" + (i).ToString(formatInt) + oldDbExt));
                        newPathTo.Add(NewDatabaseCreator.CreateNewDatabaseFileOnSpecifiedLocation(
                            newFilePathList[newFilePathList.Count - 1]));
                    }

                    StopServer();
                    ManageFirebirdService(true);
                    string databasePath = NewDatabaseCreator.CreateNewDatabaseFile(tempPath);
                    ManageFirebirdService(false);

                    DatabaseSplitErrors.AddRange(NewDatabaseCreator.CreateSqlTablesFromOldDatabase(
                        this, databasePath, _connectionString, DSserver));
                    NewDatabaseCreator.WriteConfigDataSet(_connectionString, DSserver, false);

                    StartServer();
                    try
                    {
                        DSserver.AcceptChanges();
                        SetDevConfigure(DSserver);
                    }
                    catch (Exception e1)
                    {
                        DatabaseSplitErrors.Add("Accepting changes after device split: " + e1.Message);
                    }

                    RestartServer(false);

                    for (int i = 0; i < newFilePathList.Count; i++)
                    {
                        DbSplitFilesCurrent = i;
                        DbSplitFilesCurrentName = newFilePathList[i];

                        // Each group's file gets a fresh data set holding only that group's device
                        // rows, looked up by GUID in DSserver. Its tables and its stored
                        // configuration therefore cover only those devices.
                        var selectedDevices = new PMSdsServer();
                        foreach (KeyValuePair<string, TYPE_DEVICE> device in devices[i])
                        {
                            selectedDevices.DataTableDevices.ImportRow(
                                DSserver.DataTableDevices.Select("GUID='" + device.Key + "'").FirstOrDefault());
                        }

                        DatabaseSplitErrors.AddRange(NewDatabaseCreator.CreateSqlTables(newPathTo[i], selectedDevices, this));
                        // The range DateTime.MinValue to MaxValue copies every record of the
                        // group's devices, whatever its time.
                        NewDatabaseCreator.CopyDataBetweenDatabases(
                            tempPath, newFilePathList[i], devices[i], DateTime.MinValue, DateTime.MaxValue, databasePath);
                        NewDatabaseCreator.WriteConfigDataSet(newPathTo[i], selectedDevices, true);
                    }

                    DeleteOldDbTempFile(tempPath);
                }
                else
                {
                    // One file for each pair of time range and device group.
                    DbSplitFilesCount = devices.Count * times.Count;

                    string formatInt = PrepareIntFormat(times.Count + devices.Count);

                    for (int i = 0; i < times.Count * devices.Count; i++)
                    {
                        newFilePathList.Add(Path.Combine(oldDbDir,
                            oldDbFile + "_" + (i).ToString(formatInt) + oldDbExt));
                        newPathTo.Add(NewDatabaseCreator.CreateNewDatabaseFileOnSpecifiedLocation(
                            newFilePathList[newFilePathList.Count - 1]));
                    }

                    StopServer();
                    ManageFirebirdService(true);
                    string databasePath = NewDatabaseCreator.CreateNewDatabaseFile(tempPath);
                    ManageFirebirdService(false);

                    DatabaseSplitErrors.AddRange(NewDatabaseCreator.CreateSqlTablesFromOldDatabase(
                        this, databasePath, _connectionString, DSserver));
                    NewDatabaseCreator.WriteConfigDataSet(_connectionString, DSserver, false);

                    StartServer();
                    try
                    {
                        DSserver.AcceptChanges();
                        SetDevConfigure(DSserver);
                    }
                    catch (Exception e1)
                    {
                        DatabaseSplitErrors.Add("Accepting changes after time and device split: " + e1.Message);
                    }

                    RestartServer(false);

                    for (int i = 0; i < times.Count; i++)
                    {
                        for (int j = 0; j < devices.Count; j++)
                        {
                            // Files are numbered range by range: with 3 device groups, range i = 1
                            // and group j = 2 go to index 1 * 3 + 2 = 5.
                            DbSplitFilesCurrent = i * devices.Count + j;
                            DbSplitFilesCurrentName = newFilePathList[i * devices.Count + j];

                            var selectedDevices = new PMSdsServer();
                            foreach (var device in devices[j])
                            {
                                selectedDevices.DataTableDevices.ImportRow(DSserver.DataTableDevices.Select("GUID='" + device.Key + "'").FirstOrDefault());
                            }

                            DatabaseSplitErrors.AddRange(NewDatabaseCreator.CreateSqlTables(newPathTo[i * devices.Count + j], selectedDevices, this));
                            NewDatabaseCreator.CopyDataBetweenDatabases(
                                tempPath, newFilePathList[i * devices.Count + j], devices[j], times.Keys.ToList()[i],
                                times[times.Keys.ToList()[i]], databasePath);
                            NewDatabaseCreator.WriteConfigDataSet(newPathTo[i * devices.Count + j], selectedDevices, true);
                        }
                    }

                    DeleteOldDbTempFile(tempPath);
                }
            }
        }

        /// <summary>
        /// Runs when the worker ends, including after an exception. An exception is added to
        /// DatabaseSplitErrors first, so DeleteOldDbTempFile sees a non-empty list and moves the
        /// kept previous database back, if that file exists. DatabaseSplitCompleted is set in every
        /// case.
        /// </summary>
        private void BgwDatabaseSplitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DatabaseSplitErrors.Add("Unhandled exception in Server.BMDS: " + e.Error.Message);
                DeleteOldDbTempFile(_oldDbTempPath);
            }

            DatabaseSplitCompleted = true;
        }

        /// <summary>
        /// Returns a numeric format of zeros as wide as the decimal digits of count: 7 gives "0",
        /// 12 gives "00" and 150 gives "000". Indices run from 0 to count - 1, so they never need
        /// more digits than count has.
        /// </summary>
        private static string PrepareIntFormat(int count)
        {
            var digitCount = count.ToString(CultureInfo.InvariantCulture).Length;
            var formatInt = String.Empty;
            formatInt = formatInt.PadRight(digitCount, '0');
            return formatInt;
        }

        /// <summary>
        /// true stops the service and false starts it. This uses "net start"/"net stop" and waits
        /// for the command to exit, so the service has changed state before the method returns. An
        /// exit code is never checked. Once started, the pooled connections (to the stopped
        /// server) are dropped, so the next steps open fresh ones.
        /// </summary>
        private void ManageFirebirdService(bool shutdown)
        {
            string stringShutdown = "start";
            if (shutdown)
            {
                stringShutdown = "stop";
            }
            var processStartInfo = new Process
            {
                StartInfo =
                {
                    FileName = "net",
                    Arguments = String.Format("{0} \"{1}\"", stringShutdown, FirebirdService2),
                    CreateNoWindow = true
                }
            };
            processStartInfo.Start();
            processStartInfo.WaitForExit();
            if (!shutdown)
            {
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
            }
        }
        /// <summary>
        /// True only when the service named by FirebirdService2 reports Running. An
        /// ArgumentException or Win32Exception reads as false instead of propagating.
        /// </summary>
        private bool IsFirebirdRunning()
        {
            try
            {
                using (var firebirdService = new ServiceController(FirebirdService2))
                {
                    firebirdService.Refresh();
                    return firebirdService.Status == ServiceControllerStatus.Running;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (Win32Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Blocks until the service reports Running or the timeout passes. ArgumentException and
        /// Win32Exception are swallowed, but a timeout raises
        /// System.ServiceProcess.TimeoutException, which is not caught here.
        /// </summary>
        private void WaitForFirebird(TimeSpan timeout)
        {
            try
            {
                using (var firebirdService = new ServiceController(FirebirdService2))
                {
                    firebirdService.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
            }
            catch (ArgumentException)
            {
                // service was not installed, do nothing
            }
            catch (Win32Exception)
            {
                // service was not installed, do nothing
            }
        }
        /// <summary>
        /// Finishes a split using the kept previous database at path, and does nothing when that
        /// file is absent. With no recorded errors, Firebird is stopped to free the file, the file
        /// is deleted and Firebird is started again. With errors, the server and Firebird are
        /// stopped and the kept file replaces the current database, which leaves the previous data
        /// in place.
        /// </summary>
        private void DeleteOldDbTempFile(string path)
        {
            // Obnoveni původní databáze a zrušení vytvoření nových nebo smazání původní po vytvorení nových.
            if (File.Exists(path))
            {
                if (DatabaseSplitErrors.Count == 0)
                {
                    ManageFirebirdService(true);
                    // Smazání původní databáze.
                    File.Delete(path);
                    ManageFirebirdService(false);
                }
                else
                {
                    StopServer();

                    ManageFirebirdService(true);

                    // Jinak obnoví původní databázi.
                    string currentPath = NewDatabaseCreator.GetCurrentDatabasePath();
                    // The current file is removed first because File.Move fails when the target
                    // already exists.
                    File.Delete(currentPath);
                    File.Move(path, currentPath);

                    ManageFirebirdService(false);

                    StartServer();
                }
            }
        }
        /// <summary>
        /// Drops tables and generators that belong to no configured device. The last 20 characters
        /// of a name serve as its device key, and every table or generator name containing that key
        /// is grouped under it. Names shorter than 20 characters and the config table and generator
        /// are never touched. A group is dropped when its key matches no GUID in DSserver, ignoring
        /// case.
        /// </summary>
        private void DeleteUndeletedTablesAndGenerators()
        {
            TryToRunFirebird();
            var tableNames = SinksSQL.GetTableNames(_connectionString);
            var generatorNames = SinksSQL.GetGeneratorNames(_connectionString);

            var tablesAndGens = new Dictionary<string, List<string>>();

            var allNames = tableNames.Rows.Cast<DataRow>().Select(row => row[0].ToString()).ToList();
            allNames.AddRange(generatorNames.Rows.Cast<DataRow>().Select(row => row[0].ToString()));

            for (int i = 0; i < allNames.Count; i++)
            {
                var s = allNames[i].Trim();
                if (s.ToLower(CultureInfo.InvariantCulture) == "config" ||
                    s.ToLower(CultureInfo.InvariantCulture) == "g_config")
                {
                    continue;
                }

                if (s.Length < 20)
                {
                    continue;
                }
                // Only the first name with a given key builds that key's group; later names with
                // the same key find the same members.
                string guid = s.Substring(s.Length - 20);
                var inner = allNames.Cast<string>().Where(item => item.Contains(guid)).ToList();
                if (!tablesAndGens.Keys.Contains(guid))
                {
                    tablesAndGens.Add(guid, inner);
                }
            }

            foreach (var guid in tablesAndGens.Keys)
            {
                if (!DSserver.DataTableDevices.Cast<PMSdsServer.DataTableDevicesRow>().Where(row => row.GUID.ToLower(CultureInfo.InvariantCulture) == guid.ToLower(CultureInfo.InvariantCulture)).Any())
                {
                    var tableSetsGens = tablesAndGens[guid];
                    foreach (string tableOrGen in tableSetsGens)
                    {
                        // Generator names carry a "G_" prefix, which is stripped before
                        // DropGenerator. Every other name is dropped as a device table.
                        if (tableOrGen.StartsWith("G_"))
                        {
                            SinksSQL.DropGenerator(_connectionString, tableOrGen.Substring(2));
                        }
                        else
                        {
                            SinksSQL.DropTableDevice(_connectionString, tableOrGen);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Deletes event and transient data older than maxDateTime, device by device, by file id
        /// rather than by time. maxDateTime is turned into seconds since 1 Jan 2000, the unit
        /// RECORD_DATETIME is compared in, so 2 Jan 2000 00:00 gives 86400. For each table the last
        /// file id before the cutoff is found. Rows up to that id are then deleted from the
        /// matching _ED_ or _TD_ table.
        /// </summary>
        public override void DeleteCursesOlderThan(DateTime maxDateTime, bool events, bool transients)
        {
            double maxDateSeconds = maxDateTime.Subtract(new DateTime(2000, 1, 1)).TotalSeconds;
            // Only PLA44, PLA34 and PLA404 devices have event and transient tables.
            foreach (
                PMSdsServer.DataTableDevicesRow row in
                    DSserver.DataTableDevices.Cast<PMSdsServer.DataTableDevicesRow>()
                        .Where(row => row.TYPE_DEVICE == "PLA44" || row.TYPE_DEVICE == "PLA34" || row.TYPE_DEVICE == "PLA404"))
            {
                if (events)
                {
                    FirebirdSql.Data.FirebirdClient.FbException fbExc;
                    DataTable maxIdMax = SinksSQL.SelectFrom(_connectionString, "max(ID_FILEDATA)",
                        row.TYPE_DEVICE + "_E_" + row.GUID,
                        "RECORD_DATETIME < " + maxDateSeconds.ToString(CultureInfo.InvariantCulture));
                    DataTable minIdMin = SinksSQL.SelectFrom(_connectionString, "min(ID_FILEDATA)",
                        row.TYPE_DEVICE + "_E_" + row.GUID,
                        "RECORD_DATETIME >= " + maxDateSeconds.ToString(CultureInfo.InvariantCulture));
                    // No old records in the events table means nothing to delete here; the
                    // transients are still looked at.
                    if (!Convert.IsDBNull(maxIdMax.Rows[0][0]))
                    {
                        // Example: the last old file id is 7. If the first file id at or after the
                        // cutoff is also 7, file 7 spans the cutoff and only ids up to 6 are
                        // deleted; if it is 8, ids up to 7 go. With no newer records minIdMin is
                        // DBNull and never equal.
                        var id = Convert.ToInt32(maxIdMax.Rows[0][0]);
                        // A file that also holds records from the cutoff on is kept.
                        if (Equals(maxIdMax.Rows[0][0], minIdMin.Rows[0][0]) && id > 0)
                        {
                            id--;
                        }
                        SinksSQL.ExecuteNonQuery(_connectionString,
                            "delete from " + (row.TYPE_DEVICE + "_ED_" + row.GUID).ShortenTableName() +
                            " where ID_FILEDATA <= " + id,
                            out fbExc);
                    }
                }
                if (transients)
                {
                    FirebirdSql.Data.FirebirdClient.FbException fbExc;
                    DataTable maxIdMax = SinksSQL.SelectFrom(_connectionString, "max(ID_FILEDATA)",
                        row.TYPE_DEVICE + "_T_" + row.GUID,
                        "RECORD_DATETIME < " + maxDateSeconds.ToString(CultureInfo.InvariantCulture));
                    DataTable minIdMin = SinksSQL.SelectFrom(_connectionString, "min(ID_FILEDATA)",
                        row.TYPE_DEVICE + "_T_" + row.GUID,
                        "RECORD_DATETIME >= " + maxDateSeconds.ToString(CultureInfo.InvariantCulture));
                    // continue moves on to the next device; the transient step is the last one, so
                    // nothing else of this device is skipped.
                    if (Convert.IsDBNull(maxIdMax.Rows[0][0]))
                        continue;
                    var id = Convert.ToInt32(maxIdMax.Rows[0][0]);
                    if (Equals(maxIdMax.Rows[0][0], minIdMin.Rows[0][0]) && id > 0)
                    {
                        id--;
                    }
                    SinksSQL.ExecuteNonQuery(_connectionString,
                        "delete from " + (row.TYPE_DEVICE + "_TD_" + row.GUID).ShortenTableName() +
                        " where ID_FILEDATA <= " + id, out fbExc);
                }
            }
        }
        #region Soubory pluginu PMS_DefibCard45 do fw DPS32
        /// <summary>
        /// Empties the folder, then removes the folder itself from its parent. After entering path
        /// and going up with "..", the last segment of path is removed, so "a/b/c" removes "c"
        /// inside "a/b".
        /// </summary>
        private void DeleteFtpFolder(FtpClient ftp, string path)
        {
            DeleteFtpFileFolder(ftp, path);
            ftp.ChangeDir(path);
            ftp.ChangeDir("..");
            ftp.RemoveDir(path.Split(new[] { '/' }).Last());
        }
        /// <summary>
        /// Recursively empties path but leaves the folder itself; an empty listing returns at once.
        /// Each delete first changes back to path, because the recursive call leaves the client in
        /// a sub-folder.
        /// </summary>
        private void DeleteFtpFileFolder(FtpClient ftp, string path)
        {
            ftp.ChangeDir(path);
            List<FileDir> fileDirs = GetFileDirs(ftp.GetFileDirList());
            if (!fileDirs.Any())
                return;
            foreach (var obj in fileDirs)
            {
                if (obj.IsFolder)
                {
                    DeleteFtpFileFolder(ftp, path + "/" + obj.Name);
                    ftp.ChangeDir(path);
                    ftp.RemoveDir(obj.Name);
                }
                else
                {
                    ftp.ChangeDir(path);
                    ftp.DeleteFile(obj.Name);
                }
            }
        }
        private List<FileDir> GetFileDirs(string[] ftpFiles)
        {
            // Each non-empty listing line becomes an entry. A leading 'd' marks a folder, as in a
            // Unix-style long listing, and the name is the text after the last space.
            return ftpFiles.Where(t => !string.IsNullOrEmpty(t)).Select(t => new FileDir(t.StartsWith("d"), t.Split(new[] { ' ' }).Last())).ToList();
        }
        #endregion
    }
}
