using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static PMS.Tests.ScreenHelpers;

namespace PMS.Tests
{
    /// <summary>
    /// The device stand-ins of the configuration screens (an FCR of firmware 6.2, a GCR of
    /// firmware 10.1, a PLA33 of firmware 6.2 and an ICR over RTU over TCP; a PLA34 and a PLA404
    /// over FTP), the server host process with them in its configuration and a database of its own,
    /// and the Remoting proxy of the server a client gets.
    /// </summary>
    public sealed class ScreenDevices : IDisposable
    {
        /// <summary>
        /// Device GUIDs; SerialNumber and the OpenXxx helpers key the configuration rows and the
        /// screens by them, so each must match one row written by the constructor.
        /// </summary>
        public const string Fcr = "FCRSCREEN00000000001", Gcr = "GCRSCREEN00000000002", Pla33 = "PLA33SCREEN000000003",
            Pla34 = "PLA34SCREEN000000004", Pla404 = "PLA404SCREEN00000005", Icr = "ICRSCREEN00000000006";
        public readonly FirebirdDatabase Db = new FirebirdDatabase();
        /// <summary>
        /// Assigned before the try block in the constructor because Dispose reads Config.Folder,
        /// which a failed start still has to remove.
        /// </summary>
        public readonly ServerConfig Config;
        public readonly AbstractRemoteServer Srv;
        private readonly List<Process> _processes = new List<Process>();

