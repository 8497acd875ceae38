using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PMS;

namespace PLA33
{
    /// <summary>
    /// Configuration page of a PLA33.
    ///
    /// The device answers the configuration read (function 0x41 at address 1, FrmMain asks for
    /// 100) with [address, 0x41, byte count, block…] and takes the block back with function 0x42
    /// at address 1. The block of the first generation (firmware 1.0 and 2.x) is 100 bytes; later
    /// firmware (1.1 and up, 3.x and up) answers a longer block, whose first 100 bytes are the
    /// same. Values of more than one byte are sent most significant byte first.
    ///
    ///  byte  size  value
    ///    0     1   firmware major (read only)
    ///    1     1   firmware minor (read only)
    ///    2     1   hardware, a TYPE_HW number (read only)
    ///    3     1   connection: 0 = star (4 wires), 1 = delta (3 wires)
    ///    4     2   current transformer primary [A]
    ///    6     2   current transformer secondary [A]
    ///    8     2   voltage transformer primary [V]
    ///   10     2   voltage transformer secondary [V]
    ///   12     1   nominal frequency [Hz]: 50 or 60
    ///   13     1   averaging time [min]
    ///   14     4   flash save interval [s]      } set by the flash recording
    ///   18     8   mask of the measured values  } (Pla33CreateFlashNewMeasurement),
    ///              stored to flash (CP_MASK_MEASUREMENT_VALUE)  } not on this page
    ///   26   ...   the rest of the block
    ///
    /// The page shows bytes 3 to 13; every other byte is written back as it was read (or
    /// imported), so writing what was read gives the same block.
    /// </summary>
    public partial class FormConfigure
    {
        private BackgroundWorker _bgwWriteConfig = null;
        private PleaseWaitServerDlg _waitDlg;

        /// <summary>
        /// The last block read or imported; the bytes this page does not show are taken from it.
        /// </summary>
        private byte[] _packet = new byte[0];

        /// <summary>
        /// Texts of the units (set by FrmMain).
        /// </summary>
        public MyResourceManager UnitResources { get; set; }

        public FormConfigure()
        {
            InitializeComponent();

            _bgwWriteConfig = new BackgroundWorker();
            _bgwWriteConfig.DoWork += _bgwWriteConfig_DoWork;
            _bgwWriteConfig.RunWorkerCompleted += _bgwWriteConfig_RunWorkerCompleted;
        }

