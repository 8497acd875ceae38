/*
 * Reads a PLA404 device's configuration packet when the form loads, splits it into named byte
 * fields in dictConf, and shows or hides controls according to the firmware and hardware versions.
 * Load first fetches DevVersion and the packet, keeps the header aside, cuts the six leading
 * fields and derives HwVersion from one of them. It then declares the remaining fields in packet
 * order, with sizes chosen per version so that later offsets stay fixed, calls readConfigure and
 * starts the PC clock. Saving runs through a BackgroundWorker: DoWork sends a byte buffer to the
 * service off the UI thread, and the completed handler reports the result, refreshes profiles,
 * closes the wait dialog and, after a profile save, asks for a USB reconnect. A save depends on
 * DevVersion, which Load sets.
 */
using System.Linq;
using PMS;
using PLA404Enum = PMS.PLA404Enum;

namespace PLA404
{
    public partial class FormConfigure : PMS.ClassDeviceConfig
    {
        /// <summary>
        /// Load overwrites this array in place with the leading HEADER_LENGHT bytes of the packet,
        /// so it holds the header from the latest Load; its length never changes after
        /// construction.
        /// </summary>
        private byte[] header = new byte[HEADER_LENGHT];

        private System.Data.DataSet dsNTP = new System.Data.DataSet();

        /// <summary>
        /// These hold the address last reported by each recipient control's verified-email event.
        /// </summary>
        private string _verifiedEmail1 = string.Empty;
        private string _verifiedEmail2 = string.Empty;
        private string _verifiedEmail3 = string.Empty;
        private string _verifiedEmail4 = string.Empty;

        private ProfileState _profileState = ProfileState.UNKNOWN_STATE;

        /// <summary>
        /// These are four-part so they compare against HwVersion, which is built from all four
        /// hardware bytes.
        /// </summary>
        private readonly System.Version _version10 = new System.Version(0, 0, 1, 0);
        private readonly System.Version _version15 = new System.Version(0, 0, 1, 5);

        /// <summary>
        /// These three-part firmware thresholds are compared with DevVersion.Version part by part
        /// as numbers, so 1.0.9 is below 1.0.10 even though it sorts after it as text, and 1.0.35
        /// itself counts as at least 1.0.35.
        /// </summary>
        private readonly System.Version _fwVersion1_0_10 = new System.Version(1, 0, 10);
        private readonly System.Version _fwVersion1_0_11 = new System.Version(1, 0, 11);
        private readonly System.Version _fwVersion1_0_20 = new System.Version(1, 0, 20);
        private readonly System.Version _fwVersion1_0_30 = new System.Version(1, 0, 30);
        private readonly System.Version _fwVersion1_0_35 = new System.Version(1, 0, 35);
        private readonly System.Version _fwVersion1_0_50 = new System.Version(1, 0, 50);
        private readonly System.Version _fwVersion1_1_1 = new System.Version(1, 1, 1);
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so the handler can write the label
        /// directly. At 400 ms the shown second lags the PC clock by less than half a second.
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer
        {
            Interval = 400
        };

        private System.ComponentModel.IContainer components = null;

