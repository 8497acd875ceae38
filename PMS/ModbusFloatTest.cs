using System;
using System.Linq;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Test of a device's registers through the server: reads the registers from an address with
    /// a Modbus function and shows them as big-endian floats, two registers each.
    /// </summary>
    public partial class ModbusFloatTest : Form
    {
        private readonly AbstractRemoteServer _srv;

        public ModbusFloatTest(AbstractRemoteServer srv)
        {
            InitializeComponent();
            _srv = srv;
            foreach (PMSdsServer.DataTableDevicesRow row in srv.DSserver.DataTableDevices)
                comboBoxDevice.Items.Add(row.GUID);
            if (comboBoxDevice.Items.Count > 0)
                comboBoxDevice.SelectedIndex = 0;
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            listBoxValues.Items.Clear();
            try
            {
                byte[] data = _srv.RemoteExecuteCommands((string)comboBoxDevice.SelectedItem, (byte)numericUpDownFunction.Value,
                    (ushort)numericUpDownAddress.Value, (ushort)(numericUpDownCount.Value * 2));
                // The reply frame: address, function, byte count, then the registers.
                for (int i = 3; i + 4 <= data.Length; i += 4)
                {
                    float value = BitConverter.ToSingle(Enumerable.Reverse(data.Skip(i).Take(4)).ToArray(), 0);
                    listBoxValues.Items.Add((numericUpDownAddress.Value + (i - 3) / 2) + ": " + value);
                }
            }
            catch (Exception ex)
            {
                listBoxValues.Items.Add(ex.Message);
            }
        }
    }
}