        private void FormConfigure_Load(object sender, EventArgs e)
        {
            this.Text = _res.GetString("PLA33_FormConfigure_TEXT");
            toolStripButton_WRITECONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM1");
            toolStripButton_IMPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM2");
            toolStripButton_EXPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM3");
            tabPage_about.Text = _res.GetString("PLA33_FormConfigure_TEXT_TABABOUT");

            // The block follows the reply's address, function and byte count.
            byte[] packet = new byte[_configurationPacket[2]];
            Array.Copy(_configurationPacket, 3, packet, 0, packet.Length);

            this.DevVersion = new DeviceVersion(_guid, _deviceType, packet[0], packet[1], (TYPE_HW)packet[2]);
            if (this.Debug)
                MessageBox.Show("PLA33 (" + _guid + ") - FormConfigure_Load " + this.DevVersion, "DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
            labelVersion.Text = this.DevVersion.ToString();
            labelHardware.Text = this.DevVersion.HW.ToString();

            parseConfigurationPacket(packet);

            toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_CONNECTED");
            toolStripButton_WRITECONFIG.Enabled = true;

            this.dateTimePicker_PC.Value = DateTime.Now;
            this.dateTimePicker_DEVICE.Value = reloadDateTime();
            timerRefreshTime.Start();
        }

        /// <summary>
        /// Fills the page from a configuration block (layout above).
        /// </summary>
        private void parseConfigurationPacket(byte[] packet)
        {
            combo_TypeConnection.SelectedIndex = packet[3] < combo_TypeConnection.Items.Count ? packet[3] : -1;
            num_MeasurementCurrentTransformerPrimary.Value = GetUInt16(packet, 4);
            num_MeasurementCurrentTransformerSecundary.Value = GetUInt16(packet, 6);
            num_MeasurementVoltageTransformerPrimary.Value = GetUInt16(packet, 8);
            num_MeasurementVoltageTransformerSecundary.Value = GetUInt16(packet, 10);
            combo_MeasurementFrequency.SelectedIndex = combo_MeasurementFrequency.Items.IndexOf(packet[12].ToString());
            num_MeasurementTimeAverage.Value = packet[13];

            _packet = (byte[])packet.Clone();
        }

        /// <summary>
        /// The configuration block of the page, the inverse of parseConfigurationPacket. A combo
        /// with nothing selected keeps the byte that was read.
        /// </summary>
        private byte[] parseWritePacketConfigure()
        {
            byte[] packet = (byte[])_packet.Clone();

            if (combo_TypeConnection.SelectedIndex >= 0) packet[3] = (byte)combo_TypeConnection.SelectedIndex;
            SetUInt16(packet, 4, num_MeasurementCurrentTransformerPrimary.Value);
            SetUInt16(packet, 6, num_MeasurementCurrentTransformerSecundary.Value);
            SetUInt16(packet, 8, num_MeasurementVoltageTransformerPrimary.Value);
            SetUInt16(packet, 10, num_MeasurementVoltageTransformerSecundary.Value);
            if (combo_MeasurementFrequency.SelectedIndex >= 0) packet[12] = byte.Parse((string)combo_MeasurementFrequency.SelectedItem);
            packet[13] = (byte)num_MeasurementTimeAverage.Value;

            return packet;
        }

        private static ushort GetUInt16(byte[] packet, int index)
        {
            return Modbus.Utility.ModbusUtility.GetUInt16(packet[index + 1], packet[index]);
        }

        private static void SetUInt16(byte[] packet, int index, decimal value)
        {
            ushort v = (ushort)value;
            packet[index] = (byte)(v >> 8);
            packet[index + 1] = (byte)v;
        }

        /// <summary>
        /// The device's clock. When it cannot be read, the status strip says so and the picker
        /// keeps what it shows.
        /// </summary>
        private DateTime reloadDateTime()
        {
            try
            {
                return _srv.Pla33GetDeviceDateTime(_guid, DevVersion);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                toolStripStatusLabelConfigure.Font = new Font(this.Font, FontStyle.Bold);
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_DISCONNECTED");
                statusStripConfigure.Refresh();
                return dateTimePicker_DEVICE.Value;
            }
        }

        /// <summary>
        /// Writes the block (the argument) on the worker thread; the result is the device's reply.
        /// </summary>
        private void _bgwWriteConfig_DoWork(object sender, DoWorkEventArgs e)
        {
            byte[] packet = (byte[])e.Argument;
            e.Result = _srv.RemoteWriteExecuteCommands(_guid, 0x42, 1, packet, true, true);
        }

        /// <summary>
        /// The device echoes function 0x42 when it took the block; anything else, or a failed
        /// call, is shown as a lost connection. Then the wait dialog is closed.
        /// </summary>
        private void _bgwWriteConfig_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            byte[] reply = e.Error == null ? (byte[])e.Result : null;

            if (reply != null && reply.Length > 1 && reply[1] == 0x42)
            {
                toolStripStatusLabelConfigure.Font = new Font(this.Font, FontStyle.Regular);
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGSAVED");
                statusStripConfigure.Refresh();
            }
            else
            {
                toolStripStatusLabelConfigure.Font = new Font(this.Font, FontStyle.Bold);
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_DISCONNECTED");
                statusStripConfigure.Refresh();
                MessageBox.Show(_res.GetString("PLA33_FormConfigure_DISCONNECTED"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            _waitDlg.ShouldCloseNow = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A message of the server, shown in the status strip.
        /// </summary>
        public void MessageFromServer(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(MessageFromServer), msg);
                return;
            }
            toolStripStatusLabelConfigure.Text = msg;
        }

        /// <summary>
        /// An exception reported by the server, shown in a message box.
        /// </summary>
        public void OnServerException(byte exception, string msg)
        {
            MessageBox.Show(msg);
        }
    }
}
