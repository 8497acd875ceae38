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
        /// Builds the field layout of the configuration packet from the firmware and hardware
        /// version and adjusts the controls to match. It then reads the configuration, reports the
        /// firmware version and starts the PC clock.
        /// </summary>
        private void FormConfigurePLA34_Load(object sender, EventArgs e)
        {
            // Store the device version, to be recalled for the uc_Info updating
            this.DevVersion = HWVersion.GetDeviceVersion(_srv, _guid, _deviceType, ref _configurationPacket);

            // Start conversion to class from array
            if ((this._configurationPacket == null) || (this._configurationPacket.Length < 2000))
            {
                // A missing or short packet leaves the form unpopulated. DevVersion is already
                // set, but no fields, labels or clock timer are set up.
                return;
            }

            // Start conversion to class from array
            dictConf = new Dictionary<string, byte[]>();
            dictConf.Add(ENUM_CONFIG.GeneratedConfigurationStruct.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.RemoteState.ToString(), new byte[20]);
            dictConf.Add(ENUM_CONFIG.Reserved3.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.Reserved0.ToString(), new byte[68]);
            dictConf.Add(ENUM_CONFIG.HardwareVersion.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved5.ToString(), new byte[8]);

            int confLength = _configurationPacket.Length;

            // header receives the first HEADER_LENGHT bytes. cp holds the rest, and all field
            // offsets below count from its start.
            Array.Copy(_configurationPacket, 0, header, 0, HEADER_LENGHT);
            byte[] cp = new byte[confLength - HEADER_LENGHT];

            Array.Copy(_configurationPacket, HEADER_LENGHT, cp, 0, confLength - HEADER_LENGHT);

            int offset = 0;
            // Keys is copied with ToList because the loop writes dictConf[s]. Setting a value
            // through the indexer while enumerating the live Keys collection throws
            // InvalidOperationException on this framework.
            foreach (string s in dictConf.Keys.ToList())
            {
                // Each placeholder array only carries the field length. A field's offset is the
                // sum of the lengths added before it, so this relies on Keys yielding entries in
                // Add order. Here the six fields take 4+20+40+68+4+8 = 144 bytes, with
                // HardwareVersion at payload offset 132.
                var len = dictConf[s].Length;
                var ba = new byte[len];
                // Array.Copy throws ArgumentException if offset + len passes the end of cp. The
                // 2000-byte minimum above covers these 144 bytes as long as HEADER_LENGHT stays
                // below 1856.
                Array.Copy(cp, offset, ba, 0, len);
                dictConf[s] = ba;
                offset += len;
            }

            // ---------------------------------
            // Verifica versione hardware
            // ---------------------------------
            byte[] fwVer = new byte[dictConf[PLA44Enum.ENUM_CONFIG.HardwareVersion.ToString()].Length];
            dictConf[PLA44Enum.ENUM_CONFIG.HardwareVersion.ToString()].CopyTo(fwVer, 0);
            // Reversing and then reading indices 3 down to 0 restores the packet order. Packet
            // bytes 01 00 02 03 give Version 1.0.2.3.
            Array.Reverse(fwVer);
            Int32 int32Value = BitConverter.ToInt32(fwVer, 0);

            // Versione hardware del dispositivo
            this.HwVersion = new Version(fwVer[3], fwVer[2], fwVer[1], fwVer[0]);

            // Si aggiorna la variabile interna e lo strumento...
            this.DevVersion.HwVersion = this.HwVersion.ToString(4);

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
                // IsConnected is only ever set to true here, never cleared, so a device with Major
                // 0 keeps whatever value it had.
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
            // Version.ToString(3) throws if the firmware version has no build component.
            this.label_SW_VERSION.Text = this.DevVersion.Version.ToString(3);
            this.labelSn.Text = Utilities.GetSerialNumberAsAsciiString(this.DevVersion.SerialNumber);

            // The selector tree is filled with the flag set from firmware 1.0.70.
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
            dictConf.Add(ENUM_CONFIG.DateTime.ToString(), new byte[4]);
            // From here on the entries are zero-filled and added after the slicing loop, so
            // nothing here reads the packet. Only their sizes and the order of the Add calls lay
            // out the rest of the configuration.
            dictConf.Add(ENUM_CONFIG.CommunicationBaudRate.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DTMF_2Decoding.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DTMF_3Decoding.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.FavouriteDisplayVariable.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.VfNomPrimary.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.VfNomPrimary_x100.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ProvaInt32.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableDHCPSet.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableDHCPGet.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.LuNomScalato.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.FDepuratoValore.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.FNominale.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.UBase.ToString(), new byte[4]);

            // Rogowski primary and secondary are only in the layout from firmware 1.0.20 on
            // _version20 or _version25 hardware.
            if ((this.DevVersion.Version >= this._fwVersion1_0_20) && ((this.HwVersion == this._version20) || (this.HwVersion == this._version25)))
            {
                // In versioni dalla 1.0.20 e solo per versione compatta si aggiungono i parametri per Rogowski
                // Add online informations
                dictConf.Add(ENUM_CONFIG.NotUsed_2RogowskiPrimary.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.NotUsed_3RogowskiSecondary.ToString(), new byte[4]);
                // Both branches occupy 76 bytes (4 + 4 + 68 versus 76), so every field after
                // IDMT_A60A keeps the same offset whatever the version.
                dictConf.Add(ENUM_CONFIG.IDMT_A60A.ToString(), new byte[68]);
            }
            else
            {
                // Unused as in HwVersion 1.0 or fwversion < 1.0.20
                dictConf.Add(ENUM_CONFIG.IDMT_A60A.ToString(), new byte[76]);
            }

            dictConf.Add(ENUM_CONFIG.IDMT_CM1.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.IDMT_P_P2.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.IDMT_EN50160.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.IDMT_A60B.ToString(), new byte[4 * 36]);
            dictConf.Add(ENUM_CONFIG.IDMT_CM2.ToString(), new byte[4 * 36]);

            dictConf.Add(ENUM_CONFIG.EnableCurrentEvents.ToString(), new byte[4]);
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
            dictConf.Add(ENUM_CONFIG.AlarmAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EchoAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EmailAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SubnetmaskAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.GatewayAddressMask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DtmfCorrelations.ToString(), new byte[20]);
            dictConf.Add(ENUM_CONFIG.DtmfPlaBuffer.ToString(), new byte[20]);
            dictConf.Add(ENUM_CONFIG.Fase.ToString(), new byte[80]);
            dictConf.Add(ENUM_CONFIG.EnableInstantaneousCurrentThreshold.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.InstantaneousCurrentThreshold.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableAutomaticCaptureFirstEvent.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableAutomaticCaptureEvent.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableManualCaptureEvent.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.TimeRetriggerEvent.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.EventFilter.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.EnableMinMaxMean.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MinMaxMeanFindRoot.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MinMaxMeanInclude3s.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MinMaxMeanInclude10s.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.MinMaxMeanInclude150_180to12sFrequencies.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.MinMaxMeanInclude4h.ToString(), new byte[8]);
            dictConf.Add(ENUM_CONFIG.EnableAutoCaptureIntermediate.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TriggerSrcEvent.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Ip.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Subnetmask.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Gateway.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DhcpServerIP.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TimeRetriggerAutomaticAverage.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnablePqPolicy.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableMandatoryAverage.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.PubSegment.ToString(), new byte[76]);
            dictConf.Add(ENUM_CONFIG.Reserved70.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.DNS.ToString(), new byte[36]);

            // Disponibile valore DHCP solo per versioni 1.1.1 o superiori
            this.groupBoxDhcp.Visible = (this.DevVersion.Version >= this._fwVersion1_1_1);
            dictConf.Add(ENUM_CONFIG.EnableRecordMinMaxOfAverages.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableRecordMaxOfMaxQ15.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableRecordMinMaxOfMinQ85.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableRecordMaxOfMaxMaxQ99.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableLabelFilename.ToString(), new byte[80]);

            dictConf.Add(ENUM_CONFIG.EnableRecordMinOfMinMinQ1.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved78.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved79.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved80.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved81.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved82.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved83.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved84.ToString(), new byte[4]);

            if (this.DevVersion.Version < this._fwVersion1_0_40)
            {
                // Both branches span 80 bytes: either one 80-byte LabelFilename, or five 4-byte
                // fields plus a 60-byte LabelFilename.
                dictConf.Add(ENUM_CONFIG.LabelFilename.ToString(), new byte[80]);
                this.groupBoxCurrentTransient.Visible = false;
                // Moves pictureBox3 up by 136 pixels (120 + 16) in the same step that hides
                // groupBoxCurrentTransient. Only this branch shifts it.
                this.pictureBox3.Location = new System.Drawing.Point(this.pictureBox3.Location.X, this.pictureBox3.Location.Y - 120 - 16);
            }
            else
            {
                // Add power indices partitionin variables
                dictConf.Add(ENUM_CONFIG.AverageIntervalMandatory.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.AddNotMandatoryAverage.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EnableRecordMaxOfMaxMaxQ0.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.EnableActiveEnergy.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.SaveSineWave.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.LabelFilename.ToString(), new byte[60]);
            }

            dictConf.Add(ENUM_CONFIG.SendAlarmEmail.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.SendAlarmSms.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.OverwriteGsmTestMachine.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableEmailAlarms.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.EnableSmsAlarms.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ConnectionMode.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.buf_num.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.buf_len.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TriggerDigitalOut.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.CurrentTimeTest.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Reserved101.ToString(), new byte[4]);

            if (this.DevVersion.Version < this._fwVersion1_0_21)
            {
                // All three NRTM_e_NRTM_i variants keep this block at 80 bytes: 80 before 1.0.21,
                // 4 + 76 up to 1.1.1, and 4 + 8 + 68 from 1.1.1.
                dictConf.Add(ENUM_CONFIG.NRTM_e_NRTM_i.ToString(), new byte[2 * 40]);
                this.checkBoxAllowCurrentEvents.Visible = false;
                this.buttonStopProfile.Visible = false;
            }
            else
            {
                // Add stop capture Events
                dictConf.Add(ENUM_CONFIG.StopCaptureEventType.ToString(), new byte[4]);

                // Visible option in this release
                this.checkBoxAllowCurrentEvents.Visible = true;
                this.buttonStopProfile.Visible = true;

                if (this.DevVersion.Version < this._fwVersion1_1_1)
                {
                    dictConf.Add(ENUM_CONFIG.NRTM_e_NRTM_i.ToString(), new byte[2 * 38]);
                }
                else
                {
                    dictConf.Add(ENUM_CONFIG.ReservedBitFields.ToString(), new byte[8]);
                    dictConf.Add(ENUM_CONFIG.NRTM_e_NRTM_i.ToString(), new byte[2 * 34]);
                    // From firmware 1.1.1 the four checkBoxSaveSineWave boxes are shown. Nothing
                    // in this method hides them for older firmware.
                    this.checkBoxSaveSineWaveSwell.Visible = true;
                    this.checkBoxSaveSineWaveDip.Visible = true;
                    this.checkBoxSaveSineWaveInt.Visible = true;
                    this.checkBoxSaveSineWaveImax.Visible = true;
                }
            }

            dictConf.Add(ENUM_CONFIG.ClockmRSecondTest.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.Date20s.ToString(), new byte[4]);

            if (this.DevVersion.Version < this._fwVersion1_0_40)
            {
                // Symmetry shrinks by 4 bytes from 1.0.40, but the flicker block below grows from
                // 24 to 28 bytes, so the two together always take 44.
                dictConf.Add(ENUM_CONFIG.Symmetry.ToString(), new byte[20]);
            }
            else
            {
                dictConf.Add(ENUM_CONFIG.Symmetry.ToString(), new byte[16]);
            }

            if (this.DevVersion.Version < this._fwVersion1_0_40)
            {
                dictConf.Add(ENUM_CONFIG.FilterFlickerOutMin.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.NotUsed_7MANIn.ToString(), new byte[20]);
                groupBoxRippleControlAnalyze.Visible = false;
            }
            else
            {
                dictConf.Add(ENUM_CONFIG.FilterFlickerOutMax.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.FilterFlickerOutMin.ToString(), new byte[4]);

                dictConf.Add(ENUM_CONFIG.TimeToAlertDistributedGeneration.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.L50StatusAnalysis.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.AlarmKstKSignalingFunction.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.AddAverageDiMedia.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.FilterFlickerInMax.ToString(), new byte[4]);
            }

            dictConf.Add(ENUM_CONFIG.ObsoleteVettPQ30_0.ToString(), new byte[44]);
            dictConf.Add(ENUM_CONFIG.ObsoleteVett_PQ30_0.ToString(), new byte[44]);
            dictConf.Add(ENUM_CONFIG.ConstraintLimH_0H4th.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ConstraintLimH_5H9th.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.P_InstSlowSlow.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.P_InstSlow.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.K_filterFlickerMisc.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.ThresholdPhaseJump.ToString(), new byte[4]);
            dictConf.Add(ENUM_CONFIG.TypeVol.ToString(), new byte[80]);
            // SizeVol and SizeCur take their length from HEADER_LENGHT, so changing that constant
            // also moves every field after them.
            dictConf.Add(ENUM_CONFIG.SizeVol.ToString(), new byte[HEADER_LENGHT]);
            dictConf.Add(ENUM_CONFIG.SizeCur.ToString(), new byte[HEADER_LENGHT]);
            dictConf.Add(ENUM_CONFIG.Svolum.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.Fvolum.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.Ivolum.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.Slppc.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.Flppc.ToString(), new byte[40]);
            dictConf.Add(ENUM_CONFIG.Ilppc.ToString(), new byte[40]);

            // In modalità client broadcast (FW<1.0.10) la configurazione TCPServer non è disponibile
            if (this.DevVersion.Version < this._fwVersion1_0_10)
            {
                this.groupBoxTcpConverter.Visible = false;
                // Before 1.0.10 the email tab is removed and none of the email fields below are
                // added. The layout then runs from Ilppc straight into the profile block, 592
                // bytes shorter.
                this.tabControlConfig.TabPages.Remove(this.tabPage_email);
            }
            else
            {
                // Add verified email recipient event
                this.emailRecipientSettings1.OnVerifiedEmailChanged += this.EmailRecipientsSettings1VerifiedEmailChanged;
                // The verified-email handlers are attached only for firmware 1.0.10 or later, and
                // only here in Load.
                this.emailRecipientSettings2.OnVerifiedEmailChanged += this.EmailRecipientsSettings2VerifiedEmailChanged;
                this.emailRecipientSettings3.OnVerifiedEmailChanged += this.EmailRecipientsSettings3VerifiedEmailChanged;
                this.emailRecipientSettings4.OnVerifiedEmailChanged += this.EmailRecipientsSettings4VerifiedEmailChanged;

                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_0.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_1.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_2.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_3.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_0_LEN.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_1_LEN.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_2_LEN.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.RECIPIENT_EMAIL_3_LEN.ToString(), new byte[4]);

                // The email block totals 592 bytes: eight 4-byte entries, eight 60-byte strings,
                // two 4-byte flags and 72 bytes of FilterOldbuffer.
                dictConf.Add(ENUM_CONFIG.EMAIL_ADD_0.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.EMAIL_ADD_1.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.EMAIL_ADD_2.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.EMAIL_ADD_3.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.REMINDER_0.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.REMINDER_1.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.REMINDER_2.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.REMINDER_3.ToString(), new byte[60]);
                dictConf.Add(ENUM_CONFIG.flag_email_pla_temp_0.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.flag_email_pla_temp_1.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.FilterOldbuffer.ToString(), new byte[72]);
            }

            // Only strumenti HW 1.0.10 and HW 1.0.20 FW<1.0.20
            if (this.DevVersion.Version < this._fwVersion1_0_20)
            {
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
                // From 1.0.20 the transformer yes/no checkboxes are hidden and the transformer
                // ratio inputs are always enabled.
                this.num_MeasurementVoltageTransformerPrimary.Enabled = true;
                this.num_MeasurementVoltageTransformerSecundary.Enabled = true;
                this.num_MeasurementCurrentTransformerPrimary.Enabled = true;
                this.num_MeasurementCurrentTransformerSecundary.Enabled = true;
                // The Rogowski inputs appear only on _version20 or _version25 hardware, matching
                // the condition that added the Rogowski fields.
                if ((this.HwVersion == this._version20) || (this.HwVersion == this._version25))
                {
                    // Only HW 2.0
                    this.labelRogowskiPrimary.Visible = true;
                    this.labelRogowskiSecondary.Visible = true;
                    this.numericUpDownRogowskiPrimary.Visible = true;
                    this.numericUpDownRogowskiSecondary.Visible = true;
                }
            }

            // Millisecond display follows firmware 1.0.30.
            this.uc_ValuePLA34selector.IsMsecShown = this.DevVersion.Version >= this._fwVersion1_0_30;

            // Strumenti HW 1.0.10 o FW 1.0.20
            if ((this.DevVersion.Version < this._fwVersion1_0_30) || (this.HwVersion == this._version10))
            {
                // The profiles tab goes for firmware below 1.0.30 or hardware _version10. Either
                // branch fills 940 bytes (16 + 4 + 4 + 916).
                this.tabControlConfig.TabPages.Remove(this.tabPage_Profiles);

                // Unused
                dictConf.Add(PLA44Enum.ENUM_CONFIG.works.ToString(), new byte[940]);
            }
            else
            {
                // with new plug assumption
                dictConf.Add(ENUM_CONFIG.flag_copy_profile_type.ToString(), new byte[16]);
                dictConf.Add(ENUM_CONFIG.NewPluggedProfile.ToString(), new byte[4]);
                dictConf.Add(ENUM_CONFIG.clear_new_profile.ToString(), new byte[4]);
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

        private void FormConfigure_Shown(object sender, EventArgs e)
        {
            // Shown follows Load, so this runs even when Load returned early on a short packet.
            this.ReadDeviceInfoFile();
        }

        /// <summary>
        /// Subscribed only at the end of a full Load, so the PC clock label stays unchanged when
        /// the packet was rejected. It shows local time, refreshed on each timer tick.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            // Aggiorno label clock ora PC
            this.labelTimePC.Text = this.Res.GetString("TimePC") + " " + DateTime.Now;
        }
    }
}
