/*
 * Drives the GCR configuration screen against an in-memory RegisterDevice, in the same order
 * FrmMain uses. Open performs the version reads, picks the configuration packet, and shows the
 * form. V10 builds a device of the current generation, and one test builds a 1.x device register
 * by register. The tests then check the controls after Load, the registers written after a write,
 * the unlock rule, the older-generation path and a failed block read. Dialogs are answered through
 * AnswerDialogs, which returns the messages that appeared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static PMS.Tests.ScreenHelpers;

namespace PMS.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel, so only one of these screens is
    /// shown at a time.
    /// </summary>
    [Collection("Screens")]
    public class GcrScreenTests
    {
        /// <summary>
        /// Switch values as the device stores them. The test checks that ON at register 444 shows
        /// check_REG_ULAL ticked, and that OFF and ON at 330 and 332 select index 0 and 1 of the
        /// alarm combos.
        /// </summary>
        const int ON = 10002, OFF = 10001;

        // Opens the screen as FrmMain does: the V10 version from the replies to
        // HWVersion.FCR_prepareReadConfig; a 1.x device does not answer the version registers, so
        // FrmMain reads registers 20-21 instead and leaves DevVersion unset.
        static GCR.FormConfigure Open(RegisterDevice dev, ClassDeviceStorageParam storage = null)
        {
            var config = new List<byte[]>();
            // Each read names its Modbus function, start register and count; the replies are kept
            // in order, so config[0] is the reply to the first read.
            foreach (var read in HWVersion.FCR_prepareReadConfig(dev.Server, "gcr", TYPE_DEVICE.GCR, true))
                config.Add(dev.Read((byte)read["fce"], (ushort)read["start"], (ushort)read["num"]));
            // A nonzero register 36 marks a device that answers the version registers. V10 sets it
            // to 0x0A01, while the 1.x device leaves it at zero.
            bool hwNewVersion = dev.Reg(36) != 0;
            var form = new GCR.FormConfigure { HideOnClose = false };
            form.Srv = dev.Server;
            form.Res = Utilities.GetRes();
            form.Guid = "gcr";
            form.DeviceLocate = "test";
            form.DeviceType = TYPE_DEVICE.GCR;
            form.StorageParam = storage ?? new ClassDeviceStorageParam { TypeStorage = TYPE_STORAGE.NONE };
            // A newer device passes the first version reply as the packet, and an older one passes
            // registers 20-21, as FrmMain does.
            form.ConfigurationPacket = hwNewVersion ? config[0] : dev.Read(3, 20, 2);
            if (hwNewVersion)
                form.DevVersion = HWVersion.GCR_GetVersion("gcr", config);
            form.Show();
            return form;
        }

        /// <summary>
        /// The code argument lands in register 522, which the unlock test compares against the
        /// number entered.
        /// </summary>
        static RegisterDevice V10(int code)
        {
            var dev = new RegisterDevice();
            // The pairs are traced through the Read and Write tests. Register 300 holds 95 and
            // shows 0.95, and 302 holds -92 and shows 0.92 with the capacitive/inductive combo at
            // index 1. Register 434 holds 25 and shows a period of 2.5, and 312 holds 125, which
            // stage1 reports as 12.5.
            dev.Registers[20] = 3;
            dev.Registers[36] = 0x0A01;
            dev.Registers[37] = 1;
            dev.SetInt32(300, 95);
            dev.SetInt32(302, -92);
            dev.SetInt32(304, 100);
            dev.SetInt32(312, 125);
            dev.SetInt32(336, 40);
            dev.SetInt32(432, 30);
            dev.SetInt32(434, 25);
            dev.SetInt32(436, 10000);
            dev.SetInt32(444, ON);
            dev.SetInt32(446, 190);
            dev.SetInt32(518, 1);
            dev.SetInt32(520, 10006);
            dev.SetInt32(522, code);
            return dev;
        }

        [Fact]
        public void ReadShowsTheDeviceSettings()
        {
            using (var form = Open(V10(0)))
            {
                Assert.Equal(0.95m, Math.Round(Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1").Value, 2));
                Assert.Equal(0, Ctl<ComboBox>(form, "comboBox_INDCAP_EFFECT1").SelectedIndex);
                Assert.Equal(0.92m, Math.Round(Ctl<NumericUpDown>(form, "numericUpDown_EFFECT2").Value, 2));
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBox_INDCAP_EFFECT2").SelectedIndex);
                Assert.Equal("30", Ctl<ComboBox>(form, "comboBox_CONNECTION_CONFIG").Text);
                Assert.Equal(2.5m, Ctl<NumericUpDown>(form, "numericUpDown_COSFI_PERIOD").Value);
                Assert.Equal(2, Ctl<ComboBox>(form, "comboBox_AVG_IND_EFFECT").SelectedIndex);
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBox_COSFI_SWITCHING").SelectedIndex);
                Assert.True(Ctl<CheckBox>(form, "check_REG_ULAL").Checked);
                Assert.Equal(190m, Ctl<NumericUpDown>(form, "num_REG_UL").Value);
                var stage1 = Ctl<GCR.Stage>(form, "stage1");
                Assert.Equal(12.5f, stage1.GetStage_POWER());
                Assert.Equal(40m, stage1.numericUpDown_STAGE_DISCHARGE.Value);
                Assert.Equal(1, stage1.ID);
                Assert.Equal(0, Ctl<GCR.Stage>(form, "stage4").ID);
            }
        }

        [Fact]
        public void WriteSendsTheSettingsResetsAndSavesTheLogging()
        {
            var dev = V10(0);
            var storage = new ClassDeviceStorageParam { TypeStorage = TYPE_STORAGE.SQL, UploadInterval = TimeSpan.FromMinutes(10), SQLvalues = new byte[] { 0x21 } };
            using (var form = Open(dev, storage))
            {
                ClassDeviceStorageParam saved = null;
                form.OnSaveStorageConfig += (s, e) => saved = e;
                Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1").Value = 0.97m;

                // The 0 answers any dialog the write raises, so the write goes ahead without
                // waiting on a user.
                AnswerDialogs(0, () => Call(form, "executeMenu_writeConfigure"));

                Assert.Equal(new byte[] { 0, 0, 0, 97 }, dev.Written(0x42, 300));
                // 0xFFFFFFA4 is -92 in two's complement; an unchanged negative setting is written
                // back with its sign.
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xA4 }, dev.Written(0x42, 302));
                Assert.Equal(new byte[] { 0, 0, 0, 25 }, dev.Written(0x42, 434));
                // 0x2716 is 10006, the value V10 put in register 520, written back unchanged.
                Assert.Equal(new byte[] { 0, 0, 0x27, 0x16 }, dev.Written(0x42, 520));
                Assert.Equal(new byte[] { 0, 0, 0, 125 }, dev.Written(0x42, 312));
                // The last write uses function 0x44, which comes after every 0x42 settings write.
                Assert.Equal((byte)0x44, dev.Writes[dev.Writes.Count - 1].Item1);
                // The storage event must hand back the storage settings the form was opened with,
                // unchanged.
                Assert.NotNull(saved);
                Assert.Equal(TYPE_STORAGE.SQL, saved.TypeStorage);
                Assert.Equal(TimeSpan.FromMinutes(10), saved.UploadInterval);
                Assert.Equal(new byte[] { 0x21 }, saved.SQLvalues);
            }

            // A connection that is no item of the list (45) is written back as it was read.
            dev = V10(0);
            dev.SetInt32(432, 45);
            using (var form = Open(dev))
            {
                AnswerDialogs(0, () => Call(form, "executeMenu_writeConfigure"));

                Assert.Equal(new byte[] { 0, 0, 0, 45 }, dev.Written(0x42, 432));
            }
        }

        [Theory]
        [InlineData(1234, true)]
        [InlineData(6570, true)]
        [InlineData(4321, false)]
        public void UnlockNeedsTheDeviceCodeOrTheMasterKey(int entered, bool unlocked)
        {
            using (var form = Open(V10(1234)))
            {
                // With a nonzero device code the write button starts disabled.
                Assert.False(Ctl<ToolStripButton>(form, "toolStripButton_WRITECONFIG").Enabled);

                // The entered number is given as the dialog answer. A wrong number leaves one
                // message box, and a right one leaves none.
                var messages = AnswerDialogs(entered, () => Call(form, "ToolStripButtonUnlockClick", form, EventArgs.Empty));

                Assert.Equal(unlocked, Ctl<ToolStripButton>(form, "toolStripButton_WRITECONFIG").Enabled);
                Assert.Equal(unlocked ? 0 : 1, messages.Count);
            }
        }

        // A 1.x device has no version registers: the screen reads its version from slot 208 of
        // the settings block and shows the float map of that generation.
        [Fact]
        public void OlderDeviceOpensWithTheVersionOfItsSettingsBlock()
        {
            // Register 36 stays zero, so Open takes registers 20-21 as the packet and does not set
            // DevVersion. The version asserted below therefore comes from the screen's own read of
            // register 208.
            var dev = new RegisterDevice();
            dev.Registers[20] = 2;
            dev.Registers[208] = 0x0103;
            dev.Registers[209] = 1;
            dev.SetFloat(200, 0.96f);
            dev.SetFloat(308, 90f);
            dev.SetFloat(330, OFF);
            dev.SetFloat(332, ON);
            dev.SetFloat(364, 3.5f);
            dev.SetFloat(366, OFF);
            dev.SetFloat(236, 6400f);
            dev.Registers[368] = 1;
            using (var form = Open(dev, new ClassDeviceStorageParam { TypeStorage = TYPE_STORAGE.SQL, UploadInterval = TimeSpan.FromMinutes(15) }))
            {
                Assert.Equal(1, form.DevVersion.Major);
                Assert.Equal(3, form.DevVersion.Minor);
                Assert.Equal(TYPE_HW.V2, form.DevVersion.HW);
                // A storage type of SQL selects index 1 of the storage combo.
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBoxStorage").SelectedIndex);
                Assert.Equal(0.96m, Math.Round(Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1").Value, 2));
                Assert.Equal("90", Ctl<ComboBox>(form, "comboBox_CONNECTION_CONFIG").Text);
                Assert.Equal(0, Ctl<ComboBox>(form, "comboBox_ALARM_UNDERVOLTAGE").SelectedIndex);
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBox_ALARM_OVERVOLTAGE").SelectedIndex);
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBox_SAVE_MAX").SelectedIndex);
                Assert.Equal(3.5m, Ctl<NumericUpDown>(form, "numericUpDown_COSFI_PERIOD").Value);
                Assert.Equal(2m, Ctl<GCR.Stage>(form, "stage1").numericUpDown_STAGE_DISCHARGE.Value);
            }
        }

        // A block the device does not answer ends the Load in OnErrorReadConfiguration: the
        // screen stays disabled, with a message.
        [Fact]
        public void UnansweredBlockDisablesTheScreen()
        {
            var dev = V10(0);
            // Any read that reaches register 460 goes unanswered, which makes one of the
            // configuration blocks fail during Load.
            dev.FailAt = 460;
            GCR.FormConfigure form = null;
            // The form is assigned inside AnswerDialogs because the error message box appears
            // while Show runs inside Open.
            var messages = AnswerDialogs(0, () => form = Open(dev));
            using (form)
            {
                Assert.Single(messages);
                Assert.False(Ctl<TabControl>(form, "tabControlConfig").Enabled);
                Assert.False(Ctl<ToolStripButton>(form, "toolStripButton_WRITECONFIG").Enabled);
            }
        }
    }
}
