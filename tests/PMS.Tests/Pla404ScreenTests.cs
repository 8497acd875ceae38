/*
 * Drives the PLA404 configuration form through the PlaPage helpers against a mocked
 * AbstractRemoteServer. Each test builds a configuration file, opens the form on it, then sets
 * controls or clicks buttons while WithDialogs answers message boxes and file dialogs. It checks
 * the controls, the bytes sent to the mock, or what the private parseWriteConfig builds. Fields
 * are addressed by data offsets, which the sent file carries at PlaPage.HEADER plus that offset.
 * Integers are four-byte big-endian. Expected files are compared after WithCrc recomputes the
 * checksum. Every server call uses the GUID G1 and SERIAL, and a call with other arguments matches
 * no setup, so the loose mock returns a default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Moq;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The PLA404 configuration page (PlaPage builds its files; the layout of sys_config.dat is
    /// the PLA34 one).
    /// </summary>
    [Collection("Screens")]
    public class Pla404ScreenTests
    {
        /// <summary>
        /// The serial every server call of the form carries; each setup below matches it literally.
        /// </summary>
        private const string SERIAL = "504C413430343037";

        // Hardware 0.0.1.5 (Wi-Fi), firmware 1.1.1 (current clamps, profiles); no profile set.
        private static byte[] Config()
        {
            // Offsets given to Int, Text and Float are data offsets; the tests read the same
            // fields at PlaPage.HEADER plus the offset.
            var f = PlaPage.Config("PLA40407", 0x105);
            PlaPage.Int(f, 144, 2);                 // connection
            PlaPage.Int(f, 156, 400);               // voltage transformer primary
            PlaPage.Int(f, 164, 5);                 // current range: clamp code 5 ...
            PlaPage.Int(f, 208, 1);                 // ... with current clamps
            PlaPage.Int(f, 188, 230);               // nominal voltage
            PlaPage.Int(f, 192, 50);                // nominal current
            PlaPage.Int(f, 1180, 1);                // Ethernet on
            PlaPage.Int(f, 1252, 1);                // FTP server on
            PlaPage.Int(f, 1256, 21);               // and its port
            PlaPage.Text(f, 1236, "ftp");           // and login
            PlaPage.Int(f, 1288, 6);                // Wi-Fi channel
            PlaPage.Text(f, 1292, "PLANET");        // SSID
            PlaPage.Int(f, 1324, 1);                // WEP 64 bit
            PlaPage.Text(f, 1336, "12345");         // and its key
            PlaPage.Float(f, 1540, 20f);            // current transient absolute threshold
            PlaPage.Int(f, 1616, 100);              // event pre-trigger
            PlaPage.Int(f, 1876, 10);               // memory split
            PlaPage.Int(f, 1880, 20);
            PlaPage.Int(f, 1884, 10);
            PlaPage.Int(f, 1888, 20);
            PlaPage.Int(f, 1892, 40);
            PlaPage.Text(f, 2316, "pla@example.com");
            PlaPage.Text(f, 2616, "smtp.example.com");
            // The form reads this whole file, checksum included, so a test can compare later files
            // with it byte for byte.
            return PlaPage.WithCrc(f);
        }

        /// <summary>
        /// By default the device clock is the current UTC time, so no clock message appears; one
        /// stored profile, P2023, is listed with its size as a string.
        /// </summary>
        private static Mock<AbstractRemoteServer> Server(byte[] deviceInfo = null)
        {
            var srv = new Mock<AbstractRemoteServer>();
            srv.Setup(s => s.Pla404LoadDateTime("G1", SERIAL))
               .Returns(deviceInfo ?? PlaPage.DeviceInfo(DateTime.UtcNow, 0, 50000, 0, 0, 0, 1000000, 5 * 1048576, 1048576));
            srv.Setup(s => s.Pla404LoadProfilesOnFtpAndSize("G1", SERIAL))
               .Returns(new Dictionary<string, string> { { "P2023", "2097152" } });
            // Saves, erasures and clock writes all report success unless a test replaces the
            // setup.
            srv.Setup(s => s.Pla404SaveFtpConfiguration("G1", SERIAL, It.IsAny<byte[]>())).Returns(true);
            srv.Setup(s => s.Pla404EraseSelectedFolders("G1", SERIAL, It.IsAny<byte[]>())).Returns(true);
            srv.Setup(s => s.Pla404SaveDateTime("G1", SERIAL, It.IsAny<byte[]>())).Returns(true);
            return srv;
        }

        /// <summary>
        /// Opens the form on the given file, or on a fresh Config().
        /// </summary>
        private static PLA404.FormConfigure Open(Mock<AbstractRemoteServer> srv, byte[] config = null) =>
            PlaPage.Open<PLA404.FormConfigure>(srv.Object, TYPE_DEVICE.PLA404, config ?? Config());

        private static T Find<T>(Form form, string name) where T : Control => PlaPage.Find<T>(form, name);

        /// <summary>
        /// Replaces the save setup with one that records each sent file; Moq uses the latest
        /// matching setup, so it must be called before the save happens.
        /// </summary>
        private static List<byte[]> Sent(Mock<AbstractRemoteServer> srv)
        {
            var sent = new List<byte[]>();
            srv.Setup(s => s.Pla404SaveFtpConfiguration("G1", SERIAL, It.IsAny<byte[]>())).Callback((string g, string n, byte[] b) => sent.Add(b)).Returns(true);
            return sent;
        }

        // Open: the fields of the PLA404 (Wi-Fi, current clamps) show at their places.
        [Fact]
        public void OpenShowsTheConfigurationRead()
        {
            var srv = Server();
            var form = Open(srv);
            try
            {
                Assert.Equal("PLA404 v1.1.1: hall", form.TabText);
                // The label shows only the last two parts of the hardware version, while the full
                // four-part version goes to PlaUpdateFirmwareVersion.
                Assert.Equal("1.5", Find<Label>(form, "label_HW_VERSION").Text);
                Assert.Equal(400, Find<NumericUpDown>(form, "num_MeasurementVoltageTransformerPrimary").Value);
                // The clamps flag at 208 selects index 1, and clamp code 5 at 164 shows as index 1
                // of the clamp ranges.
                Assert.Equal(1, Find<ComboBox>(form, "comboBoxRogowskiVsClamps").SelectedIndex);
                Assert.Equal(1, Find<ComboBox>(form, "combo_RogowskiTransformerRatio").SelectedIndex);
                Assert.Equal(50, Find<NumericUpDown>(form, "num_MeasurementNominalCurrent").Value);
                // Channel 6 shows at index 6 because index 0 is the automatic choice.
                Assert.Equal(6, Find<ComboBox>(form, "comboBoxWifiChannel").SelectedIndex);
                // Text fields are fixed-length and padded with NUL characters, hence the trim.
                Assert.Equal("PLANET", Find<TextBox>(form, "textBoxWifiSsid").Text.TrimEnd('\0'));
                Assert.Equal(1, Find<ComboBox>(form, "comboBoxWifiSecurity").SelectedIndex);
                var wifi = Find<GroupBox>(form, "groupBoxWifi");
                // WinForms reports a control on a hidden tab page as not visible, so the Ethernet
                // tab is selected before the Wi-Fi group is checked.
                Find<TabControl>(form, "tabControlConfig").SelectedTab = Find<TabPage>(form, "tabPage_ethernet");
                Assert.True(wifi.Visible);
                Assert.Equal(21, Find<NumericUpDown>(form, "num_EthernetFtpPort").Value);
                Assert.Equal("pla@example.com", Find<TextBox>(form, "textBoxSmtpEmail").Text);
                // Without a Times argument, Verify passes on one call or more.
                srv.Verify(s => s.PlaUpdateFirmwareVersion(It.Is<DeviceVersion>(v => v.HwVersion == "0.0.1.5")));
            }
            finally { form.Close(); }
        }

        // Device clock and memory: any PLA404 offers to set a clock more than a minute off; the
        // memory labels show the used share of each part and the free memory.
        [Fact]
        public void DeviceInfoShowsMemoryAndOffersTheClock()
        {
            // A device clock two hours behind is more than a minute off, so opening shows the
            // clock message.
            var srv = Server(PlaPage.DeviceInfo(DateTime.UtcNow.AddHours(-2), 0, 50000, 0, 0, 0, 1000000, 5 * 1048576, 1048576));
            PLA404.FormConfigure form = null;
            // Cancel declines the clock message, so the single box is that offer and the clock is
            // never written.
            var boxes = PlaPage.WithDialogs(() => form = Open(srv), DialogResult.Cancel);
            try
            {
                Assert.Single(boxes);
                srv.Verify(s => s.Pla404SaveDateTime(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<byte[]>()), Times.Never);
                // The expected strings use the same culture formatting as the labels: N for the
                // percentage and N1 for the megabytes.
                Assert.Equal(25.ToString("N") + "%", Find<Label>(form, "labelEventsRecordsPercent").Text);
                Assert.EndsWith(5.ToString("N1") + " MB", Find<Label>(form, "MemoryEmptySpace").Text);
            }
            finally { form.Close(); }
        }

        // Write: a WEP key of the wrong length stops the write; a valid one sends the file with
        // the changed value at its place.
        [Fact]
        public void WriteChecksTheWepKeyAndSendsTheChangedValue()
        {
            var srv = Server();
            var sent = Sent(srv);
            var config = Config();
            var form = Open(srv, config);
            try
            {
                // The security at index 2 does not accept the key kept from the file, so the write
                // stops.
                Find<ComboBox>(form, "comboBoxWifiSecurity").SelectedIndex = 2;
                var boxes = PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                // The validation message is the last box shown and nothing reaches the server.
                Assert.Equal(PlaPage.Text("WifiWepKeyIsNotValid"), boxes.Last());
                Assert.Empty(sent);

                // Back at index 1 the key is valid again, and only the nominal current is changed.
                Find<ComboBox>(form, "comboBoxWifiSecurity").SelectedIndex = 1;
                Find<NumericUpDown>(form, "num_MeasurementNominalCurrent").Value = 60;
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                // The expected file is the read one with 60 at offset 192 and a fresh checksum, so
                // every other byte must come back unchanged.
                var expected = (byte[])config.Clone();
                PlaPage.Int(expected, 192, 60);
                Assert.Equal(PlaPage.WithCrc(expected), sent.Single());
            }
            finally { form.Close(); }
        }

        // Export then import gives the same file.
        [Fact]
        public void ExportThenImportGivesTheSameFile()
        {
            var dir = Path.Combine(Path.GetTempPath(), "pla404cfg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var config = Config();
            var form = Open(Server(), config);
            try
            {
                var file = Path.Combine(dir, "sys_config.dat");
                // The save dialog is answered with the file path; the exported file must equal the
                // read one exactly, checksum included.
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_EXPORTCONFIG").PerformClick(), DialogResult.OK, file);
                Assert.Equal(config, File.ReadAllBytes(file));
                var ssid = Find<TextBox>(form, "textBoxWifiSsid");
                // The SSID is edited so the import can be seen to restore it from the file.
                ssid.Text = "OTHER";
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_IMPORTCONFIG").PerformClick(), DialogResult.OK, file);
                Assert.Equal("PLANET", ssid.Text.TrimEnd('\0'));
                // parseWriteConfig is private and called through PlaPage.Call; after the import it
                // must rebuild the very bytes that were read.
                Assert.Equal(config, (byte[])PlaPage.Call(form, "parseWriteConfig"));
            }
            finally
            {
                form.Close();
                Directory.Delete(dir, true);
            }
        }

        // Erase: minimum/maximum values (flag 0) and power cuts (flag 7) in the request.
        [Fact]
        public void EraseSendsTheSelectedFlags()
        {
            var srv = Server();
            byte[] sent = null;
            srv.Setup(s => s.Pla404EraseSelectedFolders("G1", SERIAL, It.IsAny<byte[]>())).Callback((string g, string n, byte[] b) => sent = b).Returns(true);
            var form = Open(srv);
            try
            {
                Find<CheckBox>(form, "checkBoxEraseMinMax").Checked = true;
                Find<CheckBox>(form, "checkBoxErasePowerCuts").Checked = true;
                PlaPage.WithDialogs(() => PlaPage.Click(form, "buttonEraseSelected"), DialogResult.Yes);

                // The request is the read header plus 132 data bytes, one four-byte big-endian
                // integer per flag: flag n has its low byte at 4 × n + 3. For example, flag 0
                // gives data[3] and flag 7 gives 7 × 4 + 3 = 31.
                var data = new byte[132];
                data[3] = 1;
                data[31] = 1;
                Assert.Equal(PlaPage.WithCrc(Config().Take(PlaPage.HEADER).Concat(data).ToArray()), sent);
                // After the erase, the status shows the configuration-saved message.
                Assert.Equal(PlaPage.Text("PLA33_FormConfigure_MSGBOX_CONFIGSAVED"), PlaPage.Status(form));
            }
            finally { form.Close(); }
        }

        // NTP list: a server after the first two can be deleted; the file follows.
        [Fact]
        public void NtpListDeletesAnAddedServer()
        {
            // The NTP list is a shared file on disk, so its bytes are kept and restored in the
            // finally block, or it is deleted if it did not exist.
            var path = PlaConfigure.NtpServersFile;
            var saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
            var ds = new System.Data.DataSet();
            ds.Tables.Add("NTP").Columns.Add("NAME");
            foreach (var name in new[] { "pool.ntp.org", "time.example.com", "10.0.0.8" })
                ds.Tables[0].Rows.Add(name);
            // The file is written before the form opens, so the form's list starts with these
            // three servers.
            PlaConfigure.WriteNtpServers(ds);
            var form = Open(Server());
            try
            {
                Find<ListBox>(form, "listBoxNTP").SelectedIndex = 2;
                PlaPage.Click(form, "buttonNtpDelete");
                var file = new System.Data.DataSet();
                // Reading the file back shows the delete was written through, not only removed
                // from the list box.
                file.ReadXml(path);
                Assert.Equal(new[] { "pool.ntp.org", "time.example.com" }, file.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (string)r["NAME"]));
            }
            finally
            {
                form.Close();
                if (saved == null) File.Delete(path); else File.WriteAllBytes(path, saved);
            }
        }

        // Time zone: a zone west of Greenwich gives a negative offset.
        [Fact]
        public void TimeZoneSetsTheUtcOffset()
        {
            var form = Open(Server());
            try
            {
                // The combo lists the system zones in the same order, so a zone's index in that
                // list selects it. The first zone is skipped, and the first later one more than
                // two hours west of UTC is taken.
                var zones = TimeZoneInfo.GetSystemTimeZones();
                var zone = zones.Skip(1).First(z => z.BaseUtcOffset.Hours < -2);
                Find<ComboBox>(form, "combo_TimeZone").SelectedIndex = zones.IndexOf(zone);
                Assert.Equal(zone.BaseUtcOffset.Hours, Find<NumericUpDown>(form, "num_UTC_offset_hour").Value);
            }
            finally { form.Close(); }
        }

        // Derived values: the current labels follow the nominal current (the current transient
        // threshold as a peak); the event pre-trigger limits the post-trigger.
        [Fact]
        public void DerivedLabelsFollowTheNominalCurrent()
        {
            var form = Open(Server());
            try
            {
                // With a current transient threshold of 20 A from the file, the peak label shows
                // 20 × 1.4142 = 28.28 A. The decimal is concatenated in the current culture, as
                // the label text is.
                Find<NumericUpDown>(form, "num_EventOverCurrentTreshold").Value = 150;
                Find<NumericUpDown>(form, "num_MeasurementNominalCurrent").Value = 100;
                Assert.Equal("(" + 150m + " A)", Find<Label>(form, "labelEoctValue").Text);
                Assert.Equal("(" + 28.28m + " A)", Find<Label>(form, "labelCurrentTatValue").Text);
                // The event pre-trigger from the file is 100, so the post-trigger maximum is 4000
                // − 100 = 3900.
                Assert.Equal(4000 - 100, Find<NumericUpDown>(form, "num_EventPosTrig").Maximum);
            }
            finally { form.Close(); }
        }

        // Connection diagram: each connection shows its picture.
        [Fact]
        public void ConnectionShowsItsDiagram()
        {
            var form = Open(Server());
            try
            {
                var picture = Find<PictureBox>(form, "pictureBoxTypeConnection");
                var shown = picture.Image;
                Assert.NotNull(shown);
                // Index 6 must swap in another image object, and the diagrams are 200 × 120
                // pixels.
                Find<ComboBox>(form, "combo_TypeConnectionUI").SelectedIndex = 6;
                Assert.NotSame(shown, picture.Image);
                Assert.Equal(new System.Drawing.Size(200, 120), picture.Image.Size);
            }
            finally { form.Close(); }
        }

        // FTP off disables its login, password and port.
        [Fact]
        public void FtpOffDisablesItsInputs()
        {
            var form = Open(Server());
            try
            {
                // Turning the FTP server off disables its login and port, but leaves the IP
                // address enabled.
                Find<CheckBox>(form, "check_EthernetFtpServerYesNo").Checked = false;
                Assert.False(Find<TextBox>(form, "textBox_EthernetFtpLogin").Enabled);
                Assert.False(Find<NumericUpDown>(form, "num_EthernetFtpPort").Enabled);
                Assert.True(Find<TextBox>(form, "textBox_EthernetIPAddress").Enabled);
            }
            finally { form.Close(); }
        }

        // E-mail: sender and password reach the recipients; verified addresses 3 and 4 are
        // written at their places.
        [Fact]
        public void SmtpSenderReachesRecipientsAndVerifiedAddressesAreWritten()
        {
            var form = Open(Server());
            try
            {
                // The password typed on the form, and the sender read from the file, reach every
                // recipient control.
                Find<TextBox>(form, "textBoxSmtpPassword").Text = "secret";
                var third = Find<EmailRecipientSettings>(form, "emailRecipientSettings3");
                Assert.Equal("pla@example.com", third.SmtpEmail);
                Assert.Equal("secret", third.Password);
                third.VerifiedEmail = "c@example.com";
                Find<EmailRecipientSettings>(form, "emailRecipientSettings4").VerifiedEmail = "d@example.com";
                var file = (byte[])PlaPage.Call(form, "parseWriteConfig");
                // The verified addresses are NUL-padded ASCII fields of 60 bytes each: the third
                // at 2496, the fourth 60 bytes later at 2556.
                Assert.Equal("c@example.com", Encoding.ASCII.GetString(file, PlaPage.HEADER + 2496, 60).TrimEnd('\0'));
                Assert.Equal("d@example.com", Encoding.ASCII.GetString(file, PlaPage.HEADER + 2556, 60).TrimEnd('\0'));
            }
            finally { form.Close(); }
        }

        // Captions and lists: energy intervals by their resource keys, Wi-Fi channels after
        // "Automatic", the current ranges of the clamps.
        [Fact]
        public void CaptionsAndListsComeFromTheResources()
        {
            var form = Open(Server());
            try
            {
                Assert.Equal(PlaPage.Text("EnergyInterval15min"), Find<ComboBox>(form, "combo_EnergyInterval").Items[3]);
                var channels = Find<ComboBox>(form, "comboBoxWifiChannel");
                // Twelve items: the automatic choice followed by eleven channels.
                Assert.Equal(12, channels.Items.Count);
                Assert.Equal(PlaPage.Text("Automatic"), channels.Items[0]);
                Assert.Equal(PlaPage.Text("PLA44_TRANSIENT_PRE_TRIG"), Find<Label>(form, "labelTransPreTrig").Text);
                Assert.Equal(PlaPage.Text("CurrentClamps"), Find<ComboBox>(form, "comboBoxRogowskiVsClamps").Items[1]);
            }
            finally { form.Close(); }
        }

        // Clamps: list positions 0-3 go to the device as codes 3, 5, 6 and 7.
        [Fact]
        public void ClampRangeIsWrittenAsItsDeviceCode()
        {
            var form = Open(Server());
            try
            {
                // Index 2 is written as clamp code 6, big-endian, at offset 164.
                Find<ComboBox>(form, "combo_RogowskiTransformerRatio").SelectedIndex = 2;
                var file = (byte[])PlaPage.Call(form, "parseWriteConfig");
                Assert.Equal(new byte[] { 0, 0, 0, 6 }, file.Skip(PlaPage.HEADER + 164).Take(4));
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
                // The server's message is shown as the only box, with the message text as its
                // content.
                Assert.Equal(new[] { "lost" }, PlaPage.WithDialogs(() => form.OnServerException(2, "lost"), DialogResult.OK));
            }
            finally { form.Close(); }
        }

        // Profiles: without a profile a new one may be created; started at once it goes to the
        // device with its name, the time of the write and no end. A stored profile is deleted
        // on the server after the user agrees and the list is read again.
        [Fact]
        public void NewProfileIsSentAndStoredProfileDeleted()
        {
            var srv = Server();
            var sent = Sent(srv);
            var form = Open(srv);
            try
            {
                // With no profile set in the file, a name can be typed and there is nothing to
                // stop.
                Assert.True(Find<TextBox>(form, "textBoxProfileName").Enabled);
                Assert.False(Find<Button>(form, "buttonStopProfile").Enabled);
                Find<TextBox>(form, "textBoxProfileName").Text = "P2025";
                Find<CheckBox>(form, "checkBoxProfileStartImmediatelly").Checked = true;
                Find<CheckBox>(form, "checkBoxProfileEnd").Checked = false;
                // One second of slack, because the start time is sent in whole seconds.
                var before = DateTime.UtcNow.AddSeconds(-1);
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                var file = sent.Single();
                // The profile name is a 16-byte field at 2876. The start is a big-endian count of
                // seconds since PlaPage.Epoch at 2892, and an end of all 0xFF bytes at 2896 means
                // no end.
                Assert.Equal("P2025", Encoding.ASCII.GetString(file, PlaPage.HEADER + 2876, 16).TrimEnd('\0'));
                var start = BitConverter.ToInt32(file.Skip(PlaPage.HEADER + 2892).Take(4).Reverse().ToArray(), 0);
                Assert.InRange(PlaPage.Epoch.AddSeconds(start), before, DateTime.UtcNow.AddSeconds(1));
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, file.Skip(PlaPage.HEADER + 2896).Take(4));
                Assert.True(Find<Button>(form, "buttonStopProfile").Enabled);

                // The first list item is the stored P2023; Yes agrees to the delete.
                Find<ListView>(form, "listBoxProfiles").Items[0].Selected = true;
                PlaPage.WithDialogs(() => PlaPage.Click(form, "buttonProfileDelete"), DialogResult.Yes);
                srv.Verify(s => s.Pla404DeleteProfileFromFtp("G1", SERIAL, "P2023"));
                // Exactly(3) counts every read of the list since the form opened, so one reread
                // too many or too few fails.
                srv.Verify(s => s.Pla404LoadProfilesOnFtpAndSize("G1", SERIAL), Times.Exactly(3));
            }
            finally { form.Close(); }
        }

        // Stop profile: a profile started at once and stopped later keeps the start it was sent
        // with, before the end the stop sends.
        [Fact]
        public void StoppedProfileKeepsItsStart()
        {
            var srv = Server();
            var sent = Sent(srv);
            var form = Open(srv);
            try
            {
                Find<TextBox>(form, "textBoxProfileName").Text = "P2025";
                Find<CheckBox>(form, "checkBoxProfileStartImmediatelly").Checked = true;
                Find<CheckBox>(form, "checkBoxProfileEnd").Checked = false;
                PlaPage.WithDialogs(() => PlaPage.Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);
                // The wait puts the stop time in a later second than the start, so end and start
                // cannot be equal.
                System.Threading.Thread.Sleep(1500);
                PlaPage.WithDialogs(() => PlaPage.Click(form, "buttonStopProfile"), DialogResult.Yes);

                // Reads the four-byte big-endian integer at a data offset of a sent file.
                Func<byte[], int, int> time = (file, at) => BitConverter.ToInt32(file.Skip(PlaPage.HEADER + at).Take(4).Reverse().ToArray(), 0);
                Assert.Equal(2, sent.Count);
                // The stop resends the start of the first write unchanged and adds an end after
                // it.
                Assert.Equal(time(sent[0], 2892), time(sent[1], 2892));
                Assert.True(time(sent[1], 2892) < time(sent[1], 2896));
            }
            finally { form.Close(); }
        }
    }
}
