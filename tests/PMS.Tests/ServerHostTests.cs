/*
 * Sets up a server the way its host does and checks it from outside. ServerConfig copies the
 * shipped pms_service.config into a fresh /tmp folder and points the database, the two Remoting
 * ports and the path settings at this run. HostedServer builds on that config, writes a one-device
 * pms_ds_config.xml, publishes and starts the server, and reaches it through Remoting proxies. The
 * tests share one HostedServer through the class fixture. Tests that must not disturb it make
 * their own ServerConfig, and with it their own folder, on the same database.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// A copy of the host's pms_service.config in a folder of its own under /tmp: the database of
    /// the run, free Remoting ports, and the path settings (which the code appends to the common
    /// application data folder) leading into the folder.
    /// </summary>
    public class ServerConfig
    {
        /// <summary>
        /// A new GUID per instance keeps the folders of parallel fixtures and tests apart.
        /// </summary>
        public readonly string Folder = "/tmp/pms-server-" + Guid.NewGuid().ToString("N");
        public readonly string Path;

        public ServerConfig(string connectionString)
        {
            Directory.CreateDirectory(Folder);
            Path = System.IO.Path.Combine(Folder, "pms_service.config");
            File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pms_service.config"), Path);
            Configuration config = Open();
            var settings = config.AppSettings.Settings;
            settings["ConnectStringSQL"].Value = connectionString;
            settings["NetRemotingPortAppServer"].Value = FreePort().ToString();
            settings["NetRemotingPortAppEvents"].Value = FreePort().ToString();
            // Each non-empty segment of the common application data path becomes "/..". For "/a/b"
            // that gives "/../..", so "/a/b" + "/../.." + Folder resolves to Folder itself.
            string up = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(s => "/.."));
            // Only the file name of each shipped path is kept, so the log and both XML files land
            // in Folder.
            foreach (string key in new[] { "ConfigPathString", "ConfigFlashPathString", "LogPathString" })
                settings[key].Value = up + Folder + "/" + System.IO.Path.GetFileName(settings[key].Value);
            // Saving writes the changes back into the copy at Path, which later Open and Setting
            // calls reread.
            config.Save();
        }

        /// <summary>
        /// Each call reads the file anew, so it sees whatever was last saved to it.
        /// </summary>
        public Configuration Open()
        {
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Path }, ConfigurationUserLevel.None);
        }

        public string Setting(string key)
        {
            return Open().AppSettings.Settings[key].Value;
        }

        /// <summary>
        /// Binding port 0 lets the OS pick an unused loopback port. The listener is stopped before
        /// returning, so the caller must bind the port itself afterwards.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// This polls up to 100 times, 100 ms apart, about 10 s in all. It returns on the first
        /// accepted connection, and it also returns without an error if none is ever accepted.
        /// </summary>
        public static void WaitForPort(int port)
        {
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                }
            }
        }
    }

    /// <summary>
    /// The server started as the host starts it (config, channels on free ports, StartServer),
    /// on a database of its own, with one device (not in use) in its pms_ds_config.xml.
    /// </summary>
    public class HostedServer : IDisposable
    {
        public readonly FirebirdDatabase Db = new FirebirdDatabase();
        public readonly ServerConfig Config;
        public readonly Server Server;

        public HostedServer()
        {
            // The config comes first because its constructor creates the Folder that the device
            // file is written into.
            Config = new ServerConfig(Db.ConnectionString);
            var devices = new PMSdsServer();
            PMSdsServer.DataTableDevicesRow row = devices.DataTableDevices.NewDataTableDevicesRow();
            row.GUID = "HOSTTEST000000000001";
            row.TYPE_DEVICE = "PLA33";
            // The one device is not in use, so starting the server should not require any hardware
            // to answer.
            row.USE_DEVICE = false;
            devices.DataTableDevices.AddDataTableDevicesRow(row);
            devices.WriteXml(Path.Combine(Config.Folder, "pms_ds_config.xml"), System.Data.XmlWriteMode.WriteSchema);

            Server = Program.Publish(Program.LoadConfiguration(Config.Path));
            // The fixture is built once and shared by the class, so StartServer runs once for all
            // tests here.
            Server.StartServer();
        }

        /// <summary>The published object as a client on this machine reaches it over TCP.</summary>
        public T Client<T>(string portKey, string uri)
        {
            // Activator.GetObject returns a Remoting proxy. Nothing connects until the first call,
            // and the port is read from the saved config.
            return (T)Activator.GetObject(typeof(T), "tcp://127.0.0.1:" + Config.Setting(portKey) + "/" + uri);
        }

        public void Dispose()
        {
            // The server is stopped before the database it was configured with is disposed.
            Server.StopServer();
            Db.Dispose();
        }
    }

    public class ServerHostTests : IClassFixture<HostedServer>
    {
        private readonly HostedServer _host;

        public ServerHostTests(HostedServer host)
        {
            _host = host;
        }

        [Fact]
        public void HostedServerAnswersARemotingClient()
        {
            // The server object and the client-messages object are published on two separate
            // ports.
            var srv = _host.Client<AbstractRemoteServer>("NetRemotingPortAppServer", Program.ServerUri);
            var messages = _host.Client<ICallsToServer>("NetRemotingPortAppEvents", Program.ClientMessagesUri);

            Assert.True(srv.IsServerReady);
            Assert.Equal(RunningServiceStatus.Running, srv.GetRunningServiceStatus());
            // The remote version must equal the version of the Server assembly loaded in this test
            // process.
            Assert.Equal(typeof(Server).Assembly.GetName().Version, srv.GetCurrentVersion());
            Assert.Equal("HOSTTEST000000000001", srv.DSserver.DataTableDevices.Single().GUID);
            Assert.Equal("Server says : 7", messages.SomeSimpleFunction(7));
        }

        [Fact]
        public void HostedServerCreatesADeviceTableSet()
        {
            var srv = _host.Client<AbstractRemoteServer>("NetRemotingPortAppServer", Program.ServerUri);
            // A random 20-character upper-case GUID keeps this test's tables apart from other runs
            // on the same database.
            string guid = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();

            srv.Pla44CreateTables(TYPE_DEVICE.PLA44, guid);

            var tables = SinksSQL.GetTableNames(_host.Db.ConnectionString).Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]);
            // The test expects a PLA44 table set to be exactly 10 tables whose names end with the
            // GUID.
            Assert.Equal(10, tables.Count(t => t.EndsWith(guid)));
        }

        // A Firebird error of a remote call reaches the client with the database's message.
        [Fact]
        public void DatabaseErrorReachesTheRemotingClient()
        {
            var srv = _host.Client<AbstractRemoteServer>("NetRemotingPortAppServer", Program.ServerUri);
            string guid = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
            // The first call creates the tables, so the second call hits tables that already
            // exist.
            srv.FcrCreateTables(TYPE_DEVICE.FCR, guid);

            var error = Assert.ThrowsAny<Exception>(() => srv.FcrCreateTables(TYPE_DEVICE.FCR, guid));

            // The exception the client sees must still name the table, which shows the Firebird
            // message crosses the Remoting boundary.
            Assert.Contains("FCR_" + guid, error.Message);
        }

        // Server.Maintenance: the 21 settings, $-joined, are saved in the config file and read back.
        [Fact]
        public void ConfigurationIsWrittenToTheFileAndReadBack()
        {
            // A separate config keeps the shared host's settings file unchanged.
            var cfg = new ServerConfig(_host.Db.ConnectionString);
            string[] parts = new Server(Program.LoadConfiguration(cfg.Path)).ReadConfiguration().Split('$');
            // The test expects 23 $-separated fields. Field 20 starts as "False", and field 21
            // written as "30" must reappear as SQL_MIN_TIMEOUT.
            Assert.Equal(23, parts.Length);
            Assert.Equal("False", parts[20]);
            parts[13] = "True";
            parts[20] = "True";
            parts[21] = "30";
            string written = string.Join("$", parts);

            new Server(cfg.Open()).WriteConfiguration(written);

            Assert.Equal("0", cfg.Setting("IFACE_TEST_MAX_ERR_COUNT"));
            Assert.Equal("0", cfg.Setting("IFACE_TEST_INTERVAL"));
            Assert.Equal("30", cfg.Setting("SQL_MIN_TIMEOUT"));
            // A second Server on a freshly opened config must read back exactly the written
            // string, so nothing is lost in the round trip.
            Assert.Equal(written, new Server(cfg.Open()).ReadConfiguration());
        }

        // The log keeps its last 32767 lines; GetLog(n) takes the n oldest, GetLog(0) all.
        [Fact]
        public void LogKeepsItsLastLinesAndGivesThemOutInRows()
        {
            var server = new Server(new ServerConfig(_host.Db.ConnectionString).Open());
            MethodInfo logWrite = typeof(Server).GetMethod("LogWrite", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < 32768; i++)
                logWrite.Invoke(server, new object[] { LoggingService.ELogLevel.Info, "SERVER", "line " + i });

            string nl = Environment.NewLine;
            // GetLog(n) removes the lines it returns. After these two, 32765 remain, GetLog(0)
            // takes all of them, and then GetLog(5) finds nothing left.
            Assert.Equal("Info line 1" + nl + "Info line 2" + nl, server.GetLog(2));
            string[] rest = server.GetLog(0).Split(new[] { nl }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(32765, rest.Length);
            Assert.Equal("Info line 32767", rest.Last());
            Assert.Equal(string.Empty, server.GetLog(5));
        }

        // The devices go into pms_ds_config.xml beside the channels it holds, and into DSserver.
        [Fact]
        public void SetDevConfigureSavesTheDevicesAndKeepsTheChannels()
        {
            var cfg = new ServerConfig(_host.Db.ConnectionString);
            string file = Path.Combine(cfg.Folder, "pms_ds_config.xml");
            var saved = new PMSdsServer();
            // A channel row with ID 5 is saved first, so the test can check that saving devices
            // leaves it in place.
            System.Data.DataRow comm = saved.DataTableComm.NewRow();
            comm["ID"] = 5;
            saved.DataTableComm.Rows.Add(comm);
            saved.WriteXml(file, System.Data.XmlWriteMode.WriteSchema);
            var server = new Server(cfg.Open());

            var ds = new PMSdsServer();
            PMSdsServer.DataTableDevicesRow row = ds.DataTableDevices.NewDataTableDevicesRow();
            row.GUID = "SETDEV00000000000001";
            row.TYPE_DEVICE = "FCR";
            row.USE_DEVICE = true;
            row.KEYID_DTCOMM = 5;
            ds.DataTableDevices.AddDataTableDevicesRow(row);
            server.SetDevConfigure(ds);

            var onDisk = new PMSdsServer();
            onDisk.ReadXml(file);
            Assert.Equal(5, onDisk.DataTableComm.Rows.Cast<System.Data.DataRow>().Single()["ID"]);
            Assert.Equal("SETDEV00000000000001", onDisk.DataTableDevices.Single().GUID);
            Assert.Equal("SETDEV00000000000001", server.DSserver.DataTableDevices.Single().GUID);

            // Saved at the same time from two threads, the channels and the devices both stay.
            Configuration config = cfg.Open();
            // Each round uses its own ID, so an older write that overwrote the other thread's part
            // would show up as a stale value.
            for (int round = 1; round <= 20; round++)
            {
                comm["ID"] = round;
                row.KEYID_DTCOMM = round;
                System.Threading.Tasks.Parallel.Invoke(
                    () => SinksConfigure.SetComConfigure(config, saved),
                    () => SinksConfigure.SetDevConfigure(config, ds));
                PMSdsServer both = SinksConfigure.ReadConfiguration(config);
                Assert.Equal(round, both.DataTableComm.Rows.Cast<System.Data.DataRow>().Single()["ID"]);
                Assert.Equal(round, both.DataTableDevices.Single().KEYID_DTCOMM);
            }
        }
    }
}
