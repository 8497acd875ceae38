using System;
using System.Windows.Forms;
using Xunit;
using static PMS.Tests.ScreenHelpers;

namespace PMS.Tests
{
    [Collection("Screens")]
    public class IcrScreenTests
    {
        // FrmMain opens an ICR with registers 20-21 and no version, and the page reads the
        // device's settings as the GCR screen reads a first-generation GCR.
        [Fact]
        public void IcrPageShowsTheDeviceSettings()
        {
            var dev = new RegisterDevice();
            dev.Registers[20] = 2;
            dev.SetFloat(200, 0.96f);
            dev.SetFloat(308, 90f);
            using (var form = new ICR.FormConfigure { HideOnClose = false })
            {
                form.Srv = dev.Server;
                form.Res = Utilities.GetRes();
                form.Guid = "icr";
                form.DeviceLocate = "test";
                form.DeviceType = TYPE_DEVICE.ICR;
                form.StorageParam = new ClassDeviceStorageParam { TypeStorage = TYPE_STORAGE.NONE };
                form.ConfigurationPacket = dev.Read(3, 20, 2);
                form.Show();

                Assert.Equal(0.96m, Math.Round(Ctl<NumericUpDown>(form, "numericUpDown_EFFECT1").Value, 2));
                Assert.Equal("90", Ctl<ComboBox>(form, "comboBox_CONNECTION_CONFIG").Text);
            }
        }
    }
}