        public FormConfigure()
        {
            // InitializeComponent runs first because the next line subscribes to
            // uc_splitterSelector1, which has to be assigned before an event can be attached to
            // it.
            InitializeComponent();

            this.uc_splitterSelector1.OnChangeValues += new uc_splitterSelector.OnChangeValuesHandler(this.uc_splitterSelector1_OnChangeValues);
            // The worker is created here so it exists before any save can be started.
            this._bgwWriteConfig = new System.ComponentModel.BackgroundWorker();
            // DoWork and RunWorkerCompleted are attached once, here, so every start of the worker
            // reuses the same pair of handlers; the buffer to send has to be passed as the
            // RunWorkerAsync argument, since DoWork reads it from e.Argument.
            this._bgwWriteConfig.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bgwWriteConfig_DoWork);
            this._bgwWriteConfig.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bgwWriteConfig_RunWorkerCompleted);
        }

        /// <summary>
        /// This runs on a worker thread, so it touches no controls and hands the outcome back only
        /// through e.Result.
        /// </summary>
        private void _bgwWriteConfig_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // A null argument passes the cast and goes to the service as it is, while an argument
            // of any other type throws here, and that exception reaches the completed handler
            // through e.Result.
            byte[] buf = (byte[])e.Argument;
            // The save is addressed by this form's Guid and by the serial number in DevVersion, so
            // Load must have set DevVersion before a save starts. The service's bool answer is the
            // only outcome passed back.
            bool ok = this._srv.Pla404SaveFtpConfiguration(this.Guid, this.DevVersion.SerialNumber, buf);
            e.Result = ok;
        }

        /// <summary>
        /// When the worker is started from the UI thread, this is raised there, which lets the
        /// status strip and message boxes below be updated directly.
        /// </summary>
        private void _bgwWriteConfig_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result rethrows any exception raised in DoWork, wrapped in a
                // TargetInvocationException.
                bool ok = (bool)e.Result;

                // ok is false when the save call returned normally but reported failure; that case
                // is shown with the disconnected text rather than as an exception.
                if (ok)
                {
                    // A new Font is built from the form's font on each completion, so the label's
                    // weight follows the latest outcome, and Refresh repaints the strip at once
                    // instead of at the next paint.
                    this.toolStripStatusLabelConfigure.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                    this.toolStripStatusLabelConfigure.Text = this._res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGSAVED");
                    this.statusStripConfigure.Refresh();
                }
                else
                {
                    // The failure text is shown in bold and also in a message box. Success uses
                    // regular weight and no box.
                    this.toolStripStatusLabelConfigure.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    this.toolStripStatusLabelConfigure.Text = this._res.GetString("PLA33_FormConfigure_DISCONNECTED");
                    this.statusStripConfigure.Refresh();

                    // The box is modal, so the profile refresh below waits until the user closes
                    // it.
                    System.Windows.Forms.MessageBox.Show(this._res.GetString("PLA33_FormConfigure_DISCONNECTED"), this._res.GetString("APP_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // Profiles and their state are refreshed after every save attempt, successful or
                // not.
                this.FillExistingProfiles();
                this.SetProfileState();
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                // An ArgumentOutOfRangeException raised while updating the status or refreshing
                // the profiles is shown as a warning with an empty caption.
                System.Windows.Forms.MessageBox.Show(ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // When the save itself threw, the wrapper's inner exception carries the message
                // that is shown, and the outer message is used only if no inner exception is set.
                // In this case the profile refresh above is skipped, because reading e.Result
                // throws before it is reached.
                System.Windows.Forms.MessageBox.Show(ex.InnerException != null ? ex.InnerException.Message : ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            // This step and the cursor reset sit after the try, so they also run after the catch
            // has shown its warning.
            this._waitDlg.ShouldCloseNow = true;

            this.Cursor = System.Windows.Forms.Cursors.Default;

            // After a profile save the user is asked to reconnect USB, whatever the result.
            if (this._settingProfile)
            {
                // This handler reads _settingProfile without resetting it.
                this.ShowReconnectUSB();
            }
        }

        #region "Form"

        /// <summary>
        /// Builds the whole configuration page from one packet read: the version and packet come
        /// first, then the field map, control visibility, value reading and finally the clock. A
        /// missing or short packet ends the method before any of this.
        /// </summary>
        private void FormConfigurePLA404_Load(object sender, System.EventArgs e)
        {
            // This fills _configurationPacket by ref, and everything below parses that buffer, so
            // it must run first.
            this.DevVersion = HWVersion.GetDeviceVersion(this._srv, this._guid, this._deviceType, ref this._configurationPacket);

            // Everything below runs only for packets of at least 2000 bytes. A missing or shorter
            // packet leaves the page empty, with no fields, no wait cursor and no clock.
            if (this._configurationPacket == null || this._configurationPacket.Length < 2000)
                return;

            // Each Debug box is modal and halts Load until it is dismissed, so these checkpoints
            // also show how far loading has got.
            if (this.Debug)
                System.Windows.Forms.MessageBox.Show("PLA404 (" + this._guid + ") - FormConfigurePLA404_Load " + this.DevVersion.ToString(), "DEBUG", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // A major version of zero leaves IsConnected as it was.
            if (this.DevVersion.Major > 0) this.IsConnected = true;
            // The wait cursor stays on until the matching call after readConfigure, so it covers
            // the whole parse.
            PMSInvoke.InvokeSetWaitCursor(this, System.Windows.Forms.Cursors.WaitCursor);

            // The dictionary is recreated on every Load, and each key may be added only once per
            // run, because Dictionary.Add throws ArgumentException on a duplicate key.
            this.dictConf = new System.Collections.Generic.Dictionary<string, byte[]>();
            // Within m these six fields start at offsets 0, 4, 24, 64, 132 and 136, in the order
            // they are added here.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.BUILD_NUMBER.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.LOCATION.ToString(), new byte[20]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CON_COMMENT_1_LINE.ToString(), new byte[40]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CRC_STRUCT_DEVICE.ToString(), new byte[68]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_HW_VERSION.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED.ToString(), new byte[8]);

            // l is at least 2000 here because of the length check above.
            int l = this._configurationPacket.Length;

            // header keeps the first HEADER_LENGHT bytes, and m holds the rest indexed from zero,
            // so field offsets are counted from the end of the header.
            System.Array.Copy(this._configurationPacket, 0, this.header, 0, HEADER_LENGHT);

            byte[] m = new byte[l - HEADER_LENGHT];
            System.Array.Copy(this._configurationPacket, HEADER_LENGHT, m, 0, l - HEADER_LENGHT);

            // Only the six fields added so far are split here: 4 + 20 + 40 + 68 + 4 + 8 = 144
            // bytes after the header. The fields added further down are not cut by this loop.
            int next = 0;
            // Fields are cut from the packet in the order their keys come back from dictConf, so
            // this relies on Keys listing them in the order they were added. Adding a field
            // anywhere but its wire position shifts every offset after it.
            System.Collections.Generic.List<string> keys = this.dictConf.Keys.ToList<string>();
            foreach (string k in keys)
            {
                // The placeholder array added above supplies only the length; it is replaced by a
                // new array that holds the packet bytes.
                int len = this.dictConf[k].Length;
                byte[] b = new byte[len];

                // Array.Copy throws ArgumentException when the packet holds fewer than
                // HEADER_LENGHT + 144 bytes.
                System.Array.Copy(m, next, b, 0, len);
                // Each field gets its own new array, so later changes to a dictConf entry do not
                // write back into m or _configurationPacket.
                this.dictConf[k] = b;

                // next moves on only after the copy, so each field starts where the previous one
                // ended, with no gap between them.
                next += len;
            }

            // A copy is reversed so that the CONFIG_HW_VERSION bytes kept in dictConf stay in
            // packet order.
            byte[] buf4 = new byte[dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_HW_VERSION.ToString()].Length];

            this.dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_HW_VERSION.ToString()].CopyTo(buf4, 0);
            System.Array.Reverse(buf4);
            this.HwVersion = new System.Version(buf4[3], buf4[2], buf4[1], buf4[0]);
            this.DevVersion.HwVersion = this.HwVersion.ToString(4);

            // At this point dictConf holds only the six cut fields, and HwVersion is already set;
            // i18n and fillListBox run in that state.
            this.i18n();

            this.fillListBox();

            // This uses the serial number from the version read at the start of Load.
            this._connectedAsWpd = Utilities.CheckIfUsbIsConnected(this.DevVersion.SerialNumber);

            if (this.Debug)
                System.Windows.Forms.MessageBox.Show("PLA404 (" + this._guid + ") - this.fillListBox()", "DEBUG", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // The tab caption joins the device version text with DeviceLocate.
            this.TabText = this.DevVersion.ToString() + ": " + this.DeviceLocate;
            // ToString(3) shows three parts, such as 1.0.35, and throws ArgumentException if the
            // version has fewer than three components.
            this.label_SW_VERSION.Text = this.DevVersion.Version.ToString(3);
            // This is the same serial number used for the USB check above, shown as ASCII text.
            this.labelSn.Text = Utilities.GetSerialNumberAsAsciiString(this.DevVersion.SerialNumber);

            // value selector
            this.uc_ValuePLA404selector.FillValuesTree((this.DevVersion.Version >= this._fwVersion1_0_50));

            if (this.Debug)
                System.Windows.Forms.MessageBox.Show("PLA404 (" + this._guid + ") - this.uc_ValuePLA404selector.FillValuesTree()", "DEBUG", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // Nothing in Load copies packet bytes into the entries added from here on; each is a
            // zero-filled array of the given size when readConfigure is called.
            // CONFIG_TYPE_OF_CONNECTION and GEAR take 12 bytes and the thirteen 4-byte fields
            // after them take 52, so this run covers 64 bytes.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TYPE_OF_CONNECTION.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.GEAR.ToString(), new byte[8]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_PRIMARY.ToString(), new byte[4]);

            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_SECUNDARY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSFORMER_RATIO.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.DURATION_INTERRUPTION.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_FREQUENCY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TYPE_OF_AVERAGE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_AVERAGE_TIME_INTERVAL.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TYPE_OF_FLICKER.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_VOLTAGE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_CURRENT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ENERGY_INTERVAL.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_PRIMARY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_SECUNDARY.ToString(), new byte[4]);
            // Both branches take 68 bytes (4 + 64, or 68 alone), so every offset after
            // EN50160_STANDARD is the same for all firmware versions.
            if (this.DevVersion.Version >= this._fwVersion1_0_35)
            {
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RCP_WITHCLAMPS.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.EN50160_STANDARD.ToString(), new byte[64]);
            }
            else
            {
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.EN50160_STANDARD.ToString(), new byte[68]);
                // Older firmware has no setting for Rogowski coils versus clamps, so the label and
                // its combo box are hidden together; newer firmware keeps the designer's
                // visibility.
                this.labelRogowskiVsClamps.Visible = false;
                this.comboBoxRogowskiVsClamps.Visible = false;
            }
            // These five 144-byte blocks take 720 bytes together.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_THD_I_TOTAL.ToString(), new byte[144]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_SCV.ToString(), new byte[144]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_TDD.ToString(), new byte[144]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_VOLTAGE.ToString(), new byte[144]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_CURRENT.ToString(), new byte[144]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.VOLT_CLASS.ToString(), new byte[44]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.STATION_ID.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.ARM.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.OUTPUT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_GMT_TIME.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_DAYLIGHT_OFFSET.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_DAYLIGHT_END.ToString(), new byte[20]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_DAYLIGHT_START.ToString(), new byte[20]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NTP.ToString(), new byte[80]);
            // The Ethernet, HTTP, Modbus, FTP and SNTP fields follow one another in this order;
            // the MAC address and the HTTP and FTP identifiers and passwords take 8 bytes each,
            // and all the others take 4.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_ACTIVE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_IPADDRESS.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_NETWORK_MASK.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_IPGATEWAY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_MACADDRESS.ToString(), new byte[8]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ID.ToString(), new byte[8]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PWD.ToString(), new byte[8]);

            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ENABLED.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PORT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_ENABLED.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_PORT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_ID.ToString(), new byte[8]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_PWD.ToString(), new byte[8]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_ENABLED.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_PORT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP1.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP2.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP3.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP4.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_EXT_IP.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.UPLOAD_2HOURS.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.UPLOAD_DAILY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_CHANNEL.ToString(), new byte[4]);
            // This field is sized by HEADER_LENGHT, so changing that constant moves every field
            // after it. The same holds for NOT_USED_3_10_7 and NOT_USED_3_10_8.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_SSID.ToString(), new byte[HEADER_LENGHT]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_SECURITY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_DHCP_VALIDITY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_DHCP_NUMBER_OF_IPS.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_WEP.ToString(), new byte[28]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_DHCP_ENABLED.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.REDIALFREQ.ToString(), new byte[36]);
            if (this.HwVersion < this._version15)
            {
                this.groupBoxWifi.Visible = false;
                this.groupBoxDhcp.Visible = (this.DevVersion.Version >= this._fwVersion1_1_1);
            }
            else
            {
                this.groupBoxWifi.Visible = true;
                this.groupBoxDhcp.Visible = false;
            }
            // OUT version
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.OUTVER.ToString(), new byte[96]);
            // These eight transient fields are the same for every firmware; only the block after
            // them changes with the version.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_CONFIG_WRITE_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CONFIG_WRITE_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_PRE_TRIGGER_TIME.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_POST_TRIGGER_TIME.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DELAY.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_INCREASE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_THRESHOLD.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_THRESHOLD.ToString(), new byte[4]);

            // Both branches take 80 bytes (80, or five 4-byte fields plus 60), which keeps
            // CONFIG_EVENTS_REFERENCE at a fixed offset.
            if (this.DevVersion.Version < this._fwVersion1_0_20)
            {
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.RIPPLE.ToString(), new byte[80]);
                // Firmware before 1.0.20 has no current-transient settings, so that group is
                // hidden.
                this.groupBoxCurrentTransient.Visible = false;
                // The 136-pixel upward shift is applied only in this branch. Newer firmware keeps
                // the designer position.
                this.pictureBox3.Location = new System.Drawing.Point(this.pictureBox3.Location.X, this.pictureBox3.Location.Y - 136);
            }
            else
            {
                // Five 4-byte current-transient fields come before a RIPPLE block shortened to 60
                // bytes.
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_STATE.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_STATE.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_THRESHOLD.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_THRESHOLD.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_CURRENT_INCREASE.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.RIPPLE.ToString(), new byte[60]);
            }
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_REFERENCE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_PRE_TRIGGER_TIME.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_POST_TRIGGER_TIME.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_THRESHOLD.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_HYSTERESE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_THRESHOLD.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_HYSTERESE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_THRESHOLD.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_HYSTERESE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_THRESHOLD.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_HYSTERESE.ToString(), new byte[4]);

            // Every branch fills 80 bytes: 80 before 1.0.11, 4 + 76 up to 1.1.1, and 4 + 8 + 68
            // from 1.1.1 on.
            if (this.DevVersion.Version < this._fwVersion1_0_11)
            {
                // Before 1.0.11 all 80 bytes are reserved, and both the current-events checkbox
                // and the stop-profile button are hidden.
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_10.ToString(), new byte[80]);
                this.checkBoxAllowCurrentEvents.Visible = false;
                this.buttonStopProfile.Visible = false;
            }
            else
            {
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ALLOW_CURRENT_EVENTS.ToString(), new byte[4]);
                this.checkBoxAllowCurrentEvents.Visible = true;
                this.buttonStopProfile.Visible = true;

                // Sinusoidal saving needs firmware 1.1.1; below that version the 76 reserved bytes
                // follow the 4-byte flag directly.
                if (this.DevVersion.Version < this._fwVersion1_1_1)
                {
                    this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_10.ToString(), new byte[76]);
                }
                else
                {
                    this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_SAVE_SINUSOIDAL.ToString(), new byte[8]);
                    this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_10.ToString(), new byte[68]);

                    // The four sine-wave checkboxes are made visible only in this branch; for
                    // older firmware they keep the visibility the designer gave them.
                    this.checkBoxSaveSineWaveSwell.Visible = true;
                    this.checkBoxSaveSineWaveDip.Visible = true;
                    this.checkBoxSaveSineWaveInt.Visible = true;
                    this.checkBoxSaveSineWaveImax.Visible = true;
                }
            }

            // The RVC threshold and hysteresis have the same size and offset for all firmware.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RVC_THRESHOLD.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RVC_HYSTERESE.ToString(), new byte[4]);

            // The 4 bytes dropped here from 1.0.20 on are balanced by the next block. Before
            // 1.0.20 the two blocks take 20 + 4 + 20 = 44 bytes, and from 1.0.20 they take 16 + 7
            // × 4 = 44, so NOT_USED_3_10_6 starts at the same offset either way.
            if (this.DevVersion.Version < this._fwVersion1_0_20)
            {
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.SHORT_INTERRUPT_INFINIT.ToString(), new byte[20]);
            }
            else
            {
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.SHORT_INTERRUPT_INFINIT.ToString(), new byte[16]);
            }

            // This second check of 1.0.20 places the ripple-control fields right after
            // SHORT_INTERRUPT_INFINIT, in packet order.
            if (this.DevVersion.Version < this._fwVersion1_0_20)
            {
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_THRESHOLD.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_9.ToString(), new byte[20]);

                // The ripple-control analysis group is hidden along with the shorter field set
                // used before 1.0.20.
                this.groupBoxRippleControlAnalyze.Visible = false;
            }
            else
            {
                // CONFIG_RIPPLE_CONTROL_THRESHOLD and CONFIG_RIPPLE_CONTROL_TRESHOLD are separate
                // keys, so adding both raises no duplicate-key error.
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_HEADER_TOLERANCE.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_THRESHOLD.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_AVAILABLE.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_FREQUENCY.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_TRESHOLD.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_LOGIC1_TOLERANCE.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_PHASE.ToString(), new byte[4]);
            }

            // From here to the profile block at the end, no field size depends on a version check.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_10_6.ToString(), new byte[88]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_HEAD_PART_PERCENT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_RECORD_PART_PERCENT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_HEAD_PART_PERCENT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_RECORD_PART_PERCENT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_SAVED_VALUE_PART_PERCENT.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_SCRATCHPAD_CONFIG.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.RESET_ON_UPLOAD_FINISHED.ToString(), new byte[80]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_10_7.ToString(), new byte[HEADER_LENGHT]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_10_8.ToString(), new byte[HEADER_LENGHT]);
            // The six alarm blocks of 40 bytes take 240 bytes, and eight 4-byte email state flags
            // follow them.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ALARM.ToString(), new byte[40]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_2.ToString(), new byte[40]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_3.ToString(), new byte[40]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_4.ToString(), new byte[40]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_5.ToString(), new byte[40]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_6.ToString(), new byte[40]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RCV_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_INT_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_IMAX_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_DIP_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SWELL_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_DIFF_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_ABS_STATE.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_ALARM_STATE.ToString(), new byte[4]);
            // The sender, the four receivers and the SMTP address, user name and password take a
            // fixed 60 bytes each, 480 bytes in all.
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_SENDER.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER1.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER2.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER3.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER4.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_ADDRESS.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_USERNAME.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_PASSWORD.ToString(), new byte[60]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SEND_INTERVAL.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_14.ToString(), new byte[4]);
            this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_15.ToString(), new byte[72]);
            // The email handlers are attached only for full packets.
            this.emailRecipientSettings1.OnVerifiedEmailChanged += new EmailRecipientSettings.VerifiedEmailChangedHandler(this.EmailRecipientsSettings1VerifiedEmailChanged);
            this.emailRecipientSettings2.OnVerifiedEmailChanged += new EmailRecipientSettings.VerifiedEmailChangedHandler(this.EmailRecipientsSettings2VerifiedEmailChanged);
            this.emailRecipientSettings3.OnVerifiedEmailChanged += new EmailRecipientSettings.VerifiedEmailChangedHandler(this.EmailRecipientsSettings3VerifiedEmailChanged);
            this.emailRecipientSettings4.OnVerifiedEmailChanged += new EmailRecipientSettings.VerifiedEmailChangedHandler(this.EmailRecipientsSettings4VerifiedEmailChanged);

            // Milliseconds and the profiles tab are offered only from firmware 1.0.10.
            this.uc_ValuePLA404selector.IsMsecShown = (this.DevVersion.Version >= this._fwVersion1_0_10);

            // Both branches take 940 bytes (896 + 44, or 16 + 4 + 4 + 916).
            if (this.DevVersion.Version < this._fwVersion1_0_10)
            {
                // Before 1.0.10 the profiles tab page is taken out of the tab control rather than
                // hidden, and its 940 bytes are declared as a single reserved field.
                this.tabControlConfig.TabPages.Remove(this.tabPage_Profiles);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_16.ToString(), new byte[896 + 44]);
            }
            else
            {
                // The profile block is a 16-byte name, 4-byte start and end values, and 916
                // reserved bytes.
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_PROFILE_NAME.ToString(), new byte[16]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_PROFILE_START.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.CONFIG_PROFILE_END.ToString(), new byte[4]);
                this.dictConf.Add(PLA404Enum.ENUM_CONFIG.NOT_USED_3_19.ToString(), new byte[916]);
            }

            // readConfigure is called once the map is complete. Which keys exist depends on the
            // branches above: CONFIG_SAVE_SINUSOIDAL, for example, is present only from firmware
            // 1.1.1, and CONFIG_PROFILE_NAME only from 1.0.10.
            this.readConfigure();

            if (this.Debug)
                System.Windows.Forms.MessageBox.Show("PLA404 (" + this._guid + ") - this.readConfigure()", "DEBUG", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // DevVersion is passed to the service after its HwVersion was stored, so the update
            // includes the four-part hardware version.
            this.Srv.PlaUpdateFirmwareVersion(this.DevVersion);

            // Clearing the wait cursor here ends the busy state. The clock handler attached next
            // is wired only on this full-packet path, so a short packet leaves the timer disabled
            // and without a handler.
            PMSInvoke.InvokeSetWaitCursor(this, System.Windows.Forms.Cursors.Default);

            // initialize clock
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // The clock starts only after the full packet has been parsed.
            this._timer.Enabled = true;
        }

        /// <summary>
        /// ReadDeviceInfoFile is called with no check of the packet or of DevVersion.
        /// </summary>
        private void FormConfigure_Shown(object sender, System.EventArgs e)
        {
            this.ReadDeviceInfoFile();
        }

        /// <summary>
        /// Each tick rebuilds the whole label text, with the localized TimePC string from Res in
        /// front of the time.
        /// </summary>
        private void _timer_Tick(object sender, System.EventArgs e)
        {
            // The time is formatted with the current culture.
            this.labelTimePC.Text = this.Res.GetString("TimePC") + " " + System.DateTime.Now.ToString();
        }
        #endregion
    }
}
