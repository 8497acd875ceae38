using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using cs_torviTo;
using cs_torviTo.Export;
using PMS.PLA;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// Databases as the viewer finds them: the current one, filled by the server's SQL worker
    /// from two PLA44 devices of the stand-in (profiles MEASURE1, closed, and MEASURE2, running)
    /// and holding the server's configuration (CONFIG, pms_ds_config.xml, as a split stores it);
    /// and an older one of the history, with a PLA404 that is no longer configured and its
    /// profile.
    /// </summary>
    public sealed class ViewerDatabases : IDisposable
    {
        public readonly FirebirdDatabase Current = new FirebirdDatabase();
        public readonly FirebirdDatabase History = new FirebirdDatabase();
        public readonly PlaDevice Pla44;
        public readonly PlaDevice Scratch;
        public readonly string OldGuid = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
        public readonly PmsDsHistory HistoryList = new PmsDsHistory();

        public ViewerDatabases()
        {
            DateTime now = DateTime.UtcNow;
            Pla44 = new PlaDevice(TYPE_DEVICE.PLA44, "1.0.60", "44V00001", now);
            Scratch = new PlaDevice(TYPE_DEVICE.PLA44, "1.0.60", "44V00002", now);
            var config = new PMSdsServer();
            AddDevice(config, Pla44, 1, "Substation");
            AddDevice(config, Scratch, 2, "Scratch");
            Download(config);
            SinksSQL.CreateTableConfig(Current.ConnectionString);
            SinksSQL.Insert2TableConfig(Current.ConnectionString, "pms_ds_config.xml", SinksConfigure.ConvertDataSetToBytes(config));

            var old = new PMSdsServer();
            old.DataTableDevices.Rows.Add(OldGuid, "PLA404", "Old hall", true, 1, (byte)1);
            SinksSQL.CreateTableConfig(History.ConnectionString);
            SinksSQL.Insert2TableConfig(History.ConnectionString, "pms_ds_config.xml", SinksConfigure.ConvertDataSetToBytes(old));
            SinksSQL.CreateTableDevice(History.ConnectionString, "PLA404_P_" + OldGuid, PLA404class.SQLTABLECOLUMN_PROFILE);
            SinksSQL.CreateGenerator(History.ConnectionString, "PLA404_P_" + OldGuid, -1);
            SinksSQL.PlaInsertProfile(History.ConnectionString, "PLA404_P_" + OldGuid, new ProfileInfo { Name = "OLD", Start = new DateTime(2020, 3, 1), End = new DateTime(2020, 3, 8) });
            HistoryList.Devices.AddDevicesRow(OldGuid, "PLA404", History.ConnectionString, new DateTime(2020, 3, 1), new DateTime(2020, 3, 8));
        }

        private static void AddDevice(PMSdsServer config, PlaDevice device, int id, string locate)
        {
            var comm = config.DataTableComm.NewRow();
            comm["ID"] = id;
            comm["USE"] = true;
            comm["TYPE_COMM"] = (int)TYPE_COMM.MODBUS_TCP;
            comm["PROTOCOL"] = (int)TYPE_PROTOCOL.FTP;
            comm["PORT_TCP_IP"] = "127.0.0.1";
            comm["PORT_TCP_PORT"] = device.Port;
            comm["PORT_TCP_WITH_PING"] = false;
            comm["FTP_USER"] = "pla";
            comm["FTP_PASSWD"] = "secret";
            config.DataTableComm.Rows.Add(comm);
            var version = new DeviceVersion(device.Guid, device.Type, 1, 0, TYPE_HW.STANDARD) { Version = new Version("1.0.60"), HwVersion = "0.0.2.5", SerialNumber = device.Files.SerialNumber };
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, version);
            config.DataTableDevices.Rows.Add(device.Guid, device.Type.ToString(), locate, true, id, (byte)1, stream.ToArray());
        }

        /// <summary>
        /// One pass of the server's SQL workers over the devices' FTP channels (as
        /// ServerFtpTests runs them), into the server's table set of each device.
        /// </summary>
        private void Download(PMSdsServer config)
        {
            string cs = Current.ConnectionString;
            foreach (var device in new[] { Pla44, Scratch })
            {
                string[] layouts = { PLA44class.SQLTABLECOLUMN_DATAV1_0_50, PLA44class.SQLTABLECOLUMN_FLAGV1_0_50, PLA44class.SQLTABLECOLUMN_EVENTV1_0_50, PLA44class.SQLTABLECOLUMN_EVENT_DATA,
                    PLA44class.SQLTABLECOLUMN_TRANSV1_0_60, PLA44class.SQLTABLECOLUMN_TRANS_DATA, PLA44class.SQLTABLECOLUMN_ENERGYV1_0_50, PLA44class.SQLTABLECOLUMN_PROFILE,
                    PLA44class.SQLTABLECOLUMN_RIPPLECONTROL, PLA44class.SQLTABLECOLUMN_RIPPLECONTROL_DATA };
                string[] suffixes = { "_", "_F_", "_E_", "_ED_", "_T_", "_TD_", "_W_", "_P_", "_R_", "_RD_" };
                for (int i = 0; i < suffixes.Length; i++)
                    SinksSQL.CreateTableDevice(cs, device.Type + suffixes[i] + device.Guid, layouts[i]);
                foreach (string g in new[] { "_0_", "_0L_", "_F0_", "_E0_", "_E1_", "_T0_", "_T1_", "_W0_", "_R0_", "_P_" })
                    SinksSQL.CreateGenerator(cs, device.Type + g + device.Guid, -1);
            }
            var server = (Server)FormatterServices.GetUninitializedObject(typeof(Server));
            server.DSserver = config;
            server.DevicesOnlineInfo = new ConcurrentDictionary<string, DeviceOnlineInfo>();
            typeof(Server).GetField("_connectionString", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(server, cs);
            var channels = new List<IComm>();
            Server.ListDevices = PortComm.OpenPorts(config, ref channels);
            var workers = (List<SQLworker>)typeof(Server).GetField("WorkersSql", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            workers.Clear();
            foreach (var channel in Server.ListDevices.GroupBy(d => d.COMMinterface.ID))
                workers.Add(new SQLworker(channel.ToList(), server.DevicesOnlineInfo) { ConnectionString = cs });
            workers.ForEach(w => w.RunWorkerAsync());
            for (int i = 0; i < 1200 && !(server.DevicesOnlineInfo.Count == 2 && server.DevicesOnlineInfo.Values.All(info => info.DownloadingPlanned > DateTime.Now)); i++)
                Thread.Sleep(100);
            workers.ForEach(w => w.CancelAsync());
            // A worker is done when its end has run on this thread's message loop.
            for (int i = 0; i < 1200 && workers.Any(w => w.IsBusy); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            Pla44.Dispose();
            Scratch.Dispose();
            Current.Dispose();
            History.Dispose();
        }
    }

    /// <summary>
    /// The viewer's jobs on the databases the server filled: the device tree, loading the chosen
    /// values, renaming and deleting a profile.
    /// </summary>
    [Collection("Screens")]
    public class ViewerDatabaseTests : IClassFixture<ViewerDatabases>
    {
        private readonly ViewerDatabases _db;
        private readonly ResourceManager _res = new ResourceManager("cs_torviTo.Locale", typeof(cs_torviTo.FrmDevices).Assembly);

        public ViewerDatabaseTests(ViewerDatabases db)
        {
            _db = db;
        }

        private static PMSdsServer ConfigOf(string connectionString)
        {
            return Utilities.GetConfigFromFile(SinksSql.GetBlobConfigFromDatabase(connectionString, "CONFIG", "pms_ds_config.xml"));
        }

        private static DeviceProfiles ProfilesOf(string connectionString, string guid, TYPE_DEVICE type)
        {
            var profiles = new DeviceProfiles(guid, type);
            profiles.AddProfilesFromDatabase(SinksSql.SelectProfiles(connectionString, new IdentifyDevice(guid, type, "")));
            return profiles;
        }

        /// <summary>
        /// The device panel as Form1.ShowFrmDevices fills it: the devices of the current
        /// configuration and of the history, with the profiles of each that are not deleted.
        /// </summary>
        private cs_torviTo.FrmDevices DevicePanel()
        {
            PMSdsServer current = ConfigOf(_db.Current.ConnectionString);
            var tables = new List<PMSdsServer.DataTableDevicesDataTable> { current.DataTableDevices, ConfigOf(_db.History.ConnectionString).DataTableDevices };
            var profiles = current.DataTableDevices.Select(row => ProfilesOf(_db.Current.ConnectionString, row.GUID, (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), row.TYPE_DEVICE))).ToList();
            profiles.AddRange(_db.HistoryList.Devices.Select(row => ProfilesOf(row.ConnectionString, row.Guid, (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), row.Type))));
            profiles.ForEach(device => device.Profiles = device.Profiles.Where(p => !p.Deleted).ToList());
            var panel = new cs_torviTo.FrmDevices { Res = _res, Tag = "FRM_DEVICES" };
            panel.ReloadDevice(current.DataTableDevices, tables, _db.HistoryList.Devices, profiles, AutomaticFoldersIntervals.AutomaticFolderNever);
            return panel;
        }

        private static TreeView DeviceTree(cs_torviTo.FrmDevices panel)
        {
            return ScreenHelpers.Ctl<TreeView>(panel, "treeViewDevice");
        }

        /// <summary>
        /// The viewer's main window on the current database with its device panel, as its Load
        /// shows it; the settings files it would read first are left out.
        /// </summary>
        private Form1 Viewer()
        {
            typeof(Form1).GetField("_connectionString", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, _db.Current.ConnectionString);
            var viewer = new Form1(new string[0]);
            viewer.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), viewer, "Form1Load");
            typeof(Form1).GetField("_res", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(viewer, _res);
            viewer.Show();
            viewer.ShowFrmDevices();
            return viewer;
        }

        // A node per configured device with its profiles, and the device kept only in an
        // older database, marked with the end of its data.
        [Fact]
        public void DeviceTreeShowsConfiguredAndHistoryDevicesWithProfiles()
        {
            using (cs_torviTo.FrmDevices panel = DevicePanel())
            {
                TreeNodeCollection nodes = DeviceTree(panel).Nodes;
                TreeNode pla44 = nodes.Cast<TreeNode>().Single(n => (string)n.Tag == _db.Pla44.Guid);
                Assert.Equal("PLA44 Substation", pla44.Text);
                Assert.Equal(new[] { "MEASURE1", "MEASURE2" }, pla44.Nodes.Cast<TreeNode>().Select(n => ((Profile)n.Tag).Name));
                TreeNode old = nodes.Cast<TreeNode>().Single(n => (string)n.Tag == _db.OldGuid);
                Assert.Equal("PLA404 Old hall (To " + new DateTime(2020, 3, 8).ToShortDateString() + ")", old.Text);
                Assert.Equal("OLD", ((Profile)old.Nodes[0].Tag).Name);
            }
        }

        // A profile chosen in the device panel sets the time panel to its span; the
        // voltage checked and Table pressed, the request reads that profile's voltage rows.
        [Fact]
        public void TableOfAProfileLoadsItsCheckedValues()
        {
            using (var main = new Form { Width = 900, Height = 700 })
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill };
                main.Controls.Add(dockPanel);
                main.Show();
                cs_torviTo.FrmDevices panel = DevicePanel();
                var dates = new FrmDateTime(_res) { Tag = "FRM_DATETIME" };
                panel.SetDateTime += dates.SetValuesDateTime;
                IdentifyDevice request = null;
                panel.OnSelectSql += param => request = (IdentifyDevice)param;
                panel.Show(dockPanel, DockState.DockLeft);
                dates.Show(dockPanel, DockState.DockRight);

                TreeNode pla44 = DeviceTree(panel).Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == _db.Pla44.Guid);
                DeviceTree(panel).SelectedNode = pla44.Nodes[0];
                var values = (TriStateTreeView)ScreenHelpers.Ctl<TabControl>(panel, "tabControlValue").TabPages[0].Controls[0];
                values.Nodes[0].Checked = true;
                ScreenHelpers.Ctl<ToolStripButton>(panel, "toolStripButtonTable").PerformClick();

                DataTable rows = SinksSql.SelectTableMeasure(_db.Current.ConnectionString, request).Tables["MeasuredData"];
                Assert.Equal(60, rows.Rows.Count);
                Assert.All(rows.Rows.Cast<DataRow>(), row =>
                {
                    Assert.Equal(0, (int)row["TYPE_VALUE"]);
                    Assert.InRange((float)row["L1"], 225, 235);
                    Assert.Equal((float)row["L1"] + 1, (float)row["L2"], 3);
                });
            }
        }

        // A rename, a delete or a language change rebuilds the device panel: the new one takes
        // the place of the old, so one Devices panel stays.
        [Fact]
        public void RebuiltDevicePanelReplacesTheOldOne()
        {
            using (Form1 viewer = Viewer())
            {
                viewer.ShowFrmDevices(true);
                viewer.ShowFrmDevices(true);
                IDockContent panel = ScreenHelpers.Ctl<DockPanel>(viewer, "dockPanel1").Contents.Single(c => (string)c.DockHandler.Form.Tag == "FRM_DEVICES");
                Assert.Same(ScreenHelpers.Ctl<cs_torviTo.FrmDevices>(viewer, "_frmDevices"), panel);
            }
        }

        // A load that fails, here a PUE comparison with a value the companion does not measure,
        // shows its translated message once the progress form is closed; the viewer goes on.
        [Fact]
        public void FailedLoadShowsItsTranslatedMessageAndTheViewerGoesOn()
        {
            using (Form1 viewer = Viewer())
            {
                var device = new IdentifyDevice(_db.Pla44.Guid, TYPE_DEVICE.PLA44, "Substation")
                {
                    TableName = "PLA44_" + _db.Pla44.Guid,
                    ChartType = ChartTypes.PueTable,
                    Values = new List<StructValues> { new StructValues(31, -1, "") },
                    Devices = new List<IdentifyDevice> { new IdentifyDevice("PLA33VIEWER000000001", TYPE_DEVICE.PLA33, "Hall") }
                };
                List<string> boxes = ScreenHelpers.Answer(() => ScreenHelpers.Call(viewer, "FrmDevices_OnSelectSQL", device), f => false);

                string error = _res.GetString("ERROR_OCCURRED");
                Assert.Equal(new[] { error + "|" + error + ": " + _res.GetString("VALUE_NOT_IN_DEVICE") }, boxes);
                Assert.False(ScreenHelpers.Ctl<BackgroundWorker>(viewer, "_bgwSelectSql").IsBusy);
                Assert.Empty(Application.OpenForms.OfType<FormProgressBar>());
            }
        }

        // A PUE table of a profile: each companion chosen in the PUE dialog, with no profile of its
        // own, gives its rows of the profile's span.
        [Fact]
        public void PueTableOfAProfileGivesTheCompanionsRowsOfItsSpan()
        {
            string cs = _db.Current.ConnectionString;
            Profile measure1 = ProfilesOf(cs, _db.Pla44.Guid, TYPE_DEVICE.PLA44).Profiles.Single(p => p.Name == "MEASURE1");
            using (var select = new FormPueSelect(_res, ConfigOf(cs).DataTableDevices, _db.Pla44.Guid))
            {
                ScreenHelpers.Ctl<CheckedListBox>(select, "checkedListBoxDevices").SetItemChecked(0, true);
                var device = new IdentifyDevice(_db.Pla44.Guid, TYPE_DEVICE.PLA44, "Substation")
                {
                    ProfileId = measure1.Id,
                    TableName = "PLA44_" + _db.Pla44.Guid,
                    From = measure1.From,
                    To = measure1.To,
                    ChartType = ChartTypes.PueTable,
                    Values = new List<StructValues> { new StructValues(0, -1, "") },
                    Devices = select.SelectedList
                };

                DataTable dataSets = SinksSql.SelectTableMeasure(cs, device).Tables["DataSets"];
                Assert.Equal(_db.Scratch.Guid, device.Devices.Single().Guid);
                Assert.Equal(new[] { 60, 60 }, dataSets.Rows.Cast<DataRow>().Select(r => ((DataSet)r[0]).Tables["MeasuredData"].Rows.Count));
            }
        }

        // A renamed profile keeps its name and shows the new one; a deleted one
        // loses its rows and is marked deleted, so the panel leaves it out.
        [Fact]
        public void ProfileIsRenamedThenDeleted()
        {
            string cs = _db.Current.ConnectionString;
            var device = new IdentifyDevice(_db.Scratch.Guid, TYPE_DEVICE.PLA44, "Scratch");
            Profile measure2 = ProfilesOf(cs, device.Guid, device.DeviceType).Profiles.Single(p => p.Name == "MEASURE2");
            Assert.NotEqual(0, SinksSQL.SelectFrom(cs, "ID", "PLA44_" + device.Guid, "PROFILE = " + measure2.Id).Rows.Count);

            SinksSql.RenameProfileInDatabase(cs, device, measure2.Id, "Night shift");
            Profile renamed = ProfilesOf(cs, device.Guid, device.DeviceType).Profiles.Single(p => p.Id == measure2.Id);
            Assert.Equal("MEASURE2", renamed.Name);
            Assert.StartsWith("Night shift (", renamed.ToString());

            SinksSql.DeleteProfileFromDatabase(cs, device, measure2.Id);
            Assert.True(ProfilesOf(cs, device.Guid, device.DeviceType).Profiles.Single(p => p.Id == measure2.Id).Deleted);
            Assert.Equal(0, SinksSQL.SelectFrom(cs, "ID", "PLA44_" + device.Guid, "PROFILE = " + measure2.Id).Rows.Count);
            Assert.NotEqual(0, SinksSQL.SelectFrom(cs, "ID", "PLA44_" + device.Guid, "PROFILE <> " + measure2.Id).Rows.Count);
        }
    }

    /// <summary>
    /// The viewer's own rules its jobs rest on.
    /// </summary>
    [Collection("Screens")]
    public class ViewerTests
    {
        // The date panel opens on this month, so the first load after the start covers it.
        [Fact]
        public void DatePanelStartsOnThisMonth()
        {
            using (var dates = new FrmDateTime(new ResourceManager("cs_torviTo.Locale", typeof(FrmDateTime).Assembly)))
            {
                DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.True(dates.uC_SqlDateTimeRange1.radioButtonLastmonth.Checked);
                Assert.Equal(new[] { first, first.AddMonths(1) }, new[] { dates.uC_SqlDateTimeRange1.From, dates.uC_SqlDateTimeRange1.To });
            }
        }

        // Values are equal by their three parts, so a value of one device finds the same
        // quantity of another (ConvertValues): the PLA33 frequency as the FCR's column, the
        // voltage L2 of a PLA44 as the PLA33's, a PLA33 energy as the PLA404's energies.
        [Fact]
        public void StructValuesAreEqualByTheirPartsAndConvertAcrossDevices()
        {
            Assert.True(new StructValues(3, "W") == new StructValues(3, -1, "W"));
            Assert.False(new StructValues(3, 0, "") == new StructValues(3, -1, ""));
            Assert.NotEqual(new StructValues(3, "W"), new StructValues(3, "E"));
            Assert.Equal("VOLTAGE_FREQUENCY", ConvertValues.FromStructValuesToSql(TYPE_DEVICE.FCR, ConvertValues.FromSqlToStructValues(TYPE_DEVICE.PLA33, "FREQUENCY")));
            Assert.Equal("VOLT_L2", ConvertValues.FromStructValuesToSql(TYPE_DEVICE.PLA33, new[] { new StructValues(0, 1, "") }));
            Assert.Equal("ENERGIES", ConvertValues.FromStructValuesToSql(TYPE_DEVICE.PLA404, ConvertValues.FromSqlToStructValues(TYPE_DEVICE.PLA33, "ENERGY_ACTIVE_SUPPLY")));
        }

        // A checked node checks the nodes under it; its parent is checked when all of its
        // children are, partly checked (not Checked) when some are; the tree reports the number
        // of checked nodes once per change.
        [Fact]
        public void TriStateTreeViewPropagatesChecksBothWays()
        {
            using (var tree = new TriStateTreeView())
            {
                TreeNode voltage = tree.Nodes.Add("U");
                voltage.Nodes.Add("L1");
                voltage.Nodes.Add("L2");
                TreeNode frequency = tree.Nodes.Add("f");
                var counts = new List<int>();
                tree.OnNodesCheckedChanged += counts.Add;
                var afterCheck = new List<string>();
                tree.AfterCheck += (s, e) => afterCheck.Add(e.Node.Text);

                voltage.Checked = true;
                Assert.True(voltage.Nodes[0].Checked && voltage.Nodes[1].Checked);
                voltage.Nodes[1].Checked = false;
                Assert.False(voltage.Checked);
                Assert.Equal(2, voltage.StateImageIndex);
                voltage.Nodes[1].Checked = true;
                Assert.True(voltage.Checked);
                Assert.Equal(1, voltage.StateImageIndex);
                frequency.Checked = true;

                Assert.Equal(new[] { 3, 1, 3, 4 }, counts);
                Assert.Equal(new[] { "U", "L2", "L2", "f" }, afterCheck);
            }
        }
    }
}
