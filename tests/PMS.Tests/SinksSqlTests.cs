using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// A Firebird database of its own for the run, created through the local server (the firebird
    /// user writes it in /tmp), in the connection string form of the server's ConnectStringSQL.
    /// </summary>
    public class FirebirdDatabase : IDisposable
    {
        public readonly string ConnectionString = "User=SYSDBA;Password=masterkey;Database=/tmp/pms-tests-" + Guid.NewGuid().ToString("N") +
            ".fdb;DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Pooling=false";

        public FirebirdDatabase()
        {
            FbConnection.CreateDatabase(ConnectionString);
        }

        public void Dispose()
        {
            FbConnection.DropDatabase(ConnectionString);
        }
    }

    public class SinksSqlTests : IClassFixture<FirebirdDatabase>
    {
        private readonly string _cs;

        public SinksSqlTests(FirebirdDatabase db)
        {
            _cs = db.ConnectionString;
        }

        // A device GUID is 20 characters; each test takes its own device.
        private static string NewGuid()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
        }

        // The server's table set of a PLA404 (Server.Pla44CreateTables): 10 tables and 9
        // generators, stored as PLA04 so that "G_PLA404_0L_" + GUID fits Firebird's 31 characters;
        // the listing of leftover tables and generators drops them again by those names.
        [Fact]
        public void Pla404TableSetIsCreatedListedAndDroppedUnderShortNames()
        {
            var guid = NewGuid();
            var td = TYPE_DEVICE.PLA404;
            var tables = new Dictionary<string, string>
            {
                { "_", PLA404class.SQLTABLECOLUMN_DATAV1_0_10 }, { "_F_", PLA404class.SQLTABLECOLUMN_FLAGV1_0_10 },
                { "_E_", PLA404class.SQLTABLECOLUMN_EVENTV1_0_10 }, { "_ED_", PLA404class.SQLTABLECOLUMN_EVENT_DATA },
                { "_T_", PLA404class.SQLTABLECOLUMN_TRANSV1_0_20 }, { "_TD_", PLA404class.SQLTABLECOLUMN_TRANS_DATA },
                { "_W_", PLA404class.SQLTABLECOLUMN_ENERGYV1_0_10 }, { "_P_", PLA404class.SQLTABLECOLUMN_PROFILE },
                { "_R_", PLA404class.SQLTABLECOLUMN_RIPPLECONTROL }, { "_RD_", PLA404class.SQLTABLECOLUMN_RIPPLECONTROL_DATA },
            };
            foreach (var t in tables)
                SinksSQL.CreateTableDevice(_cs, td + t.Key + guid, t.Value);
            foreach (var g in new[] { "_0_", "_0L_", "_F0_", "_E0_", "_E1_", "_T0_", "_T1_", "_W0_", "_R0_" })
                SinksSQL.CreateGenerator(_cs, td + g + guid, -1);

            var names = Names(SinksSQL.GetTableNames(_cs)).Concat(Names(SinksSQL.GetGeneratorNames(_cs))).Where(n => n.EndsWith(guid)).ToList();
            Assert.Equal(19, names.Count);
            Assert.Contains("G_PLA04_0L_" + guid, names);
            Assert.All(names, n => Assert.Contains("PLA04_", n));
            Assert.Equal(-1, SinksSQL.GetGeneratorValue(_cs, "G_" + td + "_0L_" + guid));

            foreach (var name in names)
            {
                if (name.StartsWith("G_"))
                    SinksSQL.DropGenerator(_cs, name.Substring(2));
                else
                    SinksSQL.DropTableDevice(_cs, name);
            }
            Assert.DoesNotContain(Names(SinksSQL.GetTableNames(_cs)).Concat(Names(SinksSQL.GetGeneratorNames(_cs))), n => n.EndsWith(guid));
        }

        // A downloaded file goes in as one batch; the download resumes from the newest stored time
        // and from the generators, which hold the file id and the length of the values file.
        // Flag times are seconds since 2000-01-01 and come back to the millisecond.
        [Fact]
        public void BatchInsertStoresRecordsAndMovesTheResumePoints()
        {
            var guid = NewGuid();
            SinksSQL.CreateTableDevice(_cs, "PLA44_" + guid, PLA44class.SQLTABLECOLUMN_DATAV1_0_50);
            SinksSQL.CreateTableDevice(_cs, "PLA404_F_" + guid, PLA404class.SQLTABLECOLUMN_FLAGV1_0_10);
            foreach (var g in new[] { "PLA44_0_", "PLA44_0L_", "PLA404_F0_" })
                SinksSQL.CreateGenerator(_cs, g + guid, -1);
            var start = new DateTime(2021, 3, 4, 5, 6, 0);
            var values = Enumerable.Range(0, 300).Select(i => new PLA44recordSQL.PLA44recordSQL_SAVEVALUES
                { RecordDatetime = start.AddSeconds(i), Flag = 1, IntervalMs = 0.2f, Profile = 3, RecordType = 10, L1 = 230.5f, L2 = 1, L3 = 2, L4 = 3 }).ToList();

            SinksSQL.BatchInsertV1_0_50(_cs, "PLA44_" + guid, values, "G_PLA44_0_" + guid, 7, "G_PLA44_0L_" + guid, 1234, false, new DeviceOnlineInfo());
            SinksSQL.BatchInsert(_cs, "PLA404_F_" + guid, new List<PLA404recordSQL.PLA404recordSQL_FLAG>
                { new PLA404recordSQL.PLA404recordSQL_FLAG { RECORD_DATETIME = start.AddMilliseconds(250), RECORD_DATETIMESTOP = start.AddSeconds(9), RECORD_TYPE = 2 } },
                "G_PLA404_F0_" + guid, 3, false);

            Assert.Equal(start.AddSeconds(299), SinksSQL.SelectDateTimeLastRecord(_cs, "PLA44_" + guid));
            Assert.Equal(start, SinksSQL.SelectDateTimeFirstRecord(_cs, "PLA44_" + guid));
            Assert.Equal(7, SinksSQL.GetGeneratorValue(_cs, "G_PLA44_0_" + guid));
            Assert.Equal(1234, SinksSQL.GetGeneratorValue(_cs, "G_PLA44_0L_" + guid));
            Assert.Equal(300, SinksSQL.SelectRowsCountOfTable(_cs, "PLA44_" + guid));
            var row = SinksSQL.SelectFrom(_cs, "ID, SAVE_INTERVAL, PROFILE, TYPE_VALUE, L1", "PLA44_" + guid, "RECORD_DATETIME = '2021-03-04 05:06:00'").Rows[0];
            Assert.Equal(new object[] { 7, 0.2m, 3, 10, 230.5f }, row.ItemArray);

            Assert.Equal(start.AddMilliseconds(250), SinksSQL.SelectDateTimeLastRecordDecimal(_cs, "PLA404_F_" + guid));
            Assert.Equal(start.AddMilliseconds(250), SinksSQL.SelectDateTimeFirstRecordDecimal(_cs, "PLA404_F_" + guid));
            Assert.Equal(3, SinksSQL.GetGeneratorValue(_cs, "G_PLA404_F0_" + guid));
        }

        // A file that cannot be stored is recorded for the device (on the USB or the FTP route) and
        // leaves the generator where it was; without the device's info (copying into a new
        // database) the error goes to the caller. Statements run for the caller hand their error
        // back.
        [Fact]
        public void FailuresAreRecordedForTheDeviceOrHandedBack()
        {
            var guid = NewGuid();
            SinksSQL.CreateGenerator(_cs, "PLA44_F0_" + guid, 4);
            var doi = new DeviceOnlineInfo();
            var flags = new List<PLA44recordSQL.PLA44recordSQL_FLAG> { new PLA44recordSQL.PLA44recordSQL_FLAG { RECORD_DATETIME = new DateTime(2022, 1, 1) } };

            SinksSQL.BatchInsert(_cs, "PLA44_F_" + guid, flags, "G_PLA44_F0_" + guid, 5, true, doi);
            Assert.IsType<FbException>(doi.LastException);
            Assert.True(doi.DownloadWithErrorWpd);
            Assert.Equal(4, SinksSQL.GetGeneratorValue(_cs, "G_PLA44_F0_" + guid));

            Assert.Throws<FbException>(() => SinksSQL.BatchInsert(_cs, "PLA44_F_" + guid, flags, "G_PLA44_F0_" + guid, 5, false));
            Assert.Throws<FbException>(() => SinksSQL.GetGeneratorValue(_cs, "G_PLA44_0L_" + guid));

            FbException error;
            SinksSQL.ExecuteNonQuery(_cs, "delete from PLA44_ED_" + guid + " where ID_FILEDATA <= 3", out error);
            Assert.NotNull(error);
            SinksSQL.PerformSetStatistics(_cs, out error);
            Assert.Null(error);
        }

        // A new profile starts every download again: the worker sets the generators (bare names) to
        // -1 and reads them back by their G_ names.
        [Fact]
        public void GeneratorsAreSetByBareNameAndReadByGName()
        {
            var guid = NewGuid();
            SinksSQL.CreateGenerator(_cs, "PLA404_E1_" + guid, 17);
            SinksSQL.SetGeneratorValue(_cs, "PLA404_E1_" + guid, -1);
            Assert.Equal(-1, SinksSQL.GetGeneratorValue(_cs, "G_PLA404_E1_" + guid));
        }

        // Event records files are stored whole under their file id; a file that grew on the device
        // replaces its row. The viewer reads it by ID_FILEDATA.
        [Fact]
        public void RecordFilesAreInsertedAndReplacedByFileId()
        {
            var guid = NewGuid();
            SinksSQL.CreateTableDevice(_cs, "PLA404_ED_" + guid, PLA404class.SQLTABLECOLUMN_EVENT_DATA);
            SinksSQL.CreateGenerator(_cs, "PLA404_E1_" + guid, -1);

            SinksSQL.BlobInsert(_cs, "PLA404_ED_" + guid, 5, 258, new byte[] { 1, 2, 3 }, "G_PLA404_E1_" + guid, 5, 2, false, new DeviceOnlineInfo());
            SinksSQL.BlobUpdate(_cs, "PLA404_ED_" + guid, 5, 259, new byte[] { 1, 2, 3, 4 }, 2, false, new DeviceOnlineInfo());

            var rows = SinksSQL.SelectFrom(_cs, "ID, CHECK_NUM, B_REC, PROFILE", "PLA404_ED_" + guid, "ID_FILEDATA = 5").Rows;
            Assert.Equal(1, rows.Count);
            Assert.Equal(new object[] { 5, 259, new byte[] { 1, 2, 3, 4 }, 2 }, rows[0].ItemArray);
            Assert.Equal(5, SinksSQL.GetGeneratorValue(_cs, "G_PLA404_E1_" + guid));
        }

        // Each ripple-control record points (DATA_ID) at the row of its samples, which the viewer
        // reads by ID; the message is kept as hex text.
        [Fact]
        public void RippleControlRecordsPointAtTheirSamples()
        {
            var guid = NewGuid();
            SinksSQL.CreateTableDevice(_cs, "PLA34_R_" + guid, PLA34class.SQLTABLECOLUMN_RIPPLECONTROL);
            SinksSQL.CreateTableDevice(_cs, "PLA34_RD_" + guid, PLA34class.SQLTABLECOLUMN_RIPPLECONTROL_DATA);
            SinksSQL.CreateGenerator(_cs, "PLA34_R0_" + guid, -1);
            var records = new[] { 1, 2 }.Select(phase => new PLA34recordSQL.PLA34recordSQL_RIPPLECONTROL
            {
                Phase = (byte)phase, RecordDateTime = new DateTime(2020, 5, 6, 7, 8, 9), Profile = 1,
                Message = new byte[] { 0x0A, 0xFF, 0, 0, 0, 0, 0, (byte)phase }, Data = Enumerable.Repeat((byte)phase, 26400).ToArray(),
            }).ToList();

            SinksSQL.BatchInsert(_cs, "PLA34_R_" + guid, "PLA34_RD_" + guid, records, "G_PLA34_R0_" + guid, 9, false, new DeviceOnlineInfo());

            var rc = SinksSQL.SelectFrom(_cs, "RC_MESSAGE, DATA_ID", "PLA34_R_" + guid, "PHASE = 2").Rows[0];
            Assert.Equal("0AFF000000000002", rc[0]);
            var data = SinksSQL.SelectFrom(_cs, "B_REC", "PLA34_RD_" + guid, "ID = " + rc[1]).Rows[0];
            Assert.Equal(records[1].Data, data[0]);
        }

        // Profiles: the worker reads the stored ones and corrects the end of a closed one.
        [Fact]
        public void ProfilesAreReadAndTheirEndUpdated()
        {
            var guid = NewGuid();
            SinksSQL.CreateTableDevice(_cs, "PLA404_P_" + guid, PLA404class.SQLTABLECOLUMN_PROFILE);
            SinksSQL.CreateGenerator(_cs, "PLA404_P_" + guid, -1);
            SinksSQL.BatchInsert(_cs, "PLA404_P_" + guid, new List<PLA404recordSQL.PLA404recordSQL_PROFILE>
                { new PLA404recordSQL.PLA404recordSQL_PROFILE { NAME = "P1", RECORD_DATETIME = new DateTime(2020, 1, 1), RECORD_DATETIMESTOP = new DateTime(2020, 1, 15) } },
                "G_PLA404_P_" + guid, 0, false);

            SinksSQL.PlaUpdateProfileEnd(_cs, "PLA404_P_" + guid, 0, new DateTime(2020, 2, 1));

            var profile = SinksSQL.PlaGetProfiles(_cs, "PLA404_P_" + guid).Rows[0];
            Assert.Equal(new object[] { 0, "P1", new DateTime(2020, 1, 1), new DateTime(2020, 2, 1) }, profile.ItemArray);
            Assert.Equal(0, SinksSQL.GetGeneratorValue(_cs, "G_PLA404_P_" + guid));
        }

        // The database analysis counts records per day, in tables with either kind of time; a
        // table the device type lacks counts nothing.
        [Fact]
        public void AnalysisGivesTheDayOfEveryRecord()
        {
            var guid = NewGuid();
            SinksSQL.CreateTableDevice(_cs, "PLA34_W_" + guid, PLA34class.SQLTABLECOLUMN_ENERGYV1_0_20);
            SinksSQL.CreateTableDevice(_cs, "PLA34_E_" + guid, PLA34class.SQLTABLECOLUMN_EVENTV1_0_20);
            SinksSQL.CreateGenerator(_cs, "PLA34_W0_" + guid, -1);
            SinksSQL.CreateGenerator(_cs, "PLA34_E0_" + guid, -1);
            var day = new DateTime(2023, 7, 8);
            SinksSQL.BatchInsert(_cs, "PLA34_W_" + guid, new[] { 1, 2 }.Select(h => new PLA34recordSQL.PLA34recordSQL_ENERGY { RECORD_DATETIME = day.AddHours(h), ACTIVE_CONSUMPTION = 1.5m }).ToList(),
                "G_PLA34_W0_" + guid, 1, false);
            SinksSQL.BatchInsert(_cs, "PLA34_E_" + guid, new List<PLA34recordSQL.PLA34recordSQL_EVENT> { new PLA34recordSQL.PLA34recordSQL_EVENT { RECORD_DATETIME = day.AddDays(1).AddHours(23.5), ID_FILEDATA = uint.MaxValue } },
                "G_PLA34_E0_" + guid, 1, false);

            Assert.Equal(new[] { day, day }, SinksSQL.SelectDateTimesFromTable(_cs, "PLA34_W_" + guid));
            Assert.Equal(new[] { day.AddDays(1) }, SinksSQL.SelectDateTimesFromTable(_cs, "PLA34_E_" + guid));
            Assert.Empty(SinksSQL.SelectDateTimesFromTable(_cs, "PLA34_ED_" + guid));
            Assert.Equal(0, SinksSQL.SelectRowsCountOfTable(_cs, "PLA34_ED_" + guid));
            Assert.Equal(-1, (int)SinksSQL.SelectFrom(_cs, "ID_FILEDATA", "PLA34_E_" + guid, "1 = 1").Rows[0][0]);
        }

        // The device configuration is kept in each new database as pms_ds_config.xml, in the table
        // and generator the leftover cleanup never drops.
        [Fact]
        public void ConfigurationIsStoredInTheConfigTable()
        {
            using (var db = new FirebirdDatabase())
            {
                SinksSQL.CreateTableConfig(db.ConnectionString);
                SinksSQL.Insert2TableConfig(db.ConnectionString, "pms_ds_config.xml", new byte[] { 60, 62 });

                Assert.Equal(new byte[] { 60, 62 }, SinksSQL.SelectFrom(db.ConnectionString, "B_REC", "CONFIG", "TEXT = 'pms_ds_config.xml'").Rows[0][0]);
                Assert.Equal(new[] { "config", "g_config" }, Names(SinksSQL.GetTableNames(db.ConnectionString)).Concat(Names(SinksSQL.GetGeneratorNames(db.ConnectionString))).Select(n => n.ToLower()));
            }
        }

        private static IEnumerable<string> Names(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => row[0].ToString());
        }
    }
}
