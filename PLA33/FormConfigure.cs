/*
 * Lets the user sync a PLA33 device's clock to the PC time and write, export or import its
 * configuration. Toolbar buttons and menu items both call the same three executeMenu_ methods.
 * Writing builds the configuration packet with parseWritePacketConfigure and hands it to the
 * _bgwWriteConfig background worker while a modal wait dialog is shown. Export and import share
 * one file layout: the configuration packet followed by the five ASCII bytes "PLA33". Import
 * strips that trailer and checks it before passing the rest to parseConfigurationPacket.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;

namespace PLA33
{
    public partial class FormConfigure : PMS.ClassDeviceConfig
    {

        #region private event methods

        private void timerRefreshTime_Tick(object sender, EventArgs e)
        {
            // Each tick refreshes the PC-side picker so it keeps showing the current local time
            // next to the device time.
            this.dateTimePicker_PC.Value = DateTime.Now;
        }

        private void buttonSetdateTime_Click(object sender, EventArgs e)
        {
            DateTime curTime = DateTime.Now;

            byte[]NowTime= new byte[1] ;
            byte[]tempTime = new byte[1];
            
            // The year is sent as an offset from 2000; Convert.ToByte throws OverflowException
            // outside 0..255. For 2024-03-05 14:07:09 the finished packet is {24, 3, 5, 14, 7, 9}.
            NowTime[0]= Convert.ToByte(curTime.Year - 2000);
            tempTime[0]= Convert.ToByte(curTime.Month);
            // ToArray copies the concatenation at once, so tempTime can be reused for the next
            // field without changing bytes already appended.
            NowTime = NowTime.Concat(tempTime).ToArray<byte>();
            tempTime[0]= Convert.ToByte(curTime.Day);
            NowTime = NowTime.Concat(tempTime).ToArray<byte>();
            tempTime[0]= Convert.ToByte(curTime.Hour);
            NowTime = NowTime.Concat(tempTime).ToArray<byte>();
            tempTime[0]= Convert.ToByte(curTime.Minute);
            NowTime = NowTime.Concat(tempTime).ToArray<byte>();
            tempTime[0]= Convert.ToByte(curTime.Second);
            NowTime = NowTime.Concat(tempTime).ToArray<byte>();

            // Sends the six-byte time packet to the device identified by _guid with command code
            // 0x44.
            byte[] result = _srv.RemoteWriteExecuteCommands((string)_guid, 0x44, 1, NowTime, true, true);


            // Reads the clock back from the device after the write, so the picker shows what the
            // device holds rather than the PC time that was sent.
            this.dateTimePicker_DEVICE.Value = reloadDateTime();
        }

        private void buttonReloadTime_DEVICE_Click(object sender, EventArgs e)
        {

            DateTime devDateTime = reloadDateTime();

            this.dateTimePicker_DEVICE.Value = devDateTime;

            // Forces the picker to repaint with the newly loaded value.
            this.dateTimePicker_DEVICE.Invalidate();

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
        #endregion
        /// <summary>
        /// 환경 설정 저장
        /// </summary>
        private void executeMenu_writeConfigure()
        {
            // Nothing is written unless the user answers Yes.
            if (MessageBox.Show(_res.GetString("PLA33_FormConfigure_MSGBOX_WRITECONFIG")
                , _res.GetString("APP_CAPTION"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //Config 저장 중...
                toolStripStatusLabelConfigure.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                toolStripStatusLabelConfigure.Text = _res.GetString("PLA33_FormConfigure_MSGBOX_CONFIGWRITING");
                // Refresh paints the "writing" status text at once, before the method blocks in
                // the modal wait dialog.
                statusStripConfigure.Refresh();

                try
                {
                    // If a write is already running, the method returns without starting another
                    // one.
                    if (_bgwWriteConfig.IsBusy) return;
                    this.Cursor = Cursors.WaitCursor;
                    _waitDlg = new PMS.PleaseWaitServerDlg()
                    {
                        Msg = _res.GetString("SavingConfig")
                    };

                    // The packet is built here on the UI thread and passed as the worker argument.
                    // An ArgumentOutOfRangeException raised while building it is reported by the
                    // catch below.
                    _bgwWriteConfig.RunWorkerAsync(parseWritePacketConfigure());

                    // ShowDialog blocks this method until the dialog is closed, so Dispose runs
                    // only after that.
                    _waitDlg.ShowDialog();
                    _waitDlg.Dispose();
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // 파라미터의 전송 문제일 것으로 판단됨.
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// 설정값 내보내기
        /// </summary>
        private void executeMenu_exportConfigure()
        {
            //JALVIRIA CFG 파일로 내보내기
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "JALVIRIA CFG file (*.cfg)|*.cfg";
            saveFileDialog1.RestoreDirectory = true;

            // The default file name joins the device type and the guid, e.g. "<type>_<guid>.cfg".
            saveFileDialog1.FileName = _deviceType + "_" + _guid + ".cfg";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // 파일이 없으면 만듬.
                using (BinaryWriter bw = new BinaryWriter(File.Open(saveFileDialog1.FileName, FileMode.Create)))
                {
                    byte[] packet = parseWritePacketConfigure();

                    // 개별 파일 형식 인식
                    ASCIIEncoding ae = new ASCIIEncoding();
                    byte[] devName = ae.GetBytes("PLA33");

                    // The five-byte "PLA33" trailer marks the file's device type; import checks
                    // for it and removes it.
                    packet = packet.Concat(devName).ToArray();

                    bw.Write(packet);
                }
            }
        }
        /// <summary>
        /// 설정값 가져오기
        /// </summary>
        private void executeMenu_importConfigure()
        {
            //JALVIRIA CFG 파일가져오기
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "JALVIRIA CFG file (*.cfg)|*.cfg";
            openFileDialog.RestoreDirectory = true;

            string CFGFile ="";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                CFGFile = openFileDialog.FileName;
                if (CFGFile != "")
                {
                    using (BinaryReader br = new BinaryReader(File.Open(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        int fileSize = 0;
                        // The whole file is read into memory at once.
                        fileSize = (int)br.BaseStream.Length;

                        byte[] packet = br.ReadBytes(fileSize);

                        try
                        {
                            // 개별 파일 형식 인식
                            ASCIIEncoding ae = new ASCIIEncoding();
                            // The last five bytes are taken as the device tag. A file shorter than
                            // five bytes gives a negative offset, and the exception is handled by
                            // the catch below.
                            string devName = ae.GetString(packet, fileSize-5, 5);

                            // 마지막을 제외한 값을 packet에 넣음.
                            byte[] packetNew = new byte[fileSize-5];
                            Array.Copy(packet, packetNew, fileSize-5);

                            bool newFileVer = false;
                            // A payload longer than 100 bytes counts as the new file format.
                            if (packetNew.Length > 100)
                                newFileVer = true;
                            else
                                newFileVer = false;

                            // A device counts as new when Major >= 3, or when Major is 1 and Minor
                            // > 0. For example, 1.2 is new, while 1.0 and 2.5 are not.
                            bool DevnewVer = (this.DevVersion.Major >= 3 || (this.DevVersion.Major == 1 && this.DevVersion.Minor > 0)) ? true : false;

                            // The tag must read "PLA33" and the file format must match the device
                            // generation, so a new-format file is rejected on an old device and
                            // the reverse.
                            if (devName == "PLA33" && newFileVer == DevnewVer)
                            {
                                parseConfigurationPacket(packetNew);

                                // Writing is enabled only after a successful import, so the loaded
                                // settings can then be pushed to the device.
                                this.toolStripButton_WRITECONFIG.Enabled = true;
                            }
                            else
                            {
                                MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR2"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch
                        {
                            // Any exception while checking or parsing the file gives the same
                            // error message as a tag or version mismatch.
                            MessageBox.Show(_res.GetString("PLA33_FormConfigure_ERROR2"), _res.GetString("APP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 저장 메뉴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemConfigurationWrite_Click(object sender, EventArgs e)
        {
            // The menu items take the same path as the matching toolbar buttons.
            executeMenu_writeConfigure();
        }
        /// <summary>
        /// 내보내기 메뉴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemConfigurationExport_Click(object sender, EventArgs e)
        {
            executeMenu_exportConfigure();
        }
        /// <summary>
        /// 가져오기 메뉴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemConfigurationImport_Click(object sender, EventArgs e)
        {
            executeMenu_importConfigure();
        }
    }
}
