/*
 * Holds form handlers for reading device data files and for tracking connected devices. The PLA44
 * handler reads a whole .dat file, cuts it on the ASCII marker "RETURN" through SplitArrByte and
 * Equals, and decodes each piece as a big-endian timestamp followed by 18-byte records. The PLA33
 * menu handler runs LoadOldBin on a background thread. LoadOldBin builds a DataTable whose columns
 * follow the selection bits in the file header, fills rows from float triplets stepped by a fixed
 * interval, and writes them as semicolon-separated text. A timer tick keeps _wpdDeviceIds in step
 * with the MTP devices present, and another handler reuses or creates the single online device
 * info document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using WpdUsingMtpLibrary;

namespace PMS
{
    public partial class FrmMain : Form
    {
        #region TEST FUNCTIONS
        private void TestCrossControlsToolStripMenuItemClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each piece starts with a 4-byte big-endian count of seconds since 2000-01-01, then
        /// 18-byte records: a 2-byte number and four 4-byte floats. For example, a count of 86400
        /// gives 2000-01-02 00:00:00.
        /// </summary>
        private void TestPlaToolStripMenuItemClick(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                Filter = "PLA44 data file (*.dat)|*.dat",
                RestoreDirectory = true
            };
            if (ofd.ShowDialog() != DialogResult.OK) return;

            var fname = ofd.FileName;
            if (fname == "") return;

            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            using (var reader = new BinaryReader(File.Open(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                int size = (int)reader.BaseStream.Length;
                byte[] data = reader.ReadBytes(size);

                var returnBytes = System.Text.Encoding.ASCII.GetBytes("RETURN");

                // Pieces come back without the separator, and empty pieces between adjacent
                // markers are dropped.
                var list = SplitArrByte(data, returnBytes);
                var res = new List<PLA44recordSQL.PLA44recordSQL_SAVEVALUES>();
                foreach (var packet in list)
                {

                    byte[] buf = new byte[4];
                    Array.Copy(packet, 0, buf, 0, 4);
                    // BitConverter uses the machine's byte order, so the big-endian bytes are
                    // reversed first for a little-endian machine.
                    Array.Reverse(buf);
                    Int32 ir = BitConverter.ToInt32(buf, 0);          //Дата и время
                    DateTime mt = new DateTime(2000, 1, 1);
                    mt = mt.AddSeconds(ir);

                    short nmbrec = 0;

                    float fl1 = 0;
                    float fl2 = 0;
                    float fl3 = 0;
                    float fl4 = 0;

                    // Records sit at offsets 4, 22, 40 and so on; a trailing part shorter than 18
                    // bytes makes Array.Copy throw.
                    for (int i = 4; i < packet.Length; i += 18)
                    {
                        buf = new byte[18];
                        Array.Copy(packet, i, buf, 0, 18);

                        byte[] tmp = new byte[2];
                        Array.Copy(buf, 0, tmp, 0, 2);
                        Array.Reverse(tmp);
                        nmbrec = BitConverter.ToInt16(tmp, 0);                                    //Номер 

                        tmp = new byte[4];
                        Array.Copy(buf, 2, tmp, 0, 4);
                        Array.Reverse(tmp);
                        fl1 = BitConverter.ToSingle(tmp, 0);

                        tmp = new byte[4];
                        Array.Copy(buf, 6, tmp, 0, 4);
                        Array.Reverse(tmp);
                        fl2 = BitConverter.ToSingle(tmp, 0);

                        tmp = new byte[4];
                        Array.Copy(buf, 10, tmp, 0, 4);
                        Array.Reverse(tmp);
                        fl3 = BitConverter.ToSingle(tmp, 0);

                        tmp = new byte[4];
                        Array.Copy(buf, 14, tmp, 0, 4);
                        Array.Reverse(tmp);
                        fl4 = BitConverter.ToSingle(tmp, 0);
                    }
                }

                foreach (var pLA44recordSQL in res)
                {
                    Trace.WriteLine(pLA44recordSQL.RecordDatetime + " " + pLA44recordSQL.L1 + " " + pLA44recordSQL.L4 + " " + pLA44recordSQL.L3 + " " + pLA44recordSQL.L4 + " ");
                }

            }

        }
        /// <summary>
        /// Scans every index; on a match it copies the bytes between the last cut and the match,
        /// then jumps past the separator. For "aRETURNbRETURN" it cuts "a" at index 1 with last
        /// becoming 7, then "b" at index 8 with last becoming 14, and the empty tail is not added.
        /// The separator must be non-empty, since with length zero the index never advances.
        /// </summary>
        private static List<byte[]> SplitArrByte(byte[] source, byte[] separator)
        {
            var ret = new List<byte[]>();
            int last = 0;
            for (int i = 0; i < source.Length; i++)
            {
                if (Equals(source, separator, i))
                {
                    var value = new byte[i - last];
                    Array.Copy(source, last, value, 0, value.Length);
                    if (value.Length != 0)
                        ret.Add(value);

                    last = i + separator.Length;
                    // Adds length minus one because the loop's own increment supplies the last
                    // step.
                    i += separator.Length - 1;
                }
            }

            var lval = new byte[source.Length - last];
            Array.Copy(source, last, lval, 0, lval.Length);

            if (lval.Length != 0)
                ret.Add(lval);
            return ret;
        }

        /// <summary>
        /// True when every separator byte equals the source byte at the same offset from index. A
        /// position past the end counts as a mismatch, so a partial marker at the tail is not split
        /// on.
        /// </summary>
        private static bool Equals(byte[] source, byte[] separator, int index)
        {
            return !separator.Where((t, i) => index + i >= source.Length || source[index + i] != t).Any();
        }

        /// <summary>
        /// Takes object so it fits the Thread constructor used by the menu handler. The header
        /// holds eight selection bytes, an Int64 tick count for the first row's time and an Int32
        /// interval. The interval is multiplied by five and used as milliseconds, so a stored 200
        /// spaces rows one second apart.
        /// </summary>
        private static void LoadOldBin(object filepath)
        {
            var path = (string)filepath;
            var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);

            try
            {
                var br = new BinaryReader(stream);
                // Kept for the end-of-file check after each value read.
                var size = (int)br.BaseStream.Length;

                var selectValue = br.ReadBytes(8);
                var dt = new DateTime(br.ReadInt64());
                var timeInterval = (uint)br.ReadInt32() * 5;

                // Добавление колонок
                var dtValues = new DataTable();
                dtValues.Columns.Add("RECORD_DATETIME", typeof(DateTime));

                // Adds columns only for entries whose mask bit is set in selectValue at their
                // ByteNumber. One value gets the plain name; more get numbered names, so "U" with
                // three values gives U1, U2, U3.
                PLA33values.MeasurementValueConfigurationPacketByteList().ForEach(delegate (PLA33values.MeasurementValueByte mv)
                {
                    var number = mv.ByteNumber;
                    var mask = mv.BitMask;

                    // Переносим в байт выбранных значений
                    var chk = selectValue[number] & mask;

                    // Проверка чтобы данные были выбраны к сохранению
                    if (chk == 0) return;

                    for (var j = 0; j < mv.ParseNumReadValue; j++)
                    {
                        // Проверка на необходимость добавлять номер фазы
                        if (mv.ParseNumReadValue == 1)
                        {
                            dtValues.Columns.Add(mv.ConstText, typeof(float));
                        }
                        else
                        {
                            dtValues.Columns.Add(mv.ConstText + (j + 1), typeof(float));
                        }
                    }
                });

                // Same entries in the same order as the columns, reused for every row so the read
                // order matches the column order.
                var msvList = new List<MeasurementBinSelectValue>();
                PLA33values.MeasurementValueConfigurationPacketByteList().ForEach(delegate (PLA33values.MeasurementValueByte mv)
                 {
                     var o = new MeasurementBinSelectValue
                     {
                         ConstText = mv.ConstText,
                         Bitmask = mv.BitMask,
                         ByteNumber = mv.ByteNumber,
                         ParseNumReadValue = mv.ParseNumReadValue
                     };
                     msvList.Add(o);
                 });

                var endOfFile = false;
                // Each pass builds one row, reading values in entry order until a date marker or
                // the end of the stream.
                while (!endOfFile)
                {
                    var drNew = dtValues.NewRow();
                    drNew["RECORD_DATETIME"] = dt;
                    var newDate = false;

                    foreach (var msv in msvList)
                    {
                        var number = msv.ByteNumber;
                        var mask = msv.Bitmask;

                        // Переносим в байт выбранных значений
                        var chk = 0;
                        chk = selectValue[number] & mask;

                        if (chk == 0)
                        {
                            continue;
                        }

                        // Every selected entry takes three floats in the file. A three-value entry
                        // stores each one; any other entry keeps only the middle float, discards
                        // the third and sets j to 3 to leave the loop.
                        for (var j = 0; j < 3; j++)
                        {
                            // Читаем данные
                            var value = br.ReadSingle();

                            // This float marks a new Int64 timestamp that follows it; the current
                            // row is abandoned and the next row starts at the new time.
                            if (value == 100000000.0f)
                            {
                                dt = new DateTime(br.ReadInt64());
                                newDate = true;
                                break;
                            }

                            // Проверка чтобы данные были выбраны к сохранению и выбраны фазы
                            if (msv.ParseNumReadValue == 3)
                            {
                                drNew[msv.ConstText + (j + 1)] = value;
                            }
                            else
                            {
                                value = br.ReadSingle();
                                drNew[msv.ConstText] = value;
                                value = br.ReadSingle();
                                j = 3;
                            }

                            //Проверка на конец файла
                            if (br.BaseStream.Position >= size)
                            {
                                endOfFile = true;
                                break;
                            }
                        }

                        // Stops reading entries for this row so the marker or end condition is
                        // handled below.
                        if (newDate || endOfFile) break;
                    }

                    // A row cut by a date marker is never added; at the end of file a row is added
                    // only if all its columns were filled.
                    if (newDate || (endOfFile && drNew.ItemArray.Any(v => v is DBNull))) continue;

                    dtValues.Rows.Add(drNew);
                    // The next row's time is the previous one plus the interval, unless a marker
                    // resets dt.
                    dt = dt.AddMilliseconds(timeInterval);
                }

                // Output to CSV file
                var sb = new StringBuilder();
                // First line holds the column names joined by ';', then each row's fields are
                // converted with ToString, so dates and floats follow the current culture.
                var columnNames = dtValues.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();
                sb.AppendLine(string.Join(";", columnNames));

                foreach (var fields in from DataRow row in dtValues.Rows
                                       select row.ItemArray into fields
                                       select (from field in fields
                                               select field.ToString()).ToArray())
                {
                    sb.AppendLine(string.Join(";", fields));
                }

                File.WriteAllText(@"C:\temp\test.csv", sb.ToString());
            }
            catch (IOException ex)
            {
                // Only IOException is caught here; its message is shown with the file name as the
                // caption.
                MessageBox.Show(ex.Message, Path.GetFileName(path), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The stream is closed in finally whether reading succeeded or threw.
                stream.Close();
            }
        }

        private void PLa33LoadOldBinFileToolStripMenuItemClick(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                Filter = "PLA33 old data file (*.bin)|*.bin",
                RestoreDirectory = true
            };
            // Cancel or an empty file name ends the handler without starting a thread.
            if (ofd.ShowDialog() != DialogResult.OK || ofd.FileName == "") return;
            // A background thread does not keep the process alive when the form exits; the path
            // reaches LoadOldBin as the Start argument.
            var thread = new Thread(LoadOldBin)
            {
                IsBackground = true
            };
            thread.Start(ofd.FileName);
        }
        #endregion

        private void FrmMain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens pmshelp.pdf from the Help folder beside the executable with the shell's
            // default handler.
            Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + @"\Help\pmshelp.pdf");
        }

        /// <summary>
        /// On each tick, IDs not yet known are added to _wpdDeviceIds, and known IDs no longer
        /// reported are removed. Without MTP support the timer is stopped. A COM failure sets
        /// ErrorHappend, stops the timer and shows a localized message.
        /// </summary>
        private void WpdTimerOnTick(object sender, EventArgs eventArgs)
        {
            try
            {
                if (_mtpSupport)
                {
                    var portableDeviceCollection = new PortableDeviceCollection();
                    portableDeviceCollection.Refresh();
                    var currentConnectDevices = new List<string>();
                    var isConnect = false;
                    var isDisconnect = false;
                    foreach (var device in portableDeviceCollection)
                    {
                        currentConnectDevices.Add(device.DeviceId);
                        if (_wpdDeviceIds.Contains(device.DeviceId)) continue;
                        _wpdDeviceIds.Add(device.DeviceId);
                        isConnect = true;
                    }
                    // After the additions every reported ID is in the set, so a count mismatch
                    // means stale entries remain, provided the collection yields each ID once.
                    if (currentConnectDevices.Count != _wpdDeviceIds.Count)
                    {
                        // ToList takes a snapshot so entries can be removed from _wpdDeviceIds
                        // while iterating.
                        foreach (var deviceId in _wpdDeviceIds.Where(deviceId => !currentConnectDevices.Contains(deviceId)).ToList())
                        {
                            _wpdDeviceIds.Remove(deviceId);
                            isDisconnect = true;
                        }
                    }
                }
                else
                {
                    _wpdTimer.Stop();
                }
            }
            catch (COMException)
            {
                ErrorHappend = true;
                _wpdTimer.Stop();
                MessageBox.Show(_res.GetString("ProblemWithMTPdrivers"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does nothing in service mode. Reuses the existing document by reassigning its tag, tab
        /// text, server, device and debug flag and reloading. Otherwise it closes open documents
        /// and creates a new one. Res and UnitResources are set only on creation. The tag has the
        /// form device type, "?ODI", then the GUID.
        /// </summary>
        private void FrmDevices_OnShowOnlineDeviceInfo(MyDevice device)
        {
            if (_isServiceMode) return;
            if (_onlineDeviceInfo != null)
            {
                _onlineDeviceInfo.Tag = device.TYPE_DEVICE + "?ODI" + device.GUID;
                _onlineDeviceInfo.TabText = device.TYPE_DEVICE + ": " + device.LOCATE;
                _onlineDeviceInfo.Srv = _srv;
                _onlineDeviceInfo.Device = device;
                _onlineDeviceInfo.Debug = _debug;
                _onlineDeviceInfo.LoadData();
                _onlineDeviceInfo.Show(dockPanelMain);
            }
            else
            {
                CloseDocuments(true);
                _onlineDeviceInfo = new FrmOnlineDeviceInfo
                {
                    HideOnClose = false
                };
                _onlineDeviceInfo.Tag = device.TYPE_DEVICE + "?ODI" + device.GUID;
                _onlineDeviceInfo.TabText = device.TYPE_DEVICE + ": " + device.LOCATE;
                _onlineDeviceInfo.Srv = _srv;
                _onlineDeviceInfo.Res = _res;
                _onlineDeviceInfo.UnitResources = _resCommon;
                _onlineDeviceInfo.Device = device;
                _onlineDeviceInfo.Debug = _debug;
                _onlineDeviceInfo.LoadData();
                _onlineDeviceInfo.FormClosed += FormClosed_OnlineDeviceInfo;
            }
            // In SystemMdi style the form becomes an MDI child of this form; otherwise it is
            // docked as a tabbed document.
            if (dockPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
                _onlineDeviceInfo.MdiParent = this;
                _onlineDeviceInfo.Show();
            }
            else
            {
                _onlineDeviceInfo.Show(dockPanelMain, DockState.Document);
            }
            dockPanelMain.ResumeLayout(true, true);
        }

        /// <summary>
        /// Components are disposed only when called with disposing true, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