        public ScreenDevices()
        {
            Config = new ServerConfig(Db.ConnectionString);
            try
            {
                string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
                string standIn = Path.Combine(root, "stubs/Devices/bin/Debug/net48/DeviceStandIn.exe");
                // One free port per device, in the order of the guids and types arrays below, so
                // ports[i] belongs to device i.
                int[] ports = { ServerConfig.FreePort(), ServerConfig.FreePort(), ServerConfig.FreePort(), ServerConfig.FreePort(), ServerConfig.FreePort(), ServerConfig.FreePort() };
                Start("mono", standIn + " --type FCR --slave 1 --firmware 6.2 --tcp " + ports[0]);
                Start("mono", standIn + " --type GCR --slave 2 --firmware 10.1 --tcp " + ports[1]);
                Start("mono", standIn + " --type PLA33 --slave 3 --firmware 6.2 --tcp " + ports[2]);
                Start("mono", standIn + " --type PLA34 --ftp " + ports[3] + " --root " + Config.Folder + "/pla34");
                Start("mono", standIn + " --type PLA404 --ftp " + ports[4] + " --root " + Config.Folder + "/pla404");
                Start("mono", standIn + " --type ICR --slave 6 --firmware 1.0 --tcp " + ports[5]);

                var ds = new PMSdsServer();
                string[] guids = { Fcr, Gcr, Pla33, Pla34, Pla404, Icr };
                TYPE_DEVICE[] types = { TYPE_DEVICE.FCR, TYPE_DEVICE.GCR, TYPE_DEVICE.PLA33, TYPE_DEVICE.PLA34, TYPE_DEVICE.PLA404, TYPE_DEVICE.ICR };
                for (int i = 0; i < guids.Length; i++)
                {
                    bool ftp = i == 3 || i == 4;
                    DataRow comm = ds.DataTableComm.NewRow();
                    comm["ID"] = i + 1; comm["USE"] = true; comm["TYPE_COMM"] = (int)TYPE_COMM.MODBUS_TCP;
                    comm["PROTOCOL"] = (int)(ftp ? TYPE_PROTOCOL.FTP : TYPE_PROTOCOL.RTU);
                    comm["PORT_TCP_IP"] = "127.0.0.1"; comm["PORT_TCP_PORT"] = ports[i]; comm["PORT_TCP_WITH_PING"] = false;
                    comm["PORT_TCP_READ_TIMEOUT"] = 2000; comm["PORT_TCP_WRITE_TIMEOUT"] = 2000; comm["PORT_TCP_RETRIES"] = 1; comm["PORT_TCP_RETRIES_WAIT"] = 200;
                    comm["FTP_USER"] = "admin"; comm["FTP_PASSWD"] = "1234";
                    ds.DataTableComm.Rows.Add(comm);

                    PMSdsServer.DataTableDevicesRow dev = ds.DataTableDevices.NewDataTableDevicesRow();
                    dev.GUID = guids[i]; dev.TYPE_DEVICE = types[i].ToString(); dev.LOCATE = "Hall"; dev.USE_DEVICE = true;
                    dev.KEYID_DTCOMM = i + 1; dev.IDRS485 = (byte)(i + 1); dev.TYPE_STORAGE = (int)TYPE_STORAGE.NONE; dev.DB_SCAN_INTERVAL = 60;
                    if (ftp)
                    {
                        // Only FTP devices get a stored version, serialized with BinaryFormatter;
                        // it carries the serial number the server passes when loading their files,
                        // computed the same way as in the tests.
                        var version = new DeviceVersion(guids[i], types[i], 1, 0, TYPE_HW.STANDARD) { SerialNumber = SerialNumber(types[i]) };
                        var stream = new MemoryStream();
                        new BinaryFormatter().Serialize(stream, version);
                        dev.VERSION_DEVICE = stream.ToArray();
                    }
                    ds.DataTableDevices.AddDataTableDevicesRow(dev);
                }
                // Written with its schema so the host can load the typed data set from this file
                // alone.
                ds.WriteXml(Path.Combine(Config.Folder, "pms_ds_config.xml"), XmlWriteMode.WriteSchema);

                foreach (int port in ports)
                    ServerConfig.WaitForPort(port);
                var ready = new ManualResetEventSlim();
                var output = new StringBuilder();
                // The host prints lines on standard output; the one starting "PMS server ready"
                // releases the wait, and every line is kept for the failure message.
                Start("mono", Path.Combine(root, "PmsServer/bin/Debug/net48/PmsServer.exe") + " " + Config.Path,
                    line => { output.AppendLine(line); if (line.StartsWith("PMS server ready")) ready.Set(); });
                // Up to 60 seconds for the host to start; on timeout the assertion shows
                // everything the host printed.
                Assert.True(ready.Wait(TimeSpan.FromSeconds(60)), output.ToString());

                // A client TCP channel is registered only once per process, since a second channel
                // named "tcp" would be rejected and other fixtures may already have one.
                if (ChannelServices.GetChannel("tcp") == null)
                    ChannelServices.RegisterChannel(new TcpClientChannel(), false);
                // The proxy URL combines the Remoting port from the written settings with the
                // server's URI; no call is made here, so the connection is first used by a test.
                Srv = (AbstractRemoteServer)Activator.GetObject(typeof(AbstractRemoteServer),
                    "tcp://127.0.0.1:" + Config.Setting("NetRemotingPortAppServer") + "/" + Program.ServerUri);
            }
            catch
            {
                // Stops the processes already started and deletes the folder before the failure
                // propagates, since a fixture whose constructor throws is never disposed.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// The serial number of an FTP stand-in (its default, type + "001") as the server keeps it.
        /// </summary>
        public static string SerialNumber(TYPE_DEVICE type)
        {
            // Takes type + "001", pads it with NULs to 8 characters or cuts it to 8, and returns
            // those ASCII bytes as hex without dashes; PLA404 gives "PLA404001", cut to
            // "PLA40400".
            return BitConverter.ToString(Encoding.ASCII.GetBytes((type + "001").PadRight(8, '\0').Substring(0, 8))).Replace("-", "");
        }

        private void Start(string file, string arguments, Action<string> output = null)
        {
            // Both streams are redirected and read asynchronously; standard error is drained and
            // discarded so a full pipe cannot block the child.
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process process = Process.Start(info);
            // e.Data is null once the stream ends, so that event never reaches output.
            process.OutputDataReceived += (sender, e) => { if (e.Data != null && output != null) output(e.Data); };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            _processes.Add(process);
        }

        public void Dispose()
        {
            // The host first, so that its connections to the database are closed.
            foreach (Process p in Enumerable.Reverse(_processes))
            {
                // Sends SIGTERM first so each process can shut down on its own; only one still
                // running after 10 seconds is killed.
                Process.Start("kill", "-TERM " + p.Id).WaitForExit();
                if (!p.WaitForExit(10000)) p.Kill();
            }
            if (Directory.Exists(Config.Folder)) Directory.Delete(Config.Folder, true);
            Db.Dispose();
        }
    }

    /// <summary>
    /// Each configuration screen as the client opens it (FrmMain.ConfigurationWindows.cs
    /// frmDevices_OnShowConfiguration and FrmMain.GraphWindows.cs BgwReadConfigDoWork), on the server's
    /// Remoting proxy, against its device stand-in: it shows what the device holds, writes a
    /// changed value with its own write, and the device then holds the change.
    /// </summary>
    [Collection("Screens")]
    public class ScreensEndToEndTests : IClassFixture<ScreenDevices>
    {
        /// <summary>
        /// The fixture's shared proxy; every test in the class talks to the same host and devices.
        /// </summary>
        private readonly AbstractRemoteServer _srv;

        public ScreensEndToEndTests(ScreenDevices devices)
        {
            _srv = devices.Srv;
        }

        private static ClassDeviceStorageParam Storage()
        {
            // No storage and a 60 s upload interval, the parameters each screen opened here starts
            // from.
            return new ClassDeviceStorageParam { TypeStorage = TYPE_STORAGE.NONE, UploadInterval = TimeSpan.FromSeconds(60) };
        }

        // BgwReadConfigDoWork for the Modbus devices: the server named in the first request
        // reads them all. Its proxy is taken out of the requests first: Mono's Remoting cannot
        // hand a proxy back to the server it points at.
        private static List<byte[]> ReadConfig(List<Hashtable> data)
        {
            // The server is taken from the first request only; every request is assumed to name
            // that same server.
            var srv = (AbstractRemoteServer)data[0]["srv"];
            // Removed from every request, not only the first, because each would otherwise be sent
            // back to the server it points at.
            data.ForEach(ht => ht.Remove("srv"));
            return srv.ReadDeviceConfiguration(data);
        }

        private FCR.FormConfigure OpenFcr()
        {
            string guid = ScreenDevices.Fcr;
            // The same read the client prepares for an FCR; its reply list is handed to the
            // version reader below.
            List<byte[]> config = ReadConfig(HWVersion.FCR_prepareReadConfig(_srv, guid, TYPE_DEVICE.FCR, true));
            Assert.NotEmpty(config[0]);
            // The fifth byte of the first reply is taken as the number of stages shown by the
            // screen.
            int numstage = config[0][4];
            var form = new FCR.FormConfigure { HideOnClose = false };
            form.Tag = TYPE_DEVICE.FCR + "?CONFIG" + guid;
            form.TabText = TYPE_DEVICE.FCR + ": Hall";
            form.Srv = _srv;
            form.Res = Utilities.GetRes();
            form.Guid = guid;
            form.DeviceLocate = "Hall";
            // The screen's version is derived from the configuration replies, not asked of the
            // device separately.
            form.DevVersion = HWVersion.FCR_GetVersion(guid, config);
            form.NumStages = numstage;
            form.StorageParam = Storage();
            form.Show();
            return form;
        }

        // FCR 6.2: the power factor setpoint 1 (hundredths at register 200) is shown, written
        // with the screen's write (which resets the device last) and read back changed.
        [Fact]
        public void FcrScreenShowsWritesAndReadsBackTheSetpoint()
        {
            using (var form = OpenFcr())
            {
                Assert.Equal("6.2", form.DevVersion.Major + "." + form.DevVersion.Minor);
                var cos1 = Ctl<NumericUpDown>(form, "num_REG_COS1");
                // Rounded to two places because the control's decimal may carry more digits than
                // the hundredths the device stores.
                Assert.Equal(0.95m, Math.Round(cos1.Value, 2));
                cos1.Value = 0.93m;
                // Code 0 goes into any unlock dialog, and every other modal window except the
                // progress bar is closed and listed; an empty list means the write raised no
                // message box.
                Assert.Empty(AnswerDialogs(0, () => Call(form, "executeMenu_writeConfigure")));
            }
            // A new screen on a new read, so the value checked comes from the device rather than
            // from the form just closed.
            using (var form = OpenFcr())
                Assert.Equal(0.93m, Math.Round(Ctl<NumericUpDown>(form, "num_REG_COS1").Value, 2));
        }

        private GCR.FormConfigure OpenGcr()
        {
            string guid = ScreenDevices.Gcr;
            // A GCR is read with the same preparation as an FCR; its screen needs both of the
            // first two replies.
            List<byte[]> config = ReadConfig(HWVersion.FCR_prepareReadConfig(_srv, guid, TYPE_DEVICE.GCR, true));
            Assert.NotEmpty(config[0]);
            Assert.NotEmpty(config[1]);
            var form = new GCR.FormConfigure { HideOnClose = false };
            form.Tag = TYPE_DEVICE.GCR + "?CONFIG" + guid;
            form.TabText = TYPE_DEVICE.GCR + ": Hall";
            form.Srv = _srv;
            form.Res = Utilities.GetRes();
            form.Guid = guid;
            form.DeviceLocate = "Hall";
            form.DeviceType = TYPE_DEVICE.GCR;
            form.StorageParam = Storage();
            // Only the first reply becomes the screen's packet; the version is taken from the full
            // list.
            form.ConfigurationPacket = config[0];
            form.DevVersion = HWVersion.GCR_GetVersion(guid, config);
            form.Show();
            return form;
        }

        // GCR 10.1: the power factor setpoint 1 (hundredths at register 300) likewise.
        [Fact]
        public void GcrScreenShowsWritesAndReadsBackTheSetpoint()
        {
            using (var form = OpenGcr())
            {
                // The hardware of a 10.1 GCR is V2.
                Assert.Equal(TYPE_HW.V2, form.DevVersion.HW);
                var effect1 = Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1");
                Assert.Equal(0.95m, Math.Round(effect1.Value, 2));
                effect1.Value = 0.97m;
                Assert.Empty(AnswerDialogs(0, () => Call(form, "executeMenu_writeConfigure")));
            }
            using (var form = OpenGcr())
                Assert.Equal(0.97m, Math.Round(Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1").Value, 2));
        }

        // FrmMain's ICR branch: registers 20-21, no version.
        private ICR.FormConfigure OpenIcr()
        {
            string guid = ScreenDevices.Icr;
            // One request of function 3 for registers 20 and 21.
            var data = new List<Hashtable>
            {
                new Hashtable { { "type_device", TYPE_DEVICE.ICR }, { "isServiceMode", true }, { "srv", _srv }, { "guid", guid },
                    { "fce", (byte)3 }, { "start", (ushort)20 }, { "num", (ushort)2 } }
            };
            List<byte[]> config = ReadConfig(data);
            // At least five bytes: a reply that short could not hold the two registers requested.
            Assert.True(config[0].Length >= 5);
            var form = new ICR.FormConfigure { HideOnClose = false };
            form.Tag = TYPE_DEVICE.ICR + "?CONFIG" + guid;
            form.TabText = TYPE_DEVICE.ICR + ": Hall";
            form.Srv = _srv;
            form.Res = Utilities.GetRes();
            form.Guid = guid;
            form.DeviceLocate = "Hall";
            form.DeviceType = TYPE_DEVICE.ICR;
            form.StorageParam = Storage();
            form.ConfigurationPacket = config[0];
            form.Show();
            return form;
        }

        // ICR: the power factor setpoint 1 (a float at register 200, as on a GCR below firmware
        // 10) likewise; its version is read from the settings block as a 1.x GCR's, with the
        // hardware that logs, so the page offers the logging settings, with the ICR's own value
        // blocks (those the server reads), and its Write saves what was chosen there.
        [Fact]
        public void IcrScreenShowsWritesAndReadsBackTheSetpoint()
        {
            using (var form = OpenIcr())
            {
                ClassDeviceStorageParam saved = null;
                // The screen hands its storage choices out through this event when it writes, so
                // the asserts below check what reached it.
                form.OnSaveStorageConfig += (s, e) => saved = e;
                Assert.Equal(TYPE_HW.V2, form.DevVersion.HW);
                var effect1 = Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1");
                Assert.Equal(0.95m, Math.Round(effect1.Value, 2));
                effect1.Value = 0.92m;
                // The combo box index is set from the enum value, which assumes its items are
                // listed in enum order.
                Ctl<ComboBox>(form, "comboBoxStorage").SelectedIndex = (int)TYPE_STORAGE.SQL;
                Ctl<uc_TimeIntervalPickerHMS>(form, "uc_TimeIntervalPickerUpload").SetIntervalSec(60);
                var values = Ctl<CheckedListBox>(form, "checkedListBoxSQLValues");
                // The listed values must be exactly the ICR's own value blocks, in the same order
                // and with the same texts.
                Assert.Equal(ICRvalues.SQLvalueList().Select(b => b.Text), values.Items.Cast<object>().Select(i => i.ToString()));
                values.SetItemChecked(0, true);
                // The write is run through the toolbar button, as a user would, rather than
                // through a method of the form.
                Assert.Empty(AnswerDialogs(0, () => Ctl<ToolStripButton>(form, "toolStripButton_WRITECONFIG").PerformClick()));
                Assert.Equal(TYPE_STORAGE.SQL, saved.TypeStorage);
                Assert.Equal(TimeSpan.FromSeconds(60), saved.UploadInterval);
                // Checking the first value in the list yields the saved byte array { 1 }.
                Assert.Equal(new byte[] { 1 }, saved.SQLvalues);
            }
            using (var form = OpenIcr())
                Assert.Equal(0.92m, Math.Round(Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1").Value, 2));
        }

        private PLA33.FormConfigure OpenPla33()
        {
            string guid = ScreenDevices.Pla33;
            // Function 65 (0x41) reads 32-bit values, two registers each; 100 of them from address
            // 1.
            var data = new List<Hashtable>
            {
                new Hashtable { { "type_device", TYPE_DEVICE.PLA33 }, { "isServiceMode", true }, { "srv", _srv }, { "guid", guid },
                    { "fce", (byte)65 }, { "start", (ushort)1 }, { "num", (ushort)100 } }
            };
            List<byte[]> config = ReadConfig(data);
            // Any reply under 100 bytes cannot hold the block the screen parses.
            Assert.True(config[0].Length >= 100);
            var form = new PLA33.FormConfigure { HideOnClose = false };
            form.Tag = TYPE_DEVICE.PLA33 + "?CONFIG" + guid;
            form.TabText = TYPE_DEVICE.PLA33 + ": Hall";
            form.Debug = false;
            form.Srv = _srv;
            form.Res = Utilities.GetRes();
            // The PLA33 screen takes unit texts separately from its main texts; both come from the
            // same resources here.
            form.UnitResources = Utilities.GetRes();
            form.Guid = guid;
            form.DeviceLocate = "Hall";
            form.DeviceType = TYPE_DEVICE.PLA33;
            form.StorageParam = Storage();
            form.ConfigurationPacket = config[0];
            form.Show();
            return form;
        }

        // PLA33 6.2: the current transformer's primary (bytes 4-5 of the configuration block)
        // is shown, written after the user said yes and read back changed.
        [Fact]
        public void Pla33ScreenShowsWritesAndReadsBackTheCurrentTransformer()
        {
            using (var form = OpenPla33())
            {
                // A 6.2 PLA33 reports the 3-to-5 V hardware.
                Assert.Equal(TYPE_HW.HW_PLA3_3TO5V, form.DevVersion.HW);
                var primary = Ctl<NumericUpDown>(form, "num_MeasurementCurrentTransformerPrimary");
                Assert.Equal(100, primary.Value);
                primary.Value = 250;
                // The write asks for confirmation; it is answered Yes, and exactly one dialog must
                // have appeared.
                Assert.Single(PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes));
            }
            using (var form = OpenPla33())
                Assert.Equal(250, Ctl<NumericUpDown>(form, "num_MeasurementCurrentTransformerPrimary").Value);
        }

        // FrmMain's PLA34 and PLA404 branches: the page gets the configuration file the server
        // loaded from the device.
        private T OpenPla<T>(TYPE_DEVICE type, string guid, byte[] config) where T : ClassDeviceConfig, new()
        {
            Assert.NotEmpty(config);
            var form = new T { HideOnClose = false };
            form.Tag = type + "?CONFIG" + guid;
            form.TabText = type + ": Hall";
            form.Debug = false;
            form.Srv = _srv;
            form.Res = Utilities.GetRes();
            form.Guid = guid;
            form.DeviceLocate = "Hall";
            form.DeviceType = type;
            form.StorageParam = Storage();
            form.ConfigurationPacket = config;
            form.Show();
            return form;
        }

        // PLA34 and PLA404: the nominal voltage (offset 188 of sys_config.dat) is shown, written
        // after the user said yes, and the file read back through the server holds the change
        // and nothing else changed.
        [Fact]
        public void Pla34ScreenShowsWritesAndReadsBackTheNominalVoltage()
        {
            // The PLA34 and PLA404 tests differ only in form type, device and the server's load
            // call.
            WriteNominalVoltage<PLA34.FormConfigure>(TYPE_DEVICE.PLA34, ScreenDevices.Pla34, _srv.Pla34LoadFtpConfiguration);
        }

        [Fact]
        public void Pla404ScreenShowsWritesAndReadsBackTheNominalVoltage()
        {
            WriteNominalVoltage<PLA404.FormConfigure>(TYPE_DEVICE.PLA404, ScreenDevices.Pla404, _srv.Pla404LoadFtpConfiguration);
        }

        /// <summary>
        /// load takes the GUID, the serial number and an int, and returns the device's
        /// configuration file as the server reads it over FTP.
        /// </summary>
        private void WriteNominalVoltage<T>(TYPE_DEVICE type, string guid, Func<string, string, int, byte[]> load) where T : ClassDeviceConfig, new()
        {
            string serialNumber = ScreenDevices.SerialNumber(type);
            // The file before any change; it is both the screen's packet and the base of the
            // expected result.
            byte[] before = load(guid, serialNumber, -1);
            using (var form = OpenPla<T>(type, guid, before))
            {
                // Found through PlaPage.Find rather than Ctl, as these pages may nest the control
                // away from a field of the form.
                var nominal = PlaPage.Find<NumericUpDown>(form, "num_MeasurementNominalVoltage");
                Assert.Equal(230, nominal.Value);
                nominal.Value = 400;
                Assert.Single(PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes));
                // The status line must show the saved message, so the write ran to completion.
                Assert.Equal(PlaPage.Text("PLA33_FormConfigure_MSGBOX_CONFIGSAVED"), PlaPage.Status(form));
            }
            // A copy, so the array given to the screen as its packet is left as it was.
            var expected = (byte[])before.Clone();
            PlaPage.Int(expected, 188, 400);
            // The file read back must equal the original with only offset 188 set to 400, after
            // PlaPage.WithCrc, so any other byte that changed fails the test.
            Assert.Equal(PlaPage.WithCrc(expected), load(guid, serialNumber, -1));
        }
    }
}
