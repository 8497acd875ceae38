/*
 * Runs the client's online value pages, the device tree and FrmMain against a server whose online
 * workers read real files. A single fixture is shared by the whole class. For each device type it
 * writes that type's online files with a Python script, then serves them from a local pyftpdlib
 * server on a free loopback port and starts the server's workers through reflection. Tests pump
 * the message loop until grid cells fill, then compare the shown text with what the server's
 * GetFtpOnlineData returns. Double-clicks are raised by invoking the controls' protected handlers.
 * The fixture's Dispose stops the workers, kills the FTP process and deletes the files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Moq;
using PMS.ModbusTCP;
using Xunit;
using static PMS.Tests.ScreenHelpers;

namespace PMS.Tests
{
    /// <summary>
    /// A PLA44, a PLA34 and a PLA404 whose online files (stubs/Devices/online/online_files.py,
    /// written once) a local FTP server serves, and the server's online worker of each, reading
    /// them while the client's pages are open.
    /// </summary>
    public sealed class OnlineDevices : IDisposable
    {
        /// <summary>
        /// Created without running any constructor or field initializer, so none of the server's
        /// own startup runs; the fixture only adds devices and starts the online workers itself.
        /// </summary>
        public readonly Server Server = (Server)FormatterServices.GetUninitializedObject(typeof(Server));
        /// <summary>
        /// One fresh GUID per device type, filled by the constructor; tests use it to address both
        /// the server's data and the page.
        /// </summary>
        public readonly Dictionary<TYPE_DEVICE, string> Guids = new Dictionary<TYPE_DEVICE, string>();
        /// <summary>
        /// A unique temporary root per fixture holds the generated online files the FTP server
        /// serves; Dispose deletes it recursively.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "pms-pages-" + Guid.NewGuid().ToString("N"));
        private readonly Process _ftp;
        private readonly List<IDevices> _devices = new List<IDevices>();

        public OnlineDevices()
        {
            // Binding to port 0 lets the OS pick a free loopback port; the listener is stopped at
            // once so the FTP server can take that port later.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The script path is relative to the test output directory, five levels up.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Devices/online/online_files.py");
            foreach (TYPE_DEVICE type in new[] { TYPE_DEVICE.PLA44, TYPE_DEVICE.PLA34, TYPE_DEVICE.PLA404 })
            {
                // Each run writes one type's files into the shared root, and WaitForExit makes
                // sure they exist before the FTP server and the workers start.
                Process.Start(new ProcessStartInfo("/usr/bin/python3", script + " --root " + _root + " --type " + type + " --once") { UseShellExecute = false }).WaitForExit();
                Type deviceTcp = typeof(Server).Assembly.GetType("PMS.DeviceTCP");
                // DeviceTCP is not referenced directly: it is found by name in the server's
                // assembly and built through its MasterRTU constructor with a null argument.
                var device = (IDevices)deviceTcp.GetConstructor(new[] { typeof(MasterRTU) }).Invoke(new object[] { null });
                // These credentials must match the -u and -P options given to pyftpdlib below, or
                // the workers cannot log in.
                deviceTcp.GetProperty("FtpUser").SetValue(device, "admin");
                deviceTcp.GetProperty("FtpPasswd").SetValue(device, "1234");
                var channel = new Mock<IComm>();
                channel.SetupGet(c => c.PROTOCOL).Returns(TYPE_PROTOCOL.FTP);
                // The mocked channel gives the device FTP as its protocol, the loopback address,
                // the port chosen above and no ping.
                channel.SetupGet(c => c.CommIdentification).Returns(new Hashtable { { "ip", "127.0.0.1" }, { "port", port }, { "withPing", false } });
                device.COMMinterface = channel.Object;
                // The chained assignment stores the same GUID on the device and in Guids.
                device.GUID = Guids[type] = Guid.NewGuid().ToString();
                device.Type_device = type;
                device.DevVersion = new DeviceVersion(device.GUID, type, 1, 0, TYPE_HW.STANDARD);
                _devices.Add(device);
                // Kept in _devices for Dispose and put in the server's list so the workers find
                // it.
                Server.ListDevices.Add(device);
            }
            // Started only after every file is written; stderr is redirected and drained
            // asynchronously so a full pipe never blocks the FTP process.
            _ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d " + _root + " -u admin -P 1234") { UseShellExecute = false, RedirectStandardError = true });
            _ftp.BeginErrorReadLine();
            // Gives the FTP server a second to listen before the workers connect.
            Thread.Sleep(1000);
            // The workers start only after every device is in ListDevices; each device is then
            // switched online with no selected files.
            Invoke("StartONLINEworkers");
            foreach (IDevices device in _devices)
                Server.Pla44SetOnlineStatus(device.GUID, true, new List<Pla44SelectedOnlineFile>());
        }

        /// <summary>
        /// Calls a parameterless non-public instance method of Server by name; a wrong name gives a
        /// null MethodInfo and a NullReferenceException.
        /// </summary>
        private void Invoke(string method)
        {
            typeof(Server).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Server, null);
        }

        public void Dispose()
        {
            // Workers are cancelled first so they stop reading before the FTP server is killed and
            // the root is deleted.
            Invoke("CancelONLINEworkers");
            foreach (IDevices device in _devices)
                Server.ListDevices.Remove(device);
            _ftp.Kill();
            _ftp.WaitForExit();
            Directory.Delete(_root, true);
        }
    }

    [Collection("Screens")]
    public class OnlinePagesTests : IClassFixture<OnlineDevices>
    {
        private readonly OnlineDevices _devices;

        public OnlinePagesTests(OnlineDevices devices)
        {
            _devices = devices;
        }

        // The page as FrmMain opens it from the tree, all digits shown.
        private OnlineValuePage<TPage> Open<TPage>(OnlineValuePage<TPage> page, TYPE_DEVICE type, TPage node) where TPage : struct
        {
            // All properties are set before Show; RES and RES_Common get the same resource set.
            page.NodeTag = node;
            page.DeviceType = type;
            page.DeviceLocate = "Substation";
            page.SRV = _devices.Server;
            page.RES = page.RES_Common = Utilities.GetRes();
            page.GUID = _devices.Guids[type];
            page.Show();
            return page;
        }

        /// <summary>
        /// Polls up to 300 times at 100 ms (about 30 s), pumping messages so the page's updates
        /// reach the grid. First throws if no row has that text. An empty cell counts as not filled
        /// yet, and null comes back on timeout.
        /// </summary>
        private static string Cell(Form page, string row, int column)
        {
            var grid = Ctl<DataGridView>(page, "_grid");
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
            {
                Application.DoEvents();
                DataGridViewRow r = grid.Rows.Cast<DataGridViewRow>().First(x => (string)x.Cells[0].Value == row);
                if (!string.IsNullOrEmpty((string)r.Cells[column].Value))
                    return (string)r.Cells[column].Value;
            }
            return null;
        }

        /// <summary>
        /// Rows.Find needs the row name as the table's key. The double is narrowed to float before
        /// formatting, so the expected text has float rather than double digits, in the current
        /// culture.
        /// </summary>
        private static string Shown(DataTable table, string name)
        {
            return ((float)(double)table.Rows.Find(name)["VALUE"]).ToString(CultureInfo.CurrentCulture);
        }

        // Each device's page shows the server's values of its rows only: a group of phases in
        // L1-L4 with its unit, a single value in the last value column.
        [Theory]
        [InlineData(TYPE_DEVICE.PLA44)]
        [InlineData(TYPE_DEVICE.PLA34)]
        [InlineData(TYPE_DEVICE.PLA404)]
        public void PageShowsTheServersValuesOfItsRows(TYPE_DEVICE type)
        {
            Form page;
            DataTable table;
            string guid = _devices.Guids[type];
            // Each type has its own page class and page enum, all opened on their common display
            // page.
            if (type == TYPE_DEVICE.PLA44)
                page = Open(new PLA44.FormPLA44Value(100, 0, 4), type, PLA44Enum.ONLINE_PAGE.DispCommon);
            else if (type == TYPE_DEVICE.PLA34)
                page = Open(new PLA34.FormPLA34Value(100, 0, 4), type, PLA34Enum.ONLINE_PAGE.DispCommon);
            else
                page = Open(new PLA404.FormPLA404Value(100, 0, 4), type, PLA404Enum.ONLINE_PAGE.DispCommon);
            using (page)
            {
                // Column 1 holds phase L1 of a phase group, column 5 the single value, column 6
                // the unit.
                string volt = Cell(page, "Voltage phases", 1);
                string frequency = Cell(page, "Frequency", 5);
                // PLA44 and PLA34 are checked against their INSTANTANEOUS_VALUES data, PLA404
                // against its DispCommon data.
                table = type == TYPE_DEVICE.PLA44 ? _devices.Server.Pla44GetFtpOnlineData(guid, PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES)
                    : type == TYPE_DEVICE.PLA34 ? _devices.Server.Pla34GetFtpOnlineData(guid, PLA34Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES)
                    : _devices.Server.Pla404GetFtpOnlineData(guid, PLA404Enum.ONLINE_PAGE.DispCommon);

                Assert.Equal(Shown(table, "VOLT_L1"), volt);
                Assert.Equal(Shown(table, "FREQUENCY"), frequency);
                Assert.Equal("V", Cell(page, "Voltage phases", 6));
                var rows = Ctl<DataGridView>(page, "_grid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
                Assert.Contains("Current phases", rows);
                // Energy and harmonic rows belong to other pages and must not appear on the common
                // one.
                Assert.DoesNotContain("Energy", rows);
                Assert.DoesNotContain(rows, r => r.StartsWith("Harmonic"));
            }
        }

        // A double-click on a row opens its graph, which from then on gets the row's values: a
        // value per phase, or for the voltage harmonics the online table.
        [Fact]
        public void DoubleClickOnARowOpensItsGraphAndFeedsIt()
        {
            string guid = _devices.Guids[TYPE_DEVICE.PLA44];
            // These collect what the two pages raise: graphs opened, per-phase values and the last
            // harmonics table.
            var shown = new List<GraphSettings>();
            var values = new List<Tuple<GRAPH_TYPE, int, float>>();
            DataTable harmonics = null;
            using (var common = new PLA44.FormPLA44Value(100, 0, 4))
            using (var harm = new PLA44.FormPLA44Value(100, 0, 4))
            {
                foreach (var page in new[] { common, harm })
                {
                    // Handlers are attached before Open so no event is missed; per-phase values of
                    // other devices are ignored.
                    page.OnShowGraph += (s, e) => shown.Add((GraphSettings)e);
                    page.OnGraphAddValue += (g, t, phase, v) => { if (g == guid) values.Add(Tuple.Create(t, phase, v)); };
                    page.OnGraphAddHarmValue += (g, t, dt) => harmonics = dt;
                }
                Open(common, TYPE_DEVICE.PLA44, PLA44Enum.ONLINE_PAGE.DispCommon);
                Open(harm, TYPE_DEVICE.PLA44, PLA44Enum.ONLINE_PAGE.DispHarmonicsU);
                // Both pages are first waited on until filled, so the empty check below shows that
                // values flow only after a double-click.
                Cell(common, "Voltage phases", 1);
                Cell(harm, "Harmonic no. 1", 1);
                Assert.Empty(values);

                DoubleClick(common, "Voltage phases");
                DoubleClick(harm, "Harmonic no. 3");
                // Waits up to 10 s until both kinds of graph data have arrived.
                for (int i = 0; i < 100 && (values.Count == 0 || harmonics == null); i++, Thread.Sleep(100))
                    Application.DoEvents();

                // One graph per double-click, in click order: the voltage phases first, then the
                // voltage harmonics.
                Assert.Equal(new[] { GRAPH_TYPE.UNI, GRAPH_TYPE.UNIHARM }, shown.Select(g => g.GraphType).ToArray());
                Assert.Equal(guid, shown[0].Guid);
                Assert.Equal(TYPE_DEVICE.PLA44, shown[0].Type_device);
                Assert.Equal(PLA44Enum.ONLINE_PAGE.DispCommon, shown[0].Pla44OnlinePage);
                Assert.Equal("V", shown[0].Unit);
                DataTable table = _devices.Server.Pla44GetFtpOnlineData(guid, PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES);
                // The first four values carry phases 1 to 4 in order, so values[1] is phase 2 and
                // is compared with VOLT_L2.
                Assert.Equal(new[] { 1, 2, 3, 4 }, values.Take(4).Select(v => v.Item2).ToArray());
                Assert.All(values, v => Assert.Equal(GRAPH_TYPE.UNI, v.Item1));
                Assert.Equal((float)(double)table.Rows.Find("VOLT_L2")["VALUE"], values[1].Item3);
                // The graph gets the online table itself, so one harmonic cell is compared as the
                // stored object.
                Assert.Equal(table.Rows.Find("HARM_U3_L2")["VALUE"], harmonics.Rows.Find("HARM_U3_L2")["VALUE"]);
            }
        }

        // A PLA44's power page as FrmMain opens it from the tree: a double-click on the total 3F
        // active power opens its graph, which draws the values of the row's sum cell.
        [Fact]
        public void TotalPowerGraphDrawsTheSumCell()
        {
            string guid = _devices.Guids[TYPE_DEVICE.PLA44];
            // The configuration is installed before FrmMain is built.
            ClientServer.InstallConfig();
            var main = new FrmMain();
            main.Show();
            // FrmMain's private server and device form are replaced by reflection after Show, so
            // the page it opens reads the fixture's server.
            typeof(FrmMain).GetField("_srv", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, _devices.Server);
            typeof(FrmMain).GetField("_frmDevices", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, new FrmDevices(main));
            try
            {
                // Called with the same Hashtable keys the tree sends, as
                // TreeAsksForThePageDoubleClicked checks.
                Call(main, "formTreeValues_OnShowPLA44forms", new Hashtable { { "type_device", TYPE_DEVICE.PLA44 }, { "locate_device", "Substation" }, { "guid", guid },
                    { "nodetag", PLA44Enum.ONLINE_PAGE.DispPower }, { "dev_version", new DeviceVersion(guid, TYPE_DEVICE.PLA44, 1, 0, TYPE_HW.STANDARD) } });
                var page = Ctl<PLA44.FormPLA44Value>(main, "_formPla44Value");
                // Waits until the sum cell is filled so the graph opens on live data.
                Cell(page, "Total 3F active power", 5);
                DoubleClick(page, "Total 3F active power");
                var graph = Ctl<FrmGraphActivePowerSum>(main, "_frmGraphActivePowerSum");
                var curves = graph.Controls.OfType<ZedGraph.ZedGraphControl>().Single().GraphPane.CurveList;
                // Waits up to 20 s for the graph's first curve.
                for (int i = 0; i < 200 && curves.Count == 0; i++, Thread.Sleep(100))
                    Application.DoEvents();

                DataTable table = _devices.Server.Pla44GetFtpOnlineData(guid, PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES);
                // The graph's Tag is a fixed prefix followed by the device GUID.
                Assert.Equal("GRAPH?ACTPOWERSUM" + guid, graph.Tag);
                // The first point of the single curve is the server's total 3F active power,
                // narrowed to float.
                Assert.Equal((float)(double)table.Rows.Find("TOTAL_3F_ACTIVE_POWER")["VALUE"], (float)curves.Single().Points[0].Y);
            }
            finally
            {
                main.Close();
                main.Dispose();
                // The closed page took the device offline; the other tests read it online.
                _devices.Server.Pla44SetOnlineStatus(guid, true, new List<Pla44SelectedOnlineFile>());
            }
        }

        /// <summary>
        /// Raises the grid's protected OnCellDoubleClick on column 1 of the row with that text, as
        /// a user's double-click would, without a mouse; First throws if the row is missing.
        /// </summary>
        private static void DoubleClick(Form page, string row)
        {
            var grid = Ctl<DataGridView>(page, "_grid");
            int index = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == row).Index;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, index) });
        }

        // The tree lists the device's pages by their texts; a double-click on one asks FrmMain
        // for its value page.
        [Fact]
        public void TreeAsksForThePageDoubleClicked()
        {
            // The tree needs no server: the GUID and version are passed on unchanged.
            var version = new DeviceVersion("G44", TYPE_DEVICE.PLA44, 1, 0, TYPE_HW.STANDARD);
            Hashtable asked = null;
            using (var tree = new PLA44.FormPLA44TreeValues { DeviceType = TYPE_DEVICE.PLA44, DeviceLocate = "Substation", GUID = "G44", DevVersion = version, RES = Utilities.GetRes() })
            {
                tree.OnShowPla44Form += ht => asked = ht;
                tree.Show();
                TreeNode device = Ctl<TreeView>(tree, "_tree").Nodes[0];
                TreeNode power = device.Nodes.Cast<TreeNode>().Single(n => n.Text == "Power");

                // The tree's protected handler is invoked with a left-button double-click on the
                // Power node.
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Ctl<TreeView>(tree, "_tree"), new object[] { new TreeNodeMouseClickEventArgs(power, MouseButtons.Left, 2, 0, 0) });

                // The device node lists 24 pages.
                Assert.Equal(24, device.Nodes.Count);
                Assert.Equal(TYPE_DEVICE.PLA44, asked["type_device"]);
                Assert.Equal("Substation", asked["locate_device"]);
                Assert.Equal("G44", asked["guid"]);
                Assert.Equal(PLA44Enum.ONLINE_PAGE.DispPower, asked["nodetag"]);
                // The very DeviceVersion instance given to the tree is passed on, not a copy.
                Assert.Same(version, asked["dev_version"]);
            }
        }
    }
}
