/*
 * Integration tests that drive the server's PLA downloads against real FTP servers and a Firebird
 * database. PlaDevice writes a device's file tree with PlaFiles, picks a free loopback port and
 * can start pyftpdlib on that tree. ServerFtpTests then builds a channel and device configuration,
 * creates each device's tables and generators, and constructs a Server whose static device list
 * and SQL worker list it fills directly. Each test runs server calls, such as worker passes, USB
 * download, configuration, clock and profile operations, and compares the database rows or the
 * files on disk with what PlaFiles generated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using DeviceStandIn;
using PMS.PLA;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// A PLA device of the stand-in (stubs/Devices/Ftp) with two profiles, MEASURE1 (closed) and
    /// MEASURE2 (running, an hour of records every minute), served on a free port by Debian's
    /// pyftpdlib with the channel's account.
    /// </summary>
    public sealed class PlaDevice : IDisposable
    {
        public readonly TYPE_DEVICE Type;
        public readonly string Root;
        public readonly PlaFiles Files;
        /// <summary>
        /// Twenty uppercase hex digits taken from a dashless GUID; it is appended to every table
        /// and generator name, so each device instance gets its own tables in the shared database.
        /// </summary>
        public readonly string Guid = System.Guid.NewGuid().ToString("N").Substring(0, 20).ToUpper();
        public readonly int Port;
        /// <summary>
        /// Null when the device is built with serve false, and then Dispose only deletes the
        /// folder.
        /// </summary>
        private readonly Process _server;

        public PlaDevice(TYPE_DEVICE type, string firmware, string serialNumber, DateTime now, string root = null, bool serve = true)
        {
            Type = type;
            // Without an explicit root, each device gets its own temp folder named after its Guid,
            // so devices created in the same test never share files.
            Root = root ?? Path.Combine(Path.GetTempPath(), "pms-pla-" + Guid);
            // PlaFiles lays out the tree under Root/<type>, which is why Path_ puts the type name
            // after Root; the last argument is 60, matching the hour of records every minute
            // described above.
            Files = new PlaFiles(Root, type.ToString(), new Version(firmware), serialNumber, 60);
            Files.AddProfile("MEASURE1", now.AddHours(-2), now.AddHours(-1).AddSeconds(-30));
            Files.AddProfile("MEASURE2", now.AddHours(-1), null);
            // Update brings the files up to now, so the running MEASURE2 profile already holds its
            // records before any download.
            Files.Update(now);

            // Binding port 0 lets the OS choose a free loopback port; the listener is stopped at
            // once so pyftpdlib can bind the same port number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            if (!serve)
                return;
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -d " + Root + " -u pla -P secret -w") { UseShellExecute = false, RedirectStandardError = true });
            _server.BeginErrorReadLine();
            // Polls for at most 100 × 100 ms, about ten seconds, until a TCP connect succeeds; the
            // constructor returns either way, so a server that never starts only shows up later as
            // failed downloads.
            for (int i = 0; i < 100 && !Listening(); i++)
                Thread.Sleep(100);
        }

        private bool Listening()
        {
            try { using (new TcpClient("127.0.0.1", Port)) return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>
        /// Builds a path below Root/&lt;type&gt;; for example, Path_("data", "MEASURE1") gives
        /// Root/PLA404/data/MEASURE1 for a PLA404 device.
        /// </summary>
        public string Path_(params string[] parts)
        {
            return Path.Combine(new[] { Root, Type.ToString() }.Concat(parts).ToArray());
        }

        public void Dispose()
        {
            // The server is killed and awaited before the folder is deleted, so no process still
            // holds files in the tree.
            if (_server != null)
            {
                _server.Kill();
                _server.WaitForExit();
            }
            Directory.Delete(Root, true);
        }
    }

    public class ServerFtpTests : IClassFixture<FirebirdDatabase>
    {
        private static readonly DateTime Epoch = new DateTime(2000, 1, 1);
        private readonly string _cs;

        public ServerFtpTests(FirebirdDatabase db)
        {
            _cs = db.ConnectionString;
        }

        // The table set of Server.Pla44CreateTables, and the profile generator the download reads.
        private void CreateTables(PlaDevice device)
        {
            string[] layouts;
            switch (device.Type)
            {
                case TYPE_DEVICE.PLA44:
                    layouts = new[] { PLA44class.SQLTABLECOLUMN_DATAV1_0_50, PLA44class.SQLTABLECOLUMN_FLAGV1_0_50, PLA44class.SQLTABLECOLUMN_EVENTV1_0_50, PLA44class.SQLTABLECOLUMN_EVENT_DATA,
                        PLA44class.SQLTABLECOLUMN_TRANSV1_0_60, PLA44class.SQLTABLECOLUMN_TRANS_DATA, PLA44class.SQLTABLECOLUMN_ENERGYV1_0_50, PLA44class.SQLTABLECOLUMN_PROFILE,
                        PLA44class.SQLTABLECOLUMN_RIPPLECONTROL, PLA44class.SQLTABLECOLUMN_RIPPLECONTROL_DATA };
                    break;
                case TYPE_DEVICE.PLA34:
                    layouts = new[] { PLA34class.SQLTABLECOLUMN_DATAV1_0_20, PLA34class.SQLTABLECOLUMN_FLAGV1_0_20, PLA34class.SQLTABLECOLUMN_EVENTV1_0_20, PLA34class.SQLTABLECOLUMN_EVENT_DATA,
                        PLA34class.SQLTABLECOLUMN_TRANSV1_0_40, PLA34class.SQLTABLECOLUMN_TRANS_DATA, PLA34class.SQLTABLECOLUMN_ENERGYV1_0_20, PLA34class.SQLTABLECOLUMN_PROFILE,
                        PLA34class.SQLTABLECOLUMN_RIPPLECONTROL, PLA34class.SQLTABLECOLUMN_RIPPLECONTROL_DATA };
                    break;
                default:
                    layouts = new[] { PLA404class.SQLTABLECOLUMN_DATAV1_0_10, PLA404class.SQLTABLECOLUMN_FLAGV1_0_10, PLA404class.SQLTABLECOLUMN_EVENTV1_0_10, PLA404class.SQLTABLECOLUMN_EVENT_DATA,
                        PLA404class.SQLTABLECOLUMN_TRANSV1_0_20, PLA404class.SQLTABLECOLUMN_TRANS_DATA, PLA404class.SQLTABLECOLUMN_ENERGYV1_0_10, PLA404class.SQLTABLECOLUMN_PROFILE,
                        PLA404class.SQLTABLECOLUMN_RIPPLECONTROL, PLA404class.SQLTABLECOLUMN_RIPPLECONTROL_DATA };
                    break;
            }
            string[] suffixes = { "_", "_F_", "_E_", "_ED_", "_T_", "_TD_", "_W_", "_P_", "_R_", "_RD_" };
            for (int i = 0; i < suffixes.Length; i++)
                SinksSQL.CreateTableDevice(_cs, device.Type + suffixes[i] + device.Guid, layouts[i]);
            // The value, profile, flag, event, transient, energy and ripple control generators are
            // created starting at -1.
            foreach (string g in new[] { "_0_", "_0L_", "_F0_", "_E0_", "_E1_", "_T0_", "_T1_", "_W0_", "_R0_", "_P_" })
                SinksSQL.CreateGenerator(_cs, device.Type + g + device.Guid, -1);
        }

        // The server as it runs the devices of its configuration: FTP channels (Modbus TCP channel
        // rows with protocol FTP and the device's account), PortComm's devices and one SQL worker
        // per channel; the server as its host creates it, on a config of its own.
        private Server NewServer(params PlaDevice[] devices)
        {
            // One channel row and one device row per device; channel IDs start at 1, and each
            // device row links to its channel through KEYID_DTCOMM.
            var ds = new PMSdsServer();
            for (int i = 0; i < devices.Length; i++)
            {
                var comm = ds.DataTableComm.NewRow();
                comm["ID"] = i + 1;
                comm["USE"] = true;
                comm["TYPE_COMM"] = (int)TYPE_COMM.MODBUS_TCP;
                comm["PROTOCOL"] = (int)TYPE_PROTOCOL.FTP;
                comm["PORT_TCP_IP"] = "127.0.0.1";
                comm["PORT_TCP_PORT"] = devices[i].Port;
                comm["PORT_TCP_WITH_PING"] = false;
                comm["FTP_USER"] = "pla";
                comm["FTP_PASSWD"] = "secret";
                ds.DataTableComm.Rows.Add(comm);

                // The stored version carries the firmware FirmwareOf gives for the type and the
                // serial number of the device's files, so the serial number check passes unless a
                // test changes it afterwards.
                var version = new DeviceVersion(devices[i].Guid, devices[i].Type, 1, 0, TYPE_HW.STANDARD)
                    { Version = new Version(FirmwareOf(devices[i].Type)), SerialNumber = devices[i].Files.SerialNumber };
                var stream = new MemoryStream();
                // VERSION_DEVICE holds the BinaryFormatter-serialized DeviceVersion.
                new BinaryFormatter().Serialize(stream, version);
                var dev = ds.DataTableDevices.NewRow();
                dev["GUID"] = devices[i].Guid;
                dev["TYPE_DEVICE"] = devices[i].Type.ToString();
                dev["LOCATE"] = "Substation";
                dev["USE_DEVICE"] = true;
                dev["KEYID_DTCOMM"] = i + 1;
                dev["IDRS485"] = (byte)1;
                dev["VERSION_DEVICE"] = stream.ToArray();
                ds.DataTableDevices.Rows.Add(dev);
                CreateTables(devices[i]);
            }

            var config = new ServerConfig(_cs);
            // The data set is written with its schema into the config folder before Server opens
            // the config.
            ds.WriteXml(Path.Combine(config.Folder, "pms_ds_config.xml"), System.Data.XmlWriteMode.WriteSchema);
            var server = new Server(config.Open());
            var channels = new List<IComm>();
            // ListDevices is static, so each test replaces it with the devices of its own data
            // set.
            Server.ListDevices = PortComm.OpenPorts(ds, ref channels);
            // WorkersSql is a private static list reached by reflection; it is cleared first
            // because it outlives the previous test's server.
            var workers = (List<SQLworker>)typeof(Server).GetField("WorkersSql", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            workers.Clear();
            // One worker per channel: devices are grouped by their interface ID, and each worker
            // shares the server's DevicesOnlineInfo dictionary.
            foreach (var channel in Server.ListDevices.GroupBy(d => d.COMMinterface.ID))
                workers.Add(new SQLworker(channel.ToList(), server.DevicesOnlineInfo) { ConnectionString = _cs });
            return server;
        }

        private static string FirmwareOf(TYPE_DEVICE type)
        {
            // These firmware strings match the ones the tests pass to PlaDevice, so the device row
            // and the files agree on the version.
            return type == TYPE_DEVICE.PLA44 ? "1.0.60" : type == TYPE_DEVICE.PLA34 ? "1.0.40" : "1.0.20";
        }

        private static List<SQLworker> Workers()
        {
            return (List<SQLworker>)typeof(Server).GetField("WorkersSql", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static bool WaitFor(Func<bool> done)
        {
            // Polls every 100 ms for at most 1200 tries, about two minutes, then returns one final
            // check, so a condition met on the last sleep still counts.
            for (int i = 0; i < 1200 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        // Rows of each table of the device: two profiles of 60 and 61 values records (three rows
        // each), a flag, an event and a transient every 30 records, energy every 15, ripple control
        // once an hour.
        private Dictionary<string, int> Stored(PlaDevice device)
        {
            return new[] { "_", "_P_", "_F_", "_E_", "_ED_", "_T_", "_TD_", "_W_", "_R_", "_RD_" }
                .ToDictionary(s => s, s => SinksSQL.SelectRowsCountOfTable(_cs, device.Type + s + device.Guid));
        }

        /// <summary>
        /// Expected row counts: the value table holds (60 + 61) × 3 = 363 rows, profiles 2, and
        /// flags, events and transients 5 each, which the comment above derives from one every 30
        /// records; ripple control has 2 rows.
        /// </summary>
        private static readonly Dictionary<string, int> Recorded = new Dictionary<string, int>
        {
            { "_", 363 }, { "_P_", 2 }, { "_F_", 5 }, { "_E_", 5 }, { "_ED_", 5 }, { "_T_", 5 }, { "_TD_", 5 }, { "_W_", 9 }, { "_R_", 2 }, { "_RD_", 2 }
        };

        // Periodic logging: one pass of each channel's SQL worker downloads every profile of a
        // PLA44, a PLA34 and a PLA404 over FTP into the device's tables; after a restart the next
        // pass (due at once here) adds only what the running profile recorded since. A device whose files carry
        // another serial number (replaced hardware) stores no values.
        [Fact]
        public void SqlWorkersStoreThePlaFilesOfEveryProfile()
        {
            DateTime now = DateTime.UtcNow;
            using (var pla44 = new PlaDevice(TYPE_DEVICE.PLA44, "1.0.60", "44A00001", now))
            using (var pla34 = new PlaDevice(TYPE_DEVICE.PLA34, "1.0.40", "34A00001", now))
            using (var pla404 = new PlaDevice(TYPE_DEVICE.PLA404, "1.0.20", "40400001", now))
            using (var replaced = new PlaDevice(TYPE_DEVICE.PLA44, "1.0.60", "44B00009", now))
            {
                Server server = NewServer(pla44, pla34, pla404, replaced);
                // The replaced device's stored serial number is set to that of pla44, so it no
                // longer matches the serial number in its own files.
                Server.ListDevices.Single(d => d.GUID == replaced.Guid).DevVersion.SerialNumber = pla44.Files.SerialNumber;
                Assert.True(OnePass(server));

                var devices = new[] { pla44, pla34, pla404 };
                foreach (var device in devices)
                {
                    Assert.Equal(Recorded, Stored(device));
                    Assert.Equal(new[] { "MEASURE1", "MEASURE2" }, SinksSQL.PlaGetProfiles(_cs, device.Type + "_P_" + device.Guid).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["NAME"]).OrderBy(n => n));
                    Assert.Null(server.DevicesOnlineInfo[device.Guid].LastException);
                }
                // The mismatched device stores no values and records the exception in its online
                // info.
                Assert.Equal(0, Stored(replaced)["_"]);
                Assert.Equal("SerialNumberException", server.DevicesOnlineInfo[replaced.Guid].LastException.Message);

                foreach (var device in devices)
                    device.Files.Update(now.AddMinutes(5));
                // Clearing the online info removes the DownloadingPlanned times of the first pass;
                // otherwise OnePass would find them all in the future and return before the second
                // pass runs.
                server.DevicesOnlineInfo.Clear();
                // Setting the next save time to now makes every device due on the next pass.
                Server.ListDevices.ForEach(d => d.DB_next_datetime_save = DateTime.Now);
                var workers = Workers();
                for (int i = 0; i < workers.Count; i++)
                    workers[i] = new SQLworker(workers[i].Devices, server.DevicesOnlineInfo) { ConnectionString = _cs };
                Assert.True(OnePass(server));
                Assert.All(devices, device => Assert.Equal(Recorded["_"] + 5 * 3, Stored(device)["_"]));
            }
        }

        private static bool OnePass(Server server)
        {
            // A pass counts as done once every device's next download is planned after now. If
            // DevicesOnlineInfo is still empty, All is true at once, so the wait ends immediately.
            Workers().ForEach(w => w.RunWorkerAsync());
            bool passed = WaitFor(() => server.DevicesOnlineInfo.Values.All(i => i.DownloadingPlanned > DateTime.Now));
            // Workers are cancelled and awaited until none is busy, so a following pass or test
            // never overlaps a running one.
            Workers().ForEach(w => w.CancelAsync());
            WaitFor(() => Workers().All(w => !w.IsBusy));
            return passed;
        }

        // USB: the device plugged in as a portable device (the stand-in's folder under
        // PMS_WPD_ROOT, its id carrying the serial number) is downloaded once, with the FTP device
        // out of reach, before the server has read its version (0.0, as PortComm gives a device
        // row without VERSION_DEVICE): the version is read from the device first.
        [Fact]
        public void UsbDownloadStoresThePlaFilesOnce()
        {
            string wpdRoot = Path.Combine(Path.GetTempPath(), "pms-wpd-" + Guid.NewGuid().ToString("N"));
            // The serial number's ASCII bytes are written as hex without dashes and embedded in
            // the portable device id, which GetWpdId is expected to match.
            string serialHex = BitConverter.ToString(Encoding.ASCII.GetBytes("34U00001")).Replace("-", "");
            string id = "usb#vid_0000&pid_0000#" + serialHex + "#";
            // The previous PMS_WPD_ROOT is saved and restored in finally, because the environment
            // is process-wide.
            string saved = Environment.GetEnvironmentVariable("PMS_WPD_ROOT");
            Environment.SetEnvironmentVariable("PMS_WPD_ROOT", wpdRoot);
            try
            {
                // The device's files go into the folder named by the id under the portable device
                // root, and serve is false, so no FTP server is reachable for this device.
                using (var pla34 = new PlaDevice(TYPE_DEVICE.PLA34, "1.0.40", "34U00001", DateTime.UtcNow, Path.Combine(wpdRoot, id), false))
                {
                    Server server = NewServer(pla34);
                    // A version of 0.0 forces the download to read the version from the device
                    // first.
                    Server.ListDevices.Single().DevVersion = new DeviceVersion(pla34.Guid, TYPE_DEVICE.PLA34, 0, 0, TYPE_HW.STANDARD);
                    Assert.Equal(id, server.GetWpdId(pla34.Files.SerialNumber));

                    server.StartDownloadingDataFromPlaUsb(TYPE_DEVICE.PLA34, pla34.Guid, "Substation", id);
                    // The download starts in the background: it is active right after the call,
                    // and WaitFor waits until it ends.
                    Assert.True(server.WpdDownloadIsActive);
                    Assert.True(WaitFor(() => !server.WpdDownloadIsActive));

                    Assert.Equal(Recorded, Stored(pla34));
                    Assert.Contains("/PLA34/data/MEASURE2/save_values/00000002.dat", server.WpdDownloadFiles);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PMS_WPD_ROOT", saved);
                if (Directory.Exists(wpdRoot))
                    Directory.Delete(wpdRoot, true);
            }
        }

        // The configuration file: read through the channel row before the device runs, written to
        // the device of the running worker.
        [Fact]
        public void ConfigurationIsLoadedAndSavedOnTheDevice()
        {
            using (var pla404 = new PlaDevice(TYPE_DEVICE.PLA404, "1.0.20", "40400002", DateTime.UtcNow))
            {
                Server server = NewServer(pla404);
                var running = Workers().ToList();
                // With the worker list emptied, loading the configuration still works through the
                // channel row, but saving returns false.
                Workers().Clear();
                byte[] config = server.Pla404LoadFtpConfiguration(pla404.Guid, pla404.Files.SerialNumber, 1);
                Assert.Equal(File.ReadAllBytes(pla404.Path_("system", "configure", "sys_config.dat")), config);
                // The loaded bytes must be the device's sys_config.dat and parse to a version with
                // the device's serial number.
                Assert.Equal(pla404.Files.SerialNumber, HWVersion.GetDeviceVersion(null, pla404.Guid, TYPE_DEVICE.PLA404, ref config).SerialNumber);
                Assert.False(server.Pla404SaveFtpConfiguration(pla404.Guid, pla404.Files.SerialNumber, config));

                Workers().AddRange(running);
                // One byte is changed, so after the save the file on disk must equal the modified
                // array.
                config[100] = 7;
                Assert.True(server.Pla404SaveFtpConfiguration(pla404.Guid, pla404.Files.SerialNumber, config));
                Assert.Equal(config, File.ReadAllBytes(pla404.Path_("system", "configure", "sys_config.dat")));
            }
        }

        // device_info.dat carries the device's clock after its 32-byte header; a written clock is
        // the one the device goes on with.
        [Fact]
        public void DateTimeIsLoadedAndSavedOnTheDevice()
        {
            using (var pla34 = new PlaDevice(TYPE_DEVICE.PLA34, "1.0.40", "34A00002", DateTime.UtcNow))
            {
                Server server = NewServer(pla34);
                Func<DateTime> deviceClock = () =>
                    Epoch.AddSeconds(BitConverter.ToUInt32(server.Pla34LoadDateTime(pla34.Guid, pla34.Files.SerialNumber).Skip(32).Take(4).Reverse().ToArray(), 0));
                Assert.InRange(deviceClock(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));

                byte[] info = server.Pla34LoadDateTime(pla34.Guid, pla34.Files.SerialNumber);
                // The new clock is encoded the same way, as big-endian seconds since Epoch at
                // offset 32.
                Enumerable.Reverse(BitConverter.GetBytes((uint)(new DateTime(2030, 1, 1) - Epoch).TotalSeconds)).ToArray().CopyTo(info, 32);
                Assert.True(server.Pla34SaveDateTime(pla34.Guid, pla34.Files.SerialNumber, info));
                // Advancing the files ten seconds lets the device go on from the written clock, so
                // the read-back falls within a minute after the written date.
                pla34.Files.Update(DateTime.UtcNow.AddSeconds(10));
                Assert.InRange(deviceClock(), new DateTime(2030, 1, 1), new DateTime(2030, 1, 1, 0, 1, 0));
            }
        }

        // The profiles are the folders under /PLA404/data/ with the size of their ProfileInfo.dat;
        // a deleted profile goes with all its folders and files.
        [Fact]
        public void ProfilesAreListedAndDeleted()
        {
            using (var pla404 = new PlaDevice(TYPE_DEVICE.PLA404, "1.0.20", "40400003", DateTime.UtcNow))
            {
                Server server = NewServer(pla404);
                Assert.Equal(new[] { "MEASURE1", "MEASURE2" }, server.Pla404LoadProfilesOnFtp(pla404.Guid, pla404.Files.SerialNumber).OrderBy(n => n));
                var sizes = server.Pla404LoadProfilesOnFtpAndSize(pla404.Guid, pla404.Files.SerialNumber);
                // The expected size of MEASURE1 is the total length of every file under the
                // profile except ProfileInfo.dat, compared as a string.
                long measure1 = Directory.GetFiles(pla404.Path_("data", "MEASURE1"), "*", SearchOption.AllDirectories)
                    .Where(f => !f.EndsWith("ProfileInfo.dat")).Sum(f => new FileInfo(f).Length);
                Assert.Equal(measure1.ToString(), sizes["MEASURE1"]);

                server.Pla404DeleteProfileFromFtp(pla404.Guid, pla404.Files.SerialNumber, "MEASURE1");
                // A name that climbs out of the data folder must leave system in place, as the
                // assert below checks.
                server.Pla404DeleteProfileFromFtp(pla404.Guid, pla404.Files.SerialNumber, "../system");
                Assert.False(Directory.Exists(pla404.Path_("data", "MEASURE1")));
                Assert.True(Directory.Exists(pla404.Path_("system")));
                Assert.Equal(new[] { "MEASURE2" }, server.Pla404LoadProfilesOnFtp(pla404.Guid, pla404.Files.SerialNumber));
            }
        }

        // Erasing folders: the client's request (header, CRC, 9 flags) goes to the device, which
        // erases the values and flags of every profile and keeps the rest.
        [Fact]
        public void SelectedFoldersAreErasedByTheDevice()
        {
            DateTime now = DateTime.UtcNow;
            using (var pla404 = new PlaDevice(TYPE_DEVICE.PLA404, "1.0.20", "40400004", now))
            {
                Server server = NewServer(pla404);
                // The request is 32 bytes of header, 36 bytes of nine four-byte flags, and 96 more
                // bytes, all zero except the two flags set below.
                byte[] request = new byte[32 + 36 + 96];
                // Sets the last byte of the fourth flag, and the next line sets the last byte of
                // the sixth flag.
                request[32 + 3 * 4 + 3] = 1;
                request[32 + 5 * 4 + 3] = 1;
                Assert.True(server.Pla404EraseSelectedFolders(pla404.Guid, pla404.Files.SerialNumber, request));
                // Updating the files lets the device act on the request before the folders are
                // checked.
                pla404.Files.Update(now);

                foreach (string profile in new[] { "MEASURE1", "MEASURE2" })
                {
                    // Values and flags are erased in every profile, while the event heads remain.
                    Assert.Empty(Directory.GetFiles(pla404.Path_("data", profile, "save_values")));
                    Assert.Empty(Directory.GetFiles(pla404.Path_("data", profile, "flags")));
                    Assert.NotEmpty(Directory.GetFiles(pla404.Path_("data", profile, "events_heads")));
                }
            }
        }
    }
}
