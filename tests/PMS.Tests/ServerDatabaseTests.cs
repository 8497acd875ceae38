/*
 * Runs the server's database jobs against a real Firebird database supplied by the
 * FirebirdDatabase fixture: creating and dropping table sets, analysis, splitting, carrying over
 * last records, deleting old captures and indexes. Each test builds a Server with NewServer,
 * registers its devices in DSserver and creates their tables. It fills them through SinksSQL
 * helpers and then calls the job directly or through reflection. Table and generator names all end
 * in a random suffix from NewGuid, so tests sharing the fixture's database never see each other's
 * objects. Background jobs are polled by sleeping until a completion flag is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The server's database jobs on a real Firebird database: the server as its host creates it,
    /// on a config of its own (ServerConfig) naming the database, with the devices these jobs
    /// look at in its device configuration (DSserver).
    /// </summary>
    public class ServerDatabaseTests : IClassFixture<FirebirdDatabase>
    {
        /// <summary>
        /// The fixture's connection string. Every test in this class shares that single database.
        /// </summary>
        private readonly string _cs;

        public ServerDatabaseTests(FirebirdDatabase db)
        {
            _cs = db.ConnectionString;
        }

        /// <summary>
        /// Three instants exactly one day apart, used to place rows inside or outside the ranges
        /// the jobs cut by day.
        /// </summary>
        private static readonly DateTime Day1 = new DateTime(2021, 3, 1, 10, 0, 0);
        private static readonly DateTime Day2 = Day1.AddDays(1);
        private static readonly DateTime Day3 = Day1.AddDays(2);

        private static string NewGuid()
        {
            // This is the first 20 hex digits of a new Guid, upper-cased. It is the name suffix
            // that NamesOf matches with EndsWith.
            return Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
        }

        private static Server NewServer(string connectionString, params (TYPE_DEVICE type, string guid)[] devices)
        {
            // The server opens a configuration of its own that points at the given connection
            // string.
            var server = new Server(new ServerConfig(connectionString).Open());
            foreach (var device in devices)
            {
                var row = server.DSserver.DataTableDevices.NewDataTableDevicesRow();
                row.GUID = device.guid;
                // The enum name is stored as text, for example "PLA44", which is the form
                // DataTableDevices holds.
                row.TYPE_DEVICE = device.type.ToString();
                // LOCATE shows up in the analysis table keys, such as "PLA44[hall] - " + guid.
                row.LOCATE = "hall";
                server.DSserver.DataTableDevices.AddDataTableDevicesRow(row);
            }
            return server;
        }

        private static List<string> NamesOf(string cs, string guid)
        {
            // Table names and generator names are merged into one list, so a count covers both
            // kinds of objects of a device.
            return SinksSQL.GetTableNames(cs).Rows.Cast<DataRow>().Concat(SinksSQL.GetGeneratorNames(cs).Rows.Cast<DataRow>())
                .Select(r => (string)r[0]).Where(n => n.EndsWith(guid)).ToList();
        }

        private static void InsertValues(string cs, string guid, params DateTime[] times)
        {
            // One value row is inserted per time, with L1 = 230, into the device's PLA44 value
            // table. The table's two generators are passed along with it.
            SinksSQL.BatchInsertV1_0_50(cs, "PLA44_" + guid,
                times.Select(t => new PLA44recordSQL.PLA44recordSQL_SAVEVALUES { RecordDatetime = t, IntervalMs = 1, RecordType = 1, L1 = 230 }).ToList(),
                "G_PLA44_0_" + guid, 5, "G_PLA44_0L_" + guid, 100, false);
        }

        private static void InsertEvents(string cs, string type, string guid, params (DateTime time, uint file)[] events)
        {
            // Each event's stop equals its start. ID_FILEDATA ties the event to a blob in the
            // matching _ED_ table.
            SinksSQL.BatchInsert(cs, type + "_E_" + guid,
                events.Select(e => new PLA44recordSQL.PLA44recordSQL_EVENT { RECORD_DATETIME = e.time, RECORD_DATETIMESTOP = e.time, ID_FILEDATA = e.file }).ToList(),
                "G_" + type + "_E0_" + guid, 0, false);
        }

        private static void InsertBlobs(string cs, string table, params int[] files)
        {
            // The generator name comes from the data table name: "_ED_" becomes "_E1_" and "_TD_"
            // becomes "_T1_". Each blob is the single byte of its file id, so file ids stay
            // distinguishable.
            foreach (var file in files)
                SinksSQL.BlobInsert(cs, table, file, 0, new byte[] { (byte)file }, "G_" + table.Replace("_ED_", "_E1_").Replace("_TD_", "_T1_"), file, 0, false);
        }

        private static List<int> Files(string cs, string table)
        {
            // Returns the ID_FILEDATA values sorted, so asserts can compare them as ordered lists.
            return SinksSQL.SelectFrom(cs, "ID_FILEDATA", table, "1 = 1 order by ID_FILEDATA").Rows.Cast<DataRow>().Select(r => (int)r[0]).ToList();
        }

        // Every device type: each table set is created and dropped again with its
        // generators; a PLA device's set includes the profile generator, and a PLA404's names are
        // stored as PLA04 so that they fit Firebird's 31 characters.
        [Fact]
        public void TableSetsOfEveryDeviceTypeAreCreatedAndDropped()
        {
            var server = NewServer(_cs);
            // For each type, the tuple holds the create call, the drop call and the expected
            // number of tables plus generators.
            var sets = new (TYPE_DEVICE type, Action<string> create, Action<string> delete, int count)[]
            {
                (TYPE_DEVICE.PLA44, g => server.Pla44CreateTables(TYPE_DEVICE.PLA44, g), g => server.Pla44DeleteTables("PLA44", g), 20),
                (TYPE_DEVICE.PLA34, g => server.Pla34CreateTables(TYPE_DEVICE.PLA34, g), g => server.Pla34DeleteTables("PLA34", g), 20),
                (TYPE_DEVICE.PLA404, g => server.Pla404CreateTables(TYPE_DEVICE.PLA404, g), g => server.Pla404DeleteTables("PLA404", g), 20),
                (TYPE_DEVICE.PLA33, g => server.Pla33CreateTables(TYPE_DEVICE.PLA33, g), g => server.Pla33DeleteTables("PLA33", g), 6),
                (TYPE_DEVICE.FCR, g => server.FcrCreateTables(TYPE_DEVICE.FCR, g), g => server.FcrDeleteTables("FCR", g), 2),
                (TYPE_DEVICE.GCR, g => server.GcrCreateTables(TYPE_DEVICE.GCR, g), g => server.GcrDeleteTables("GCR", g), 2),
                (TYPE_DEVICE.ICR, g => server.IcrCreateTables(TYPE_DEVICE.ICR, g), g => server.IcrDeleteTables("ICR", g), 2),
            };
            foreach (var set in sets)
            {
                var guid = NewGuid();
                set.create(guid);
                var names = NamesOf(_cs, guid);
                Assert.Equal(set.count, names.Count);
                // Generator names lose their "G_" prefix before the prefix check. PLA404 objects
                // must begin with "PLA04_", and every other type with its own name.
                Assert.All(names, n => Assert.StartsWith(set.type == TYPE_DEVICE.PLA404 ? "PLA04_" : set.type + "_", n.StartsWith("G_") ? n.Substring(2) : n));
                if (set.count == 20)
                    Assert.Equal(-1, server.GetGenerator(_cs, "G_" + set.type + "_P_" + guid));
                set.delete(guid);
                Assert.Empty(NamesOf(_cs, guid));
            }
        }

        // A device that has been logging is removed (Edit devices): its tables go although one of
        // the server's pooled connections stored its record (as the SQL worker stores an FCR's)
        // while another was busy.
        [Fact]
        public void TablesOfALoggingDeviceAreDropped()
        {
            var guid = NewGuid();
            // Removing Pooling=false turns pooling back on, so the server's calls reuse pooled
            // connections as they do in service.
            string cs = _cs.Replace(";Pooling=false", "");
            var server = NewServer(cs, (TYPE_DEVICE.FCR, guid));
            server.FcrCreateTables(TYPE_DEVICE.FCR, guid);
            // This connection stays open while the worker stores its record, so the pool holds two
            // connections during the store.
            using (var busy = new FbConnection(cs))
            {
                busy.Open();
                // The worker's private InsertRecDevMeasure_SQL is called by reflection, writing
                // one record to the FCR table as the worker does when logging.
                typeof(PLA.SQLworker).GetMethod("InsertRecDevMeasure_SQL", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(new PLA.SQLworker { ConnectionString = cs }, new object[] { "FCR_" + guid, Day1, new byte[] { 1 } });
            }

            try
            {
                server.FcrDeleteTables("FCR", guid);
            }
            finally
            {
                // The pools are cleared even if the drop throws, so no pooled connection keeps the
                // fixture's database open for later tests.
                FbConnection.ClearAllPools();
            }

            // The check goes through the fixture's unpooled string, after the pools are gone.
            Assert.Empty(NamesOf(_cs, guid));
        }

        // The analysis counts the records of each device per day and pairs each device
        // with its own number of rows.
        [Fact]
        public void AnalysisCountsRecordsPerDayAndDevice()
        {
            string pla = NewGuid(), fcr = NewGuid();
            var server = NewServer(_cs, (TYPE_DEVICE.FCR, fcr), (TYPE_DEVICE.PLA44, pla));
            server.FcrCreateTables(TYPE_DEVICE.FCR, fcr);
            server.Pla44CreateTables(TYPE_DEVICE.PLA44, pla);
            // Two PLA44 values fall on Day1 and one on Day2.
            InsertValues(_cs, pla, Day1, Day1.AddHours(1), Day2);
            // One PLA44 event falls on Day2, so that day counts one value plus one event, for 2.
            InsertEvents(_cs, "PLA44", pla, (Day2, 0u));
            using (var conn = new FbConnection(_cs))
            using (var cmd = new FbCommand("insert into FCR_" + fcr + " (ID, RECORD_DATETIME, B_REC) values (1, @t, null)", conn))
            {
                conn.Open();
                cmd.Parameters.Add("@t", Day3);
                cmd.ExecuteNonQuery();
            }

            server.GetDateTimesForDatabaseAnalysis();
            // The analysis runs in the background. This waits up to 300 × 100 ms = 30 s for
            // AnalysisFinished.
            for (var i = 0; i < 300 && !server.AnalysisFinished; i++)
                System.Threading.Thread.Sleep(100);

            Assert.True(server.AnalysisFinished);
            var plaKey = "PLA44[hall] - " + pla;
            // Tables in AnalysisDataSet are named "TYPE[LOCATE] - GUID". Each row pairs a day's
            // date with its count.
            var days = server.AnalysisDataSet.Tables[plaKey].Rows.Cast<DataRow>().ToDictionary(r => (DateTime)r["DateTime"], r => (int)r["Count"]);
            Assert.Equal(new Dictionary<DateTime, int> { { Day1.Date, 2 }, { Day2.Date, 2 } }, days);
            // The Counts table keys each device's total by the same name, held as a string: the
            // PLA44 total is 3 values + 1 event = 4.
            var counts = server.AnalysisDataSet.Tables["Counts"].Rows.Cast<DataRow>().ToDictionary(r => (string)r["Guid"], r => (string)r["Count"]);
            Assert.Equal("4", counts[plaKey]);
            Assert.Equal("1", counts["FCR[hall] - " + fcr]);
        }

        // The split: a range of days is copied into a new database through fbcopy (the
        // replacement in stubs/FbCopy, found by the InstallPath setting), with the event data of
        // the events in that range; the PLA404 tables under their short names.
        [Fact]
        public void SplitCopiesTheRangeIntoANewDatabase()
        {
            string pla = NewGuid(), pla404 = NewGuid();
            var server = NewServer(_cs, (TYPE_DEVICE.PLA44, pla), (TYPE_DEVICE.PLA404, pla404));
            server.Pla44CreateTables(TYPE_DEVICE.PLA44, pla);
            server.Pla404CreateTables(TYPE_DEVICE.PLA404, pla404);
            // Values fall on Day1, Day2, Day2 + 1 h and Day3. Only the middle two lie in the
            // copied range.
            InsertValues(_cs, pla, Day1, Day2, Day2.AddHours(1), Day3);
            // Event files 0, 1 and 2 fall on Day1, Day2 and Day3, each with a blob inserted next.
            InsertEvents(_cs, "PLA44", pla, (Day1, 0u), (Day2, 1u), (Day3, 2u));
            InsertBlobs(_cs, "PLA44_ED_" + pla, 0, 1, 2);
            InsertEvents(_cs, "PLA404", pla404, (Day2, 7u));

            // The database creator is internal, so its type and static methods are reached by
            // reflection.
            var creator = typeof(Server).Assembly.GetType("PMS.DatabaseManager.NewDatabaseCreator");
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\JALVIRIA\PMS service\Settings";
            // The current InstallPath is saved so the finally block can restore it, or delete it
            // if there was none.
            var installPath = Registry.GetValue(key, "InstallPath", null);
            var target = new FirebirdDatabase();
            try
            {
                // InstallPath is pointed at the test binaries' folder, which is where the split
                // looks for fbcopy.
                Registry.SetValue(key, "InstallPath", AppDomain.CurrentDomain.BaseDirectory);
                // Tables are created in the target first, from the server's device configuration.
                // Copying must come after this.
                var errors = (IEnumerable<string>)creator.GetMethod("CreateSqlTables").Invoke(null, new object[] { target.ConnectionString, server.DSserver, server });
                Assert.Empty(errors);
                creator.GetMethod("CopyDataBetweenDatabases").Invoke(null, new object[]
                {
                    new FbConnectionStringBuilder(_cs).Database, new FbConnectionStringBuilder(target.ConnectionString).Database,
                    new Dictionary<string, TYPE_DEVICE> { { pla, TYPE_DEVICE.PLA44 }, { pla404, TYPE_DEVICE.PLA404 } }, Day2.Date, Day3.Date.AddSeconds(-1), _cs
                });

                var copied = SinksSQL.SelectFrom(target.ConnectionString, "RECORD_DATETIME", "PLA44_" + pla, "1 = 1").Rows.Cast<DataRow>().Select(r => (DateTime)r[0]);
                // Only the Day2 rows are copied. Day1 and Day3 stay behind.
                Assert.Equal(new[] { Day2, Day2.AddHours(1) }, copied.OrderBy(t => t));
                // Only event file 1, the Day2 event, is copied, and its blob goes with it.
                Assert.Equal(new[] { 1 }, Files(target.ConnectionString, "PLA44_E_" + pla));
                Assert.Equal(new[] { 1 }, Files(target.ConnectionString, "PLA44_ED_" + pla));
                // The PLA404 event comes through under the table name built from the PLA404 type
                // name.
                Assert.Equal(new[] { 7 }, Files(target.ConnectionString, "PLA404_E_" + pla404));
            }
            finally
            {
                // The registry value is restored, or deleted when it was missing before, even if
                // an assert failed.
                if (installPath == null)
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\JALVIRIA\PMS service\Settings", true)?.DeleteValue("InstallPath", false);
                else
                    Registry.SetValue(key, "InstallPath", installPath);
                target.Dispose();
            }
        }

        // The new live database: the last record of each table is carried over with its
        // generator; a PLA404 record keeps its profile and interval.
        [Fact]
        public void SplitCarriesTheLastRecordsIntoTheNewDatabase()
        {
            var guid = NewGuid();
            var old = NewServer(_cs, (TYPE_DEVICE.PLA404, guid));
            old.Pla404CreateTables(TYPE_DEVICE.PLA404, guid);
            // Two PLA404 rows are stored with profile 3 and interval 0.5. The generators are
            // passed as 12 and 640, which are read back from the new database below.
            SinksSQL.BatchInsertV1_0_10(_cs, "PLA404_" + guid, new[] { Day1, Day2 }.Select(t => new PLA404recordSQL.PLA404recordSQL_SAVEVALUES
            {
                RecordDatetime = t, Profile = 3, IntervalMs = 0.5f, RecordType = 2, L1 = 1, L2 = 2, L3 = 3, L4 = 4
            }).ToList(), "G_PLA404_0_" + guid, 12, "G_PLA404_0L_" + guid, 640, false);

            var target = new FirebirdDatabase();
            try
            {
                // The second server is opened on the target, with the same PLA404 device
                // registered.
                var server = NewServer(target.ConnectionString, (TYPE_DEVICE.PLA404, guid));
                var creator = typeof(Server).Assembly.GetType("PMS.DatabaseManager.NewDatabaseCreator");
                // This builds the target's tables from the old database given by _cs and carries
                // over the last records and generators.
                var errors = (IEnumerable<string>)creator.GetMethod("CreateSqlTablesFromOldDatabase").Invoke(null, new object[] { server, _cs, target.ConnectionString, server.DSserver });

                Assert.Empty(errors);
                // Exactly one row must exist in the new table, the Day2 record, which is the
                // latest of the two.
                var row = server.GetLastRecord(target.ConnectionString, "*", "PLA404_" + guid, false).Rows.Cast<DataRow>().Single();
                Assert.Equal(Day2, (DateTime)row["RECORD_DATETIME"]);
                Assert.Equal(3, (int)row["PROFILE"]);
                // The 0.5 interval comes back as a decimal SAVE_INTERVAL.
                Assert.Equal(0.5m, (decimal)row["SAVE_INTERVAL"]);
                Assert.Equal(12, server.GetGenerator(target.ConnectionString, "G_PLA404_0_" + guid));
                Assert.Equal(640, server.GetGenerator(target.ConnectionString, "G_PLA404_0L_" + guid));
            }
            finally
            {
                target.Dispose();
            }
        }

        // The plain split as the daily timer runs it, on the host's pooled connections:
        // the server stops Firebird (stubs/ServiceControl/net on its PATH, as root), moves the live
        // database to the old path, copies the template (made here when the installation has
        // none) in its place and starts Firebird; then every device has its tables and last
        // records in the new database, and the old one keeps the rows.
        [Fact]
        public void PlainSplitGivesEveryDeviceItsTablesInTheNewDatabase()
        {
            string pla33 = NewGuid(), fcr = NewGuid(), pla = NewGuid();
            // A private folder of its own holds the live, old and (if needed) template databases
            // for this test.
            string folder = "/tmp/pms-split-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(folder);
            // Firebird opens the copies the server makes through the folder's group.
            Process.Start("sh", "-c 'chgrp firebird " + folder + " && chmod 2770 " + folder + "'").WaitForExit();
            // This is a live database in the folder with pooling on (no Pooling=false), as the
            // host uses it.
            string cs = "User=SYSDBA;Password=masterkey;Database=" + folder + "/live.fdb;DataSource=localhost;Port=3050;Dialect=3;Charset=NONE";
            string oldCs = cs.Replace("live.fdb", "old.fdb");
            string template = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALVIRIA_PMS", "Templates", "DB_PMS.FDB");
            // When no template exists, one is made here and deleted in the finally block. An
            // existing one is left untouched.
            bool ownTemplate = !File.Exists(template);
            string history = Utilities.PmsDsHistoryPath;
            // The history file is backed up so the finally block can put back the file as it was,
            // or remove it.
            byte[] historyBefore = File.Exists(history) ? File.ReadAllBytes(history) : null;
            // The stub folder is found relative to the test binaries. Its net command stands in
            // for service control during the split.
            string net = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ServiceControl"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Server server = null;
            try
            {
                // The split writes the history of databases into the configuration folder.
                Directory.CreateDirectory(Path.GetDirectoryName(history));
                if (ownTemplate)
                {
                    // The template is created next to the live database and then moved into the
                    // template path the split copies from.
                    FbConnection.CreateDatabase(cs.Replace("live.fdb", "template.fdb"));
                    Directory.CreateDirectory(Path.GetDirectoryName(template));
                    File.Move(folder + "/template.fdb", template);
                }
                FbConnection.CreateDatabase(cs);
                var cfg = new ServerConfig(cs);
                var devices = new PMSdsServer();
                foreach (var device in new[] { ("PLA33", pla33), ("FCR", fcr), ("PLA44", pla) })
                {
                    var row = devices.DataTableDevices.NewDataTableDevicesRow();
                    row.TYPE_DEVICE = device.Item1;
                    row.GUID = device.Item2;
                    row.LOCATE = "hall";
                    // All three devices are registered with USE_DEVICE false, yet the split must
                    // still give each of them its tables.
                    row.USE_DEVICE = false;
                    devices.DataTableDevices.AddDataTableDevicesRow(row);
                }
                // The device configuration is written beside the server config, with schema, where
                // LoadConfiguration reads it.
                devices.WriteXml(Path.Combine(cfg.Folder, "pms_ds_config.xml"), XmlWriteMode.WriteSchema);
                server = new Server(Program.LoadConfiguration(cfg.Path));
                server.Pla33CreateTables(TYPE_DEVICE.PLA33, pla33);
                server.FcrCreateTables(TYPE_DEVICE.FCR, fcr);
                server.Pla44CreateTables(TYPE_DEVICE.PLA44, pla);
                // Two PLA44 values are inserted, Day1 and Day2. Day2 is the last record that must
                // reach the new database.
                InsertValues(cs, pla, Day1, Day2);
                using (var conn = new FbConnection(cs))
                using (var cmd = new FbCommand("insert into FCR_" + fcr + " (ID, RECORD_DATETIME, B_REC) values (1, @t, null)", conn))
                {
                    conn.Open();
                    cmd.Parameters.Add("@t", Day3);
                    cmd.ExecuteNonQuery();
                }
                // The stub folder is put first on PATH, so the server's calls to net run the stub.
                Environment.SetEnvironmentVariable("PATH", net + ":" + path);

                // The live file is moved to old.fdb. The split then runs in the background and is
                // polled for up to 600 × 100 ms = 60 s.
                server.SplitCurrentDatabase(null, null, folder + "/old.fdb");
                for (var i = 0; i < 600 && !server.DatabaseSplitCompleted; i++)
                    System.Threading.Thread.Sleep(100);

                Assert.True(server.DatabaseSplitCompleted);
                Assert.Empty(server.DatabaseSplitErrors);
                // The counts match the table sets created per type in the first test: 6 for PLA33,
                // 2 for FCR and 20 for PLA44.
                Assert.Equal(new[] { 6, 2, 20 }, new[] { pla33, fcr, pla }.Select(g => NamesOf(cs, g).Count));
                Assert.Equal(Day2, (DateTime)server.GetLastRecord(cs, "*", "PLA44_" + pla, false).Rows[0]["RECORD_DATETIME"]);
                // The new database holds only the carried-over last record, while the old one
                // keeps both rows.
                Assert.Equal(1, SinksSQL.SelectRowsCountOfTable(cs, "PLA44_" + pla));
                Assert.Equal(2, SinksSQL.SelectRowsCountOfTable(oldCs, "PLA44_" + pla));
                // The history of databases gives each device the range of its own records.
                var ranges = new PmsDsHistory();
                ranges.ReadXml(history);
                // Each device's range spans its own first to last record. FCR has one row, so both
                // ends are Day3.
                Assert.Equal(new[] { (Day3, Day3), (Day1, Day2) }, new[] { fcr, pla }.Select(g => ranges.Devices.Where(r => r.Guid == g).Select(r => (r.From, r.To)).Single()));
            }
            finally
            {
                // The server is stopped before PATH is restored and Firebird is started again
                // through the stub, so a failed split leaves the database server running.
                server?.StopServer();
                Environment.SetEnvironmentVariable("PATH", path);
                // Firebird runs again even when the split stopped short.
                Process.Start(Path.Combine(net, "net"), "start FirebirdServerDefaultInstance").WaitForExit();
                FbConnection.ClearAllPools();
                if (ownTemplate)
                    File.Delete(template);
                if (historyBefore == null)
                    File.Delete(history);
                else
                    File.WriteAllBytes(history, historyBefore);
                Directory.Delete(folder, true);
            }
        }

        // Event and transient data older than the date are deleted, except a file that
        // also holds newer records; a device without events still has its transients looked at.
        [Fact]
        public void OldEventAndTransientDataIsDeleted()
        {
            string pla = NewGuid(), pla404 = NewGuid();
            var server = NewServer(_cs, (TYPE_DEVICE.PLA44, pla), (TYPE_DEVICE.PLA404, pla404));
            server.Pla44CreateTables(TYPE_DEVICE.PLA44, pla);
            server.Pla404CreateTables(TYPE_DEVICE.PLA404, pla404);
            // File 1 is used by an old event (Day1) and a new one (Day3), so it must survive the
            // deletion. File 0 is only old and file 2 only new.
            InsertEvents(_cs, "PLA44", pla, (Day1, 0u), (Day1, 1u), (Day3, 1u), (Day3, 2u));
            InsertBlobs(_cs, "PLA44_ED_" + pla, 0, 1, 2);
            // PLA404 transients are inserted without any PLA404 events, which makes the transient
            // pass run on its own.
            SinksSQL.BatchInsertV1_0_20(_cs, "PLA404_T_" + pla404, new[] { (Day1, 0u), (Day3, 1u) }.Select(t => new PLA404recordSQL.PLA404recordSQL_TRANS
            {
                RECORD_DATETIME = t.Item1, ID_FILEDATA = t.Item2
            }).ToList(), "G_PLA404_T0_" + pla404, 0, false);
            InsertBlobs(_cs, "PLA404_TD_" + pla404, 0, 1);

            // The cut-off is Day2, so everything at Day1 counts as old and Day3 does not.
            server.DeleteCursesOlderThan(Day2, true, true);

            // Only blob 0 is removed from the PLA44 event data.
            Assert.Equal(new[] { 1, 2 }, Files(_cs, "PLA44_ED_" + pla));
            // The Day1 transient's blob 0 is removed, and blob 1 of the Day3 transient stays.
            Assert.Equal(new[] { 1 }, Files(_cs, "PLA404_TD_" + pla404));
        }

        // The better indexes: needed while a PLA device's tables lack them, and no longer once
        // they are created.
        [Fact]
        public void BetterIndexesAreNeededUntilCreated()
        {
            var guid = NewGuid();
            var server = NewServer(_cs, (TYPE_DEVICE.PLA404, guid));
            server.Pla404CreateTables(TYPE_DEVICE.PLA404, guid);
            // New PLA404 tables lack both kinds of index, so both checks report them as needed.
            Assert.True(server.CheckIfBetterIndexesAreNeeded());
            Assert.True(server.CheckIfBetterIndexesAreNeededForDownload());

            server.CreateBetterIndex("PLA404", guid);
            server.CreateBetterIndexForDownloading("PLA404", guid);

            // Both checks turn false once the two indexes exist on the only PLA device.
            Assert.False(server.CheckIfBetterIndexesAreNeeded());
            Assert.False(server.CheckIfBetterIndexesAreNeededForDownload());
            // The tables are dropped at the end so later checks in the shared database do not see
            // this device.
            server.Pla404DeleteTables("PLA404", guid);
        }

        // The server's database is created, with the table of configurations, when its file is
        // missing, and left as it is when it exists.
        [Fact]
        public void DatabaseIsCreatedWhenMissing()
        {
            // A database file name that is unique each time makes sure the file does not exist
            // before the first call.
            var cs = "User=SYSDBA;Password=masterkey;Database=/tmp/pms-tests-" + Guid.NewGuid().ToString("N") +
                     ".fdb;DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Pooling=false";
            // The first call creates the file and returns true.
            Assert.True(SinksSQL.CreateDatabaseIfMissing(cs));
            try
            {
                // A config row is stored, and the second call must leave it in place.
                SinksSQL.Insert2TableConfig(cs, "pms_ds_config.xml", new byte[] { 1 });
                // The second call finds the file and returns false without touching the database,
                // so the single CONFIG row remains.
                Assert.False(SinksSQL.CreateDatabaseIfMissing(cs));
                Assert.Equal(1, SinksSQL.SelectRowsCountOfTable(cs, "CONFIG"));
            }
            finally
            {
                // The database is dropped even if an assert fails, so no test file stays behind.
                FbConnection.DropDatabase(cs);
            }
        }
    }
}
