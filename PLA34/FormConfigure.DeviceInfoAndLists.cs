/*
 * Loads a device info buffer from the service, turns its big-endian clock and memory counters into
 * form controls, writes clock values back into that buffer, and fills the form's selection lists.
 * ReadDeviceInfoFile fills _deviceInfoFile only when firmware is 1.0.10 or newer.
 * SetDeviceDateTime and SetDeviceDateTimeFromPC overwrite the same four bytes at HEADER_LENGHT
 * that it decodes, so they need that buffer to be loaded first. fillListBox builds combo contents
 * in enum declaration order, trims or skips some lists by firmware version, and binds the NTP
 * lists to dsNTP.
 */
#define TRACE
#undef DEBUG
#pragma warning disable 1591
using System;
using System.Diagnostics;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using PMS;
using PMS.PLA34Enum;
using PLA33Enum = PMS.PLA33Enum;
using PLA44Enum = PMS.PLA44Enum;

namespace PLA34
{
    public partial class FormConfigure : ClassDeviceConfig {

        #region Hepler region
        /// <summary>
        /// Fills the clock picker, memory label and usage percentages from the device buffer, or
        /// hides the clock controls on firmware older than 1.0.10.
        /// </summary>
        private void ReadDeviceInfoFile()
        {
            if (DevVersion.Version >= _fwVersion1_0_10)
            {
                // Tries the load up to three times and stops at the first non-empty buffer.
                // DeviceType picks whether the PLA44 or the PLA34 service call is used.
                for (int i = 0; i < 3; i++)
                {
                    _deviceInfoFile = DeviceType == TYPE_DEVICE.PLA44 ? _srv.Pla44LoadDateTime(_guid, DevVersion.SerialNumber) : _srv.Pla34LoadDateTime(_guid, DevVersion.SerialNumber);
                    if (_deviceInfoFile.Length != 0)
                        break;
                }
                // If all three tries return an empty buffer, the form is hidden before the warning
                // and closed after it, so none of the offset reads below run.
                if (!(_deviceInfoFile.Length > 0))
                {
                    Hide();
                    MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"),"Information",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
                    Close();
                    return;
                }

                // The clock is four big-endian bytes right after the header. Reversing them gives
                // the little-endian order BitConverter expects on common hardware, so bytes 00 00
                // 0E 10 read as 3600.
                byte[] bytes = new byte[4];
                Array.Copy(_deviceInfoFile, HEADER_LENGHT, bytes, 0, 4);
                Array.Reverse(bytes);
                int data = BitConverter.ToInt32(bytes, 0);
                // The value counts seconds since 2000-01-01 and is taken as UTC. For example, 3600
                // becomes 2000-01-01 01:00 UTC, and it is shown in local time below.
                DateTime time2000 = new DateTime (2000, 1, 1).AddSeconds(data);
                DateTime kindtime = DateTime.SpecifyKind(time2000, DateTimeKind.Utc);
                //control datetime with PC datetime  V25
                if (_hwVersion >= _version25)
                {
                    // On hardware version 25 or newer, the device clock is compared with the PC
                    // clock. A gap of more than one minute in either direction leads to the
                    // prompt.
                    DateTime deviceDateTime = kindtime.ToLocalTime();
                    DateTime pcDateTime = DateTime.Now;
                    bool isNeedSend = false;
                    if (deviceDateTime > pcDateTime)
                    { isNeedSend = deviceDateTime.Subtract(pcDateTime).TotalMinutes > 1; }
                    else
                    { isNeedSend = pcDateTime.Subtract(deviceDateTime).TotalMinutes > 1; }
                    if (isNeedSend)
                    {
                        // The question shows the PC time first and the device time second.
                        // SendDeviceDateTimeFromPC is called only when the user clicks OK.
                        if (MessageBox.Show(string.Format(Res.GetString("SavePcTimeQuestion"), pcDateTime, deviceDateTime),
                            "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            SendDeviceDateTimeFromPC();
                        }                      
                    }
                }
                // The picker always gets the device time as it was read, even if the PC time was
                // just sent.
                dateTimePicker1.Value = kindtime.ToLocalTime();

                // Six big-endian unsigned counters are read at offsets 36 to 56, four bytes each,
                // into eHreal, eRreal, tHreal, tRreal, sVreal and mTreal. A single scratch array
                // is reused, and each copy fully overwrites it before it is reversed.
                byte[] bytesFreeMem = new byte[4]; //4 byte
                Array.Copy(_deviceInfoFile, 36, bytesFreeMem, 0, 4);
                Array.Reverse(bytesFreeMem);
                uint eHreal = BitConverter.ToUInt32(bytesFreeMem, 0);

                Array.Copy(_deviceInfoFile, 40, bytesFreeMem, 0, 4);//4 byte
                Array.Reverse(bytesFreeMem);
                uint eRreal = BitConverter.ToUInt32(bytesFreeMem, 0);

                Array.Copy(_deviceInfoFile, 44, bytesFreeMem, 0, 4);//4 byte
                Array.Reverse(bytesFreeMem);
                uint tHreal = BitConverter.ToUInt32(bytesFreeMem, 0);

                Array.Copy(_deviceInfoFile, 48, bytesFreeMem, 0, 4);//4 byte
                Array.Reverse(bytesFreeMem);
                uint tRreal = BitConverter.ToUInt32(bytesFreeMem, 0);

                Array.Copy(_deviceInfoFile, 52, bytesFreeMem, 0, 4);//4 byte
                Array.Reverse(bytesFreeMem);
                uint sVreal = BitConverter.ToUInt32(bytesFreeMem, 0);

                Array.Copy(_deviceInfoFile, 56, bytesFreeMem, 0, 4);//4 byte
                Array.Reverse(bytesFreeMem);
                uint mTreal = BitConverter.ToUInt32(bytesFreeMem, 0);

                
                
                // Only firmware 1.0.50 or newer supplies the two signed values at offsets 60 and
                // 64. On older firmware, _freeMemory and _freeMemoryForValues keep their earlier
                // values.
                if (DevVersion.Version >= _fwVersion1_0_50)
                {
                    Array.Copy(_deviceInfoFile, 60, bytesFreeMem, 0, 4);//4byte
                    Array.Reverse(bytesFreeMem);
                    _freeMemory = BitConverter.ToInt32(bytesFreeMem, 0);
                    // The free memory is divided by ToMegabytes and shown with one decimal.
                    MemoryEmptySpace.Text = _res.GetString("EmptyMemorySpace") + " " + ((float)_freeMemory / ToMegabytes).ToString("N1") + " MB";

                    Array.Copy(_deviceInfoFile, 64, bytesFreeMem, 0, 4);//4byte
                    Array.Reverse(bytesFreeMem);
                    _freeMemoryForValues = BitConverter.ToInt32(bytesFreeMem, 0);
                    uc_ValuePLA34selector.AvailableSize = _freeMemoryForValues;
                }

                //_eHpercent & memory reserved to eventsheads
                float tmp = ((float)_eHpercent / 100) * (float)mTreal;
                // Each usage percent is the used amount divided by the share reserved for it. For
                // example, with _eHpercent 20 and mTreal 1000000 the reservation is 200000, so
                // eHreal 50000 shows 25%.
                float tmp1 = ((float)eHreal / (float)tmp) * 100;
                // The result is clamped to the range 0 to 100 before display.
                tmp1 = tmp1 > 100 ? 100 : tmp1 < 0 ? 0 : tmp1;
                labelEventsHeadsPercent.Text = tmp1.ToString("N") + "%";

                //_eRpercent & memory reserved to events
                tmp = ((float)_eRpercent / 100) * (float)mTreal;
                tmp1 = ((float)eRreal / (float)tmp) * 100;
                tmp1 = tmp1 > 100 ? 100 : tmp1 < 0 ? 0 : tmp1;
                labelEventsRecordsPercent.Text = tmp1.ToString("N") + "%";

                //_tHpercent & memory reserved to transheads
                tmp = ((float)_tHpercent / 100) * (float)mTreal;
                tmp1 = ((float)tHreal / (float)tmp) * 100;
                tmp1 = tmp1 > 100 ? 100 : tmp1 < 0 ? 0 : tmp1;
                labelTransientsHeadsPercent.Text = tmp1.ToString("N") + "%";

                //_tRpercent & memory reserved to trans
                tmp = ((float)_tRpercent / 100) * mTreal;
                tmp1 = ((float)tRreal / (float)tmp) * 100;
                tmp1 = tmp1 > 100 ? 100 : tmp1 < 0 ? 0 : tmp1;
                labelTransientsRecordsPercent.Text = tmp1.ToString("N") + "%";

                //_sVpercent & memory reserved to values
                tmp = ((float)_sVpercent / 100) * mTreal;
                tmp1 = ((float)sVreal / (float)tmp) * 100;
                tmp1 = tmp1 > 100 ? 100 : tmp1 < 0 ? 0 : tmp1;
                labelSaveValuesPercent.Text = tmp1.ToString("N") + "%";
                // At this point tmp holds the reservation for the sV share, so the selector gets
                // that share of mTreal as a whole number.
                uc_ValuePLA34selector.SizeForVals = (int)tmp;
            }
            else
            {
                // Firmware older than 1.0.10 has no readable clock here, so the picker and button1
                // are hidden.
                dateTimePicker1.Visible = false;
                button1.Visible = false;
            }
        }
//change the write file
        private void SetDeviceDateTime()
        {
            // Does the reverse of the decoding in ReadDeviceInfoFile. The local picker value
            // becomes seconds since 2000-01-01 UTC, and the cast to int drops fractional seconds.
            TimeSpan time2000 = dateTimePicker1.Value.ToUniversalTime() - new DateTime(2000, 1, 1);
            byte[] DateTimeToSend = BitConverter.GetBytes((int)time2000.TotalSeconds);
            // The bytes are reversed to big-endian, then patched into the buffer at HEADER_LENGHT.
            // Nothing is sent to the device from here.
            Array.Reverse(DateTimeToSend);
            Array.Copy(DateTimeToSend, 0, _deviceInfoFile, HEADER_LENGHT, 4);
        }
        private void SetDeviceDateTimeFromPC()
        {
            // Works the same way as SetDeviceDateTime but uses the current PC time instead of the
            // picker value.
            TimeSpan time2000 = DateTime.Now.ToUniversalTime() - new DateTime(2000, 1, 1);
            byte[] DateTimeToSend = BitConverter.GetBytes((int)time2000.TotalSeconds);
            Array.Reverse(DateTimeToSend);
            Array.Copy(DateTimeToSend, 0, _deviceInfoFile, HEADER_LENGHT, 4);
        }
//load tible for list value unit and NTP
        private void fillListBox()
        {
            //display language
            combo_DisplayLanguage.DataSource = Enum.GetValues(typeof(TYPE_LANG));
            //connection type
            combo_TypeConnectionUI.Items.Clear();
            // Items are added as description strings in enum order, so a combo's selected index
            // matches the enum value's position and not its text.
            foreach (TYPE_CON_UI m in Enum.GetValues(typeof(TYPE_CON_UI)))
            {
                string fullname = Utilities.GetDescriptionFromEnumValue(m);
                combo_TypeConnectionUI.Items.Add(fullname);
            }

            //energy interval
            combo_EnergyInterval.Items.Clear();
            foreach (TYPE_ENERGYINTERVAL m in Enum.GetValues(typeof(TYPE_ENERGYINTERVAL)))
            {
                string fullname = Utilities.GetDescriptionFromEnumValue(m);
                combo_EnergyInterval.Items.Add(fullname);
            }

            //ROGOWSKI ratio
            combo_RogowskiTransformerRatio.Items.Clear();
            // Shows each ratio's numeric enum value followed by " A".
            foreach (TYPE_ROGOWSKI_RATIO m in Enum.GetValues(typeof(TYPE_ROGOWSKI_RATIO)))
            {combo_RogowskiTransformerRatio.Items.Add(((int)m).ToString() + " A"); }

            //average
            groupBoxAverage.Visible = true;
            combo_MeasurementTypeAverage.DataSource = Enum.GetValues(typeof(TYPE_AVERAGE));

            //frequency
            combo_MeasurementFrequency.Items.Clear();
            foreach (string m in new string[] { "50 Hz", "60 Hz" })
            { combo_MeasurementFrequency.Items.Add(m); }

            //flicker time
            combo_MeasurementFlicker.Items.Clear();
            foreach (TYPE_FLICKER m in Enum.GetValues(typeof(TYPE_FLICKER)))
            {
                string fullname = Utilities.GetDescriptionFromEnumValue(m);
                combo_MeasurementFlicker.Items.Add(fullname);
            }

            //RS485
            combo_RS485Bd.Items.Clear();
            // The baud rates are added as uint objects, not strings.
            foreach (uint m in new uint[] { 9600, 19200, 38400, 57600, 115200 })
            { combo_RS485Bd.Items.Add(m); }

            combo_RS485Parity.Items.Clear();
            foreach (var m in Enum.GetValues(typeof(PLA33Enum.PARITY)))
            { combo_RS485Parity.Items.Add(m); }

            combo_RS485StopBit.Items.Clear();
            foreach (var m in Enum.GetValues(typeof(PLA33Enum.STOPBITS)))
            { combo_RS485StopBit.Items.Add(m); }

            //I/O combo filling
            combo_IO1_K.Items.Clear();
            combo_IO2_K.Items.Clear();
            // Both I/O function combos get identical lists, so an index means the same function on
            // either output.
            foreach (TYPE_K m in Enum.GetValues(typeof(TYPE_K)))
            {
                combo_IO1_K.Items.Add(m);
                combo_IO2_K.Items.Add(m);
            }
            //remove the last I/O function for firmware older than 1.0.71
            if (DevVersion.Version < _fwVersion1_0_71)
            {
                // Firmware before 1.0.71 lacks the last I/O function, so the final item is removed
                // from both lists. This relies on that function being declared last in TYPE_K.
                combo_IO1_K.Items.RemoveAt(combo_IO1_K.Items.Count - 1);
                combo_IO2_K.Items.RemoveAt(combo_IO2_K.Items.Count - 1);
            }

            combo_IO1_PS.Items.Clear();
            combo_IO2_PS.Items.Clear();
            foreach (PS_K m in Enum.GetValues(typeof(PS_K)))
            {
                combo_IO1_PS.Items.Add(m);
                combo_IO2_PS.Items.Add(m);
            }

            combo_IO1_DO.Items.Clear();
            combo_IO2_DO.Items.Clear();
            foreach (PLA44Enum.DO_K m in Enum.GetValues(typeof(PLA44Enum.DO_K)))
            {
                combo_IO1_DO.Items.Add(m);
                combo_IO2_DO.Items.Add(m);
            }

            //recorder selection time zone                      
            timeZoneCollection = TimeZoneInfo.GetSystemTimeZones();
            // The combo lists every system time zone, and timeZoneCollection keeps the same
            // collection.
            combo_TimeZone.DataSource = timeZoneCollection;

            TimeZone localZone = TimeZone.CurrentTimeZone;
            string str = localZone.StandardName;
            string str2 = localZone.DaylightName;
            Console.WriteLine(str);
            Console.WriteLine(str2);

            // Gets the PC's daylight-saving start and end for the current year. The values are
            // written to the console only and are also used to fill the daylight pickers.
            DaylightTime daylight = localZone.GetDaylightChanges(DateTime.Today.Year);
            Console.WriteLine("Start: {0}", daylight.Start);
            Console.WriteLine("End: {0}", daylight.End);
            Console.WriteLine("Delta: {0}", daylight.Delta);

            // A zone without daylight saving reports DateTime.MinValue, which is below the
            // DateTimePicker minimum and throws. In that case, or for any other exception, the
            // fixed March and October 2002 dates are used.
            try
            {
                dateTimePicker_daylight_Start.Value = daylight.Start; // set data from PC
                dateTimePicker_daylight_End.Value = daylight.End;//set data from PC
            }
            catch (Exception)
            {
                dateTimePicker_daylight_Start.Value = new DateTime(2002, 3, 31, 2, 0, 0);
                dateTimePicker_daylight_End.Value = new DateTime(2002, 10, 27, 3, 0, 0);
            }
            //load file NTP
            try
            {
                // If the file is unreadable, the error is only traced, and the NTP list and pickers
                // stay unbound; a missing file gives an empty list.
                PlaConfigure.ReadNtpServers(dsNTP);
                listBoxNTP.DataSource = dsNTP.Tables[0];
                listBoxNTP.DisplayMember = "NAME";

                // Each NTP picker gets its own DataView over the same table. This gives each one a
                // separate current position, so choosing a server in one picker does not move the
                // others.
                uc_NTPpicker1.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker1.DisplayMember = "NAME";
                uc_NTPpicker2.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker2.DisplayMember = "NAME";
                uc_NTPpicker3.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker3.DisplayMember = "NAME";
                uc_NTPpicker4.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker4.DisplayMember = "NAME";
            }
            catch (Exception lw) { Trace.WriteLine(lw.Message); }

            //combo alarm
            foreach (string m in new string[] { "or", "and" })
            {
                // The four alarm comparison combos get "or" and "and" in that order. These combos
                // are not cleared first.
                combo_AlarmComp1.Items.Add(m);
                combo_AlarmComp2.Items.Add(m);
                combo_AlarmComp3.Items.Add(m);
                combo_AlarmComp4.Items.Add(m);
            }

            //event reference
            combo_EventReference.Items.Clear();
            // Event reference entries are added as descriptions in enum order, the same way as the
            // other enum combos.
            foreach (TYPE_EVENT_REFERENCE m in Enum.GetValues(typeof(TYPE_EVENT_REFERENCE)))
            {
                string fullname = Utilities.GetDescriptionFromEnumValue(m);
                combo_EventReference.Items.Add(fullname);
            }

            //ripple control
            if(DevVersion.Version>=_fwVersion1_0_40)
            {
                // Ripple control frequency and phase lists are filled only on firmware 1.0.40 or
                // newer. Phase labels come from the resource strings PHASE1 to PHASE4.
                comboBoxRippleControlFrequency.Items.Clear();
                foreach(string m in new string [] { "183,33 Hz", "216,66 Hz", "283,33 Hz", "760 Hz", "1060 Hz" })
                { comboBoxRippleControlFrequency.Items.Add(m); }
                comboBoxRippleControlPhase.Items.Clear();
                foreach (string m in new string[] { Res.GetString("PHASE1"),Res.GetString("PHASE2"),Res.GetString("PHASE3"),Res.GetString("PHASE4") })
                { comboBoxRippleControlPhase.Items.Add(m); }
            }
        }
        #endregion
    }
}
