using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PMS;

namespace PLA34
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        #region Write, export, import, erase
        /// <summary>
        /// The configuration file to send: the header, its CRC and every field of dictConf in
        /// layout order, after refreshGui took the values from the screen.
        /// </summary>
        private byte[] parseWriteConfig()
        {
            refreshGui();
            return PlaConfigure.BuildFile(header, dictConf.Values.SelectMany(field => field).ToArray());
        }

        private void toolStripButton_WRITECONFIG_Click(object sender, EventArgs e)
        {
            executeMenu_writeConfigure();
        }

        private void toolStripButton_EXPORTCONFIG_Click(object sender, EventArgs e)
        {
            executeMenu_exportConfigure();
        }

        private void toolStripButton_IMPORTCONFIG_Click(object sender, EventArgs e)
        {
            executeMenu_importConfigure();
        }

        private void executeMenu_writeConfigure()
        {
            if (MessageBox.Show(_res.GetString("PLA33_FormConfigure_MSGBOX_WRITECONFIG"), _res.GetString("APP_CAPTION"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            toolStripStatusLabelConfigure.Font = new Font(Font, FontStyle.Regular);
            toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGWRITING");
            statusStripConfigure.Refresh();

            try
            {
                if (_bgwWriteConfig.IsBusy)
                    return;
                Cursor = Cursors.WaitCursor;
                _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("SavingConfig") };
                // The bytes are built here, on the UI thread; the worker only sends them.
                _bgwWriteConfig.RunWorkerAsync(parseWriteConfig());
                _waitDlg.ShowDialog();
                _waitDlg.Dispose();
            }
            catch (ArgumentOutOfRangeException ex)
            {
                // A profile check failed; nothing was sent.
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void executeMenu_exportConfigure()
        {
            var saveFileDialogExportConfig = new SaveFileDialog
            {
                Filter = "PLA34 config file (*.dat)|*.dat",
                RestoreDirectory = true,
                FileName = "sys_config.dat"
            };
            if (saveFileDialogExportConfig.ShowDialog() == DialogResult.OK)
            {
                // The file holds exactly what a write sends, so an import can check its CRC.
                File.WriteAllBytes(saveFileDialogExportConfig.FileName, parseWriteConfig());
            }
        }

        private void executeMenu_importConfigure()
        {
            var openFileDialogOpenConfig = new OpenFileDialog
            {
                Filter = "PLA34 config file (*.dat)|*.dat",
                RestoreDirectory = true
            };
            if (openFileDialogOpenConfig.ShowDialog() != DialogResult.OK || openFileDialogOpenConfig.FileName == "")
                return;

            byte[] data = PlaConfigure.ReadFile(File.ReadAllBytes(openFileDialogOpenConfig.FileName), header);
            if (data == null)
            {
                MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR1"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            parseReadConfig(data);
            toolStripButton_WRITECONFIG.Enabled = true;
        }

        private void buttonEraseSelected_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(_res.GetString("PLA33_FormConfigure_MSGBOX_WRITECONFIG"), _res.GetString("APP_CAPTION"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Cursor = Cursors.WaitCursor;
            toolStripStatusLabelConfigure.Font = new Font(Font, FontStyle.Regular);
            toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGWRITING");
            statusStripConfigure.Refresh();

            bool result = DeviceType == TYPE_DEVICE.PLA44 ? _srv.Pla44EraseSelectedFolders(Guid, DevVersion.SerialNumber, PrepareEraseFoldersFile()) : _srv.Pla34EraseSelectedFolders(Guid, DevVersion.SerialNumber, PrepareEraseFoldersFile());

            toolStripStatusLabelConfigure.Font = new Font(Font, result ? FontStyle.Regular : FontStyle.Bold);
            toolStripStatusLabelConfigure.Text = _res.GetString(result ? "PLA33_FormConfigure_MSGBOX_CONFIGSAVED" : "PLA33_FormConfigure_DISCONNECTED");
            statusStripConfigure.Refresh();
            Cursor = Cursors.Default;
        }

        private byte[] PrepareEraseFoldersFile()
        {
            return PlaConfigure.EraseRequest(header, checkBoxEraseMinMax.Checked, checkBoxEraseEvents.Checked,
                checkBoxEraseFlags.Checked, checkBoxEraseEnergy.Checked, checkBoxEraseValues.Checked,
                checkBoxEraseTransients.Checked, checkBoxErasePowerCuts.Checked, checkBoxEraseElectricityMeter.Checked);
        }
        #endregion

        #region Dependent inputs
        private void check_MeasurementVoltageTransformerYesNo_CheckedChanged(object sender, EventArgs e)
        {
            num_MeasurementVoltageTransformerPrimary.Enabled = check_MeasurementVoltageTransformerYesNo.Checked;
            num_MeasurementVoltageTransformerSecundary.Enabled = check_MeasurementVoltageTransformerYesNo.Checked;
        }

        private void check_MeasurementCurrentTransformerYesNo_CheckedChanged(object sender, EventArgs e)
        {
            num_MeasurementCurrentTransformerPrimary.Enabled = check_MeasurementCurrentTransformerYesNo.Checked;
            num_MeasurementCurrentTransformerSecundary.Enabled = check_MeasurementCurrentTransformerYesNo.Checked;
        }

        private void check_EthernetYesNo_CheckedChanged(object sender, EventArgs e)
        {
            textBox_EthernetIPAddress.Enabled = check_EthernetYesNo.Checked;
            textBox_EthernetMask.Enabled = check_EthernetYesNo.Checked;
            textBox_EthernetGate.Enabled = check_EthernetYesNo.Checked;
            if (!check_EthernetYesNo.Checked)
            {
                check_EthernetWebServerYesNo.Checked = false;
                check_EthernetFtpServerYesNo.Checked = false;
                check_EthernetModbusYesNo.Checked = false;
            }
        }

        private void check_EthernetWebServerYesNo_CheckedChanged(object sender, EventArgs e)
        {
            textBox_EthernetWebLogin.Enabled = check_EthernetWebServerYesNo.Checked;
            textBox_EthernetWebPassword.Enabled = check_EthernetWebServerYesNo.Checked;
            num_EthernetWebPort.Enabled = check_EthernetWebServerYesNo.Checked;
        }

        private void check_EthernetFtpServerYesNo_CheckedChanged(object sender, EventArgs e)
        {
            textBox_EthernetFtpLogin.Enabled = check_EthernetFtpServerYesNo.Checked;
            textBox_EthernetFtpPassword.Enabled = check_EthernetFtpServerYesNo.Checked;
            num_EthernetFtpPort.Enabled = check_EthernetFtpServerYesNo.Checked;
        }

        private void check_EthernetModbusYesNo_CheckedChanged(object sender, EventArgs e)
        {
            num_EthernetModbusPort.Enabled = check_EthernetModbusYesNo.Checked;
        }

        private void combo_TimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            var timeSpan = timeZoneCollection[combo_TimeZone.SelectedIndex].BaseUtcOffset;
            num_UTC_offset_hour.Value = timeSpan.Hours;
            num_UTC_offset_min.Value = timeSpan.Minutes;
        }

        private void uc_splitterSelector1_OnChangeValues(List<int> values)
        {
            numEventsHead.Value = values[0];
            numEventsRecord.Value = values[1];
            numTransHead.Value = values[2];
            numTransRecord.Value = values[3];
            numSaveValues.Value = values[4];
        }
        #endregion

        #region NTP list
        private void buttonNtpAdd_Click(object sender, EventArgs e)
        {
            if (textBoxNtpAdd.Text.Length > 0)
            {
                var newrow = dsNTP.Tables[0].NewRow();
                newrow["NAME"] = textBoxNtpAdd.Text;
                dsNTP.Tables[0].Rows.Add(newrow);
                PlaConfigure.WriteNtpServers(dsNTP);
                textBoxNtpAdd.Text = String.Empty;
            }
        }

        private void buttonNtpDelete_Click(object sender, EventArgs e)
        {
            listBoxNTP.DataSource = dsNTP.Tables[0];
            // The first two servers stay.
            if (listBoxNTP.SelectedIndex > 1)
            {
                dsNTP.Tables[0].Rows[listBoxNTP.SelectedIndex].Delete();
                PlaConfigure.WriteNtpServers(dsNTP);
            }
        }
        #endregion

        #region Derived values
        private void num_TransientPreTrig_ValueChanged(object sender, EventArgs e)
        {
            // Pre plus post trigger stay within 8000 transient samples.
            num_TransientPosTrig.Maximum = 8000 - num_TransientPreTrig.Value;
            labelTpretValue.Text = PlaConfigure.GetSecondsTran((int)num_TransientPreTrig.Value);
        }

        private void num_TransientPosTrig_ValueChanged(object sender, EventArgs e)
        {
            num_TransientPreTrig.Maximum = 8000 - num_TransientPosTrig.Value;
            labelTpostValue.Text = PlaConfigure.GetSecondsTran((int)num_TransientPosTrig.Value);
        }

        private void num_EventPreTrig_ValueChanged(object sender, EventArgs e)
        {
            // Pre plus post trigger stay within 4000 event samples.
            num_EventPosTrig.Maximum = 4000 - num_EventPreTrig.Value;
            labelEpretValue.Text = PlaConfigure.GetSecondsEvent((int)num_EventPreTrig.Value);
        }

        private void num_EventPosTrig_ValueChanged(object sender, EventArgs e)
        {
            num_EventPreTrig.Maximum = 4000 - num_EventPosTrig.Value;
            labelEpostValue.Text = PlaConfigure.GetSecondsEvent((int)num_EventPosTrig.Value);
        }

        private void num_EventOverVoltageTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeEovtValue();
        }

        private void num_EventUnderVoltageTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeEuvtValue();
        }

        private void num_EventOverVoltageHysterese_ValueChanged(object sender, EventArgs e)
        {
            ChangeEovhValue();
        }

        private void num_EventUnderVoltageHysterese_ValueChanged(object sender, EventArgs e)
        {
            ChangeEuvhValue();
        }

        private void num_EventOverCurrentTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeEoctValue();
        }

        private void num_EventOverCurrentHysterese_ValueChanged(object sender, EventArgs e)
        {
            ChangeEochValue();
        }

        private void num_EventInterruptTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeEitValue();
        }

        private void num_EventInterruptHysterese_ValueChanged(object sender, EventArgs e)
        {
            ChangeEihValue();
        }

        private void num_TransientAbsoluteTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeTatValue();
        }

        private void num_TransientDifferentTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeTdtValue();
        }

        private void num_MeasurementNominalVoltage_ValueChanged(object sender, EventArgs e)
        {
            ChangeEovtValue();
            ChangeEuvtValue();
            ChangeEovhValue();
            ChangeEuvhValue();
            ChangeEitValue();
            ChangeEihValue();
            ChangeTatValue();
            ChangeTdtValue();
        }

        private void num_MeasurementNominalCurrent_ValueChanged(object sender, EventArgs e)
        {
            ChangeEoctValue();
            ChangeEochValue();
            ChangeCurrentTatValue();
            ChangeCurrentTdtValue();
        }

        private void num_TransientDelayTime_ValueChanged(object sender, EventArgs e)
        {
            // The current delay always follows the voltage delay.
            num_TransientCurrentDelayTime.Value = num_TransientDelayTime.Value;
        }

        private void num_TransientAbsoluteCurrentTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeCurrentTatValue();
        }

        private void num_TransientDifferentCurrentTreshold_ValueChanged(object sender, EventArgs e)
        {
            ChangeCurrentTdtValue();
        }

        private void ChangeEovtValue()
        {
            labelEovtValue.Text = PlaConfigure.PercentText(num_MeasurementNominalVoltage.Value, num_EventOverVoltageTreshold.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeEuvtValue()
        {
            labelEuvtValue.Text = PlaConfigure.PercentText(num_MeasurementNominalVoltage.Value, num_EventUnderVoltageTreshold.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeEovhValue()
        {
            labelEovhValue.Text = PlaConfigure.PercentText(num_MeasurementNominalVoltage.Value, num_EventOverVoltageHysterese.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeEuvhValue()
        {
            labelEuvhValue.Text = PlaConfigure.PercentText(num_MeasurementNominalVoltage.Value, num_EventUnderVoltageHysterese.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeEoctValue()
        {
            labelEoctValue.Text = PlaConfigure.PercentText(num_MeasurementNominalCurrent.Value, num_EventOverCurrentTreshold.Value, Res.GetString("UNIT_A"));
        }

        private void ChangeEochValue()
        {
            labelEochValue.Text = PlaConfigure.PercentText(num_MeasurementNominalCurrent.Value, num_EventOverCurrentHysterese.Value, Res.GetString("UNIT_A"));
        }

        private void ChangeEitValue()
        {
            labelEitValue.Text = PlaConfigure.PercentText(num_MeasurementNominalVoltage.Value, num_EventInterruptTreshold.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeEihValue()
        {
            labelEihValue.Text = PlaConfigure.PercentText(num_MeasurementNominalVoltage.Value, num_EventInterruptHysterese.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeTatValue()
        {
            labelTatValue.Text = PlaConfigure.PeakText(num_MeasurementNominalVoltage.Value, num_TransientAbsoluteTreshold.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeTdtValue()
        {
            labelTdtValue.Text = PlaConfigure.PeakText(num_MeasurementNominalVoltage.Value, num_TransientDifferentTreshold.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeCurrentTatValue()
        {
            labelCurrentTatValue.Text = PlaConfigure.PeakText(num_MeasurementNominalCurrent.Value, num_TransientAbsoluteCurrentTreshold.Value, Res.GetString("UNIT_A"));
        }

        private void ChangeCurrentTdtValue()
        {
            labelCurrentTdtValue.Text = PlaConfigure.PeakText(num_MeasurementNominalCurrent.Value, num_TransientDifferentCurrentTreshold.Value, Res.GetString("UNIT_A"));
        }
        #endregion

        #region E-mail
        private void EmailRecipientsSettings1VerifiedEmailChanged(string address)
        {
            _verifiedEmail1 = address;
        }

        private void EmailRecipientsSettings2VerifiedEmailChanged(string address)
        {
            _verifiedEmail2 = address;
        }

        private void EmailRecipientsSettings3VerifiedEmailChanged(string address)
        {
            _verifiedEmail3 = address;
        }

        private void EmailRecipientsSettings4VerifiedEmailChanged(string address)
        {
            _verifiedEmail4 = address;
        }

        private void textBoxSmtpAddress_TextChanged(object sender, EventArgs e)
        {
            // The SMTP settings are shared by the four recipients.
            emailRecipientSettings1.Host = textBoxSmtpAddress.Text;
            emailRecipientSettings2.Host = textBoxSmtpAddress.Text;
            emailRecipientSettings3.Host = textBoxSmtpAddress.Text;
            emailRecipientSettings4.Host = textBoxSmtpAddress.Text;
        }

        private void numericUpDownSmtpPort_ValueChanged(object sender, EventArgs e)
        {
            emailRecipientSettings1.Port = (int)numericUpDownSmtpPort.Value;
            emailRecipientSettings2.Port = (int)numericUpDownSmtpPort.Value;
            emailRecipientSettings3.Port = (int)numericUpDownSmtpPort.Value;
            emailRecipientSettings4.Port = (int)numericUpDownSmtpPort.Value;
        }

        private void textBoxSmtpEmail_TextChanged(object sender, EventArgs e)
        {
            emailRecipientSettings1.SmtpEmail = textBoxSmtpEmail.Text;
            emailRecipientSettings2.SmtpEmail = textBoxSmtpEmail.Text;
            emailRecipientSettings3.SmtpEmail = textBoxSmtpEmail.Text;
            emailRecipientSettings4.SmtpEmail = textBoxSmtpEmail.Text;
        }

        private void textBoxSmtpUsername_TextChanged(object sender, EventArgs e)
        {
            emailRecipientSettings1.SmtpUsername = textBoxSmtpUsername.Text;
            emailRecipientSettings2.SmtpUsername = textBoxSmtpUsername.Text;
            emailRecipientSettings3.SmtpUsername = textBoxSmtpUsername.Text;
            emailRecipientSettings4.SmtpUsername = textBoxSmtpUsername.Text;
        }

        private void textBoxSmtpPassword_TextChanged(object sender, EventArgs e)
        {
            emailRecipientSettings1.Password = textBoxSmtpPassword.Text;
            emailRecipientSettings2.Password = textBoxSmtpPassword.Text;
            emailRecipientSettings3.Password = textBoxSmtpPassword.Text;
            emailRecipientSettings4.Password = textBoxSmtpPassword.Text;
        }
        #endregion

        #region Profiles
        private void FillExistingProfiles()
        {
            PlaConfigure.FillProfiles(listBoxProfiles, DeviceType == TYPE_DEVICE.PLA44 ? _srv.Pla44LoadProfilesOnFtpAndSize(Guid, DevVersion.SerialNumber) : _srv.Pla34LoadProfilesOnFtpAndSize(Guid, DevVersion.SerialNumber));
            buttonProfileDelete.Enabled = false;
        }

        /// <summary>
        /// State of the profile read from the device; profileEnd is its end time, least
        /// significant byte first, or all 0xFF for none.
        /// </summary>
        private void SetProfileState(byte[] profileEnd)
        {
            _profileState = PlaConfigure.ProfileStateOf(textBoxProfileName.Text, dateTimePickerProfileStart.Value,
                PlaConfigure.ProfileTime(profileEnd), DateTime.Now);
            ShowProfileState();
        }

        /// <summary>
        /// State of the profile as the page has just sent it.
        /// </summary>
        private void SetProfileState()
        {
            DateTime start = checkBoxProfileStartImmediatelly.Checked ? DateTime.Now : dateTimePickerProfileStart.Value;
            DateTime? end = checkBoxProfileEnd.Checked ? dateTimePickerProfileEnd.Value : (DateTime?)null;
            _profileState = PlaConfigure.ProfileStateOf(textBoxProfileName.Text.Trim(), start, end, DateTime.Now);
            ShowProfileState();
        }

        /// <summary>
        /// A running profile keeps its name and start; only its end may change, or it is stopped.
        /// </summary>
        private void ShowProfileState()
        {
            bool running = _profileState == ProfileState.View;
            textBoxProfileName.Enabled = !running;
            dateTimePickerProfileStart.Enabled = !running;
            checkBoxProfileStartImmediatelly.Enabled = !running;
            buttonStopProfile.Enabled = running;
            labelProfileStatus.Text = Res.GetString("ProfileState" + _profileState);
        }

        private DateTime GetNearestValidProfileTime()
        {
            return PlaConfigure.NearestValidProfileTime(DateTime.Now);
        }

        /// <summary>
        /// A device on USB takes a new profile only after it was plugged in again.
        /// </summary>
        private void ShowReconnectUSB()
        {
            if (_connectedAsWpd)
                MessageBox.Show(Res.GetString("ProfileReconnectUsb"), Res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void listBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonProfileDelete.Enabled = listBoxProfiles.SelectedItems.Count > 0;
        }

        private void buttonProfileDelete_Click(object sender, EventArgs e)
        {
            if (listBoxProfiles.SelectedItems.Count == 0)
                return;
            string profile = listBoxProfiles.SelectedItems[0].Text;
            if (MessageBox.Show(string.Format(Res.GetString("ProfileDeleteQuestion"), profile), Res.GetString("APP_CAPTION"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Cursor = Cursors.WaitCursor;
            if (DeviceType == TYPE_DEVICE.PLA44) _srv.Pla44DeleteProfileFromFtp(Guid, DevVersion.SerialNumber, profile); else _srv.Pla34DeleteProfileFromFtp(Guid, DevVersion.SerialNumber, profile);
            FillExistingProfiles();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Ends the running profile now and sends the configuration.
        /// </summary>
        private void buttonStopProfile_Click(object sender, EventArgs e)
        {
            checkBoxProfileEnd.Checked = true;
            dateTimePickerProfileEnd.Value = DateTime.Now;
            executeMenu_writeConfigure();
        }
        #endregion

        #region Device clock
        private void SendDeviceDateTimeFromPC()
        {
            SetDeviceDateTimeFromPC();
            SaveDeviceDateTime();
        }

        /// <summary>
        /// Sends the device information file with the clock set in it.
        /// </summary>
        private void SaveDeviceDateTime()
        {
            bool saved = DeviceType == TYPE_DEVICE.PLA44 ? _srv.Pla44SaveDateTime(Guid, DevVersion.SerialNumber, _deviceInfoFile) : _srv.Pla34SaveDateTime(Guid, DevVersion.SerialNumber, _deviceInfoFile);
            toolStripStatusLabelConfigure.Font = new Font(Font, saved ? FontStyle.Regular : FontStyle.Bold);
            toolStripStatusLabelConfigure.Text = _res.GetString(saved ? "PLA33_FormConfigure_MSGBOX_CONFIGSAVED" : "PLA33_FormConfigure_DISCONNECTED");
            statusStripConfigure.Refresh();
        }

        private void buttonSetdateTime_Click(object sender, EventArgs e)
        {
            // Sends the time of the picker as the device clock.
            SetDeviceDateTime();
            SaveDeviceDateTime();
        }

        private void buttonSetTimeFromPC_Click(object sender, EventArgs e)
        {
            SendDeviceDateTimeFromPC();
            dateTimePicker1.Value = DateTime.Now;
        }
        #endregion
    }
}
