using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PMS;

namespace PLA404
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        #region Profiles
        /// <summary>
        /// Lists the profiles stored on the device with their sizes.
        /// </summary>
        private void FillExistingProfiles()
        {
            PlaConfigure.FillProfiles(listBoxProfiles, _srv.Pla404LoadProfilesOnFtpAndSize(Guid, DevVersion.SerialNumber));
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
            _srv.Pla404DeleteProfileFromFtp(Guid, DevVersion.SerialNumber, profile);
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
            bool saved = _srv.Pla404SaveDateTime(Guid, DevVersion.SerialNumber, _deviceInfoFile);
            toolStripStatusLabelConfigure.Font = new Font(Font, saved ? FontStyle.Regular : FontStyle.Bold);
            toolStripStatusLabelConfigure.Text = _res.GetString(saved ? "PLA33_FormConfigure_MSGBOX_CONFIGSAVED" : "PLA33_FormConfigure_DISCONNECTED");
            statusStripConfigure.Refresh();
        }

        private void buttonSetTimeFromPC_Click(object sender, EventArgs e)
        {
            SendDeviceDateTimeFromPC();
            dateTimePicker1.Value = DateTime.Now;
        }
        #endregion

        #region Wi-Fi and current inputs
        /// <summary>
        /// A WEP key is 5 or 13 characters, or 10 or 26 hex digits, for 64 or 128 bits; without
        /// encryption any key goes.
        /// </summary>
        private bool IsWepKeyCorrect()
        {
            string key = textBoxWifiWepKey.Text.Trim(' ', '\0');
            bool hex = key.All(Uri.IsHexDigit);
            switch (comboBoxWifiSecurity.SelectedIndex)
            {
                case 1:
                    return key.Length == 5 || (key.Length == 10 && hex);
                case 2:
                    return key.Length == 13 || (key.Length == 26 && hex);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Wi-Fi defaults: automatic channel, no encryption.
        /// </summary>
        private void buttonWifiSetDef_Click(object sender, EventArgs e)
        {
            comboBoxWifiChannel.SelectedIndex = 0;
            comboBoxWifiSecurity.SelectedIndex = 0;
            textBoxWifiWepKey.Clear();
        }

        /// <summary>
        /// The measuring ranges of the current inputs: Rogowski coils, or (index 1) current
        /// clamps. refreshGui and parseReadConfig map the clamp positions to device codes 3, 5, 6
        /// and 7.
        /// </summary>
        private void FillRogowskiRatio()
        {
            int selected = combo_RogowskiTransformerRatio.SelectedIndex;
            combo_RogowskiTransformerRatio.Items.Clear();
            if (comboBoxRogowskiVsClamps.SelectedIndex == 1)
                combo_RogowskiTransformerRatio.Items.AddRange(new object[] { "5 A", "100 A", "200 A", "1000 A" });
            else
                combo_RogowskiTransformerRatio.Items.AddRange(new object[] { "100 A", "1000 A", "2000 A", "3000 A" });
            combo_RogowskiTransformerRatio.SelectedIndex = selected < combo_RogowskiTransformerRatio.Items.Count ? selected : -1;
        }

        private void comboBoxRogowskiVsClamps_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillRogowskiRatio();
        }
        #endregion
    }
}
