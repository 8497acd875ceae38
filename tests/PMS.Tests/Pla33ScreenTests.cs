using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Moq;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The PLA33 configuration page, opened as FrmMain opens it, against a server that answers as
    /// a PLA33 would; and the PLA33 live reader.
    /// </summary>
    [Collection("Screens")]
    public class Pla33ScreenTests
    {
        // A first-generation block (firmware 2.0): star/delta 1, CT 500/5 A, VT 22000/100 V,
        // 50 Hz, 15 min; the bytes past 13 carry a pattern that must come back unchanged.
        private static byte[] Block(byte major, byte minor, int length)
        {
            var b = new byte[length];
            for (int i = 14; i < length; i++) b[i] = (byte)(i * 7);
            new byte[] { major, minor, 3, 1, 0x01, 0xF4, 0x00, 0x05, 0x55, 0xF0, 0x00, 0x64, 50, 15 }.CopyTo(b, 0);
            return b;
        }

        private static Mock<AbstractRemoteServer> Server(List<byte[]> writes)
        {
            var srv = new Mock<AbstractRemoteServer>();
            srv.Setup(s => s.RemoteWriteExecuteCommands("G1", It.IsAny<byte>(), It.IsAny<ushort>(), It.IsAny<byte[]>(), true, true))
               .Returns((string g, byte fce, ushort addr, byte[] data, bool c, bool n) =>
               {
                   writes.Add(new byte[] { fce, (byte)addr }.Concat(data).ToArray());
                   return new byte[] { 1, fce, 0, (byte)addr };
               });
            srv.Setup(s => s.Pla33GetDeviceDateTime("G1", It.IsAny<DeviceVersion>())).Returns(new DateTime(2024, 5, 6, 7, 8, 9));
            return srv;
        }

        // As FrmMain.ConfigurationWindows.cs builds the page from the reply of the configuration read.
        private static PLA33.FormConfigure Open(AbstractRemoteServer srv, byte[] block)
        {
            var form = new PLA33.FormConfigure { HideOnClose = false };
            form.Tag = TYPE_DEVICE.PLA33 + "?CONFIG" + "G1";
            form.TabText = TYPE_DEVICE.PLA33 + ": hall";
            form.Debug = false;
            form.Srv = srv;
            form.Res = Utilities.GetRes();
            form.UnitResources = Utilities.GetRes();
            form.Guid = "G1";
            form.DeviceLocate = "hall";
            form.DeviceType = TYPE_DEVICE.PLA33;
            form.StorageParam = new ClassDeviceStorageParam();
            form.ConfigurationPacket = new byte[] { 1, 0x41, (byte)block.Length }.Concat(block).ToArray();
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static ToolStripButton Button(Form form, string name) =>
            (ToolStripButton)form.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == name);

        /// <summary>
        /// Answers the modal boxes that come up while an action runs: message boxes get the
        /// given answer, file dialogs the given path (through the file name box and the
        /// open/save button of Mono's dialog). Returns the captions of the message boxes seen.
        /// </summary>
        private static List<string> WithDialogs(Action action, DialogResult answer, string path = null)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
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
                            seen.Add(f.Text);
                            f.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        // Open: the page shows the block of the configuration read and the device's version.
        [Fact]
        public void OpenFillsThePageFromTheConfigurationRead()
        {
            var form = Open(Server(new List<byte[]>()).Object, Block(2, 0, 100));
            try
            {
                Assert.Equal(1, Find<ComboBox>(form, "combo_TypeConnection").SelectedIndex);
                Assert.Equal(500, Find<NumericUpDown>(form, "num_MeasurementCurrentTransformerPrimary").Value);
                Assert.Equal(5, Find<NumericUpDown>(form, "num_MeasurementCurrentTransformerSecundary").Value);
                Assert.Equal(22000, Find<NumericUpDown>(form, "num_MeasurementVoltageTransformerPrimary").Value);
                Assert.Equal(100, Find<NumericUpDown>(form, "num_MeasurementVoltageTransformerSecundary").Value);
                Assert.Equal("50", Find<ComboBox>(form, "combo_MeasurementFrequency").SelectedItem);
                Assert.Equal(15, Find<NumericUpDown>(form, "num_MeasurementTimeAverage").Value);
                Assert.Equal(new Version(2, 0, 0), form.DevVersion.Version);
                Assert.Equal(TYPE_HW.HW_CLASSIC_V300, form.DevVersion.HW);
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), Find<DateTimePicker>(form, "dateTimePicker_DEVICE").Value);
                Assert.True(Button(form, "toolStripButton_WRITECONFIG").Enabled);
            }
            finally { form.Close(); }
        }

        // Write: a changed value goes to its place in the block, every other byte as it was
        // read, sent with function 0x42 to address 1 after the user said yes.
        [Fact]
        public void WriteSendsTheBlockWithTheChangedValue()
        {
            var writes = new List<byte[]>();
            var block = Block(3, 5, 120);
            var form = Open(Server(writes).Object, block);
            try
            {
                Find<NumericUpDown>(form, "num_MeasurementCurrentTransformerPrimary").Value = 750;
                Find<ComboBox>(form, "combo_MeasurementFrequency").SelectedItem = "60";
                var boxes = WithDialogs(() => Button(form, "toolStripButton_WRITECONFIG").PerformClick(), DialogResult.Yes);

                Assert.Single(boxes);
                var expected = (byte[])block.Clone();
                expected[4] = 0x02; expected[5] = 0xEE; expected[12] = 60;
                Assert.Equal(new byte[] { 0x42, 1 }.Concat(expected), writes.Single());
                Assert.Equal(Utilities.GetRes().GetString("PLA33_FormConfigure_MSGBOX_CONFIGSAVED"), form.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
            finally { form.Close(); }
        }

        // Export and import: the file is the block and the tag PLA33; importing it on a device of
        // the same generation gives back the page it was made from. A file of another tag or of
        // the other generation (more than 100 bytes only from firmware 1.1 and 3.x on) is refused.
        [Fact]
        public void ExportImportKeepsTheBlockAndRefusesOtherFiles()
        {
            var dir = Path.Combine(Path.GetTempPath(), "pla33cfg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var writes = new List<byte[]>();
            var form = Open(Server(writes).Object, Block(2, 0, 100));
            try
            {
                var file = Path.Combine(dir, "a.cfg");
                Assert.Empty(WithDialogs(() => Button(form, "toolStripButton_EXPORTCONFIG").PerformClick(), DialogResult.OK, file));
                Assert.Equal(Block(2, 0, 100).Concat(new byte[] { (byte)'P', (byte)'L', (byte)'A', (byte)'3', (byte)'3' }), File.ReadAllBytes(file));

                var primary = Find<NumericUpDown>(form, "num_MeasurementCurrentTransformerPrimary");
                primary.Value = 1;
                Assert.Empty(WithDialogs(() => Button(form, "toolStripButton_IMPORTCONFIG").PerformClick(), DialogResult.OK, file));
                Assert.Equal(500, primary.Value);

                var caption = Utilities.GetRes().GetString("APP_CAPTION");
                var otherTag = Path.Combine(dir, "b.cfg");
                File.WriteAllBytes(otherTag, Block(2, 0, 100).Concat(new byte[] { (byte)'P', (byte)'L', (byte)'A', (byte)'3', (byte)'4' }).ToArray());
                var newer = Path.Combine(dir, "c.cfg");
                File.WriteAllBytes(newer, Block(3, 5, 120).Concat(new byte[] { (byte)'P', (byte)'L', (byte)'A', (byte)'3', (byte)'3' }).ToArray());
                foreach (var refused in new[] { otherTag, newer })
                {
                    primary.Value = 1;
                    Assert.Equal(new[] { caption }, WithDialogs(() => Button(form, "toolStripButton_IMPORTCONFIG").PerformClick(), DialogResult.OK, refused));
                    Assert.Equal(1, primary.Value);
                }
            }
            finally
            {
                form.Close();
                Directory.Delete(dir, true);
            }
        }

        // Set clock: the PC time goes with function 0x44 to address 1 as year - 2000, month, day,
        // hour, minute, second; the page then shows the device's clock.
        [Fact]
        public void SetClockSendsThePcTime()
        {
            var writes = new List<byte[]>();
            var form = Open(Server(writes).Object, Block(2, 0, 100));
            try
            {
                var button = Find<Button>(form, "buttonSetdateTime");
                Find<TabControl>(form, "tabControlConfig").SelectedTab = (TabPage)button.Parent.Parent;
                var before = DateTime.Now;
                button.PerformClick();
                var after = DateTime.Now;

                var sent = writes.Single();
                Assert.Equal(new byte[] { 0x44, 1 }, sent.Take(2));
                var t = new DateTime(2000 + sent[2], sent[3], sent[4], sent[5], sent[6], sent[7]);
                Assert.InRange(t, before.AddTicks(-before.Ticks % TimeSpan.TicksPerSecond), after);
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), Find<DateTimePicker>(form, "dateTimePicker_DEVICE").Value);
            }
            finally { form.Close(); }
        }

        // Live values: the main block (26 floats from the register of row 0) fills the rows,
        // three phases scaled to one unit prefix.
        [Fact]
        public void LiveReaderDecodesTheMainValues()
        {
            var floats = new float[26];
            floats[0] = 1500f; floats[1] = 2500f; floats[2] = 250f;   // active power L1-L3 [W]
            floats[15] = 49.98f; floats[16] = 50f; floats[17] = 50.02f; // frequency [Hz]
            var reply = new List<byte> { 1, 3, 104 };
            foreach (var f in floats) reply.AddRange(Enumerable.Reverse(BitConverter.GetBytes(f)));

            var srv = new Mock<AbstractRemoteServer>();
            srv.Setup(s => s.RemoteExecuteCommands("G1", 3, 100, 52)).Returns(reply.ToArray());
            var rows = new BindingList<OnlineMainValue>();
            for (int i = 0; i < 13; i++) rows.Add(new OnlineMainValue { BaseUnit = i == 6 ? "Hz" : "W" });
            rows[0].ColL1ModbusReg = 100;
            rows[9].ColL1ModbusReg = 200;

            var worker = (ThreadWorker)Activator.CreateInstance(typeof(ThreadWorker).Assembly.GetType("PLA33.Worker"),
                srv.Object, "G1", new DeviceVersion("G1", TYPE_DEVICE.PLA33, 3, 5, TYPE_HW.STANDARD), (int)DigitsStyle.ShowValidDigits, 4, System.Globalization.CultureInfo.InvariantCulture);
            worker.ListData = rows;
            worker.Start(10);
            for (int i = 0; i < 200 && rows[6].Unit == null; i++) Thread.Sleep(10);
            worker.AbortRequest = true;

            Assert.Equal(new[] { "1.500", "2.500", "0.2500", "kW" }, new[] { rows[0].ColL1, rows[0].ColL2, rows[0].ColL3, rows[0].Unit });
            Assert.Equal(1500f, rows[0].FloatColL1);
            Assert.Equal(new[] { "49.98", "50.00", "50.02", "Hz" }, new[] { rows[6].ColL1, rows[6].ColL2, rows[6].ColL3, rows[6].Unit });
        }
    }
}
