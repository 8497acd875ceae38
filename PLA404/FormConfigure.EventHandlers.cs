/*
 * Event handlers for the device configuration form. To write or export a configuration,
 * parseWriteConfig joins the byte fields in dictConf and wraps them with header through
 * PlaConfigure.BuildFile; the result goes either to the background writer _bgwWriteConfig or to a
 * .dat file. Import goes the other way: PlaConfigure.ReadFile checks the file against header, and
 * parseReadConfig loads what it returns. Other handlers enable dependent controls, refresh the
 * derived threshold labels when a threshold or nominal value changes, and copy the SMTP fields
 * into the four recipient controls. PrepareToSend and PrepareToRead reorder a flash value bitmask
 * between the packed form order and the device bit order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using PMS;
using System.Linq;
using System.Diagnostics;

namespace PLA404
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Builds the full configuration image. refreshGui runs first, so dictConf is read only
        /// after it. Each entry's bytes are appended in the order dictConf yields its keys, and
        /// that order sets where each field sits in the buffer. An empty dictConf gives an empty
        /// buffer to BuildFile.
        /// </summary>
        private byte[] parseWriteConfig() {
            refreshGui();
            byte[] bytesOut = new byte[0];
            byte[] buffer = new byte[0];
            int i = 0;
            // Keys.ToList() takes a copy of the keys before the loop. Each Concat(...).ToArray()
            // makes a new array holding everything appended so far.
            foreach (string key in dictConf.Keys.ToList()) {
                buffer = buffer.Concat(dictConf[key]).ToArray();
                // Logs, for each entry, its running index, its byte length, its bytes in hex and
                // its key.
                Trace.WriteLine(i + ": [" + dictConf[key].Length + "] " + BitConverter.ToString(dictConf[key]) + " " + key);
                i++;
            }

            // Output layout: bytes 0–29 header, bytes 30–31 CRC, then the data.
            bytesOut = PlaConfigure.BuildFile(header, buffer);
            return bytesOut;
        }

        private void timerRefreshTime_Tick(object sender, EventArgs e)
        {

        }

        private void buttonSetdateTime_Click(object sender, EventArgs e)
        {
            // Sends the time of the picker as the device clock.
            SetDeviceDateTime();
            // Setting the clock comes before saving it.
            SaveDeviceDateTime();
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

        /// <summary>
        /// Shared by the toolbar button and the menu item. Nothing happens unless the user answers
        /// Yes.
        /// </summary>
        private void executeMenu_writeConfigure() {
            if (MessageBox.Show(_res.GetString("PLA33_FormConfigure_MSGBOX_WRITECONFIG"), _res.GetString("APP_CAPTION"),
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // The WEP key is checked only when HwVersion is at least _version15. If the check
                // fails, nothing is sent and the status label is left as it was.
                if (HwVersion >= _version15 && !IsWepKeyCorrect()) {
                    MessageBox.Show(_res.GetString("WifiWepKeyIsNotValid"));
                    return; 
                }
                // The status text is set before the busy check, so if a write is already running
                // the label still reads as writing.
                toolStripStatusLabelConfigure.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGWRITING");
                statusStripConfigure.Refresh();

                try
                {
                    // RunWorkerAsync throws InvalidOperationException on a worker that is already
                    // busy, so a second request is dropped here.
                    if (_bgwWriteConfig.IsBusy) { //ignore if busy
                        return;
                    }
                    Cursor = Cursors.WaitCursor;
                    _waitDlg = new PleaseWaitServerDlg { Msg = _res.GetString("SavingConfig") };
                    // parseWriteConfig runs on the UI thread before the worker starts, and the
                    // finished image is passed as the worker argument. ShowDialog then blocks this
                    // method until the dialog is closed, and only then is the dialog disposed.
                    _bgwWriteConfig.RunWorkerAsync(parseWriteConfig());
                    _waitDlg.ShowDialog();
                    _waitDlg.Dispose();
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // Only ArgumentOutOfRangeException is handled here, for example one raised
                    // while building the image. The cursor is restored and the message shown; any
                    // other exception leaves this method.
                    Cursor = Cursors.Default;
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

             
            }
        }

        /// <summary>
        /// Writes the same image the device write would send, so an exported file can later be
        /// imported or written.
        /// </summary>
        private void executeMenu_exportConfigure()
        {
            //create save file dialog
            var saveFileDialogExportConfig = new SaveFileDialog();
            saveFileDialogExportConfig.Filter = "PLA404 config file (*.dat)|*.dat";
            saveFileDialogExportConfig.RestoreDirectory = true;
            saveFileDialogExportConfig.FileName = "sys_config.dat";

            //assign new setting
            if (saveFileDialogExportConfig.ShowDialog() == DialogResult.OK) {
                // FileMode.Create truncates an existing file before parseWriteConfig runs. If
                // building the image throws, the chosen file is left empty.
                using (var _bw = new BinaryWriter(File.Open(saveFileDialogExportConfig.FileName, FileMode.Create))) {
                    var data = parseWriteConfig();
                    _bw.Write(data);
                }              
            }
        }

        /// <summary>
        /// Loads a configuration file into the form. Nothing is sent to the device here.
        /// </summary>
        private void executeMenu_importConfigure()
        {
            //create open file dialog for config
            var openFileDialogOpenConfig = new OpenFileDialog();
            openFileDialogOpenConfig.Filter = "PLA404 config file (*.dat)|*.dat";
            openFileDialogOpenConfig.RestoreDirectory = true;

            //if user choosed new setting then get it
            if (openFileDialogOpenConfig.ShowDialog() == DialogResult.OK)
            {
                //get user configuration file 
                string userConfigFile = openFileDialogOpenConfig.FileName;

                if (userConfigFile == "")
                    return;

                // FileShare.ReadWrite lets the file be read even while another process has it open
                // for writing.
                using (var _br = new BinaryReader(File.Open(openFileDialogOpenConfig.FileName,FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
                    // The whole file is read in one call, with its length cast to int.
                    int length = (int) _br.BaseStream.Length;
                    byte[] buffer = _br.ReadBytes(length);

                    //get header and crc; the CRC is rebuilt exactly as parseWriteConfig builds it
                    byte[] data = PlaConfigure.ReadFile(buffer, header);
                    // A null result from ReadFile means the file was rejected. An error is shown
                    // and the form is left unchanged.
                    if (data == null)
                    {
                        MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR1"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    parseReadConfig(data);

                    // The write button is enabled only after a successful import, so the imported
                    // values can then be sent to the device.
                    toolStripButton_WRITECONFIG.Enabled = true;
                }
            }
        }

        private void menuItemConfigurationWrite_Click(object sender, EventArgs e)
        {
            executeMenu_writeConfigure();
        }
        private void menuItemConfigurationExport_Click(object sender, EventArgs e)
        {
            executeMenu_exportConfigure();
        }
        private void menuItemConfigurationImport_Click(object sender, EventArgs e)
        {
            executeMenu_importConfigure();
        }
        private void FormConfigure_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
            }
        }

        /// <summary>
        /// Clearing the Ethernet box also clears the web, FTP and Modbus boxes. Their
        /// CheckedChanged handlers then disable those fields too. Checking Ethernet again does not
        /// re-check them.
        /// </summary>
        private void check_EthernetYesNo_CheckedChanged(object sender, EventArgs e)
        {
            textBox_EthernetIPAddress.Enabled = check_EthernetYesNo.Checked;
            textBox_EthernetMask.Enabled = check_EthernetYesNo.Checked;
            textBox_EthernetGate.Enabled = check_EthernetYesNo.Checked;
            if (!check_EthernetYesNo.Checked) {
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

        private void buttonNTP_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty text is ignored and duplicate names are not checked. Every added server is saved
        /// at once through PlaConfigure.WriteNtpServers.
        /// </summary>
        private void buttonNtpAdd_Click(object sender, EventArgs e)
        {
            if (textBoxNtpAdd.Text.Length > 0) {
                var newrow = dsNTP.Tables[0].NewRow();
                newrow["NAME"] = textBoxNtpAdd.Text;
                dsNTP.Tables[0].Rows.Add(newrow);
                PlaConfigure.WriteNtpServers(dsNTP);
                textBoxNtpAdd.Text = String.Empty;
            }
        }

        private void buttonNtpDelete_Click(object sender, EventArgs e)
        {
            // The list is rebound to the table before the selection is read.
            listBoxNTP.DataSource = dsNTP.Tables[0];
            // Only indexes above 1 are deleted, so the first two rows stay and no selection (-1)
            // does nothing. The change is saved right away.
            if (listBoxNTP.SelectedIndex > 1) {
                dsNTP.Tables[0].Rows[listBoxNTP.SelectedIndex].Delete();
                PlaConfigure.WriteNtpServers(dsNTP);
            }
        }

        private void combo_TimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TimeSpan.Hours and Minutes carry the sign of the offset. UTC+05:45 gives 5 and 45;
            // UTC-03:30 gives -3 and -30.
            var timeSpan = timeZoneCollection[combo_TimeZone.SelectedIndex].BaseUtcOffset;
            num_UTC_offset_hour.Value = timeSpan.Hours;
            num_UTC_offset_min.Value = timeSpan.Minutes;
        }

        /// <summary>
        /// The list needs at least five entries; they map in order to the event header, event
        /// record, transient header, transient record and saved values fields.
        /// </summary>
        private void uc_splitterSelector1_OnChangeValues(List<int> values)
        {
            numEventsHead.Value = values[0];
            numEventsRecord.Value = values[1];
            numTransHead.Value = values[2];
            numTransRecord.Value = values[3];
            numSaveValues.Value = values[4];
        }

        /// <summary>
        /// Turns a packed bitmask into the device layout. Packed bit k is the k-th FLASH_valueList
        /// entry whose Text is not "DUMMY", counting bits MSB-first within each byte. That bit is
        /// moved to ConvertFromConstListToBitArray(list index). bb is overwritten in place and
        /// returned.
        /// </summary>
        private byte[] PrepareToSend(byte[] bb)
        {
            var _listValues = PLA404class.FLASH_valueList().ToList();
            // BitArray puts the least significant bit of each byte first; DifferentEndian flips
            // this so index 0 is the top bit of byte 0.
            var baZero = new System.Collections.BitArray(bb);
            // The device layout is 960 bits, which is 120 bytes.
            var tmp = new bool[960];

            int tmpIndex = 0;
            int listIndex = 0;
            baZero = DifferentEndian(baZero);
            for (int i = 0; i < _listValues.Count; i++) {
                if (_listValues[i].Text != "DUMMY") {
                    // Worked case: if list index 130 is the 100th non-DUMMY entry, packed bit 99
                    // lands at device bit 258.
                    tmp[ConvertFromConstListToBitArray(listIndex)] = baZero[tmpIndex];
                    tmpIndex++;
                    listIndex++;
                }
                else {
                    // A DUMMY entry consumes a list index but no packed bit.
                    tmp[listIndex] = false;
                    listIndex++;
                }
            }
            // Bits are flipped back within each byte before packing, so the bytes keep the
            // MSB-first order. CopyTo writes 120 bytes from offset 0, so bb must be at least that
            // long.
            tmp = DifferentEndian(tmp.ToList()).ToArray();
            var baZero2 = new System.Collections.BitArray(tmp.ToArray());
            baZero2.CopyTo(bb, 0);
            return bb;
        }

        /// <summary>
        /// Inverse of PrepareToSend. For each non-DUMMY list index i, it reads device bit
        /// ConvertFromConstListToBitArray(i) and appends it, so DUMMY slots drop out. The packed
        /// bits are padded to a whole byte and copied to the front of bb. Bytes past the packed
        /// length keep their old values.
        /// </summary>
        private byte[] PrepareToRead(byte[] bb)
        {
            var _listValues = PLA404class.FLASH_valueList().ToList();
            var baZero = new System.Collections.BitArray(bb);
            var _tmpValues = new List<bool>();
            baZero = DifferentEndian(baZero);
            for (int i = 0; i < _listValues.Count; i++) {
                if (_listValues[i].Text != "DUMMY")
                {
                    _tmpValues.Add(baZero[ConvertFromConstListToBitArray(i)]);
                }
            }
            _tmpValues = DifferentEndian(_tmpValues);
            var baZero2 = new System.Collections.BitArray(_tmpValues.ToArray());
            baZero2.CopyTo(bb, 0);
            return bb;
        }

        /// <summary>
        /// Reverses the bit order inside each group of eight, in place, and returns the same
        /// BitArray. Example: byte 0x01 reads as bits 1,0,0,0,0,0,0,0 and becomes 0,0,0,0,0,0,0,1.
        /// Applying it twice restores the input. Count must be a multiple of 8, which always holds
        /// for a BitArray built from bytes.
        /// </summary>
        private System.Collections.BitArray DifferentEndian(System.Collections.BitArray bar)
        {
            for (int i = 0; i < bar.Count; i = i + 8)
            {
                var tmp = bar[i];
                bar[i] = bar[i + 7];
                bar[i + 7] = tmp;

                tmp = bar[i + 1];
                bar[i + 1] = bar[i + 6];
                bar[i + 6] = tmp;

                tmp = bar[i + 2];
                bar[i + 2] = bar[i + 5];
                bar[i + 5] = tmp;

                tmp = bar[i + 3];
                bar[i + 3] = bar[i + 4];
                bar[i + 4] = tmp;
            }
            return bar;
        }

        /// <summary>
        /// Same reversal for a list, which it mutates and returns. The list is first padded with
        /// false to a multiple of 8 so the i + 7 index stays in range.
        /// </summary>
        private List<bool> DifferentEndian(List<bool> bar)
        {
            while (bar.Count % 8 != 0) {
                bar.Add(false);
            }
            
            for (int i = 0; i < bar.Count; i = i + 8)
            {
                var tmp = bar[i];
                bar[i] = bar[i + 7];
                bar[i + 7] = tmp;

                tmp = bar[i + 1];
                bar[i + 1] = bar[i + 6];
                bar[i + 6] = tmp;

                tmp = bar[i + 2];
                bar[i + 2] = bar[i + 5];
                bar[i + 5] = tmp;

                tmp = bar[i + 3];
                bar[i + 3] = bar[i + 4];
                bar[i + 4] = tmp;
            }
            return bar;
        }

        /// <summary>
        /// Maps a list index to a device bit index by moving 64-bit blocks. Only indexes 124 to 699
        /// change, and their results also cover 124 to 699 once each, so every other index maps to
        /// itself. Examples: 130 becomes 258, 200 becomes 456, 400 becomes 144, 600 becomes 216.
        /// </summary>
        internal static int ConvertFromConstListToBitArray(int index)
        {
            if (
                (index >= 124 && index <= 187) ||
                (index >= 508 && index <= 571))
                return index + 128;
            if (index >= 188 && index <= 379)
                return index + 256;
            if (
                (index >= 380 && index <= 443) ||
                (index >= 636 && index <= 699))
                return index - 256;
            if (index >= 444 && index <= 507)
                return index - 128;
            if (index >= 572 && index <= 635)
                return index - 384;
            return index;
        }

        private void num_TransientPreTrig_ValueChanged(object sender, EventArgs e)
        {
            // Pre- and post-trigger together may not pass 8000. Lowering a NumericUpDown Maximum
            // below its Value lowers the Value, which fires the other handler.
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
            // Same coupling for events, with a limit of 4000.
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

        /// <summary>
        /// Each of these labels is computed from the nominal voltage, so all of them are refreshed
        /// when it changes.
        /// </summary>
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
            // Every current-based label depends on the nominal current, so all of them are
            // refreshed.
            ChangeEoctValue();
            ChangeEochValue();
            ChangeCurrentTatValue();
            ChangeCurrentTdtValue();
        }

        /// <summary>
        /// The label text comes from PlaConfigure.PercentText with the nominal voltage, the
        /// threshold and the unit. It must be refreshed whenever either number changes; the same
        /// pattern holds for the Change methods below.
        /// </summary>
        private void ChangeEovtValue() {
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

        /// <summary>
        /// The transient labels use PlaConfigure.PeakText instead of PercentText.
        /// </summary>
        private void ChangeTatValue()
        {
            labelTatValue.Text = PlaConfigure.PeakText(num_MeasurementNominalVoltage.Value, num_TransientAbsoluteTreshold.Value, Res.GetString("UNIT_V"));
        }

        private void ChangeTdtValue()
        {
            labelTdtValue.Text = PlaConfigure.PeakText(num_MeasurementNominalVoltage.Value, num_TransientDifferentTreshold.Value, Res.GetString("UNIT_V"));
        }

        private void num_TransientDelayTime_ValueChanged(object sender, EventArgs e)
        {
            // The copy goes one way only: changing the current delay time does not change this
            // value.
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

        /// <summary>
        /// Driven by the nominal current and the current thresholds, unlike ChangeTatValue, which
        /// uses voltage.
        /// </summary>
        private void ChangeCurrentTatValue()
        {
            labelCurrentTatValue.Text = PlaConfigure.PeakText(num_MeasurementNominalCurrent.Value, num_TransientAbsoluteCurrentTreshold.Value, Res.GetString("UNIT_A"));
        }

        private void ChangeCurrentTdtValue()
        {
            labelCurrentTdtValue.Text = PlaConfigure.PeakText(num_MeasurementNominalCurrent.Value, num_TransientDifferentCurrentTreshold.Value, Res.GetString("UNIT_A"));
        }

        private void combo_TypeConnectionUI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of the seven connection types has its own image. An index outside 0 to 6,
            // including -1, leaves the picture as it is.
            switch (combo_TypeConnectionUI.SelectedIndex)
            {
                case 0:
                    pictureBoxTypeConnection.Image = Properties.Resources._1un1i;
                    break;
                case 1:
                    pictureBoxTypeConnection.Image = Properties.Resources._3un4i;
                    break;
                case 2:
                    pictureBoxTypeConnection.Image = Properties.Resources._3un2i;
                    break;
                case 3:
                    pictureBoxTypeConnection.Image = Properties.Resources._3un3i;
                    break;
                case 4:
                    pictureBoxTypeConnection.Image = Properties.Resources._4un4i;
                    break;
                case 5:
                    pictureBoxTypeConnection.Image = Properties.Resources._2ul2i;
                    break;
                case 6:
                    pictureBoxTypeConnection.Image = Properties.Resources._2ul3i;
                    break;
            }
        }

        private void buttonEraseSelected_Click(object sender, EventArgs e)
        {
            // Uses the same confirmation text as a configuration write.
            if (MessageBox.Show(_res.GetString("PLA33_FormConfigure_MSGBOX_WRITECONFIG"), _res.GetString("APP_CAPTION"),
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            Cursor = Cursors.WaitCursor;
            toolStripStatusLabelConfigure.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
            toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGWRITING");
            statusStripConfigure.Refresh();

            var eraseSettings = PrepareEraseFoldersFile();
            // The erase request is sent through _srv on the UI thread, with the cursor set to wait
            // until the call returns.
            bool result = _srv.Pla404EraseSelectedFolders(Guid, DevVersion.SerialNumber, eraseSettings);

            if (result)
            {
                toolStripStatusLabelConfigure.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular);
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGSAVED");
                statusStripConfigure.Refresh();
            }
            else
            {
                // A false result is shown in bold as the disconnected message.
                toolStripStatusLabelConfigure.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_DISCONNECTED");
                statusStripConfigure.Refresh();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The checkbox values are passed in the order EraseRequest expects them.
        /// </summary>
        private byte[] PrepareEraseFoldersFile()
        {
            // Flag order is fixed; slot 1 is reserved and always 0. Same header and CRC layout as
            // parseWriteConfig.
            return PlaConfigure.EraseRequest(header, checkBoxEraseMinMax.Checked, checkBoxEraseEvents.Checked,
                checkBoxEraseFlags.Checked, checkBoxEraseEnergy.Checked, checkBoxEraseValues.Checked,
                checkBoxEraseTransients.Checked, checkBoxErasePowerCuts.Checked, checkBoxEraseElectricityMeter.Checked);
        }


        private void EmailRecipientsSettings1VerifiedEmailChanged(string address)
        {
            // Each recipient control reports its verified address into its own field.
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
            // The SMTP server settings are shared, so each change is copied into all four
            // recipient controls.
            emailRecipientSettings1.Host = textBoxSmtpAddress.Text;
            emailRecipientSettings2.Host = textBoxSmtpAddress.Text;
            emailRecipientSettings3.Host = textBoxSmtpAddress.Text;
            emailRecipientSettings4.Host = textBoxSmtpAddress.Text;
        }

        private void numericUpDownSmtpPort_ValueChanged(object sender, EventArgs e)
        {
            // Casting the NumericUpDown decimal to int drops any fractional part.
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
    }
}
