/*
 * Reads a PLA34 device's version and raw configuration packet, strips the header, and slices the
 * first 144 payload bytes into named fields in dictConf, from which it derives the hardware
 * version. It then appends the remaining field names in a fixed order with their byte lengths,
 * choosing some lengths and which controls are shown from the firmware and hardware versions, and
 * only then calls readConfigure. Translation, list filling, the title and the labels are set
 * between the parsing and the layout building, and the PC clock timer is started last. The Shown
 * handler reads the device info file, and each timer tick refreshes the PC-time label.
 */
namespace PLA34
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using PMS;

    using ENUM_CONFIG = PMS.PLA34Enum.ENUM_CONFIG;

    public partial class FormConfigure : ClassDeviceConfig
    {
        #region FUNZIONI E METODI

        /// <summary>
        /// Load handler whose step order matters: dictConf must hold every field name and length
        /// before readConfigure runs. A short packet returns early, which skips all UI setup, the
        /// wait cursor and the timer.
        /// </summary>
        private void FormConfigurePLA34_Load(object sender, EventArgs e)
        {
            // Store the device version, to be recalled for the uc_Info updating
            this.DevVersion = HWVersion.GetDeviceVersion(_srv, _guid, _deviceType, ref _configurationPacket);

            // Start conversion to class from array
            if ((this._configurationPacket == null) || (this._configurationPacket.Length < 2000))
            {
                // The return comes before the wait cursor is set, so the cursor is never left in
                // the wait state. dictConf, HwVersion, the labels and the timer are left untouched
                // by this method.
                return;
            }

            // Start conversion to class from array
            dictConf = new Dictionary<string, byte[]>();
            // Entries start as zero-filled arrays that only carry a length, and the loop below
            // replaces each one with its payload slice. dictConf is rebuilt on each load, and each
            // name may be added only once per path, since a second Add of the same key throws
            // ArgumentException.
            dictConf.Add(ENUM_CONFIG.GeneratedConfigurationStruct.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.RemoteState.ToString(), new byte[20]);
            dictConf.Add(ENUM_CONFIG.Reserved3.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.Reserved0.ToString(), new byte[68]);
            dictConf.Add(ENUM_CONFIG.HARDWARE_VERSION.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved5.ToString(), new byte[8]);

            int confLength = _configurationPacket.Length;

            // header is filled in place, so it must already exist with at least HEADER_LENGHT
            // bytes. The rest of the packet becomes the payload cp, whose offsets count from zero
            // just after the header.
            Array.Copy(_configurationPacket, 0, header, 0, HEADER_LENGHT);
            // With the 2000-byte minimum, the payload holds at least 2000 - HEADER_LENGHT bytes.
            // That covers the 144 bytes read below as long as the header is no longer than 1856
            // bytes.
            byte[] cp = new byte[confLength - HEADER_LENGHT];

            Array.Copy(_configurationPacket, HEADER_LENGHT, cp, 0, confLength - HEADER_LENGHT);

            int offset = 0;
            // Keys is copied to a list first so the loop can overwrite values while it walks the
            // names.
            foreach (string s in dictConf.Keys.ToList())
            {
                // Each placeholder array only carries the field length. A field's offset is the
                // sum of the lengths added before it, so this relies on Keys yielding entries in
                // Add order. Here the six fields take 4+20+40+68+4+8 = 144 bytes, with
                // HARDWARE_VERSION at payload offset 132.
                var len = dictConf[s].Length;
                // If a slice ran past the payload's end, Array.Copy would throw ArgumentException
                // and end the load at this point.
                var ba = new byte[len];
                Array.Copy(cp, offset, ba, 0, len);
                dictConf[s] = ba;
                offset += len;
            }

            // ---------------------------------
            // Verifica versione hardware
            // ---------------------------------
            byte[] fwVer = new byte[dictConf[ENUM_CONFIG.HARDWARE_VERSION.ToString()].Length];
            // The field is copied before reversing, so the array stored in dictConf keeps its
            // original byte order.
            dictConf[ENUM_CONFIG.HARDWARE_VERSION.ToString()].CopyTo(fwVer, 0);
            Array.Reverse(fwVer);
            Int32 int32Value = BitConverter.ToInt32(fwVer, 0);

            // Versione hardware del dispositivo
            this.HwVersion = new Version(fwVer[3], fwVer[2], fwVer[1], fwVer[0]);

            // Si aggiorna la variabile interna e lo strumento...
            this.DevVersion.HwVersion = this.HwVersion.ToString(4);

            // Each Debug box is modal, so the load pauses at that step until the box is dismissed.
            if (this.Debug)
            {
                MessageBox.Show(
                    "PLA34 (" + this._guid + ") - FormConfigurePLA34_Load " + this.DevVersion,
                    "DEBUG",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            // Imposta stato IsConnected usato nella funzione di visualizzazione LED di stato apparecchiatura
            if (this.DevVersion.Major > 0)
            {
                // IsConnected is only ever set to true here. A Major of zero leaves it at whatever
                // value it already had.
                this.IsConnected = true;
            }

            // Start wait cursor
            PMSInvoke.InvokeSetWaitCursor(this, Cursors.WaitCursor);

            this.i18n();

            this.fillListBox();

            // Find is device is used by broadcast
            this._connectedAsWpd = Utilities.CheckIfUsbIsConnected(this.DevVersion.SerialNumber);

            if (this.Debug)
            {
                MessageBox.Show(
                    "PLA34 (" + this._guid + ") - this.fillListBox()",
                    "DEBUG",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            // Aggiorna il titolo della pagina con informazioni accessorio
            this.TabText = this.DevVersion + ": " + this.DeviceLocate;
            // ToString(3) shows major.minor.build, so this label drops the revision, while the
            // hardware version above keeps all four parts.
            this.label_SW_VERSION.Text = this.DevVersion.Version.ToString(3);
            this.labelSn.Text = Utilities.GetSerialNumberAsAsciiString(this.DevVersion.SerialNumber);

            // The flag tells FillValuesTree whether the firmware is 1.0.70 or newer.
            this.uc_ValuePLA34selector.FillValuesTree(this.DevVersion.Version >= this._fwVersion1_0_70);

            // Configurazione variabili
            if (this.Debug)
            {
                MessageBox.Show(
                    "PLA34 (" + this._guid + ") - this.uc_ValuePLA34selector.FillValuesTree()",
                    "DEBUG",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            // Add online informations
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_TYPE_CONNECTION.ToString(), new byte[4]);
            // From here on, entries only record names and lengths in order, and nothing in this
            // method copies payload bytes into them. This first block holds fourteen 4-byte
            // fields, 56 bytes in all.
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_PRIMARY.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_SECUNDARY.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_SECUNDARY.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_FREQUENCY.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_MEAN_TYPE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_MEAN_TIME.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_FLICKER.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_ENERGY_INTERVAL.ToString(), new byte[4]);

            // Both branches add 76 bytes, 4+4+68 against a single 76, so the running length, and
            // with it the position of every later field, is the same on each path. Only the split
            // of those bytes differs.
            if ((this.DevVersion.Version >= this._fwVersion1_0_20) && ((this.HwVersion == this._version20) || (this.HwVersion == this._version25)))
            {
                // In versioni dalla 1.0.20 e solo per versione compatta si aggiungono i parametri per Rogowski
                // Add online informations
                dictConf.Add(ENUM_CONFIG.MEASUREMENT_ROGOWSKI_PRIMARY.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.MEASUREMENT_ROGOWSKI_SECONDARY.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.IDMT_A60A.ToString(), new byte[68]);
            }
            else
            {
                // Unused as in HwVersion 1.0 or fwversion < 1.0.20
                dictConf.Add(ENUM_CONFIG.IDMT_A60A.ToString(), new byte[76]);
            }

            // Five arrays of 36 four-byte values, 144 bytes each and 720 in all.
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE_MEASURED.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT_MEASURED.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_Q_PHANTOM_3.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_PSF.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_THDF.ToString(), new byte[4 * 36]);

            // From DISPLAY_BACKLIGHT through DNS, the entries and their lengths are the same on
            // every version.
            dictConf.Add(ENUM_CONFIG.DISPLAY_BACKLIGHT.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SpareEep74.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SpareEep75.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableVoltageEvents.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.LogonAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.PrimaryAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SecondaryAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.NettimeAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.IncomingAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.OutgoingAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.WanAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DISPLAY_LANGUAGE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DISPLAY_TIME_FOR_SHOW_VALUE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DISPLAY_PASSWORD.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.NTP_UTC_OFFSET.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.NTP_DAYLIGHT_OFFSET.ToString(), new byte[4]);
            // END is added before START, so swapping these two lines would swap their positions in
            // the sequence.
            dictConf.Add(ENUM_CONFIG.NTP_DAYLIGHT_END.ToString(), new byte[20]);
            dictConf.Add(ENUM_CONFIG.NTP_DAYLIGHT_START.ToString(), new byte[20]);
            dictConf.Add(ENUM_CONFIG.Fase.ToString(), new byte[80]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_ACTIVE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_IP.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_MASK.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_GATE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_MAC.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_LOGIN.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_PASSWORD.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_WEB_SERVER.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_WEB_PORT.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_MODBUS.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_MODBUS_PORT.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_FTP_LOGIN.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_FTP_PASSWORD.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_FTP_SERVER.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_FTP_PORT.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.NTP_IP_SERVER_1.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.NTP_IP_SERVER_2.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.NTP_IP_SERVER_3.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.NTP_IP_SERVER_4.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_EXT_FTP_IP.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TCP_CONVERTER_ACTIVE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TCP_CONVERTER_TIMEOUT.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.PubSegment.ToString(), new byte[76]);
            dictConf.Add(ENUM_CONFIG.ETHERNET_DHCP_ACTIVE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DNS.ToString(), new byte[36]);

            // Disponibile valore DHCP solo per versioni 1.1.1 o superiori
            this.groupBoxDhcp.Visible = (this.DevVersion.Version >= this._fwVersion1_1_1);
            // The DHCP group is hidden below 1.1.1, yet ETHERNET_DHCP_ACTIVE is added on every
            // path, so the layout does not depend on that version here.
            dictConf.Add(ENUM_CONFIG.RS485_ID.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.RS485_BAUD_RATE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.RS485_PARITY.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.RS485_STOPBIT.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableLabelFilename.ToString(), new byte[80]);

            // These eight 4-byte TRANSIENT_ fields, 32 bytes, are present on every version. The
            // current-transient fields are added only from 1.0.40 on.
            dictConf.Add(ENUM_CONFIG.TRANSIENT_ABSOLUTE_YES_NO.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TRANSIENT_DIFFERENT_YES_NO.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TRANSIENT_PRE_TRIG.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TRANSIENT_POST_TRIG.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TRANSIENT_DELAY_TIME.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TRANSIENT_INCREASE_VALUE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_ABSOLUTE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_DIFFERENT.ToString(), new byte[4]);

            // Both branches add 80 bytes: either LabelFilename alone at 80, or five 4-byte
            // current-transient fields plus a 60-byte LabelFilename.
            if (this.DevVersion.Version < this._fwVersion1_0_40)
            {
                dictConf.Add(ENUM_CONFIG.LabelFilename.ToString(), new byte[80]);
                this.groupBoxCurrentTransient.Visible = false;
                // Hiding the current-transient group moves pictureBox3 up by 136 pixels (120 + 16)
                // to close the gap.
                this.pictureBox3.Location = new System.Drawing.Point(this.pictureBox3.Location.X, this.pictureBox3.Location.Y - 120 - 16);
            }
            else
            {
                // Add power indices partitionin variables
                dictConf.Add(ENUM_CONFIG.TRANSINET_CURRENT_ABSOLUTE_YES_NO.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.TRANSINET_CURRENT_DIFFERENT_YES_NO.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_ABSOLUTE.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_DIFFERENT.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.TRANSIENT_CURRENT_INCREASE_VALUE.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.LabelFilename.ToString(), new byte[60]);
            }

            // Eleven 4-byte EVENT_ fields, 44 bytes, are present on every version.
            dictConf.Add(ENUM_CONFIG.EVENT_REF_VALUE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_PRE_TRIG.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_POST_TRIG.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_OVER_VOLTAGE_TRESHOLD.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_OVER_VOLTAGE_HYSTERESE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_UNDER_VOLTAGE_TRESHOLD.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_UNDER_VOLTAGE_HYSTERESE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_INTERRUPT_TRESHOLD.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_INTERRUPT_HYSTERESE.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_CURRENT_OVER_TRESHOLD.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EVENT_CURRENT_OVER_HYSTERESE.ToString(), new byte[4]);

            // Every path adds 80 bytes here: 2*40 before 1.0.21, 4 + 2*38 up to 1.1.1, and 4 + 8 +
            // 2*34 from 1.1.1 on. NRTM_e_NRTM_i shrinks by the size of each field added before it.
            if (this.DevVersion.Version < this._fwVersion1_0_21)
            {
                dictConf.Add(ENUM_CONFIG.NRTM_e_NRTM_i.ToString(), new byte[2 * 40]);
                this.checkBoxAllowCurrentEvents.Visible = false;
                this.buttonStopProfile.Visible = false;
            }
            else
            {
                // Add stop capture Events
                dictConf.Add(ENUM_CONFIG.EVENT_CURRENT_MEASUREMENT_ENABLED.ToString(), new byte[4]);

                // Visible option in this release
                this.checkBoxAllowCurrentEvents.Visible = true;
                this.buttonStopProfile.Visible = true;

                if (this.DevVersion.Version < this._fwVersion1_1_1)
                {
                    dictConf.Add(ENUM_CONFIG.NRTM_e_NRTM_i.ToString(), new byte[2 * 38]);
                }
                else
                {
                    // Only from 1.1.1 on are the four save-sine-wave check boxes made visible. On
                    // older firmware, this method leaves them as they were.
                    dictConf.Add(ENUM_CONFIG.EVENT_SAVED_WAVE.ToString(), new byte[8]);
                    dictConf.Add(ENUM_CONFIG.NRTM_e_NRTM_i.ToString(), new byte[2 * 34]);
                    this.checkBoxSaveSineWaveSwell.Visible = true;
                    this.checkBoxSaveSineWaveDip.Visible = true;
                    this.checkBoxSaveSineWaveInt.Visible = true;
                    this.checkBoxSaveSineWaveImax.Visible = true;
                }
            }

            dictConf.Add(ENUM_CONFIG.RVC_MASS_INDICATOR_TRESHOLD.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.RVC_MASS_INDICATOR_HYSTERESE.ToString(), new byte[4]);

            // Symmetry and the ripple block below share one version test. Before 1.0.40 they take
            // 20 + 4 + 20 = 44 bytes, and from 1.0.40 on 16 + 7*4 = 44, so their combined length
            // matches even though each part differs.
            if (this.DevVersion.Version < this._fwVersion1_0_40)
            {
                dictConf.Add(ENUM_CONFIG.Symmetry.ToString(), new byte[20]);
            }
            else
            {
                dictConf.Add(ENUM_CONFIG.Symmetry.ToString(), new byte[16]);
            }

            if (this.DevVersion.Version < this._fwVersion1_0_40)
            {
                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_MASS_INDICATOR_TRESHOLD.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.NotUsed_7MANIn.ToString(), new byte[20]);
                groupBoxRippleControlAnalyze.Visible = false;
            }
            else
            {
                // In the newer layout, RIPPLE_CONTROL_MASS_INDICATOR_TRESHOLD moves from first to
                // second place, behind RIPPLE_CONTROL_HEADER_TOLERANCE.
                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_HEADER_TOLERANCE.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_MASS_INDICATOR_TRESHOLD.ToString(), new byte[4]);

                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_ANALYZE_YES_NO.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_FREQUENCY.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_THRESHOLD.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_LOGIC_1_TOLERANCE.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RIPPLE_CONTROL_PHASE.ToString(), new byte[4]);
            }

            // IO_1 and IO_2 take 44 bytes each. Six 4-byte SIZE_ fields and the 80-byte TypeVol
            // follow.
            dictConf.Add(ENUM_CONFIG.IO_1.ToString(), new byte[44]);
            dictConf.Add(ENUM_CONFIG.IO_2.ToString(), new byte[44]);
            dictConf.Add(ENUM_CONFIG.SIZE_1.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SIZE_2.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SIZE_3.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SIZE_4.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SIZE_5.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SIZE_6.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TypeVol.ToString(), new byte[80]);
            // ALARM_RELAY_1 and ALARM_RELAY_2 take their length from HEADER_LENGHT, so changing that constant
            // also moves every field after them.
            dictConf.Add(ENUM_CONFIG.ALARM_RELAY_1.ToString(), new byte[HEADER_LENGHT]);
            dictConf.Add(ENUM_CONFIG.ALARM_RELAY_2.ToString(), new byte[HEADER_LENGHT]);
            // Six 40-byte alarm entries, 240 bytes, close the part of the layout shared by all
            // versions before the email block.
            dictConf.Add(ENUM_CONFIG.ALARM_1_1.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.ALARM_2_1.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.ALARM_3_1.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.ALARM_4_1.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.ALARM_5_1.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.ALARM_6_1.ToString(), new byte[40]);

            // In modalità client broadcast (FW<1.0.10) la configurazione TCPServer non è disponibile
            if (this.DevVersion.Version < this._fwVersion1_0_10)
            {
                this.groupBoxTcpConverter.Visible = false;
                // Before 1.0.10 the email tab is removed and none of the email fields below are
                // added. The layout then runs from ALARM_6_1 straight into the profile block, 592
                // bytes shorter.
                this.tabControlConfig.TabPages.Remove(this.tabPage_email);
            }
            else
            {
                // Add verified email recipient event
                this.emailRecipientSettings1.OnVerifiedEmailChanged += this.EmailRecipientsSettings1VerifiedEmailChanged;
                // Each of the four recipient controls gets its own handler. They are attached only
                // when the email tab is kept, from 1.0.10 on.
                this.emailRecipientSettings2.OnVerifiedEmailChanged += this.EmailRecipientsSettings2VerifiedEmailChanged;
                this.emailRecipientSettings3.OnVerifiedEmailChanged += this.EmailRecipientsSettings3VerifiedEmailChanged;
                this.emailRecipientSettings4.OnVerifiedEmailChanged += this.EmailRecipientsSettings4VerifiedEmailChanged;

                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_RVC.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_INT.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_IMAX.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_DIP.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_SWELL.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_DIFF.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_ABS.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EMAIL_SEND_ON_ALARM.ToString(), new byte[4]);

                // Eight 60-byte text fields follow the eight 4-byte send flags.
                dictConf.Add(ENUM_CONFIG.EMAIL_FROM.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.EMAIL_TO_1.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.EMAIL_TO_2.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.EMAIL_TO_3.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.EMAIL_TO_4.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.SMTP_SERVER.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.SMTP_USERNAME.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.SMTP_PASSWORD.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.SEND_TIME_INTERVAL.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.flag_email_pla_temp_1.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.FilterOldbuffer.ToString(), new byte[72]);
            }

            // Only strumenti HW 1.0.10 and HW 1.0.20 FW<1.0.20
            if (this.DevVersion.Version < this._fwVersion1_0_20)
            {
                // Before 1.0.20, the transformer yes/no check boxes are shown and the Rogowski
                // inputs hidden. This matches the layout above, where Rogowski fields are never
                // added below 1.0.20.
                this.check_MeasurementVoltageTransformerYesNo.Visible = true;
                this.check_MeasurementCurrentTransformerYesNo.Visible = true;
                this.labelRogowskiPrimary.Visible = false;
                this.labelRogowskiSecondary.Visible = false;
                this.numericUpDownRogowskiPrimary.Visible = false;
                this.numericUpDownRogowskiSecondary.Visible = false;
            }
            else
            {
                // Only strumenti HW 1.0.20
                this.check_MeasurementVoltageTransformerYesNo.Visible = false;
                this.check_MeasurementCurrentTransformerYesNo.Visible = false;
                // From 1.0.20 on, the four transformer primary and secondary inputs are enabled
                // here, while the yes/no check boxes are hidden.
                this.num_MeasurementVoltageTransformerPrimary.Enabled = true;
                this.num_MeasurementVoltageTransformerSecundary.Enabled = true;
                this.num_MeasurementCurrentTransformerPrimary.Enabled = true;
                this.num_MeasurementCurrentTransformerSecundary.Enabled = true;
                // This is the same hardware test that added the Rogowski fields to dictConf.
                // Hardware other than _version20 or _version25 leaves the Rogowski controls'
                // visibility untouched here.
                if ((this.HwVersion == this._version20) || (this.HwVersion == this._version25))
                {
                    // Only HW 2.0
                    this.labelRogowskiPrimary.Visible = true;
                    this.labelRogowskiSecondary.Visible = true;
                    this.numericUpDownRogowskiPrimary.Visible = true;
                    this.numericUpDownRogowskiSecondary.Visible = true;
                }
            }

            // Milliseconds are shown in the value selector for firmware 1.0.30 and later.
            this.uc_ValuePLA34selector.IsMsecShown = this.DevVersion.Version >= this._fwVersion1_0_30;

            // Strumenti HW 1.0.10 o FW 1.0.20
            if ((this.DevVersion.Version < this._fwVersion1_0_30) || (this.HwVersion == this._version10))
            {
                // The profile tab is dropped below firmware 1.0.30 or on _version10 hardware. Both
                // branches add 940 bytes: one 940-byte works field, or 16 + 4 + 4 + 916 for the
                // profile name, start time, end time and profili_new.
                this.tabControlConfig.TabPages.Remove(this.tabPage_Profiles);

                // Unused
                dictConf.Add(ENUM_CONFIG.works.ToString(), new byte[940]);
            }
            else
            {
                // with new plug assumption
                dictConf.Add(ENUM_CONFIG.BARLIN_PROFILE_NAME.ToString(), new byte[16]);
                dictConf.Add(ENUM_CONFIG.BARLIN_PROFILE_STARTTIME.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.BARLIN_PROFILE_ENDTIME.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.profili_new.ToString(), new byte[916]);
            }

            // Leggi la configurazione del PLA
            this.readConfigure();

            if (this.Debug)
            {
                MessageBox.Show(
                    "PLA34 (" + this._guid + ") - this.readConfigure()",
                    "DEBUG",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            // Call function to update dbDevice table anr internal device version
            this.Srv.PlaUpdateFirmwareVersion(this.DevVersion);

            // End wait cursor
            PMSInvoke.InvokeSetWaitCursor(this, Cursors.Default);

            // Aggiorna label information UTC per segnalare orario PC
            this._timer.Tick += this._timer_Tick;

            // Abilita timer di aggiornamento
            this._timer.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Shown fires after Load has finished and the form is first displayed, so
        /// ReadDeviceInfoFile also runs when Load returned early on a short packet.
        /// </summary>
        private void FormConfigure_Shown(object sender, EventArgs e)
        {
            this.ReadDeviceInfoFile();
        }

        /// <summary>
        /// Runs on each tick once Load has enabled the timer. The label shows the TimePC resource
        /// string followed by DateTime.Now, which is the local PC time formatted with the current
        /// culture.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            // Aggiorno label clock ora PC
            this.labelTimePC.Text = this.Res.GetString("TimePC") + " " + DateTime.Now;
        }
    }
}
