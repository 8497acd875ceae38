/*
 * Tests of the FCR configuration form against a RegisterDevice, an in-memory register map. Each
 * test fills the registers of one firmware generation, opens the form through Open and then checks
 * one of these: what the controls show, what the form writes back, what an export and import
 * round-trip keeps, or which dialogs appear. Open has to come first, because showing the form is
 * what reads the device. Dialogs raised during Load or during a menu action are answered through
 * AnswerDialogs, and the messages it returns are counted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static PMS.Tests.ScreenHelpers;

namespace PMS.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection never run in parallel, so these tests and the GCR
    /// screen tests, which use the same collection name, never show forms or answer dialogs at the
    /// same time.
    /// </summary>
    [Collection("Screens")]
    public class FcrScreenTests
    {
        /// <summary>
        /// Switch values that the device builders store in registers: as 32-bit integers in the
        /// newer maps and as floats in the V5 and 1.x maps.
        /// </summary>
        const int ON = 10002, OFF = 10001;

        // Opens the screen as FrmMain does: stage count and version from the replies to
        // HWVersion.FCR_prepareReadConfig, then Show (the Load reads the rest).
        static FCR.FormConfigure Open(RegisterDevice dev, ClassDeviceStorageParam storage = null)
        {
            // Holds one raw reply per read that FCR_prepareReadConfig asks for, in request order.
            // config[0] is the reply to the first read, and its byte 4 becomes the stage count.
            var config = new List<byte[]>();
            foreach (var read in HWVersion.FCR_prepareReadConfig(dev.Server, "fcr", TYPE_DEVICE.FCR, true))
                config.Add(dev.Read((byte)read["fce"], (ushort)read["start"], (ushort)read["num"]));
            var form = new FCR.FormConfigure { HideOnClose = false };
            form.Srv = dev.Server;
            form.Res = Utilities.GetRes();
            form.Guid = "fcr";
            form.DeviceLocate = "test";
            form.DevVersion = HWVersion.FCR_GetVersion("fcr", config);
            // V640 puts 4 in register 20, and the read test then sees stage1 with ID 1 while
            // stage5 keeps ID 0.
            form.NumStages = config[0][4];
            // Tests that check the logging pass in their own storage; all the others get
            // TypeStorage NONE.
            form.StorageParam = storage ?? new ClassDeviceStorageParam { TypeStorage = TYPE_STORAGE.NONE };
            form.Show();
            return form;
        }

        // Firmware 6.40: settings from 300, M_CU 444, alarms from 446, CASC 520, FREQ 522.
        static RegisterDevice V640()
        {
            var dev = new RegisterDevice();
            dev.Registers[20] = 4;
            // Register 36 carries the version with the major number in the high byte and the minor
            // in the low byte, so 0x0628 is 6.40.
            dev.Registers[36] = 0x0628;
            // Settings are stored as whole numbers. 95 at 300 reads as 0.95 with
            // comboBox_INDCAP_REG_COS1 at index 0, and -90 at 302 reads as 0.90 with the COS2 box
            // at index 1, so the sign picks the index.
            dev.SetInt32(300, 95);
            dev.SetInt32(302, -90);
            dev.SetInt32(304, 200);
            dev.SetInt32(306, 1);
            dev.SetInt32(310, 30);
            dev.SetInt32(312, 25);
            dev.SetInt32(336, 60);
            dev.SetInt32(432, 90);
            dev.SetInt32(436, ON);
            dev.SetInt32(444, 5);
            dev.SetInt32(446, ON);
            dev.SetInt32(448, 200);
            dev.SetInt32(464, 25);
            // 60 at 522 selects index 1 of comboBoxFrequency, and 2 at 520 shows as num_REG_CASC
            // 2.
            dev.SetInt32(520, 2);
            dev.SetInt32(522, 60);
            return dev;
        }

        // Firmware 8.91: settings from 200, alarms from 346, MAN 420, FREQ 422, CODE 424.
        static RegisterDevice V891(int code)
        {
            var dev = new RegisterDevice();
            dev.Registers[20] = 2;
            // 0x085B splits the same way into 8.91.
            dev.Registers[36] = 0x085B;
            dev.Registers[37] = 1;
            dev.SetInt32(200, 95);
            dev.SetInt32(204, 100);
            dev.SetInt32(332, 30);
            dev.SetInt32(334, 25);
            dev.SetInt32(336, OFF);
            dev.SetInt32(346, ON);
            dev.SetInt32(348, 210);
            dev.SetInt32(420, 1);
            // A code of 0, as in the write test, leaves writing enabled; 4321, as in the unlock
            // test, makes the form open locked.
            dev.SetInt32(424, code);
            return dev;
        }

        [Fact]
        public void ReadShowsTheDeviceSettings()
        {
            using (var form = Open(V640()))
            {
                Assert.Equal(0.95m, Math.Round(Ctl<NumericUpDown>(form, "num_REG_COS1").Value, 2));
                Assert.Equal(0, Ctl<ComboBox>(form, "comboBox_INDCAP_REG_COS1").SelectedIndex);
                Assert.Equal(0.90m, Math.Round(Ctl<NumericUpDown>(form, "num_REG_COS2").Value, 2));
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBox_INDCAP_REG_COS2").SelectedIndex);
                Assert.Equal("90", Ctl<ComboBox>(form, "comboBox_REG_COCO").Text);
                Assert.Equal(2.5m, Ctl<NumericUpDown>(form, "num_REG_IL").Value);
                Assert.True(Ctl<CheckBox>(form, "check_REG_ULAL").Checked);
                Assert.Equal(200m, Ctl<NumericUpDown>(form, "num_REG_UL").Value);
                Assert.Equal(2m, Ctl<NumericUpDown>(form, "num_REG_CASC").Value);
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBoxFrequency").SelectedIndex);
                Assert.Equal(5m, Ctl<NumericUpDown>(form, "numericUpDownMinCurrent").Value);
                var stage1 = Ctl<FCR.Stage>(form, "stage1");
                Assert.Equal(2.5f, stage1.GetStage_POWER());
                Assert.Equal(60m, stage1.numericUpDown_STAGE_DISCHARGE.Value);
                Assert.Equal(1, stage1.ID);
                Assert.Equal(0, Ctl<FCR.Stage>(form, "stage5").ID);
            }
        }

        // V5 keeps floats, the stage times times 3200, the off count divided by 1000 and, on
        // minor 10, the stage states in every second register from 368.
        [Fact]
        public void ReadOfV5ScalesTheStageValues()
        {
            var dev = new RegisterDevice();
            dev.Registers[20] = 2;
            dev.Registers[36] = 0x050A;
            dev.SetFloat(200, -0.9f);
            // Worked values: 16000 at 236 becomes a stage1 discharge of 5 (16000 / 3200), and 2.5
            // at 284 becomes an off count of 2500 (2.5 × 1000).
            dev.SetFloat(236, 16000f);
            dev.SetFloat(284, 2.5f);
            dev.SetFloat(308, 150f);
            dev.SetFloat(330, OFF);
            dev.SetFloat(346, 10000f);
            dev.SetFloat(356, 55f);
            // Stage states are plain registers two apart: 368 for stage1 and 370 for stage2.
            dev.Registers[368] = 2;
            dev.Registers[370] = 1;
            using (var form = Open(dev))
            {
                Assert.Equal(1, Ctl<ComboBox>(form, "comboBox_INDCAP_REG_COS1").SelectedIndex);
                // -0.9f is not exact in binary, so the value is rounded to two places before the
                // comparison. The sign is read as in the integer maps: index 1, value 0.90.
                Assert.Equal(0.90m, Math.Round(Ctl<NumericUpDown>(form, "num_REG_COS1").Value, 2));
                Assert.Equal("150", Ctl<ComboBox>(form, "comboBox_REG_COCO").Text);
                Assert.Equal(2, Ctl<ComboBox>(form, "comboBox_REG__COS").SelectedIndex);
                Assert.Equal(0, Ctl<ComboBox>(form, "comboBox_ALARM_UNDERVOLTAGE").SelectedIndex);
                Assert.Equal(55m, Ctl<NumericUpDown>(form, "num51_REG_TEPA").Value);
                var stage1 = Ctl<FCR.Stage>(form, "stage1");
                Assert.Equal(5m, stage1.numericUpDown_STAGE_DISCHARGE.Value);
                Assert.Equal(2500m, stage1.numericUpDown_STAGE_OFFCOUNT.Value);
                Assert.Equal(2, stage1.GetStage_STATUS());
                Assert.Equal(1, Ctl<FCR.Stage>(form, "stage2").GetStage_STATUS());
            }
        }

        // The write sends the edited settings in the register map of the firmware, resets the
        // device last, and hands the logging settings to the main window.
        [Fact]
        public void WriteSendsTheSettingsResetsAndSavesTheLogging()
        {
            var dev = V891(0);
            var storage = new ClassDeviceStorageParam { TypeStorage = TYPE_STORAGE.SQL, UploadInterval = TimeSpan.FromMinutes(5), SQLvalues = new byte[] { 0x02 } };
            using (var form = Open(dev, storage))
            {
                ClassDeviceStorageParam saved = null;
                // Subscribed before the write, so the logging settings it hands over are caught.
                form.OnSaveStorageConfig += (s, e) => saved = e;
                Ctl<NumericUpDown>(form, "num_REG_COS1").Value = 0.93m;

                // The private menu handler is called by name, and its dialogs are answered so that
                // no modal window holds the test.
                AnswerDialogs(0, () => Call(form, "executeMenu_writeConfigure"));

                // 0.93 goes out as the whole number 93 in four big-endian bytes through function
                // 0x42, at 200 in the V891 map rather than at 300 as in V640.
                Assert.Equal(new byte[] { 0, 0, 0, 93 }, dev.Written(0x42, 200));
                // Settings that were not edited are written too: the 25 read from 334 goes back
                // unchanged.
                Assert.Equal(new byte[] { 0, 0, 0, 25 }, dev.Written(0x42, 334));
                Assert.Equal(new byte[] { 0, 0, 0, 1 }, dev.Written(0x42, 420));
                // The function code and address of the very last write are compared as one pair.
                // This pins the reset at function 0x44, address 0, after all the settings.
                Assert.Equal(Tuple.Create((byte)0x44, (ushort)0), Tuple.Create(dev.Writes[dev.Writes.Count - 1].Item1, dev.Writes[dev.Writes.Count - 1].Item2));
                Assert.NotNull(saved);
                Assert.Equal(TYPE_STORAGE.SQL, saved.TypeStorage);
                Assert.Equal(new byte[] { 0x02 }, saved.SQLvalues);
            }
        }

        [Fact]
        public void ExportThenImportGivesTheSameConfiguration()
        {
            using (var form = Open(V640()))
            {
                var file = new MemoryStream();
                // The export writes into the stream; the two edits after it are what the import
                // has to undo.
                Call(form, "exportConfiguration", file);
                Ctl<NumericUpDown>(form, "num_REG_COS1").Value = 0.5m;
                Ctl<NumericUpDown>(form, "num_REG_UL").Value = 123;

                // The stream is left at its end by the export, so it is rewound before the import
                // reads it.
                file.Position = 0;
                Call(form, "importConfiguration", file);

                Assert.Equal(0.95m, Math.Round(Ctl<NumericUpDown>(form, "num_REG_COS1").Value, 2));
                Assert.Equal(200m, Ctl<NumericUpDown>(form, "num_REG_UL").Value);
            }
        }

        // A device with a code opens locked; its code or the master key unlocks it.
        [Theory]
        [InlineData(4321, true)]
        [InlineData(6570, true)]
        [InlineData(1111, false)]
        public void UnlockNeedsTheDeviceCodeOrTheMasterKey(int entered, bool unlocked)
        {
            using (var form = Open(V891(4321)))
            {
                // With a device code of 4321 the form opens with writing disabled.
                Assert.False(Ctl<ToolStripButton>(form, "toolStripButton_WRITECONFIG").Enabled);

                var messages = AnswerDialogs(entered, () => Call(form, "toolStripButton_UNLOCK_Click", form, EventArgs.Empty));

                Assert.Equal(unlocked, Ctl<ToolStripButton>(form, "toolStripButton_WRITECONFIG").Enabled);
                // A wrong entry leaves writing disabled and one message; a right entry shows no
                // message.
                Assert.Equal(unlocked ? 0 : 1, messages.Count);
            }
        }

        // A block the device does not answer leaves the screen disabled, with a message.
        [Fact]
        public void UnansweredBlockDisablesTheScreen()
        {
            var dev = V640();
            // The read that covers register 348 gets no answer from the device.
            dev.FailAt = 348;
            FCR.FormConfigure form = null;
            // form is assigned inside the lambda because the error message comes while Open shows
            // the form, so Open itself has to run under AnswerDialogs.
            var messages = AnswerDialogs(0, () => form = Open(dev));
            using (form)
            {
                Assert.Single(messages);
                // The whole tab control is disabled along with the write button, not just single
                // fields.
                Assert.False(Ctl<TabControl>(form, "tabControlConfig").Enabled);
                Assert.False(Ctl<ToolStripButton>(form, "toolStripButton_WRITECONFIG").Enabled);
            }
        }
    }
}
