using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using cs_torviTo;
using cs_torviTo.Export;
using cs_torviTo.PqdifExport;
using OfficeOpenXml;
using Pqdif;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The viewer's exports: a table to CSV or XLSX, a compliance report, and the PQDIF export
    /// service's export of the listed devices.
    /// </summary>
    [Collection("Screens")]
    public class ViewerExportTests : IClassFixture<ViewerDatabases>
    {
        private readonly ViewerDatabases _db;
        private readonly ResourceManager _res = new ResourceManager("cs_torviTo.Locale", typeof(FrmDevices).Assembly);

        public ViewerExportTests(ViewerDatabases db)
        {
            _db = db;
        }

        /// <summary>
        /// Runs the grid export, answering its dialogs (their default buttons): the file format, the
        /// comma as delimiter, the file (the default name the export offers, given with the format's
        /// extension) and, when it is finished, the progress. A table goes with the grid as FrmTable
        /// gives its own.
        /// </summary>
        private string ExportGrid(DataGridView grid, bool xlsx, DataTable table = null)
        {
            // A folder of its own, which the file dialog lists at once.
            string name = Path.Combine(Path.GetTempPath(), "pms-grid-" + Guid.NewGuid().ToString("N"), "grid");
            Directory.CreateDirectory(Path.GetDirectoryName(name));
            string file = name + "_" + DateTime.Now.ToString("ddMMyy") + (xlsx ? ".xlsx" : ".csv");
            string offered = null;
            var errors = new List<Exception>();
            bool done = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    try
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && ScreenHelpers.Settled(f)).ToList())
                        {
                            if (f is ExportGridChooseFileFormat)
                                ScreenHelpers.Ctl<RadioButton>(f, xlsx ? "radioButtonXlsx" : "radioButtonCsv").Checked = true;
                            else if (f is ExportTableData)
                                ScreenHelpers.Ctl<RadioButton>(f, "radioButtonComma").Checked = true;
                            else if (f is ExportGridProgress && !(done = ScreenHelpers.Ctl<Button>(f, "buttonClose").Enabled))
                                continue;
                            else if (ScreenHelpers.FileDialogOf(f) != null)
                            {
                                if (offered == null)
                                {
                                    offered = ScreenHelpers.FileDialogOf(f).FileName;
                                    ScreenHelpers.Choose(ScreenHelpers.FileDialogOf(f), file);
                                }
                                continue;
                            }
                            f.AcceptButton.PerformClick();
                        }
                    }
                    catch (Exception ex)
                    {
                        errors.Add(ex);
                    }
                };
                timer.Start();
                if (table == null)
                    ExportGridToCsv.ExportGrid(grid, name, _res);
                else
                    ExportGridToCsv.ExportGrid(grid, name, _res, table);
                for (int i = 0; i < 600 && !(done && Application.OpenForms.OfType<ExportGridProgress>().Count() == 0); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            Assert.Empty(errors);
            Assert.Equal(name + "_" + DateTime.Now.ToString("ddMMyy"), offered);
            return file;
        }

        // The visible columns but the internal ones (ID) go out; CSV with the chosen
        // delimiter, XLSX with numbers as numbers and times as formatted dates.
        [Fact]
        public void GridIsExportedToCsvWithTheChosenDelimiterAndToXlsxWithTypedCells()
        {
            var time = new DateTime(2024, 3, 5, 10, 0, 0);
            using (var form = new Form())
            {
                var grid = new DataGridView { AllowUserToAddRows = false, Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.Columns.Add("ID", "ID");
                grid.Columns.Add("RECORD_DATETIME", "Time");
                grid.Columns.Add("L1", "L1");
                grid.Rows.Add(1, time, 230.5f);
                grid.Rows.Add(2, time.AddMinutes(10), 231.25f);

                string csv = ExportGrid(grid, false);
                Assert.Equal(new[] { "Time,L1", time + ",230.5", time.AddMinutes(10) + ",231.25" }, File.ReadAllLines(csv));

                string xlsx = ExportGrid(grid, true);
                using (var package = new ExcelPackage(new FileInfo(xlsx)))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets["Data"];
                    Assert.Equal("Time", sheet.Cells[1, 1].Value);
                    Assert.Equal(time.AddMinutes(10), sheet.Cells[3, 1].GetValue<DateTime>());
                    Assert.Equal("dd.mm.yyyy hh:mm:ss.000", sheet.Cells[3, 1].Style.Numberformat.Format);
                    Assert.Equal(231.25, sheet.Cells[3, 2].Value);
                }
                Directory.Delete(Path.GetDirectoryName(csv), true);
                Directory.Delete(Path.GetDirectoryName(xlsx), true);

                // An empty first cell keeps the next value in its column.
                grid.Rows.Add(3, "", 232f);
                csv = ExportGrid(grid, false);
                Assert.Equal(",232", File.ReadAllLines(csv).Last());
                Directory.Delete(Path.GetDirectoryName(csv), true);

                // A cell with no value is exported empty; the rows the table marks as wrong are
                // highlighted in that export only.
                grid.Rows.Add(4, null, 233f);
                var marks = new DataTable();
                marks.Columns.Add("WRONG_BIT", typeof(short));
                foreach (short bit in new short[] { 1, 0, 0, 0 })
                    marks.Rows.Add(bit);
                csv = ExportGrid(grid, false, marks);
                Assert.Equal(",233", File.ReadAllLines(csv).Last());
                foreach (DataTable table in new[] { null, marks, null })
                {
                    xlsx = ExportGrid(grid, true, table);
                    using (var package = new ExcelPackage(new FileInfo(xlsx)))
                    {
                        ExcelWorksheet sheet = package.Workbook.Worksheets["Data"];
                        Assert.Equal(233.0, sheet.Cells[5, 2].Value);
                        Assert.Equal(table != null, sheet.Cells[2, 1].Style.Fill.PatternType == OfficeOpenXml.Style.ExcelFillStyle.Solid);
                    }
                    Directory.Delete(Path.GetDirectoryName(xlsx), true);
                }
                Directory.Delete(Path.GetDirectoryName(csv), true);
            }
        }

        // Each quantity is judged by the share of its values within the standard's limit:
        // EN 50160 voltage 230 V ±10 % for 95 % of the values passes; frequency 50 Hz ±1 % for
        // 99.5 % fails with one of ten values at 51 Hz, which is still within +4 % for all values.
        [Fact]
        public void ComplianceReportJudgesEachQuantityByItsShareWithinTheLimit()
        {
            var voltages = MeasuredTable("Voltages");
            var frequency = MeasuredTable("Frequency");
            var time = new DateTime(2024, 3, 5);
            for (int i = 0; i < 10; i++)
            {
                voltages.Rows.Add(time.AddMinutes(10 * i), 0, 230f + i, 225f, 240f - i, 1f);
                frequency.Rows.Add(time.AddSeconds(10 * i), 10, i == 5 ? 51f : 50f, null, null, null);
            }
            var ds = new DataSet("DataSet");
            ds.Tables.AddRange(new[] { voltages, frequency });

            DataForReporter.MakeReport(ds, "PLA44 - Hall", _res, time, time.AddDays(7), ChartTypes.En50160);
            using (FrmReport report = Application.OpenForms.OfType<FrmReport>().Single())
            {
                var criteria = (DataTable)ScreenHelpers.Ctl<DataGridView>(report, "dataGridViewCriteria").DataSource;
                Assert.Equal(new[] { "Voltage L-N", "Voltage L-N", "Frequency", "Frequency" }, criteria.Rows.Cast<DataRow>().Select(r => r["Criterion"]));
                Assert.Equal(new[] { "Passed", "Passed", "Failed", "Passed" }, criteria.Rows.Cast<DataRow>().Select(r => r["Result"]));
                Assert.Equal(90.0, criteria.Rows[2]["Within"]);
                Assert.Equal(30, criteria.Rows[0]["Values"]);
            }
        }

        private static DataTable MeasuredTable(string name)
        {
            var table = new DataTable(name);
            table.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            table.Columns.Add("TYPE_VALUE", typeof(int));
            foreach (string phase in new[] { "L1", "L2", "L3", "L4" })
                table.Columns.Add(phase, typeof(float));
            return table;
        }

        // The service's export writes a PQDIF file of the listed device's
        // values of the last interval (from the database the server filled) into the export
        // folder, and raises its finished event once. Each later export (a new exporter, as the
        // service makes one, here with an interval of a second) takes the records since the last
        // one, so a record the server stores after the export that covered its time goes into the
        // next file; an export with nothing new writes none and logs the device.
        [Fact]
        public void PqdifExporterWritesAFileForTheListedDeviceAndFinishesOnce()
        {
            string config = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALVIRIA_PMS", "Config");
            string settings = Path.Combine(config, "PqdifExportService.exe.config");
            string list = Path.Combine(config, "pqdif_devices.xml");
            string folder = Path.Combine(Path.GetTempPath(), "pms-pqdif-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(config);
            var kept = new[] { settings, list }.Where(File.Exists).ToDictionary(f => f, File.ReadAllBytes);
            var logged = new log4net.Appender.MemoryAppender();
            var logger = (log4net.Repository.Hierarchy.Logger)log4net.LogManager.GetLogger(typeof(PqdifExporter)).Logger;
            logger.AddAppender(logged);
            logger.Repository.Configured = true;
            Action<int> interval = ms => File.WriteAllText(settings, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"ConnectStringSQL\" value=\"" + _db.Current.ConnectionString + "\" />"
                + "<add key=\"PqdifExportInterval\" value=\"" + ms + "\" />"
                + "<add key=\"PqdifExportFolder\" value=\"" + folder + "\" /></appSettings></configuration>");
            Func<List<string>> export = () =>
            {
                var exporter = new PqdifExporter();
                var finished = new List<string>();
                exporter.PqdifExportFinished += (ok, error) => finished.Add(ok + " " + error);
                exporter.Export();
                // The run ends on this thread's message loop; then half a second for a second end.
                for (int i = 0, after = 0; i < 1200 && after < 10; i++, after += finished.Count)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                return finished;
            };
            try
            {
                interval(3 * 3600 * 1000);
                var device = new IdentifyDevice(_db.Pla44.Guid, TYPE_DEVICE.PLA44, "Substation")
                {
                    SupportsProfiles = false,
                    Values = new List<StructValues> { new StructValues(0, -1, ""), new StructValues(12, -1, "") }
                };
                SerializedIdentifyDevices.Save(new List<IdentifyDevice> { device });

                Assert.Equal(3 * 3600 * 1000, new PqdifExporter().GetExportInterval());
                DateTime late = DateTime.UtcNow;
                Assert.Equal(new[] { "True " }, export());
                string file = Directory.GetFiles(folder).Single();
                Assert.StartsWith("PLA44_" + _db.Pla44.Guid + "_", Path.GetFileName(file));
                // The records' tags, following the links of their headers: the container, the data
                // source and a "Measurement" observation of the voltage and of the active power of
                // each of the two profiles.
                byte[] bytes = File.ReadAllBytes(file);
                var tags = new List<Guid>();
                for (int pos = 0; ; pos = BitConverter.ToInt32(bytes, pos + 40))
                {
                    tags.Add(new Guid(bytes.Skip(pos + 16).Take(16).ToArray()));
                    if (BitConverter.ToInt32(bytes, pos + 40) == 0)
                        break;
                }
                Assert.Equal(new[] { PqdifConstantsLogical.tagContainer, PqdifConstantsLogical.tagRecDataSource }, tags.Take(2));
                Assert.Equal(Enumerable.Repeat(PqdifConstantsLogical.tagRecObservation, 4), tags.Skip(2));

                interval(1000);
                SinksSQL.BatchInsertV1_0_50(_db.Current.ConnectionString, "PLA44_" + _db.Pla44.Guid,
                    new List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES> { new PLA44recordSQL.PLA44recordSQL_SAVEVALUES { RecordDatetime = late, IntervalMs = 60, Profile = 1, L1 = 230 } },
                    "G_PLA44_0_" + _db.Pla44.Guid, 5, "G_PLA44_0L_" + _db.Pla44.Guid, 100, false);
                Thread.Sleep(2000);
                Assert.Equal(new[] { "True " }, export());
                Assert.Equal(2, Directory.GetFiles(folder).Length);
                Assert.Equal(new[] { "True " }, export());
                Assert.Equal(2, Directory.GetFiles(folder).Length);
                Assert.Contains(logged.GetEvents(), e => e.RenderedMessage.StartsWith("PLA44_" + _db.Pla44.Guid + ": no records since"));
            }
            finally
            {
                logger.RemoveAppender(logged);
                File.Delete(settings);
                File.Delete(list);
                foreach (var file in kept)
                    File.WriteAllBytes(file.Key, file.Value);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
