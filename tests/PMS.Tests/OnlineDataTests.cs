/*
 * Checks the online-data path of the PLA devices against a pyftpdlib server started for each test.
 * WriteFile builds each file byte by byte from the XML template embedded in the program,
 * FTPonlineLoader reads the files back into a DataSet, and the tests compare table rows with the
 * values written. The last test drives the server's online workers through reflection instead,
 * using a mocked FTP channel and a device placed in the static Server.ListDevices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Moq;
using PMS.ModbusTCP;
using Xunit;

namespace PMS.Tests
{
    // Online files of a PLA device on a local FTP server (Debian python3-pyftpdlib), written here
    // field by field in the layout their embedded template gives.
    public sealed class OnlineDataTests : IDisposable
    {
        /// <summary>
        /// Every file carries this time in its DATETIME field, so rows are checked against it,
        /// milliseconds included.
        /// </summary>
        private static readonly DateTime Written = new DateTime(2024, 5, 6, 7, 8, 9, 250);
        /// <summary>
        /// The time that a max file records in TIME; the MAX rows must return it.
        /// </summary>
        private static readonly DateTime Reset = new DateTime(2024, 5, 1);
        private readonly string _root = Path.Combine(Path.GetTempPath(), "pms-online-" + Guid.NewGuid().ToString("N"));
        private readonly Process _server;
        private readonly int _port;

        public OnlineDataTests()
        {
            Directory.CreateDirectory(_root);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // There is no -w flag: the loader only reads, and the tests write their files straight
            // into _root.
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + _port + " -d " + _root + " -u admin -P 1234") { UseShellExecute = false, RedirectStandardError = true });
            _server.BeginErrorReadLine();
            for (int i = 0; i < 100 && !Listening(); i++)
                Thread.Sleep(100);
        }

        private bool Listening()
        {
            try { using (new TcpClient("127.0.0.1", _port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
            Directory.Delete(_root, true);
        }

        // PLA404 writes the PLA44 format; each file lands in its table: floats in GLOBAL, energy
        // counters in tenths, maxima with the time they are kept from, the scope's raw samples.
        [Theory]
        [InlineData(TYPE_DEVICE.PLA44)]
        [InlineData(TYPE_DEVICE.PLA404)]
        public void OnlineFilesOfThePla44FormatFillTheirTables(TYPE_DEVICE type)
        {
            // The 1024 bytes must match the length of the DATA field in the template, or the
            // length check in WriteFile fails. The marker in the first byte makes the
            // byte-for-byte comparison meaningful.
            var samples = new byte[1024];
            samples[0] = 0x7F;
            WriteFile(type, "global.dat", "PLA44_FTPglobal", new Dictionary<string, object> { { "VOLT_L1", 231.5f }, { "ANGLE_I_L3", 215f } });
            WriteFile(type, "harm_u_ln.dat", "PLA44_FTPharm_U_LN", new Dictionary<string, object> { { "HARM_U5_L2", 2.5f } });
            // Energy is a 64-bit count of tenths: 123456 reads back as 12345.6 with DECIMALPLACE
            // 1.
            WriteFile(type, "energy_values.dat", "PLA44_FTPenergy", new Dictionary<string, object> { { "ENERGY_ACTIVE_SUPPLY", 123456L } });
            // TIME is given as whole seconds, counted by Seconds.
            WriteFile(type, "max_values.dat", "PLA44_FTPmax", new Dictionary<string, object> { { "TIME", Seconds(Reset) }, { "MAX_CURR_L4", 80.5f } });
            WriteFile(type, "scope_u_ln.dat", "PLA44_FTPscope_U_LN", new Dictionary<string, object> { { "RATIO", 0.1f }, { "DATA", samples } });

            // All five files are loaded in one run. Harmonics and energy end up in GLOBAL, not in
            // tables of their own.
            DataSet ds = Load(type, "global.dat", "harm_u_ln.dat", "energy_values.dat", "max_values.dat", "scope_u_ln.dat");

            DataRow volt = ds.Tables["GLOBAL"].Rows.Find("VOLT_L1");
            // The float 231.5 comes back as a double. 231.5 is exact in binary, so plain equality
            // holds.
            Assert.Equal(231.5, volt["VALUE"]);
            Assert.Equal(Written, volt["DATETIME"]);
            // 3 is the first byte that WriteFile puts in every VERSION field.
            Assert.Equal((byte)3, volt["VERSION"]);
            Assert.Equal(215.0, ds.Tables["GLOBAL"].Rows.Find("ANGLE_I_L3")["VALUE"]);
            Assert.Equal(2.5, ds.Tables["GLOBAL"].Rows.Find("HARM_U5_L2")["VALUE"]);
            Assert.Equal(12345.6, ds.Tables["GLOBAL"].Rows.Find("ENERGY_ACTIVE_SUPPLY")["VALUE"]);
            Assert.Equal(1, ds.Tables["GLOBAL"].Rows.Find("ENERGY_ACTIVE_SUPPLY")["DECIMALPLACE"]);
            Assert.Equal(80.5, ds.Tables["MAX"].Rows.Find("MAX_CURR_L4")["VALUE"]);
            Assert.Equal(Reset, ds.Tables["MAX"].Rows.Find("MAX_CURR_L4")["TIME"]);
            // RATIO stays a float, unlike the VALUE columns.
            Assert.Equal(0.1f, ds.Tables["SCOPE_U_LN"].Rows[0]["RATIO"]);
            Assert.Equal(samples, (byte[])ds.Tables["SCOPE_U_LN"].Rows[0]["DATA"]);
        }

        // The PLA34 has three voltage phases and its own value map, and two I/O channels.
        [Fact]
        public void Pla34FilesFillGlobalAndTheTwoIoRows()
        {
            WriteFile(TYPE_DEVICE.PLA34, "global.dat", "PLA34_FTPglobal", new Dictionary<string, object> { { "VOLT_L3", 229.5f }, { "ANGLE_I_L3", 215f } });
            WriteFile(TYPE_DEVICE.PLA34, "inputs_outputs.dat", "PLA34_FTPinputs_outputs", new Dictionary<string, object>
            {
                { "INPUTS_OUTPUTS_TYPE_1", 1 }, { "INPUTS_OUTPUTS_WEIGHT_1", 0.5f }, { "INPUTS_OUTPUTS_VALUE_1", 22 }, { "INPUTS_OUTPUTS_UNITS_1", "kWh" },
                { "INPUTS_OUTPUTS_TYPE_2", 2 }, { "INPUTS_OUTPUTS_WEIGHT_2", 1f }, { "INPUTS_OUTPUTS_VALUE_2", 1 }, { "INPUTS_OUTPUTS_UNITS_2", "" }
            });

            DataSet ds = Load(TYPE_DEVICE.PLA34, "global.dat", "inputs_outputs.dat");

            Assert.Equal(229.5, ds.Tables["GLOBAL"].Rows.Find("VOLT_L3")["VALUE"]);
            Assert.Equal(215.0, ds.Tables["GLOBAL"].Rows.Find("ANGLE_I_L3")["VALUE"]);
            // Each IO row holds the channel's fields in the order Io lists them. "kWh" comes back
            // without the zero padding it was written with.
            Assert.Equal(new object[] { Written, 1, 0.5f, 22, "kWh" }, Io(ds.Tables["IO"].Rows[0]));
            Assert.Equal(new object[] { Written, 2, 1f, 1, "" }, Io(ds.Tables["IO"].Rows[1]));
        }

        // The server's online worker of a device reads its files while the client has its online
        // pages open, and the server hands the page its table.
        [Fact]
        public void OnlineWorkerFillsTheTablesTheServerHandsToThePages()
        {
            WriteFile(TYPE_DEVICE.PLA44, "global.dat", "PLA44_FTPglobal", new Dictionary<string, object> { { "VOLT_L1", 231.5f } });
            Type deviceTcp = typeof(Server).Assembly.GetType("PMS.DeviceTCP");
            // DeviceTCP is reached by reflection, built with a null MasterRTU and given the FTP
            // account of the test server.
            var device = (IDevices)deviceTcp.GetConstructor(new[] { typeof(MasterRTU) }).Invoke(new object[] { null });
            deviceTcp.GetProperty("FtpUser").SetValue(device, "admin");
            deviceTcp.GetProperty("FtpPasswd").SetValue(device, "1234");
            var channel = new Mock<IComm>();
            channel.SetupGet(c => c.PROTOCOL).Returns(TYPE_PROTOCOL.FTP);
            // The mocked channel reports FTP and points at the local server's address and port.
            channel.SetupGet(c => c.CommIdentification).Returns(new Hashtable { { "ip", "127.0.0.1" }, { "port", _port }, { "withPing", false } });
            device.COMMinterface = channel.Object;
            device.GUID = Guid.NewGuid().ToString();
            device.Type_device = TYPE_DEVICE.PLA44;
            device.DevVersion = new DeviceVersion(device.GUID, TYPE_DEVICE.PLA44, 1, 0, TYPE_HW.STANDARD);

            var server = new Server(new ServerConfig("Database=/tmp/none.fdb").Open());
            // ListDevices is static and shared, so the device is removed in finally, whatever the
            // asserts do.
            Server.ListDevices.Add(device);
            Invoke(server, "StartONLINEworkers");
            try
            {
                // Gives the worker time to run while the online status is still off; no table may
                // be handed out then.
                Thread.Sleep(1500);
                Assert.Null(server.Pla44GetFtpOnlineData(device.GUID, PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES));

                // Turning the status on for the METER file is what makes the worker read
                // global.dat.
                server.Pla44SetOnlineStatus(device.GUID, true, new List<Pla44SelectedOnlineFile> { Pla44SelectedOnlineFile.PLA44_METER });
                DataTable page = null;
                // Polls up to 100 × 100 ms for the first table.
                for (int i = 0; i < 100 && page == null; i++, Thread.Sleep(100))
                    page = server.Pla44GetFtpOnlineData(device.GUID, PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES);

                Assert.Equal(231.5, page.Rows.Find("VOLT_L1")["VALUE"]);
                // A page with no file written still returns its table, SCOPE_I here, and the
                // PLA404 harmonics page is served from GLOBAL.
                Assert.Equal("SCOPE_I", server.Pla44GetFtpOnlineData(device.GUID, PLA44Enum.ONLINE_PAGE.SCOPE_I).TableName);
                Assert.Equal("GLOBAL", server.Pla404GetFtpOnlineData(device.GUID, PLA404Enum.ONLINE_PAGE.DispHarmonicsU).TableName);
                // An unknown device GUID gives null.
                Assert.Null(server.Pla44GetFtpOnlineData(Guid.NewGuid().ToString(), PLA44Enum.ONLINE_PAGE.INSTANTANEOUS_VALUES));
            }
            finally
            {
                // The workers are cancelled before the device leaves the shared list.
                Invoke(server, "CancelONLINEworkers");
                Server.ListDevices.Remove(device);
            }
        }

        private DataSet Load(TYPE_DEVICE type, params string[] files)
        {
            var version = new DeviceVersion("guid", type, 1, 0, TYPE_HW.STANDARD);
            using (var loader = new FTPonlineLoader("127.0.0.1", "admin", "1234", _port, version, files.ToList(), false))
                return loader.RunLoader(type, TYPE_PROTOCOL.FTP);
        }

        // Fields in template order, big-endian; a field missing from values is zero.
        private void WriteFile(TYPE_DEVICE type, string file, string template, IDictionary<string, object> values)
        {
            // The resource name is PMS.XMLtemplate.<template>.xml. Each child element is one
            // field: its name is the value name and its text is the byte length.
            XDocument layout;
            using (Stream stream = typeof(FTPonlineLoader).Assembly.GetManifestResourceStream("PMS.XMLtemplate." + template + ".xml"))
                layout = XDocument.Load(stream);
            var bytes = new List<byte>();
            foreach (XElement field in layout.Root.Elements())
            {
                int length = int.Parse(field.Value);
                object value;
                // A missing key leaves value null, so the field falls through to zeros.
                values.TryGetValue(field.Name.LocalName, out value);
                byte[] data;
                // VERSION is the byte 3 followed by zeros up to the field length.
                if (field.Name.LocalName == "VERSION")
                    data = new byte[] { 3 }.Concat(new byte[length - 1]).ToArray();
                else if (field.Name.LocalName == "DATETIME")
                    data = BigEndian(BitConverter.GetBytes(Seconds(Written))).Concat(BigEndian(BitConverter.GetBytes(250 * 48))).ToArray();
                else if (value is byte[])
                    data = (byte[])value;
                else if (value is string)
                    data = Encoding.ASCII.GetBytes((string)value).Concat(new byte[length]).Take(length).ToArray();
                else if (value is long)
                    data = BigEndian(BitConverter.GetBytes((long)value));
                else if (value is int)
                    data = BigEndian(BitConverter.GetBytes((int)value));
                else if (value is float)
                    data = BigEndian(BitConverter.GetBytes((float)value));
                else
                    data = new byte[length];
                // Catches a value of the wrong width before the file is written, such as an int
                // given for an 8-byte field.
                Assert.Equal(length, data.Length);
                bytes.AddRange(data);
            }
            // Files go under <type>/online below the server root, the folder the loader reads for
            // that device type.
            string folder = Path.Combine(_root, type.ToString(), "online");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, file), bytes.ToArray());
        }

        private static int Seconds(DateTime time)
        {
            // Whole seconds only; the milliseconds of Written go separately into DATETIME.
            return (int)(time - new DateTime(2000, 1, 1)).TotalSeconds;
        }

        private static byte[] BigEndian(byte[] data)
        {
            // BitConverter output is reversed in place, which gives big-endian order on a
            // little-endian machine.
            Array.Reverse(data);
            return data;
        }

        private static object[] Io(DataRow row)
        {
            // The order matches the expected arrays in the PLA34 test.
            return new[] { row["DATETIME"], row["TYPE"], row["WEIGHT"], row["VALUE"], row["UNITS"] };
        }

        private static void Invoke(Server server, string method)
        {
            // Calls a non-public instance method that takes no arguments.
            typeof(Server).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(server, null);
        }
    }
}
