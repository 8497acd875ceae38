/*
 * Drives the client's main window (FrmMain) against a server hosted in a second application domain
 * of the test process, then checks what reaches that server's data set, database and configuration
 * files. ClientServer is the class fixture: it installs the shipped client configuration, starts
 * ServerInDomain in its own domain, copies the configuration to a file named for this fixture and
 * writes the server's ports into it. Each test opens FrmMain reading that file, calls its private
 * handlers by name and answers the dialogs they raise through callbacks given to Answer. Tests
 * that change the fixture's file or ports write them back in their finally blocks, because every
 * test of the class shares the one fixture.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using static PMS.Tests.ScreenHelpers;

namespace PMS.Tests
{
    /// <summary>
    /// The hosted server (HostedServer: channels and objects as the host publishes them) in an
    /// application domain of its own within the test process, so its Remoting channels and URIs
    /// stand beside those of the other tests' servers.
    /// </summary>
    public class ServerInDomain : MarshalByRefObject
    {
        /// <summary>
        /// Set by Start and disposed by Stop; every other member reads through it, so all of them
        /// throw a NullReferenceException until Start has run.
        /// </summary>
        private HostedServer _host;

        /// <summary>
        /// Called through the proxy right after the object is created, so the HostedServer is
        /// constructed inside the server's domain and its channels are registered there.
        /// </summary>
        public void Start()
        {
            _host = new HostedServer();
        }

        /// <summary>
        /// Reads a value of the hosted server's own configuration; the fixture uses it for the two
        /// Remoting ports the client must be pointed at.
        /// </summary>
        public string Setting(string key)
        {
            return _host.Config.Setting(key);
        }

        /// <summary>
        /// The server database's connection string, which the tests use to list the device tables
        /// that exist.
        /// </summary>
        public string ConnectionString
        {
            get { return _host.Db.ConnectionString; }
        }

        /// <summary>
        /// The server's configuration folder, where the tests read pms_ds_config.xml to see what
        /// was saved.
        /// </summary>
        public string Folder
        {
            get { return _host.Config.Folder; }
        }

        /// <summary>The server's download state of a device, as its SQL worker sets it.</summary>
        public void SetOnlineInfo(string guid, int foldersCompleted, string profileName, DateTime lastCommunication = default(DateTime))
        {
            // An indexer assignment, so a later call with the same guid replaces the state; one
            // test sets 3 folders and then 8 for the same device to watch the client follow.
            _host.Server.DevicesOnlineInfo[guid] = new DeviceOnlineInfo { FoldersCompleted = foldersCompleted, ProfileName = profileName, LastCommunication = lastCommunication };
        }

        /// <summary>A PLA404 (not in use) with its tables, as an older version created them (without the better indexes).</summary>
        public void AddPla404(string guid)
        {
            // The row is added to a copy, and the copy is handed to SetDevConfigure, the same way
            // the client-side tests change the device configuration.
            var ds = (PMSdsServer)_host.Server.DSserver.Copy();
            PMSdsServer.DataTableDevicesRow row = ds.DataTableDevices.NewDataTableDevicesRow();
            // Not in use, so adding it does not start the device.
            row.GUID = guid; row.TYPE_DEVICE = "PLA404"; row.USE_DEVICE = false;
            ds.DataTableDevices.AddDataTableDevicesRow(row);
            _host.Server.SetDevConfigure(ds);
            // Afterwards BetterIndexesNeeded is true, which
            // DatabaseCheckAfterUpdateRunsOnceConnected asserts before the client's database check
            // runs.
            _host.Server.Pla404CreateTables(TYPE_DEVICE.PLA404, guid);
        }

        public bool BetterIndexesNeeded
        {
            // True when either check asks for indexes; it is false only once both checks are
            // satisfied.
            get { return _host.Server.CheckIfBetterIndexesAreNeeded() || _host.Server.CheckIfBetterIndexesAreNeededForDownload(); }
        }

        /// <summary>Whether the server's running device stores its values, and every how many seconds.</summary>
        public string Logging(string guid)
        {
            // Reads the static list of running devices; Single throws unless exactly one running
            // device has this guid, so the device must have been configured and the server
            // restarted first.
            IDevices device = Server.ListDevices.Single(d => d.GUID == guid);
            // E.g. a device storing values every minute gives "True 60", the text
            // ConfigureOpensTheDevicesPage compares.
            return device.DB_use_savedata + " " + device.DB_scan_interval;
        }

        /// <summary>A message of the server to its clients.</summary>
        public void Broadcast(string message)
        {
            // Raised inside the server's domain; the connect test expects a connected client's
            // handler to have received the text by the time this call returns, without pumping
            // messages.
            ClientMessages.FireNewBroadcastedMessageEvent(message);
        }

        public void Stop()
        {
            // Releases the hosted server; ClientServer.Dispose unloads the domain only after this
            // returns.
            _host.Dispose();
        }

        /// <summary>
        /// A null lease never expires, so the proxy held by the fixture stays usable however long
        /// the tests of the class take, instead of ending after Remoting's default lease time.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// The server in its domain, and the client's PMS.exe.config (the shipped one) pointing at it.
    /// The client reads its settings from the fixed %ProgramData% path first, so a copy of the
    /// shipped file is put there when none is.
    /// </summary>
    public class ClientServer : IDisposable
    {
        /// <summary>
        /// Five folders above the test output folder, e.g. from tests/PMS.Tests/bin/Debug/net48/
        /// back to the folder holding PMS/PMS.exe.config, stubs/ and bin/.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        /// <summary>
        /// A proxy: each call on it runs in the server's domain, and the values it returns cross
        /// the boundary.
        /// </summary>
        public readonly ServerInDomain Host;
        /// <summary>
        /// A new GUID in "N" form makes the name unique per fixture, so the File.Copy in the
        /// constructor, which does not overwrite, finds no file there; Dispose deletes it.
        /// </summary>
        public readonly string ClientConfig = "/tmp/pms-client-" + Guid.NewGuid().ToString("N") + ".config";
        /// <summary>
        /// Kept so Dispose can unload the domain and with it the server's channels.
        /// </summary>
        private readonly AppDomain _domain;

        /// <summary>The shipped PMS.exe.config, put where the client reads it when none is there.</summary>
        public static string InstallConfig()
        {
            // The file kept in the client's project folder, copied from below whether or not an
            // installed one exists.
            string shipped = Path.Combine(Root, "PMS/PMS.exe.config");
            // The fixed path under CommonApplicationData that the client reads its settings from
            // first.
            string installed = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/JALVIRIA_PMS/Config/PMS.exe.config";
            // An installed file is left as it is, changes included; the shipped one is copied
            // there only when none exists.
            if (!File.Exists(installed))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(installed));
                File.Copy(shipped, installed);
            }
            // Returns the shipped path either way, since the fixture's own file is always copied
            // from the shipped one.
            return shipped;
        }

        public ClientServer()
        {
            string shipped = InstallConfig();

            // The new domain gets the setup information of the test domain, so it has the same
            // base folder and configuration file and loads the same assemblies.
            _domain = AppDomain.CreateDomain("PMS server", null, AppDomain.CurrentDomain.SetupInformation);
            // ServerInDomain derives from MarshalByRefObject, so CreateInstanceAndUnwrap builds it
            // inside the new domain and returns a proxy rather than a copy.
            Host = (ServerInDomain)_domain.CreateInstanceAndUnwrap(typeof(ServerInDomain).Assembly.FullName, typeof(ServerInDomain).FullName);
            // Must come before Setting below, which reads through the host that Start creates.
            Host.Start();

            // The fixture's file starts as the shipped configuration, so it holds the keys
            // WriteSettings sets.
            File.Copy(shipped, ClientConfig);
            // The server's two ports are read under the server's setting names and written under
            // the client's names.
            WriteSettings(Host.Setting("NetRemotingPortAppServer"), Host.Setting("NetRemotingPortAppEvents"));
        }

        public void WriteSettings(string port, string portEvents)
        {
            // Each call opens the file anew, so settings saved by the client or by a test
            // meanwhile are kept and only the three ports change.
            Configuration config = Open();
            // The indexer returns null for a key the file lacks, which throws here, so the shipped
            // file must hold all three keys.
            config.AppSettings.Settings["NetRemotingAppServerPort"].Value = port;
            config.AppSettings.Settings["NetRemotingAppServerPortEvents"].Value = portEvents;
            // A free port of its own on every call, for the client's listening setting.
            config.AppSettings.Settings["NetRemotingAppServerPortListen"].Value = ServerConfig.FreePort().ToString();
            // Writes the file that FrmMain reads when a test opens it.
            config.Save();
        }

        public Configuration Open()
        {
            // Maps the fixture's file as an exe configuration; the tests also use it to read back
            // what the client saved.
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = ClientConfig }, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Stops the server before unloading its domain, then removes the fixture's file.
        /// </summary>
        public void Dispose()
        {
            Host.Stop();
            AppDomain.Unload(_domain);
            File.Delete(ClientConfig);
        }
    }

    /// <summary>
    /// In the "Screens" collection, so xUnit runs these tests one after another with the other
    /// screen tests rather than in parallel.
    /// </summary>
    [Collection("Screens")]
    public class ClientTests : IClassFixture<ClientServer>
    {
        /// <summary>
        /// One fixture for the whole class: every test uses the same server, domain and
        /// configuration file.
        /// </summary>
        private readonly ClientServer _fx;
        /// <summary>
        /// Expected texts are built from the client's resources, so assertions follow the strings
        /// of the current language rather than fixed text.
        /// </summary>
        private readonly MyResourceManager _res = Utilities.GetRes();

        public ClientTests(ClientServer fx)
        {
            _fx = fx;
        }

        // The main window as the program opens it, reading its settings from the fixture's file.
        private FrmMain Open()
        {
            // The file name and the configuration object are both replaced before Show, so
            // everything the window reads while loading comes from the fixture's file instead of
            // the installed one.
            var main = new FrmMain();
            Ctl<ExeConfigurationFileMap>(main, "_configFile").ExeConfigFilename = _fx.ClientConfig;
            typeof(FrmMain).GetField("_configurationApp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, _fx.Open());
            // Showing raises the form's Load; DoEvents then runs the messages queued by showing
            // before the test goes on.
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static void Click(FrmMain main, string handler)
        {
            // Calls the private handler directly with a null sender and empty arguments, so the
            // menu item need be neither visible nor enabled.
            Call(main, handler, null, EventArgs.Empty);
        }

        private static void Close(FrmMain main)
        {
            // The Connect handler toggles the link, so it is called once more only while still
            // connected; the window then closes without an open link to the server.
            if (Ctl<StatusSemaphoreClient>(main, "_statusSemaphoreClient").IsConnectedServer)
                Click(main, "ConnectToolStripMenuItemClick");
            main.Close();
            main.Dispose();
        }

        private static T Menu<T>(FrmMain main, string name) where T : ToolStripItem
        {
            return Ctl<T>(main, name);
        }

        private static void Pump(Func<bool> done, int ms = 5000)
        {
            // Polls at most ms / 50 times, 50 ms apart: the default 5000 ms gives 100 rounds. It
            // returns quietly when time runs out, so callers assert afterwards; with a condition
            // that is never true it waits the full time.
            for (int i = 0; i < ms / 50 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Types text into a cell of a grid's row as the user does: the cell made current, its
        /// edit begun, the text typed (in a list its item chosen, a check box set).
        /// </summary>
        private static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit creates the cell's editing control: a combo box for list columns, a text
            // box for text columns.
            grid.BeginEdit(true);
            // List cells take the text as the item to choose, so it must match an item of the list
            // exactly.
            if (grid.EditingControl is ComboBox box)
                box.SelectedItem = text;
            else if (grid.EditingControl != null)
                grid.EditingControl.Text = text;
            else
                grid.CurrentCell.Value = bool.Parse(text);
        }

        // File > Connect: the link to the server's published objects, the device panel with the
        // server's devices, the server's messages to the windows; again: the link is dropped, and
        // it can be made once more.
        [Fact]
        public void ConnectShowsTheServersDevicesAndDisconnects()
        {
            FrmMain main = Open();
            try
            {
                // The first click connects; the same handler disconnects on the next click.
                Click(main, "ConnectToolStripMenuItemClick");

                // The client's link to the server's published objects, null while not connected.
                var srv = Ctl<AbstractRemoteServer>(main, "_srv");
                var tree = Ctl<TreeView>(Ctl<FrmDevices>(main, "_frmDevices"), "treeView1");
                // One tree node per device row in the server's order, its text type and place: an
                // FCR with place "Hall B" gives "FCR Hall B", and a row without a place gives the
                // type and a trailing space.
                Assert.Equal(srv.DSserver.DataTableDevices.Select(r => r.TYPE_DEVICE + " " + (r.IsNull("LOCATE") ? "" : r.LOCATE)),
                    tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The node tags are device ids, and the hosted server's configuration is expected
                // to hold this one.
                Assert.Contains("HOSTTEST000000000001", tree.Nodes.Cast<TreeNode>().Select(n => n.Tag));
                Assert.True(Menu<ToolStripMenuItem>(main, "connectToolStripMenuItem").Checked);
                Assert.True(Menu<ToolStripMenuItem>(main, "servisToolStripMenuItem").Enabled);
                Assert.Equal(_res.GetString("FormMain_MENUCONNECT"), Menu<ToolStripStatusLabel>(main, "toolStripStatusLabelConnect").Text);
                var heard = new List<string>();
                // The private delegate is replaced, so the server's messages are collected in
                // heard instead of being shown.
                typeof(FrmMain).GetField("_sayFromServer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, (DelegateSayFromServer)heard.Add);
                _fx.Host.Broadcast("configuration written");
                Assert.Equal(new[] { "configuration written" }, heard);

                // The second click disconnects: the link is dropped, the events channel
                // unregistered and service mode no longer offered.
                Click(main, "ConnectToolStripMenuItemClick");
                Assert.Null(Ctl<AbstractRemoteServer>(main, "_srv"));
                Assert.Null(ChannelServices.GetChannel("PmsClientEvents"));
                Assert.False(Menu<ToolStripMenuItem>(main, "servisToolStripMenuItem").Enabled);
                Assert.Equal(_res.GetString("FormMain_STATUSLABEL_COMMUNICATINGOFFLINE"), Menu<ToolStripStatusLabel>(main, "toolStripStatusLabelConnect").Text);

                // A third click must connect again, so dropping the link leaves nothing registered
                // that blocks a new one.
                Click(main, "ConnectToolStripMenuItemClick");
                Assert.True(Ctl<AbstractRemoteServer>(main, "_srv").IsServerReady);
            }
            finally
            {
                Close(main);
            }
        }

        // A server that does not answer: the message, the client goes offline and keeps no
        // channel open.
        [Fact]
        public void ConnectToNoServerGoesOffline()
        {
            // Fresh free ports have nothing listening on them, so connecting fails; the finally
            // block writes the server's real ports back for the later tests.
            _fx.WriteSettings(ServerConfig.FreePort().ToString(), ServerConfig.FreePort().ToString());
            FrmMain main = Open();
            try
            {
                // The one message box is answered with OK; the list returned holds caption and
                // text of each box, separated by "|".
                List<string> boxes = Answer(() => Click(main, "ConnectToolStripMenuItemClick"), f => { f.DialogResult = DialogResult.OK; return true; });

                Assert.Equal(new[] { _res.GetString("APP_CAPTION") + "|Server not responding!" }, boxes);
                var status = Ctl<StatusSemaphoreClient>(main, "_statusSemaphoreClient");
                Assert.False(status.IsConnectedServer);
                // Failing to connect leaves the client offline instead of half connected, with
                // neither of its channels registered.
                Assert.True(status.IsOfflineClient);
                Assert.Null(ChannelServices.GetChannel("PmsClientEvents"));
                Assert.Null(ChannelServices.GetChannel("PmsClient"));
            }
            finally
            {
                Close(main);
                // Restores the server's ports in the shared file, whether the test passed or not.
                _fx.WriteSettings(_fx.Host.Setting("NetRemotingPortAppServer"), _fx.Host.Setting("NetRemotingPortAppEvents"));
            }
        }

        // File > Service mode (confirmed): configuration instead of monitoring, communication and
        // restart on, the server's online reading paused; off again: all back.
        [Fact]
        public void ServiceModeSwitchesOnAndOff()
        {
            FrmMain main = Open();
            try
            {
                Click(main, "ConnectToolStripMenuItemClick");
                var servis = Menu<ToolStripMenuItem>(main, "servisToolStripMenuItem");
                var frmDevices = Ctl<FrmDevices>(main, "_frmDevices");
                var srv = Ctl<AbstractRemoteServer>(main, "_srv");
                srv.GetLog(0);

                // The handler is called directly, so the item is given the check a click would
                // leave before the handler reads it.
                servis.Checked = true;
                // Yes confirms the mode change the box asks about.
                List<string> boxes = Answer(() => Click(main, "ServisToolStripMenuItemClick"), f => { f.DialogResult = DialogResult.Yes; return true; });

                Assert.Equal(new[] { _res.GetString("APP_CAPTION") + "|" + _res.GetString("CONFIRMSERVICEMODE") }, boxes);
                Assert.True(Ctl<bool>(main, "_isServiceMode"));
                Assert.True(Menu<ToolStripMenuItem>(main, "communicationToolStripMenuItem").Enabled);
                Assert.True(Menu<ToolStripMenuItem>(main, "restartServerToolStripMenuItem").Enabled);
                Assert.True(Menu<ToolStripMenuItem>(main, "editDeviceToolStripMenuItem").Enabled);
                Assert.True(Ctl<ToolStripButton>(frmDevices, "toolStripButton_CONFIGDEVICE").Visible);
                // Entering service mode pauses the server's online reading, which the server logs
                // with this machine's name.
                Assert.Contains("Online read paused: " + Environment.MachineName, srv.GetLog(0));

                servis.Checked = false;
                // Called without Answer, so switching off must not ask anything.
                Click(main, "ServisToolStripMenuItemClick");

                Assert.False(Ctl<bool>(main, "_isServiceMode"));
                Assert.False(Menu<ToolStripMenuItem>(main, "communicationToolStripMenuItem").Enabled);
                Assert.False(Menu<ToolStripMenuItem>(main, "editDeviceToolStripMenuItem").Enabled);
                Assert.False(Ctl<ToolStripButton>(frmDevices, "toolStripButton_CONFIGDEVICE").Visible);
            }
            finally
            {
                Close(main);
            }
        }

        private static void ServiceMode(FrmMain main)
        {
            Click(main, "ConnectToolStripMenuItemClick");
            // Enters service mode directly, without the confirmation box that the menu handler
            // shows.
            Call(main, "ChangeServiceMode", true, false);
        }

        // Device > Edit devices and Device > Communication, typed into the grids' new rows: a new
        // FCR (type chosen, place typed, not in use) gets its tables in the server's database and
        // is saved in the server's configuration, and its row removed again, its tables go; a
        // new channel (the next ID, its ping box left unticked) goes to the server, which restarts
        // with it.
        [Fact]
        public void DevicesAndChannelsAreAddedInTheirGrids()
        {
            FrmMain main = Open();
            try
            {
                // Both tests that add or drop device tables set the form's _firebird flag to true
                // before anything else.
                typeof(FrmMain).GetField("_firebird", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
                ServiceMode(main);
                var srv = Ctl<AbstractRemoteServer>(main, "_srv");
                // The ids before editing, so the new device is found afterwards as the one id not
                // among them.
                List<string> before = srv.DSserver.DataTableDevices.Select(r => r.GUID).ToList();
                Answer(() => Click(main, "EditDeviceToolStripMenuItemClick"), f =>
                {
                    var edit = f as frmEditDevice;
                    // Answer hands other forms to the callback as well; false leaves them
                    // unanswered.
                    if (edit == null)
                        return false;
                    var grid = Ctl<DataGridView>(edit, "dataGridViewDevices");
                    // The empty row at the bottom of the grid; typing into it makes a new row.
                    int row = grid.NewRowIndex;
                    Type(grid, row, "columnTypeDevice", "FCR");
                    Type(grid, row, "columnLocate", "Hall B");
                    Type(grid, row, "columnUseDevice", "False");
                    Ctl<Button>(edit, "buttonOK").PerformClick();
                    return true;
                });

                // Single throws unless the dialog added exactly one device.
                string guid = srv.DSserver.DataTableDevices.Select(r => r.GUID).Except(before).Single();
                // Counts the database tables whose trimmed name ends with the device id, i.e. the
                // new device's own tables.
                Func<int> tables = () => SinksSQL.GetTableNames(_fx.Host.ConnectionString).Rows.Cast<DataRow>().Count(r => ((string)r[0]).Trim().EndsWith(guid));
                Assert.Equal(20, guid.Length);
                Assert.True(tables() > 0);
                PMSdsServer.DataTableDevicesRow added = srv.DSserver.DataTableDevices.Single(r => r.GUID == guid);
                // The RS-485 address was not typed, so 1 is the value a new row gets, stored as a
                // byte.
                Assert.Equal(new object[] { "FCR", "Hall B", false, (byte)1 }, new object[] { added.TYPE_DEVICE, added.LOCATE, added.USE_DEVICE, added.IDRS485 });
                // Finding the id in the configuration file shows the server saved the change, not
                // just holds it in memory.
                Assert.Contains(guid, File.ReadAllText(Path.Combine(_fx.Host.Folder, "pms_ds_config.xml")));
                Assert.Contains("FCR Hall B", Ctl<TreeView>(Ctl<FrmDevices>(main, "_frmDevices"), "treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text));

                Answer(() => Click(main, "EditDeviceToolStripMenuItemClick"), f =>
                {
                    var edit = f as frmEditDevice;
                    if (edit == null)
                        return false;
                    var grid = Ctl<DataGridView>(edit, "dataGridViewDevices");
                    // Finds the row by its id cell; Single throws unless exactly one row has it.
                    grid.Rows.Remove(grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["columnGuid"].Value == guid));
                    Ctl<Button>(edit, "buttonOK").PerformClick();
                    return true;
                });

                // Removing the row in the dialog dropped every table of the device.
                Assert.Equal(0, tables());
                Assert.DoesNotContain(srv.DSserver.DataTableDevices, r => r.GUID == guid);

                int port = ServerConfig.FreePort();
                List<string> boxes = Answer(() => Click(main, "CommunicationToolStripMenuItemClick"), f =>
                {
                    var edit = f as frmEditComm;
                    if (edit == null)
                        return false;
                    var grid = Ctl<DataGridView>(edit, "dataGridViewComm");
                    int row = grid.NewRowIndex;
                    // The type column's items are the numeric values of TYPE_COMM as text.
                    Type(grid, row, "columnTypeComm", ((int)TYPE_COMM.MODBUS_TCP).ToString());
                    Type(grid, row, "columnPortTcpIp", "127.0.0.1");
                    Type(grid, row, "columnPortTcpPort", port.ToString());
                    Ctl<Button>(edit, "buttonOK").PerformClick();
                    return true;
                });

                var comm = srv.DSserver.DataTableComm.Last();
                // Boxes whose text is empty may appear; any box with text fails the test.
                Assert.DoesNotContain(boxes, b => !b.EndsWith("|"));
                // USE true, protocol RTU and no ping are what the untouched cells of the new row
                // give.
                Assert.Equal(new object[] { (int)TYPE_COMM.MODBUS_TCP, "127.0.0.1", port, true, (int)TYPE_PROTOCOL.RTU, false }, new object[] { comm.TYPE_COMM, comm.PORT_TCP_IP, comm.PORT_TCP_PORT, comm.USE, comm.PROTOCOL, comm.PORT_TCP_WITH_PING });
                Assert.True(srv.IsServerRunning());
                // The new channel got the next free ID, the highest one in the table.
                Assert.Equal(comm.ID, srv.DSserver.DataTableComm.Max(r => r.ID));
                Assert.Contains("<PORT_TCP_PORT>" + port + "</PORT_TCP_PORT>", File.ReadAllText(Path.Combine(_fx.Host.Folder, "pms_ds_config.xml")));
                Assert.True(Menu<ToolStripMenuItem>(main, "editDeviceToolStripMenuItem").Enabled);
            }
            finally
            {
                Close(main);
            }
        }

        /// <summary>
        /// Answers a grid dialog of type T: rows typed (the last with an invalid cell) and OK
        /// pressed from the dialog's loop; once the message has been answered, whether the dialog
        /// is still open noted, the invalid cell of the last row corrected and OK pressed again.
        /// </summary>
        private static Func<Form, bool> InvalidThenCorrected<T>(string gridName, Action<DataGridView> type, string column, string valid, List<bool> stayedOpen) where T : Form
        {
            // Kept by the closure across calls, so each dialog needs its own function from this
            // method.
            bool typed = false, message = false;
            return f =>
            {
                // Once any message box has been seen, this stays true.
                message |= IsMessageBox(f);
                var edit = f as T;
                // After typing, forms are left alone until a message box has been seen and none is
                // open any more, i.e. the message has been answered.
                if (edit == null || typed && (!message || Application.OpenForms.Cast<Form>().Any(IsMessageBox)))
                    return false;
                var grid = Ctl<DataGridView>(edit, gridName);
                if (!typed)
                {
                    type(grid);
                    // Posted with BeginInvoke, so OK is clicked from the dialog's own loop after
                    // this callback has returned, not inside it; the message box it raises is then
                    // handed to Answer as a form of its own.
                    edit.BeginInvoke((Action)Ctl<Button>(edit, "buttonOK").PerformClick);
                    typed = true;
                    return false;
                }
                // DialogResult still None means the first OK left the dialog open.
                stayedOpen.Add(edit.DialogResult == DialogResult.None);
                // The last row typed is the one above the new-row line, and it holds the invalid
                // cell.
                Type(grid, grid.NewRowIndex - 1, column, valid);
                Ctl<Button>(edit, "buttonOK").PerformClick();
                return true;
            };
        }

        // A value the table does not take, typed into Device > Edit devices (an RS-485 address)
        // or Device > Communication (a channel type): a message, the dialog stays open; corrected,
        // OK saves each new row once, also the one typed before the invalid one.
        [Fact]
        public void InvalidGridValuesGetAMessageAndAreSavedOnceCorrected()
        {
            FrmMain main = Open();
            try
            {
                ServiceMode(main);
                var srv = Ctl<AbstractRemoteServer>(main, "_srv");
                List<string> before = srv.DSserver.DataTableDevices.Select(r => r.GUID).ToList();
                int channels = srv.DSserver.DataTableComm.Count;
                var stayedOpen = new List<bool>();

                List<string> boxes = Answer(() => Click(main, "EditDeviceToolStripMenuItemClick"), InvalidThenCorrected<frmEditDevice>("dataGridViewDevices", grid =>
                {
                    // The first device is valid; the second has an address that is no number.
                    foreach (var device in new[] { ("Hall F", "3"), ("Hall G", "abc") })
                    {
                        int row = grid.NewRowIndex;
                        Type(grid, row, "columnTypeDevice", "FCR");
                        Type(grid, row, "columnLocate", device.Item1);
                        Type(grid, row, "columnUseDevice", "False");
                        Type(grid, row, "columnIdrs485", device.Item2);
                    }
                }, "columnIdrs485", "4", stayedOpen));
                boxes.AddRange(Answer(() => Click(main, "CommunicationToolStripMenuItemClick"), InvalidThenCorrected<frmEditComm>("dataGridViewComm", grid =>
                {
                    int row = grid.NewRowIndex;
                    Type(grid, row, "columnTypeComm", "abc");
                    Type(grid, row, "columnPortTcpIp", "127.0.0.1");
                    Type(grid, row, "columnPortTcpPort", ServerConfig.FreePort().ToString());
                    Type(grid, row, "columnPortTcpWithPing", "False");
                }, "columnTypeComm", ((int)TYPE_COMM.MODBUS_TCP).ToString(), stayedOpen)));

                // Only boxes with text count; they are the two messages about invalid values.
                boxes = boxes.Where(b => !b.EndsWith("|")).ToList();
                Assert.Equal(2, boxes.Count);
                Assert.Contains("IDRS485", boxes[0]);
                Assert.Contains("TYPE_COMM", boxes[1]);
                Assert.Equal(new[] { true, true }, stayedOpen);
                // Each new row was saved exactly once and in order: the first with address 3, the
                // second with the corrected 4.
                Assert.Equal(new object[] { "Hall F", (byte)3, "Hall G", (byte)4 }, srv.DSserver.DataTableDevices.Where(r => !before.Contains(r.GUID))
                    .SelectMany(r => new object[] { r.LOCATE, r.IDRS485 }));
                Assert.Equal(channels + 1, srv.DSserver.DataTableComm.Count);
                Assert.Equal((int)TYPE_COMM.MODBUS_TCP, srv.DSserver.DataTableComm.Last().TYPE_COMM);
            }
            finally
            {
                Close(main);
            }
        }

        // An error box shown while Edit devices saves (the tables of a removed device cannot be
        // dropped), answered only after the worker has ended: the please-wait box closes then.
        [Fact]
        public void WaitBoxClosesOnceALateErrorBoxIsAnswered()
        {
            FrmMain main = Open();
            try
            {
                typeof(FrmMain).GetField("_firebird", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
                ServiceMode(main);
                var srv = Ctl<AbstractRemoteServer>(main, "_srv");
                // The device is added to the server's configuration directly, so none of its
                // tables exist and dropping them when it is removed fails with an SQL error.
                var ds = (PMSdsServer)srv.DSserver.Copy();
                PMSdsServer.DataTableDevicesRow device = ds.DataTableDevices.NewDataTableDevicesRow();
                device.GUID = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
                device.TYPE_DEVICE = "FCR"; device.USE_DEVICE = false;
                ds.DataTableDevices.AddDataTableDevicesRow(device);
                srv.SetDevConfigure(ds);

                List<string> boxes = Answer(() => Click(main, "EditDeviceToolStripMenuItemClick"), f =>
                {
                    if (f is frmEditDevice edit)
                    {
                        var grid = Ctl<DataGridView>(edit, "dataGridViewDevices");
                        grid.Rows.Remove(grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["columnGuid"].Value == device.GUID));
                        Ctl<Button>(edit, "buttonOK").PerformClick();
                        return true;
                    }
                    if (!IsMessageBox(f))
                        return false;
                    // The error box is not answered at once: a Windows Forms timer checks every
                    // 100 ms, on the UI thread, whether the wait dialog may close, i.e. the worker
                    // has ended, and only then answers the box.
                    var late = new Timer { Interval = 100 };
                    late.Tick += (s, e) =>
                    {
                        if (!Ctl<PleaseWaitServerDlg>(main, "_waitDlg").ShouldCloseNow)
                            return;
                        late.Dispose();
                        f.DialogResult = DialogResult.OK;
                    };
                    late.Start();
                    // Counted as handled now, though the answer comes later from the timer.
                    return true;
                });

                // The text is cut at its first " or", so only the start of the SQL error message
                // is compared; the first box has its caption and no text.
                Assert.Equal(new[] { _res.GetString("FormMain_MENUITEMEDITDEVICE") + "|", "PMS application. Failed SQL command" },
                    boxes.Select(b => b.Split(new[] { " or" }, StringSplitOptions.None)[0]));
            }
            finally
            {
                Close(main);
            }
        }

        // The device list reloaded with a device selected (the first of two; here by service
        // mode on): no error box once the double-click time is over.
        [Fact]
        public void DeviceListReloadsWithoutErrorBox()
        {
            // Adds a second device, so the list has two and the first can be selected.
            _fx.Host.AddPla404(Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper());
            FrmMain main = Open();
            try
            {
                Click(main, "ConnectToolStripMenuItemClick");
                var tree = Ctl<TreeView>(Ctl<FrmDevices>(main, "_frmDevices"), "treeView1");
                tree.SelectedNode = tree.Nodes[0];

                // Waits twice the double-click time with a callback that answers nothing; any box
                // shown meanwhile ends up in boxes.
                List<string> boxes = Answer(() => { Call(main, "ChangeServiceMode", true, false); Pump(() => false, SystemInformation.DoubleClickTime * 2); }, f => false);

                Assert.Empty(boxes);
            }
            finally
            {
                Close(main);
            }
        }

        // After an update (its flag set), with the shipped settings (connect by hand): the client
        // starts without a question; once connected, the database check asks, creates the better
        // indexes of a PLA404's tables (server stopped and started) and clears the flag.
        [Fact]
        public void DatabaseCheckAfterUpdateRunsOnceConnected()
        {
            _fx.Host.AddPla404(Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper());
            Configuration config = _fx.Open();
            // The update flag is set in the file before the window opens, as after an update.
            config.AppSettings.Settings["IsFirstRunAfterUpdate"].Value = "True";
            config.Save();
            FrmMain main = null;
            try
            {
                // Opening with connecting left to the user must not ask about the database.
                Assert.Empty(Answer(() => main = Open(), f => false));
                Assert.True(_fx.Host.BetterIndexesNeeded);

                // Every box is answered Yes: both questions and the closing information.
                List<string> boxes = Answer(() => Click(main, "ConnectToolStripMenuItemClick"), f =>
                {
                    if (!IsMessageBox(f))
                        return false;
                    f.DialogResult = DialogResult.Yes;
                    return true;
                });

                // Three boxes in this order: the update question, the index question, then the
                // report that the changes succeeded.
                Assert.Equal(new[] { _res.GetString("QUESTION") + "|" + _res.GetString("DatabaseUpdateQuestion"), _res.GetString("QUESTION") + "|" + _res.GetString("DBImprovementQuestion"),
                    _res.GetString("PMS_UPDATE_LABEL_INFO") + "|" + _res.GetString("ChangesOK") }, boxes);
                Assert.False(_fx.Host.BetterIndexesNeeded);
                // The flag is written back to the file as False, so the check does not run again.
                Assert.Equal("False", _fx.Open().AppSettings.Settings["IsFirstRunAfterUpdate"].Value);
            }
            finally
            {
                if (main != null) Close(main);
                // The shipped file replaces the changed one, then the server's ports are written
                // in again.
                File.Copy(Path.Combine(ClientServer.Root, "PMS/PMS.exe.config"), _fx.ClientConfig, true);
                _fx.WriteSettings(_fx.Host.Setting("NetRemotingPortAppServer"), _fx.Host.Setting("NetRemotingPortAppEvents"));
            }
        }

        // Configure (service mode): the FCR's first registers read through the server from the
        // device stand-in, and its page opened with the version they hold; the logging settings
        // the page saves (SQL every minute) reach the server's running device.
        [Fact]
        public void ConfigureOpensTheDevicesPage()
        {
            // A free port for the device program, which serves Modbus TCP on it as an FCR, slave
            // 1, firmware 6.40.
            int port = ServerConfig.FreePort();
            var standIn = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                Path.Combine(ClientServer.Root, "stubs/Devices/bin/Debug/net48/DeviceStandIn.exe") + " --type FCR --slave 1 --firmware 6.40 --tcp " + port)
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for two lines of the program's output before opening the client.
            standIn.StandardOutput.ReadLine();
            standIn.StandardOutput.ReadLine();
            FrmMain main = Open();
            try
            {
                ServiceMode(main);
                var srv = Ctl<AbstractRemoteServer>(main, "_srv");
                var ds = (PMSdsServer)srv.DSserver.Copy();
                var comm = (PMSdsServer.DataTableCommRow)ds.DataTableComm.NewRow();
                // The next channel ID: highest plus one, or 1 when the table has no rows, through
                // DefaultIfEmpty(0).
                comm.ID = ds.DataTableComm.Select(r => r.ID).DefaultIfEmpty(0).Max() + 1;
                comm.USE = true; comm.TYPE_COMM = (int)TYPE_COMM.MODBUS_TCP; comm.PROTOCOL = (int)TYPE_PROTOCOL.RTU;
                comm.PORT_TCP_IP = "127.0.0.1"; comm.PORT_TCP_PORT = port; comm.PORT_TCP_WITH_PING = false;
                comm.PORT_TCP_READ_TIMEOUT = 2000; comm.PORT_TCP_WRITE_TIMEOUT = 2000; comm.PORT_TCP_RETRIES = 1; comm.PORT_TCP_RETRIES_WAIT = 200;
                ds.DataTableComm.Rows.Add(comm);
                PMSdsServer.DataTableDevicesRow device = ds.DataTableDevices.NewDataTableDevicesRow();
                device.GUID = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
                device.TYPE_DEVICE = "FCR"; device.LOCATE = "Hall D"; device.USE_DEVICE = true; device.KEYID_DTCOMM = comm.ID; device.IDRS485 = 1;
                ds.DataTableDevices.AddDataTableDevicesRow(device);
                // Device and channel are sent to the server, which is restarted so its running
                // devices include the new FCR.
                srv.SetDevConfigure(ds);
                srv.SetCommConfigure(ds);
                srv.StopServer();
                srv.StartServer();
                // Service mode entered only after the restart, so the device list shows the new
                // device.
                Call(main, "ChangeServiceMode", true, true);

                var frmDevices = Ctl<FrmDevices>(main, "_frmDevices");
                var tree = Ctl<TreeView>(frmDevices, "treeView1");
                // Selects the new device's node by the id in its tag.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == device.GUID);
                List<string> boxes = Answer(() => Ctl<ToolStripButton>(frmDevices, "toolStripButton_CONFIGDEVICE").PerformClick(), f => false);

                // The as cast gives null for any other page type, which the NotNull check below
                // reports.
                var page = Ctl<object>(main, "_formConfigure") as FCR.FormConfigure;
                Assert.Empty(boxes);
                Assert.NotNull(page);
                Assert.Equal("FCR?CONFIG" + device.GUID, page.Tag);
                // Firmware 6.40 given to the device program is read back as version 6.40.0.
                Assert.Equal(new Version(6, 40, 0), page.DevVersion.Version);

                // SQL storage every 60 seconds; saving sends it to the server's running device,
                // which reports "True 60".
                Ctl<ComboBox>(page, "comboBoxStorage").SelectedIndex = (int)TYPE_STORAGE.SQL;
                Ctl<uc_TimeIntervalPickerHMS>(page, "uc_TimeIntervalPickerUpload").SetIntervalSec(60);
                Call(page, "saveStorageConfig");
                Assert.Equal("True 60", _fx.Host.Logging(device.GUID));
            }
            finally
            {
                Close(main);
                // Ends the device program even when an assertion failed.
                standIn.Kill();
            }
        }

        // File > Settings while offline: the settings go to PMS.exe.config (password as its
        // hash, mail account as its blob).
        [Fact]
        public void SettingsAreWrittenToTheConfiguration()
        {
            FrmMain main = Open();
            try
            {
                List<string> boxes = Answer(() => Click(main, "SettingToolStripMenuItemClick"), f =>
                {
                    // Any other form, such as the box about the changed language, is answered with
                    // OK.
                    var settings = f as frmProgramSetting;
                    if (settings == null)
                    {
                        f.DialogResult = DialogResult.OK;
                        return true;
                    }
                    settings.checkBoxStartupOnline.Checked = true;
                    settings.numericUpDownValidDigits.Value = 6;
                    // Index 1 of the language list is saved as "cs-CZ", as asserted below.
                    settings.comboBoxLanguages.SelectedIndex = 1;
                    settings.SmtpAddress = "smtp.test";
                    settings.VerifiedEmail1 = "a@test";
                    Ctl<CheckBox>(settings, "checkBoxPasswordRemoved").Checked = false;
                    Ctl<TextBox>(settings, "textBoxNewPassword").Text = "secret";
                    Ctl<TextBox>(settings, "textBoxConfirmPassword").Text = "secret";
                    Ctl<Button>(settings, "buttonOK").PerformClick();
                    return true;
                });

                Assert.Contains("PMS client|" + _res.GetString("LanguageChanged"), boxes);
                var saved = _fx.Open().AppSettings.Settings;
                Assert.Equal("True", saved["StartupOnline"].Value);
                Assert.Equal("6", saved["OnlineValidDigits"].Value);
                Assert.Equal("cs-CZ", saved["Locale"].Value);
                Assert.Equal("False", saved["IsServicePasswordRemoved"].Value);
                // The stored password is the Base64 text of the SHA-256 hash of its UTF-8 bytes.
                Assert.Equal(Convert.ToBase64String(System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret"))), saved["ServicePassword"].Value);
                // The mail settings are kept as a Base64 blob of a binary-serialized
                // Pla33EmailSettings.
                var mail = (Pla33EmailSettings)new BinaryFormatter().Deserialize(new MemoryStream(Convert.FromBase64String(saved["EmailSettings"].Value)));
                Assert.Equal("smtp.test", mail.Host);
                Assert.Equal(new[] { "a@test" }, mail.Recipients);
                // With the password no longer removed and a hash stored, the client asks for the
                // password.
                Assert.True(Utilities.CheckIfPasswordIsRequired(bool.Parse(saved["IsServicePasswordRemoved"].Value), Convert.FromBase64String(saved["ServicePassword"].Value)));
            }
            finally
            {
                Close(main);
                // The settings changed by this test are dropped by copying the shipped file back,
                // then the server's ports are written in again.
                File.Copy(Path.Combine(ClientServer.Root, "PMS/PMS.exe.config"), _fx.ClientConfig, true);
                _fx.WriteSettings(_fx.Host.Setting("NetRemotingPortAppServer"), _fx.Host.Setting("NetRemotingPortAppEvents"));
            }
        }

        // A click on a device: its download state from the server, refreshed every second.
        [Fact]
        public void OnlineDeviceInfoFollowsTheServersDownloadState()
        {
            FrmMain main = Open();
            try
            {
                Click(main, "ConnectToolStripMenuItemClick");
                // A device id unknown to the server's configuration; only its online state is set.
                string guid = Guid.NewGuid().ToString("N").Substring(0, 20);
                _fx.Host.SetOnlineInfo(guid, 3, "MEASURE1");

                // Calls the device panel's handler as a click on the device would.
                Call(main, "FrmDevices_OnShowOnlineDeviceInfo", new MyDevice { GUID = guid, TYPE_DEVICE = TYPE_DEVICE.PLA44, USE_DEVICE = true, LOCATE = "Hall C" });

                var info = Ctl<FrmOnlineDeviceInfo>(main, "_onlineDeviceInfo");
                Assert.Equal("PLA44: Hall C", info.TabText);
                // With 3 folders done the label shows "(3/8)".
                Assert.Equal(_res.GetString("Folders") + " (3/8)", Ctl<Label>(info, "labelFolders").Text);
                Assert.Equal("MEASURE1", Ctl<Label>(info, "labelCurrentProfileValue").Text);

                _fx.Host.SetOnlineInfo(guid, 8, "MEASURE1");
                Label information = Ctl<Label>(info, "labelInformation1");
                // Waits up to five seconds for the window's refresh to show the new state; Pump
                // does not fail by itself, so the text is asserted after it.
                Pump(() => information.Text == _res.GetString("DownloadCompleted"));
                Assert.Equal(_res.GetString("DownloadCompleted"), information.Text);
                Assert.False(Ctl<ProgressBar>(info, "progressBar2").Visible);
            }
            finally
            {
                Close(main);
            }
        }

        // A click on an FCR whose firmware the server does not know (none saved from its page):
        // firmware 0.0, and its last communication and state as the server keeps them.
        [Fact]
        public void OnlineDeviceInfoOfAModbusDeviceShowsItsLastCommunication()
        {
            FrmMain main = Open();
            try
            {
                Click(main, "ConnectToolStripMenuItemClick");
                string guid = Guid.NewGuid().ToString("N").Substring(0, 20);
                var last = new DateTime(2024, 5, 6, 7, 8, 9);
                // No profile name, only the time of the last communication.
                _fx.Host.SetOnlineInfo(guid, 8, null, last);

                Call(main, "FrmDevices_OnShowOnlineDeviceInfo", new MyDevice { GUID = guid, TYPE_DEVICE = TYPE_DEVICE.FCR, USE_DEVICE = true, LOCATE = "Hall E" });

                var info = Ctl<FrmOnlineDeviceInfo>(main, "_onlineDeviceInfo");
                Assert.Equal("FCR", Ctl<Label>(info, "labelDeviceValue").Text);
                // No firmware saved for the device, so the window shows 0.0.
                Assert.Equal("0.0", Ctl<Label>(info, "labelFirmwareVersionValue").Text);
                // Shown with the default formatting of the current culture.
                Assert.Equal(last.ToString(), Ctl<Label>(info, "labelLastCommunicationValue").Text);
                Assert.Equal(_res.GetString("DownloadCompleted"), Ctl<Label>(info, "labelInformation1").Text);
            }
            finally
            {
                Close(main);
            }
        }

        // Database (device panel): the client starts torviTo.exe from its own folder with the path
        // of its configuration; the build puts the viewer there, where it finds PMS and stays open.
        [Fact]
        public void ViewerStartsBesideTheClient()
        {
            var viewer = System.Diagnostics.Process.Start(Path.Combine(ClientServer.Root, "bin/Debug/net48", "torviTo.exe"), _fx.ClientConfig);
            try
            {
                // Still running after five seconds means the viewer found the client and stayed
                // open.
                Assert.False(viewer.WaitForExit(5000));
            }
            finally
            {
                // Stops the viewer so it does not outlive the test.
                if (!viewer.HasExited) viewer.Kill();
            }
        }

        // Counts of open online windows per device and page: a page stays listed while one of its
        // windows is open; every page kind has its counter (the last ones too).
        [Fact]
        public void OpenWindowsAreCountedPerPage()
        {
            string guid = Guid.NewGuid().ToString("N");
            Func<IEnumerable<Pla44SelectedOnlineFile>, string> names = files => string.Join(" ", files);
            // The same page opened twice counts 2 for that device.
            Pla44OnlineWindows.SetListOfOnlineFiles(guid, PLA44Enum.ONLINE_PAGE.PLA44_METER, true);
            Pla44OnlineWindows.SetListOfOnlineFiles(guid, PLA44Enum.ONLINE_PAGE.PLA44_METER, true);
            Assert.Equal("PLA44_METER PLA44_RIO", names(Pla44OnlineWindows.SetListOfOnlineFiles(guid, PLA44Enum.ONLINE_PAGE.PLA44_RIO, true)));
            // One of the two meter windows closed still leaves the meter page listed.
            Assert.Equal("PLA44_METER PLA44_RIO", names(Pla44OnlineWindows.SetListOfOnlineFiles(guid, PLA44Enum.ONLINE_PAGE.PLA44_METER, false)));
            Pla44OnlineWindows.SetListOfOnlineFiles(guid, PLA44Enum.ONLINE_PAGE.PLA44_METER, false);
            // After the second meter close and the only RIO close, the device has no pages listed.
            Assert.Empty(Pla44OnlineWindows.SetListOfOnlineFiles(guid, PLA44Enum.ONLINE_PAGE.PLA44_RIO, false));

            // The other device classes count their own pages, the last kind of each included.
            Assert.Equal("PLA44_IECBRW", names(Pla34OnlineWindows.SetListOfOnlineFiles(guid, PLA34Enum.ONLINE_PAGE.PLA44_IECBRW, true)));
            Assert.Equal((int)Pla404SelectedOnlineFile.PLA404_IECBRW, (int)Pla404OnlineWindows.SetListOfOnlineFiles(guid, PLA404Enum.ONLINE_PAGE.PLA44_IECBRW, true).Single());
        }

        // The update check reads the version file from the UpdatesUrl setting; without one it
        // ends quietly with version 0, which opens no window.
        [Fact]
        public void UpdateCheckReadsTheSettingsAddressAndFailsQuietly()
        {
            // UpdatesChecker is not public, so it is reached through reflection.
            Type checkerType = typeof(FrmMain).Assembly.GetType("PMS.UpdatesChecker");
            // A static field: setting it changes the address for every checker in this domain,
            // which is why the finally block unsets it.
            FieldInfo url = checkerType.GetField("UpdatesUrl");
            string folder = "/tmp/pms-updates-" + Guid.NewGuid().ToString("N") + "/";
            Directory.CreateDirectory(folder);
            // The PLA34 firmware's file: a main window of an earlier test whose own (PMS) check is
            // still pending finds nothing there and opens no window.
            File.WriteAllText(folder + checkerType.GetField("Pla34Version").GetRawConstantValue(), "<pla34><title>PLA34</title><version>2.3.4</version><url>http://updates.test/pla34</url></pla34>");
            // The main window checks too when it opens, so it opens once the address is unset again.
            FrmMain main = null;
            try
            {
                var arrived = new List<UpdateInfo>();
                // The true argument allows a non-public constructor.
                object checker = Activator.CreateInstance(checkerType, true);
                checkerType.GetEvent("OnVersionArrived").AddEventHandler(checker, new VersionArrivedHandler(arrived.Add));
                // The folder's file URI, so the checker reads the version file written above.
                url.SetValue(null, new Uri(folder).AbsoluteUri);
                checkerType.GetMethod("GetVersionAsync").Invoke(checker, new object[] { VersionFor.PLA34 });
                Pump(() => arrived.Count == 1);
                // Without an address the PMS check cannot read a file and still reports a version.
                url.SetValue(null, null);
                checkerType.GetMethod("GetVersionAsync").Invoke(checker, new object[] { VersionFor.PMS });
                Pump(() => arrived.Count == 2);

                Assert.Equal(new Version(2, 3, 4), arrived[0].Version);
                Assert.Equal("http://updates.test/pla34", arrived[0].URL);
                // All four parts are zero; new Version(0, 0, 0) would not be equal, as its
                // Revision is -1.
                Assert.Equal(new Version(0, 0, 0, 0), arrived[1].Version);
                main = Open();
                // The callback would handle any form; the empty list means neither version opened
                // a window.
                Assert.Empty(Answer(() => Call(main, "OnVersionArrived", arrived[1]), f => true));
                Assert.Empty(Answer(() => Call(main, "OnVersionArrived", new UpdateInfo()), f => true));
            }
            finally
            {
                if (main != null) Close(main);
                // Unsets the address and removes the folder even when an assertion failed.
                url.SetValue(null, null);
                Directory.Delete(folder, true);
            }
        }
    }
}
