using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Modbus.Utility;
using Moq;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// Opens a PLA34 or PLA404 configuration page as FrmMain.ConfigurationWindows.cs does and drives it: the files
    /// it reads and sends (sys_config.dat, device_info.dat, the erase request) are built here by
    /// their layout, not through the page's own code.
    /// </summary>
    internal static class PlaPage
    {
        public const int HEADER = 32;
        public const int FILE_LENGTH = HEADER + 3816;
        public static readonly DateTime Epoch = new DateTime(2000, 1, 1);

        /// <summary>
        /// An empty sys_config.dat: firmware 1.1.1, the serial number, the hardware version at
        /// payload offset 132 and valid daylight dates (end 27.10.2024 03:00, start 31.03.2024
        /// 02:00), the fields most significant byte first.
        /// </summary>
        public static byte[] Config(string serial, int hardware)
        {
            var file = new byte[FILE_LENGTH];
            new byte[] { 1, 1, 1, 0 }.CopyTo(file, 0);
            Encoding.ASCII.GetBytes(serial.PadRight(8, '\0')).CopyTo(file, 4);
            Int(file, 132, hardware);
            Date(file, 1060, new DateTime(2024, 10, 27, 3, 0, 0));
            Date(file, 1080, new DateTime(2024, 3, 31, 2, 0, 0));
            return file;
        }

        public static void Int(byte[] file, int offset, int value)
        {
            var b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            b.CopyTo(file, HEADER + offset);
        }

        public static void Float(byte[] file, int offset, float value)
        {
            var b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            b.CopyTo(file, HEADER + offset);
        }

        public static void Text(byte[] file, int offset, string text)
        {
            Encoding.ASCII.GetBytes(text).CopyTo(file, HEADER + offset);
        }

        public static void Date(byte[] file, int offset, DateTime d)
        {
            Int(file, offset, d.Day); Int(file, offset + 4, d.Month); Int(file, offset + 8, d.Year);
            Int(file, offset + 12, d.Hour); Int(file, offset + 16, d.Minute);
        }

        public static int Seconds(DateTime utc)
        {
            return (int)(utc - Epoch).TotalSeconds;
        }

        /// <summary>
        /// The file as the device keeps it: the CRC-16/Modbus of header bytes 0-29 and the data,
        /// high byte first, in header bytes 30-31.
        /// </summary>
        public static byte[] WithCrc(byte[] file)
        {
            var f = (byte[])file.Clone();
            var crc = ModbusUtility.CalculateCrc(f.Take(30).Concat(f.Skip(HEADER)).ToArray());
            f[30] = crc[1];
            f[31] = crc[0];
            return f;
        }

        /// <summary>
        /// device_info.dat: the clock (seconds since 2000 UTC) at 32, the used sizes of event
        /// heads, event records, transient heads, transient records and values at 36-52, the
        /// memory size at 56, the free memory at 60 and the free memory for values at 64.
        /// </summary>
        public static byte[] DeviceInfo(DateTime utc, params int[] counters)
        {
            var info = new byte[68];
            var values = new[] { Seconds(utc) }.Concat(counters).ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                var b = BitConverter.GetBytes(values[i]);
                Array.Reverse(b);
                b.CopyTo(info, HEADER + 4 * i);
            }
            return info;
        }

        public static T Open<T>(AbstractRemoteServer srv, TYPE_DEVICE type, byte[] config) where T : ClassDeviceConfig, new()
        {
            var form = new T { HideOnClose = false };
            form.Tag = type + "?CONFIG" + "G1";
            form.TabText = type + ": hall";
            form.Debug = false;
            form.Srv = srv;
            form.Res = Utilities.GetRes();
            form.Guid = "G1";
            form.DeviceLocate = "hall";
            form.DeviceType = type;
            form.StorageParam = new ClassDeviceStorageParam();
            form.ConfigurationPacket = config;
            form.Show();
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Clicks a button as the user would: its page is brought to the front first (a button on
        /// a hidden page takes no click).
        /// </summary>
        public static void Click(Form form, string name)
        {
            var button = Find<Button>(form, name);
            for (Control c = button; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            button.PerformClick();
        }

        public static ToolStripButton Button(Form form, string name) =>
            (ToolStripButton)form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == name);

        public static string Status(Form form) => form.Controls.OfType<StatusStrip>().Single().Items[0].Text;

        public static object Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);

        public static string Text(string key) => Utilities.GetRes().GetString(key);

        /// <summary>
        /// Runs an action, answering the modal boxes it brings up: message boxes get the answer,
        /// file dialogs the path. Returns the texts of the message boxes.
        /// </summary>
        public static List<string> WithDialogs(Action action, DialogResult answer, string path = null)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || !f.Visible || handled.Contains(f)) continue;
                        FileDialog dialog = ScreenHelpers.FileDialogOf(f);
                        if (dialog != null)
                        {
                            if (!ScreenHelpers.Settled(f)) continue;
                            handled.Add(f);
                            ScreenHelpers.Choose(dialog, path);
                        }
                        else if (f.GetType().Name == "MessageBoxForm")
                        {
                            handled.Add(f);
                            var message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            seen.Add(message == null ? f.Text : (string)message.GetValue(f));
                            f.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }

    /// <summary>
    /// The PLA34 configuration page. Layout of sys_config.dat (offsets after the 32-byte header)
    /// as the tests write it; see ENUM_CONFIG for the rest.
    /// </summary>
    [Collection("Screens")]
    public class Pla34ScreenTests
    {
        // Hardware 2.0 (Rogowski coils), firmware 1.1.1: every field of the layout is used.
        private static byte[] Config(int hardware = 0x200)
        {
            var f = PlaPage.Config("PLA34007", hardware);
            PlaPage.Int(f, 144, 3);                 // connection
            PlaPage.Int(f, 148, 1);                 // voltage transformer (always 1 from 1.0.20)
            PlaPage.Int(f, 152, 1);                 // current transformer
            PlaPage.Int(f, 156, 20000);             // voltage transformer primary
            PlaPage.Int(f, 160, 100);               // and secondary
            PlaPage.Int(f, 164, 2);                 // Rogowski range 1000 A (list index + 1)
            PlaPage.Int(f, 172, 1);                 // 60 Hz
            PlaPage.Int(f, 188, 230);               // nominal voltage
            PlaPage.Int(f, 192, 100);               // nominal current
            PlaPage.Int(f, 200, 1000);              // Rogowski primary
            PlaPage.Int(f, 276, 600000);            // record list 1: interval 10 min
            f[PlaPage.HEADER + 300] = 0x80;         // and its first value (voltage phases)
            PlaPage.Int(f, 1040, 2);                // display language
            PlaPage.Int(f, 1052, 3600);             // UTC offset
            PlaPage.Int(f, 1180, 1);                // Ethernet on
            new byte[] { 192, 168, 1, 34 }.CopyTo(f, PlaPage.HEADER + 1184);
            new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }.CopyTo(f, PlaPage.HEADER + 1196);
            PlaPage.Text(f, 1204, "admin");         // web login
            PlaPage.Int(f, 1284, 1000);             // TCP converter timeout
            PlaPage.Int(f, 1416, 1);                // RS-485 stop bits
            PlaPage.Int(f, 1508, 1000);             // transient pre-trigger
            PlaPage.Int(f, 1512, 3000);             // and post-trigger
            PlaPage.Float(f, 1524, 10f);            // transient absolute threshold
            PlaPage.Float(f, 1540, 20f);            // current transient absolute threshold
            PlaPage.Int(f, 1624, 110);              // swell threshold
            PlaPage.Float(f, 1764, 2.5f);           // ripple control threshold
            PlaPage.Int(f, 1788, 1);                // I/O 1 function
            PlaPage.Float(f, 1796, 0.5f);           // and pulse weight
            PlaPage.Text(f, 1800, "kWh");           // and unit
            PlaPage.Int(f, 1876, 10);               // memory split: event heads ...
            PlaPage.Int(f, 1880, 20);
            PlaPage.Int(f, 1884, 10);
            PlaPage.Int(f, 1888, 20);
            PlaPage.Int(f, 1892, 40);               // ... values
            PlaPage.Int(f, 2044 + 4, 1);            // alarm 1: below
            PlaPage.Float(f, 2044 + 8, 49.5f);      // a limit
            PlaPage.Text(f, 2316, "pla@example.com");   // sender
            PlaPage.Text(f, 2376, "ops@example.com");   // recipient 1
            PlaPage.Text(f, 2616, "smtp.example.com");  // SMTP server
            PlaPage.Int(f, 2796, 3600);             // e-mail interval
            PlaPage.Text(f, 2876, "P2024");         // profile: running since 2024, no end
            PlaPage.Int(f, 2892, PlaPage.Seconds(new DateTime(2024, 1, 1)));
            PlaPage.Int(f, 2896, -1);
            return PlaPage.WithCrc(f);
        }

        private static Mock<AbstractRemoteServer> Server(byte[] deviceInfo = null)
        {
            var srv = new Mock<AbstractRemoteServer>();
            srv.Setup(s => s.Pla34LoadDateTime("G1", "504C413334303037"))
               .Returns(deviceInfo ?? PlaPage.DeviceInfo(DateTime.UtcNow, 25000, 0, 0, 0, 0, 1000000, 3 * 1048576, 1048576));
            srv.Setup(s => s.Pla34LoadProfilesOnFtpAndSize("G1", "504C413334303037"))
               .Returns(new Dictionary<string, string> { { "P2023", "2097152" }, { "P2024", "1048576" } });
            srv.Setup(s => s.Pla34SaveFtpConfiguration("G1", "504C413334303037", It.IsAny<byte[]>())).Returns(true);
            srv.Setup(s => s.Pla34EraseSelectedFolders("G1", "504C413334303037", It.IsAny<byte[]>())).Returns(true);
            srv.Setup(s => s.Pla34SaveDateTime("G1", "504C413334303037", It.IsAny<byte[]>())).Returns(true);
            return srv;
        }

        private static PLA34.FormConfigure Open(Mock<AbstractRemoteServer> srv, byte[] config = null) =>
            PlaPage.Open<PLA34.FormConfigure>(srv.Object, TYPE_DEVICE.PLA34, config ?? Config());

        private static T Find<T>(Form form, string name) where T : Control => PlaPage.Find<T>(form, name);

        // Open: every field sits at its place in sys_config.dat and shows on its control; the
        // firmware goes to the server and the tab title.
        [Fact]
        public void OpenShowsTheConfigurationRead()
        {
            var srv = Server();
            var form = Open(srv);
            try
            {
                Assert.Equal("PLA34 v1.1.1: hall", form.TabText);
                Assert.Equal("PLA34007", Find<Label>(form, "labelSn").Text);
                Assert.Equal(3, Find<ComboBox>(form, "combo_TypeConnectionUI").SelectedIndex);
                Assert.Equal(20000, Find<NumericUpDown>(form, "num_MeasurementVoltageTransformerPrimary").Value);
                Assert.Equal("1000 A", Find<ComboBox>(form, "combo_RogowskiTransformerRatio").Text);
                Assert.Equal("60 Hz", Find<ComboBox>(form, "combo_MeasurementFrequency").Text);
                Assert.Equal(230, Find<NumericUpDown>(form, "num_MeasurementNominalVoltage").Value);
                Assert.Equal("192.168.1.34", Find<TextBox>(form, "textBox_EthernetIPAddress").Text);
                Assert.Equal("0:1A:2B:3C:4D:5E", Find<TextBox>(form, "textBox_EthernetMacAddress").Text);
                Assert.Equal(1, Find<NumericUpDown>(form, "num_UTC_offset_hour").Value);
                Assert.Equal(new DateTime(2024, 10, 27, 3, 0, 0), Find<DateTimePicker>(form, "dateTimePicker_daylight_End").Value);
                Assert.Equal(10m, Find<NumericUpDown>(form, "num_TransientAbsoluteTreshold").Value);
                Assert.Equal(2.5m, Find<NumericUpDown>(form, "num_RippleControl").Value);
                Assert.Equal("kWh", Find<TextBox>(form, "textBox_IO1_unit").Text.TrimEnd('\0'));
                Assert.Equal(40, Find<NumericUpDown>(form, "numSaveValues").Value);
                Assert.Equal("smtp.example.com", Find<TextBox>(form, "textBoxSmtpAddress").Text);
                Assert.Equal("P2024", Find<TextBox>(form, "textBoxProfileName").Text);
                Assert.Equal("2.0", Find<Label>(form, "label_HW_VERSION").Text);
                Assert.True(PlaPage.Button(form, "toolStripButton_WRITECONFIG").Enabled);
                srv.Verify(s => s.PlaUpdateFirmwareVersion(It.Is<DeviceVersion>(v => v.Version == new Version(1, 1, 1) && v.HwVersion == "0.0.2.0")));
            }
            finally { form.Close(); }
        }

        // Device clock and memory: the device time is shown, the used share of each memory part
        // and the free memory; on hardware 2.5 a clock more than a minute off is set to the PC
        // time when the user agrees.
        [Fact]
        public void DeviceInfoShowsClockAndMemoryAndSetsTheClock()
        {
            var deviceTime = new DateTime(2025, 6, 1, 12, 0, 0, DateTimeKind.Utc);
            var srv = Server(PlaPage.DeviceInfo(deviceTime, 25000, 0, 0, 0, 0, 1000000, 3 * 1048576, 1048576));
            byte[] sent = null;
            srv.Setup(s => s.Pla34SaveDateTime("G1", "504C413334303037", It.IsAny<byte[]>())).Callback((string g, string n, byte[] b) => sent = b).Returns(true);
            PLA34.FormConfigure form = null;
            var boxes = PlaPage.WithDialogs(() => form = Open(srv, Config(0x232)), DialogResult.OK);
            try
            {
                Assert.Single(boxes);
                var seconds = BitConverter.ToInt32(sent.Skip(32).Take(4).Reverse().ToArray(), 0);
                Assert.InRange(PlaPage.Epoch.AddSeconds(seconds), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
                Assert.Equal(deviceTime.ToLocalTime(), Find<DateTimePicker>(form, "dateTimePicker1").Value);
                Assert.Equal(25.ToString("N") + "%", Find<Label>(form, "labelEventsHeadsPercent").Text);
                Assert.EndsWith(3.ToString("N1") + " MB", Find<Label>(form, "MemoryEmptySpace").Text);
                Assert.DoesNotContain(Find<TabControl>(form, "tabControlConfig").TabPages.Cast<TabPage>(), p => p.Name == "tabPage_io");
            }
            finally { form.Close(); }
        }

        // Write: after the user agrees the file goes to the server as read, with the changed
        // value at its place and a new CRC.
        [Fact]
        public void WriteSendsTheFileWithTheChangedValue()
        {
            var srv = Server();
            byte[] sent = null;
            srv.Setup(s => s.Pla34SaveFtpConfiguration("G1", "504C413334303037", It.IsAny<byte[]>())).Callback((string g, string n, byte[] b) => sent = b).Returns(true);
            var config = Config();
            var form = Open(srv, config);
            try
            {
                Find<NumericUpDown>(form, "num_MeasurementNominalVoltage").Value = 400;
                var boxes = PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);

                Assert.Single(boxes);
                var expected = (byte[])config.Clone();
                PlaPage.Int(expected, 188, 400);
                Assert.Equal(PlaPage.WithCrc(expected), sent);
                Assert.Equal(PlaPage.Text("PLA33_FormConfigure_MSGBOX_CONFIGSAVED"), PlaPage.Status(form));
            }
            finally { form.Close(); }
        }

        // Export and import: the exported file is what a write sends; importing it brings the
        // values back, a file with a wrong CRC is refused.
        [Fact]
        public void ExportThenImportGivesTheSameFile()
        {
            var dir = Path.Combine(Path.GetTempPath(), "pla34cfg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var config = Config();
            var form = Open(Server(), config);
            try
            {
                var file = Path.Combine(dir, "sys_config.dat");
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_EXPORTCONFIG").PerformClick(), DialogResult.OK, file);
                Assert.Equal(config, File.ReadAllBytes(file));

                var nominal = Find<NumericUpDown>(form, "num_MeasurementNominalVoltage");
                nominal.Value = 1;
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_IMPORTCONFIG").PerformClick(), DialogResult.OK, file);
                Assert.Equal(230, nominal.Value);

                var damaged = File.ReadAllBytes(file);
                damaged[PlaPage.HEADER + 188] ^= 1;
                File.WriteAllBytes(file, damaged);
                nominal.Value = 1;
                var boxes = PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_IMPORTCONFIG").PerformClick(), DialogResult.OK, file);
                Assert.Equal(new[] { PlaPage.Text("PLA33_FormConfigure_ERROR1") }, boxes);
                Assert.Equal(1, nominal.Value);
            }
            finally
            {
                form.Close();
                Directory.Delete(dir, true);
            }
        }

        // Erase: the request is the header with its CRC, nine flags (min/max/average, reserved,
        // events, flags, energy, values, transients, power cuts, meter) and 96 reserved bytes.
        [Fact]
        public void EraseSendsTheSelectedFlags()
        {
            var srv = Server();
            byte[] sent = null;
            srv.Setup(s => s.Pla34EraseSelectedFolders("G1", "504C413334303037", It.IsAny<byte[]>())).Callback((string g, string n, byte[] b) => sent = b).Returns(true);
            var config = Config();
            var form = Open(srv, config);
            try
            {
                Find<CheckBox>(form, "checkBoxEraseEvents").Checked = true;
                Find<CheckBox>(form, "checkBoxEraseElectricityMeter").Checked = true;
                PlaPage.WithDialogs(() => PlaPage.Click(form, "buttonEraseSelected"), DialogResult.Yes);

                var expected = config.Take(PlaPage.HEADER).Concat(new byte[132]).ToArray();
                expected[PlaPage.HEADER + 11] = 1;
                expected[PlaPage.HEADER + 35] = 1;
                Assert.Equal(164, sent.Length);
                Assert.Equal(WithCrcOf(expected), sent);
            }
            finally { form.Close(); }
        }

        private static byte[] WithCrcOf(byte[] file)
        {
            var crc = ModbusUtility.CalculateCrc(file.Take(30).Concat(file.Skip(PlaPage.HEADER)).ToArray());
            return file.Take(30).Concat(new[] { crc[1], crc[0] }).Concat(file.Skip(PlaPage.HEADER)).ToArray();
        }

        // NTP list: an added server is written to NTPservers.xml; the first two stay.
        [Fact]
        public void NtpListAddsAndKeepsTheFirstTwo()
        {
            var path = PlaConfigure.NtpServersFile;
            var saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
            var ds = new System.Data.DataSet();
            ds.Tables.Add("NTP").Columns.Add("NAME");
            foreach (var name in new[] { "pool.ntp.org", "time.example.com" })
                ds.Tables[0].Rows.Add(name);
            PlaConfigure.WriteNtpServers(ds);
            var form = Open(Server());
            try
            {
                Find<TextBox>(form, "textBoxNtpAdd").Text = "10.0.0.9";
                PlaPage.Click(form, "buttonNtpAdd");
                var list = Find<ListBox>(form, "listBoxNTP");
                list.SelectedIndex = 1;
                PlaPage.Click(form, "buttonNtpDelete");

                var file = new System.Data.DataSet();
                file.ReadXml(path);
                Assert.Equal(new[] { "pool.ntp.org", "time.example.com", "10.0.0.9" }, file.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (string)r["NAME"]));
            }
            finally
            {
                form.Close();
                if (saved == null) File.Delete(path); else File.WriteAllBytes(path, saved);
            }
        }

        // Derived values: thresholds in volts (transients as a peak, × √2) and the trigger times;
        // pre- plus post-trigger stay within 8000 transient and 4000 event samples.
        [Fact]
        public void DerivedLabelsAndTriggerLimits()
        {
            var form = Open(Server());
            try
            {
                Find<NumericUpDown>(form, "num_MeasurementNominalVoltage").Value = 400;
                Assert.Equal("(" + 440m + " V)", Find<Label>(form, "labelEovtValue").Text);
                Assert.Equal("(" + 56.57m + " V)", Find<Label>(form, "labelTatValue").Text);
                Find<NumericUpDown>(form, "num_TransientPreTrig").Value = 2048;
                Assert.Equal("50 ms", Find<Label>(form, "labelTpretValue").Text);
                Assert.Equal(8000 - 2048, Find<NumericUpDown>(form, "num_TransientPosTrig").Maximum);
                Find<NumericUpDown>(form, "num_EventPosTrig").Value = 150;
                Assert.Equal(4000 - 150, Find<NumericUpDown>(form, "num_EventPreTrig").Maximum);
                Assert.Equal("1.5 s", Find<Label>(form, "labelEpostValue").Text);
            }
            finally { form.Close(); }
        }

        // Ethernet off disables the address inputs and switches web, FTP and Modbus off.
        [Fact]
        public void EthernetOffSwitchesItsServicesOff()
        {
            var form = Open(Server());
            try
            {
                Find<CheckBox>(form, "check_EthernetWebServerYesNo").Checked = true;
                Find<CheckBox>(form, "check_EthernetModbusYesNo").Checked = true;
                Find<CheckBox>(form, "check_EthernetYesNo").Checked = false;
                Assert.False(Find<TextBox>(form, "textBox_EthernetIPAddress").Enabled);
                Assert.False(Find<CheckBox>(form, "check_EthernetWebServerYesNo").Checked);
                Assert.False(Find<TextBox>(form, "textBox_EthernetWebLogin").Enabled);
                Assert.False(Find<NumericUpDown>(form, "num_EthernetModbusPort").Enabled);
            }
            finally { form.Close(); }
        }

        // Time zone: the UTC offset boxes take the zone's base offset.
        [Fact]
        public void TimeZoneSetsTheUtcOffset()
        {
            var form = Open(Server());
            try
            {
                var zones = TimeZoneInfo.GetSystemTimeZones();
                var zone = zones.Skip(1).First(z => z.BaseUtcOffset == new TimeSpan(5, 30, 0) || z.BaseUtcOffset == new TimeSpan(-3, -30, 0));
                Find<ComboBox>(form, "combo_TimeZone").SelectedIndex = zones.IndexOf(zone);
                Assert.Equal(zone.BaseUtcOffset.Hours, Find<NumericUpDown>(form, "num_UTC_offset_hour").Value);
                Assert.Equal(zone.BaseUtcOffset.Minutes, Find<NumericUpDown>(form, "num_UTC_offset_min").Value);
            }
            finally { form.Close(); }
        }

        // E-mail: the SMTP data goes to the recipient controls; a verified recipient is written
        // at its place.
        [Fact]
        public void SmtpSettingsReachRecipientsAndVerifiedAddressIsWritten()
        {
            var form = Open(Server());
            try
            {
                Find<TextBox>(form, "textBoxSmtpUsername").Text = "user";
                Find<NumericUpDown>(form, "numericUpDownSmtpPort").Value = 2525;
                var recipient = Find<EmailRecipientSettings>(form, "emailRecipientSettings2");
                Assert.Equal("smtp.example.com", recipient.Host);
                Assert.Equal("user", recipient.SmtpUsername);
                Assert.Equal(2525, recipient.Port);

                recipient.VerifiedEmail = "boss@example.com";
                var file = (byte[])PlaPage.Call(form, "parseWriteConfig");
                Assert.Equal("boss@example.com", Encoding.ASCII.GetString(file, PlaPage.HEADER + 2436, 60).TrimEnd('\0'));
                Assert.Equal("ops@example.com", Encoding.ASCII.GetString(file, PlaPage.HEADER + 2376, 60).TrimEnd('\0'));
            }
            finally { form.Close(); }
        }

        // Verify: a recipient counts only after a test mail to it went through the SMTP server
        // of the page; then it is the address written to the device.
        [Fact]
        public void RecipientIsVerifiedByATestMail()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var dialogue = new List<string>();
            var server = new System.Threading.Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream, Encoding.ASCII))
                using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 test");
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        dialogue.Add(line);
                        if (line.StartsWith("DATA")) { writer.WriteLine("354 go"); while (reader.ReadLine() != ".") { } writer.WriteLine("250 queued"); }
                        else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 ok");
                    }
                }
            });
            server.Start();
            var form = Open(Server());
            try
            {
                Find<TextBox>(form, "textBoxSmtpAddress").Text = "127.0.0.1";
                Find<NumericUpDown>(form, "numericUpDownSmtpPort").Value = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
                var recipient = Find<EmailRecipientSettings>(form, "emailRecipientSettings3");
                recipient.Controls.Find("textBoxAddress", true).Single().Text = "night@example.com";
                Find<TabControl>(form, "tabControlConfig").SelectedTab = Find<TabPage>(form, "tabPage_email");
                ((Button)recipient.Controls.Find("buttonVerify", true).Single()).PerformClick();
                server.Join(5000);

                Assert.Contains("RCPT TO:<night@example.com>", dialogue);
                Assert.Contains("MAIL FROM:<pla@example.com>", dialogue);
                Assert.Equal("night@example.com", recipient.VerifiedEmail);
                var file = (byte[])PlaPage.Call(form, "parseWriteConfig");
                Assert.Equal("night@example.com", Encoding.ASCII.GetString(file, PlaPage.HEADER + 2496, 60).TrimEnd('\0'));
            }
            finally
            {
                form.Close();
                listener.Stop();
            }
        }

        // Captions and lists: texts from the resources (pre- and post-trigger each under their
        // own caption), lists from the enums of the device.
        [Fact]
        public void CaptionsAndListsComeFromTheResources()
        {
            var form = Open(Server());
            try
            {
                Assert.Equal(PlaPage.Text("PLA44_TRANSIENT_PRE_TRIG"), Find<Label>(form, "labelTransPreTrig").Text);
                Assert.Equal(PlaPage.Text("PLA44_TRANSIENT_POS_TRIG"), Find<Label>(form, "labelTransPosTrig").Text);
                Assert.Equal(PlaPage.Text("PLA44_ALARM_GROUPBOX1"), Find<PMS.CustomComponents.uc_Alarm>(form, "uc_Alarm1").GroupBoxAlarm);
                Assert.Equal(7, Find<ComboBox>(form, "combo_TypeConnectionUI").Items.Count);
                Assert.Equal("en", Find<ComboBox>(form, "combo_DisplayLanguage").Text);
                Assert.Equal(6, Find<ComboBox>(form, "combo_IO1_K").Items.Count);
                // The values to record: the current's group interharmonics under their own name.
                TreeNode groupInter = Find<TreeView>(form, "treeViewValues").Nodes["PLA44_FLASH_HARMONIC_GROUP_INTER"].Nodes["PLA44_FLASH_CURRENT"];
                Assert.StartsWith("Current 1 group interharmonic", groupInter.Nodes["PLA44_FLASH_HARMONIC_NO1"].Text);
            }
            finally { form.Close(); }
        }

        // A message from the server is shown.
        [Fact]
        public void ServerExceptionIsShown()
        {
            var form = Open(Server());
            try
            {
                Assert.Equal(new[] { "no answer" }, PlaPage.WithDialogs(() => form.OnServerException(1, "no answer"), DialogResult.OK));
            }
            finally { form.Close(); }
        }

        // Profiles: the device's profiles are listed with their sizes; a running profile keeps
        // its name and start and may be stopped, which sends its end; a new profile needs a
        // name no other profile has, a start not in the past, and room (at most 15).
        [Fact]
        public void ProfilesAreListedStoppedAndChecked()
        {
            var srv = Server();
            var sent = new List<byte[]>();
            srv.Setup(s => s.Pla34SaveFtpConfiguration("G1", "504C413334303037", It.IsAny<byte[]>())).Callback((string g, string n, byte[] b) => sent.Add(b)).Returns(true);
            var form = Open(srv);
            try
            {
                var list = Find<ListView>(form, "listBoxProfiles");
                Assert.Equal(new[] { "P2023", "2.0 MB" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text.Replace(',', '.')));
                Assert.False(Find<TextBox>(form, "textBoxProfileName").Enabled);

                var before = DateTime.UtcNow.AddSeconds(-1);
                PlaPage.WithDialogs(() => PlaPage.Click(form, "buttonStopProfile"), DialogResult.Yes);
                var end = BitConverter.ToInt32(sent.Single().Skip(PlaPage.HEADER + 2896).Take(4).Reverse().ToArray(), 0);
                Assert.InRange(PlaPage.Epoch.AddSeconds(end), before, DateTime.UtcNow.AddSeconds(1));
                Assert.True(Find<TextBox>(form, "textBoxProfileName").Enabled);

                var name = Find<TextBox>(form, "textBoxProfileName");
                var start = Find<DateTimePicker>(form, "dateTimePickerProfileStart");
                start.Value = DateTime.Now.AddDays(1);
                name.Text = "P2023";
                var boxes = PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                Assert.Equal(PlaPage.Text("ProfileHasSameName"), boxes.Last());
                name.Text = "P2025";
                start.Value = DateTime.Now.AddDays(-1);
                boxes = PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                Assert.Equal(PlaPage.Text("ProfileHasWrongStart"), boxes.Last());
                start.Value = DateTime.Now.AddDays(1);
                for (int i = 0; i < 13; i++) list.Items.Add("X" + i);
                boxes = PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                Assert.Equal(PlaPage.Text("DeviceHasTooManyProfiles"), boxes.Last());
                Assert.Single(sent);
            }
            finally { form.Close(); }
        }

        // Stop profile: a profile started at once and stopped later keeps the start it was sent
        // with, before the end the stop sends.
        [Fact]
        public void StoppedProfileKeepsItsStart()
        {
            var srv = Server();
            var sent = new List<byte[]>();
            srv.Setup(s => s.Pla34SaveFtpConfiguration("G1", "504C413334303037", It.IsAny<byte[]>())).Callback((string g, string n, byte[] b) => sent.Add(b)).Returns(true);
            var form = Open(srv);
            try
            {
                PlaPage.WithDialogs(() => PlaPage.Click(form, "buttonStopProfile"), DialogResult.Yes);
                Find<TextBox>(form, "textBoxProfileName").Text = "P2025";
                Find<CheckBox>(form, "checkBoxProfileEnd").Checked = false;
                Find<CheckBox>(form, "checkBoxProfileStartImmediatelly").Checked = true;
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                System.Threading.Thread.Sleep(1500);
                PlaPage.WithDialogs(() => PlaPage.Click(form, "buttonStopProfile"), DialogResult.Yes);

                Func<byte[], int, int> time = (file, at) => BitConverter.ToInt32(file.Skip(PlaPage.HEADER + at).Take(4).Reverse().ToArray(), 0);
                Assert.Equal(3, sent.Count);
                Assert.Equal(time(sent[1], 2892), time(sent[2], 2892));
                Assert.True(time(sent[2], 2892) < time(sent[2], 2896));
            }
            finally { form.Close(); }
        }
    }
}
