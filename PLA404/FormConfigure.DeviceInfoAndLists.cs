/*
 * Loads the device info block from the service, decodes its big-endian fields (device clock,
 * memory counters and free memory) into the form's controls, and writes clock values back into
 * that same buffer. The form's combo boxes and NTP lists are also filled here. ReadDeviceInfoFile
 * closes the form when no block arrives; otherwise it compares the device clock with the PC clock
 * and calls SendDeviceDateTimeFromPC if the user confirms. SetDeviceDateTime and
 * SetDeviceDateTimeFromPC overwrite the four timestamp bytes at HEADER_LENGHT in _deviceInfoFile,
 * so they need a loaded buffer. fillListBox adds ripple control, Wi-Fi and Rogowski entries only
 * for firmware or hardware at or above the given versions.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using PMS;
using PMS.PLA404Enum;

namespace PLA404
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Fills the clock picker, the free-memory label and five usage percentages from
        /// _deviceInfoFile, and passes the size limits to uc_ValuePLA404selector.
        /// </summary>
        private void ReadDeviceInfoFile()
        {
            // Makes up to three load attempts and keeps the first non-empty result.
            for (int i = 0; i < 3; i++)
            {
                _deviceInfoFile = _srv.Pla404LoadDateTime(_guid, DevVersion.SerialNumber);
                if (_deviceInfoFile.Length != 0)
                    break;
            }

            // When all three attempts come back empty, the form is hidden so only the message
            // shows, then closed, and no field is parsed.
            if (_deviceInfoFile.Length == 0)
            {
                Hide();
                MessageBox.Show(_res.GetString("LOAD_NO_CONFIG"), "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }


            // Every field is four bytes stored most significant first, so the bytes are reversed
            // before BitConverter reads them in the machine's byte order.
            byte[] tmp = new byte[4];
            Array.Copy(_deviceInfoFile, HEADER_LENGHT, tmp, 0, 4);
            Array.Reverse(tmp);
            int epoch = BitConverter.ToInt32(tmp, 0);

            // The timestamp counts seconds from 2000-01-01 00:00 UTC; for example 86400 gives
            // 2000-01-02 00:00 UTC. SpecifyKind marks the result as UTC so that ToLocalTime
            // converts it.
            var dtUniversal = new DateTime(2000, 1, 1).AddSeconds(epoch);
            var dt = DateTime.SpecifyKind(dtUniversal, DateTimeKind.Utc);

            var deviceDateTime = dt.ToLocalTime();
            DateTime pcDatetime = DateTime.Now;
            bool different = false;
            // Takes the absolute gap in either direction; only a gap over one minute counts as
            // different.
            if (deviceDateTime > pcDatetime)
                different = deviceDateTime.Subtract(pcDatetime).TotalMinutes > 1;
            else
                different = pcDatetime.Subtract(deviceDateTime).TotalMinutes > 1;

            if (different)
            {
                // The format string gets the PC time as {0} and the device time as {1}.
                if (MessageBox.Show(string.Format(base.Res.GetString("SavePcTimeQuestion"), pcDatetime, deviceDateTime), "",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    SendDeviceDateTimeFromPC();
                }
            }

            dateTimePicker1.Value = dt.ToLocalTime();

            // Fixed offsets 36 to 56 hold unsigned counts for events, transients and saved values,
            // plus the memory size they are shared from.
            Array.Copy(_deviceInfoFile, 36, tmp, 0, 4);
            Array.Reverse(tmp);
            uint eHeads = BitConverter.ToUInt32(tmp, 0);

            Array.Copy(_deviceInfoFile, 40, tmp, 0, 4);
            Array.Reverse(tmp);
            uint eRecords = BitConverter.ToUInt32(tmp, 0);

            Array.Copy(_deviceInfoFile, 44, tmp, 0, 4);
            Array.Reverse(tmp);
            uint tHeads = BitConverter.ToUInt32(tmp, 0);

            Array.Copy(_deviceInfoFile, 48, tmp, 0, 4);
            Array.Reverse(tmp);
            uint tRecords = BitConverter.ToUInt32(tmp, 0);

            Array.Copy(_deviceInfoFile, 52, tmp, 0, 4);
            Array.Reverse(tmp);
            uint sValues = BitConverter.ToUInt32(tmp, 0);

            Array.Copy(_deviceInfoFile, 56, tmp, 0, 4);
            Array.Reverse(tmp);
            uint memSizeFile = BitConverter.ToUInt32(tmp, 0);
            
            // Only firmware at or above _fwVersion1_0_30 sends the free-memory fields; with older
            // firmware _freeMemory and AvailableSize keep their earlier values.
            if (DevVersion.Version >= _fwVersion1_0_30)
            {
                Array.Copy(_deviceInfoFile, 60, tmp, 0, 4);
                Array.Reverse(tmp);
                _freeMemory = BitConverter.ToInt32(tmp, 0);

                // Shows the free memory scaled by ToMegabytes with one decimal place.
                MemoryEmptySpace.Text = _res.GetString("EmptyMemorySpace") + ' ' + (_freeMemory / ToMegabytes).ToString("N1") + " MB";

                Array.Copy(_deviceInfoFile, 64, tmp, 0, 4);
                Array.Reverse(tmp);
                _freeMemoryForValues = BitConverter.ToInt32(tmp, 0);

                uc_ValuePLA404selector.AvailableSize = _freeMemoryForValues;
            }


            // Events Head percent
            float e = (_eHpercent / 100f) * memSizeFile;
            // Usage is measured against this area's share of memory, not the whole. With
            // memSizeFile 1000 and _eHpercent 10, e is 100, so eHeads 50 shows 50%. The result is
            // then clamped to 0 through 100.
            float metInterH = (eHeads / e) * 100;
            metInterH = metInterH > 100 ? 100 : (metInterH < 0 ? 0 : metInterH);
            // "N" uses the current culture's number format, with two decimals by default.
            labelEventsHeadsPercent.Text = metInterH.ToString("N") + "%";

            // Events Record percent
            e = (_eRpercent / 100f) * memSizeFile;
            float eInterH = (eRecords / e) * 100;
            eInterH = eInterH > 100 ? 100 : (eInterH < 0 ? 0 : eInterH);
            labelEventsRecordsPercent.Text = eInterH.ToString("N") + "%";

            // Transients Head percent
            float t = (_tHpercent / 100f) * memSizeFile;
            float tInterH = (tHeads / t) * 100;
            tInterH = tInterH > 100 ? 100 : (tInterH < 0 ? 0 : tInterH);
            labelTransientsHeadsPercent.Text = tInterH.ToString("N") + "%";

            // Transients Record percent
            t = (_tRpercent / 100f) * memSizeFile;
            float eMetI = (tRecords / t) * 100;
            eMetI = eMetI > 100 ? 100 : (eMetI < 0 ? 0 : eMetI);
            labelTransientsRecordsPercent.Text = eMetI.ToString("N") + "%";

            // Save Values percent
            float s = (_sVpercent / 100f) * memSizeFile;
            float tMetI = (sValues / s) * 100;
            tMetI = tMetI > 100 ? 100 : (tMetI < 0 ? 0 : tMetI);
            labelSaveValuesPercent.Text = tMetI.ToString("N") + "%";
            // The saved-values share, cut down to a whole number, is passed on as the size for
            // values.
            uc_ValuePLA404selector.SizeForVals = (int) s;
        }

        /// <summary>
        /// Turns the picker's time into UTC seconds from 2000-01-01 and stores them big-endian. For
        /// example, 01:00 UTC on that day gives 3600, written as 00 00 0E 10.
        /// </summary>
        private void SetDeviceDateTime()
        {
            TimeSpan ts = (dateTimePicker1.Value.ToUniversalTime() - (new DateTime(2000, 1, 1)));
            long totalSeconds = (long) ts.TotalSeconds;
            // The cast to int keeps the field at four bytes, matching the width ReadDeviceInfoFile
            // reads.
            byte[] tmp = BitConverter.GetBytes((int) totalSeconds);
            Array.Reverse(tmp);

            Array.Copy(tmp, 0, _deviceInfoFile, HEADER_LENGHT, 4);
        }

        /// <summary>
        /// Same encoding as SetDeviceDateTime, but it uses the PC's current clock instead of the
        /// picker.
        /// </summary>
        private void SetDeviceDateTimeFromPC()
        {
            TimeSpan ts = (DateTime.Now.ToUniversalTime() - (new DateTime(2000, 1, 1)));
            long totalSeconds = (long)ts.TotalSeconds;
            byte[] tmp = BitConverter.GetBytes((int)totalSeconds);
            Array.Reverse(tmp);

            Array.Copy(tmp, 0, _deviceInfoFile, HEADER_LENGHT, 4);
        }

        #region Inits
        /// <summary>
        /// Fills the selection lists; the position of each added item is the index the controls'
        /// SelectedIndex refers to.
        /// </summary>
        private void fillListBox()
        {
            combo_TypeConnectionUI.Items.Clear();
            foreach (TYPE_CON_UI value in Enum.GetValues(typeof(TYPE_CON_UI)))
            {
                string desc = Utilities.GetDescriptionFromEnumValue(value);
                combo_TypeConnectionUI.Items.Add(desc);
            }

            combo_EnergyInterval.Items.Clear();
            foreach (TYPE_ENERGYINTERVAL value in Enum.GetValues(typeof(TYPE_ENERGYINTERVAL)))
            {
                string desc = Utilities.GetDescriptionFromEnumValue(value);
                // Energy-interval descriptions are resource keys, so the shown text comes from
                // _res, unlike the other enum lists.
                combo_EnergyInterval.Items.Add(_res.GetString(desc));
            }

            FillRogowskiRatio();

            //measurement average Label
            groupBoxAverage.Visible = true;
            combo_MeasurementTypeAverage.DataSource = Enum.GetValues(typeof(TYPE_AVERAGE));

            //measurement frequency Label
            combo_MeasurementFrequency.Items.Clear();
            // The order is fixed: index 0 is 50 Hz and index 1 is 60 Hz.
            string[] tmp = new string[] {"50 Hz", "60 Hz"};
            foreach (string s in tmp)
            {
                combo_MeasurementFrequency.Items.Add(s);
            }

            combo_MeasurementFlicker.Items.Clear();
            foreach (TYPE_FLICKER value in Enum.GetValues(typeof (TYPE_FLICKER)))
            {
                string desc = Utilities.GetDescriptionFromEnumValue(value);
                combo_MeasurementFlicker.Items.Add(desc);
            }

            timeZoneCollection = TimeZoneInfo.GetSystemTimeZones();
            combo_TimeZone.DataSource = timeZoneCollection;
            // The older TimeZone API supplies this year's daylight saving start and end for the
            // local zone; the console lines are diagnostic output only.
            TimeZone localZone = TimeZone.CurrentTimeZone;
            string standardName = localZone.StandardName;
            string daylightName = localZone.DaylightName;
            Console.WriteLine(standardName);
            Console.WriteLine(daylightName);

            DaylightTime daylight = localZone.GetDaylightChanges(DateTime.Today.Year);
            Console.WriteLine("Start: {0}", daylight.Start);
            Console.WriteLine("End: {0}", daylight.End);
            Console.WriteLine("Delta: {0}", daylight.Delta);

            // Setting a picker to a date outside its allowed range throws, and then fixed March
            // and October dates are used instead.
            try
            {
                dateTimePicker_daylight_Start.Value = daylight.Start;
                dateTimePicker_daylight_End.Value = daylight.End;
            }
            catch (Exception)
            {
                dateTimePicker_daylight_Start.Value = new DateTime(2002, 3, 31, 2, 0, 0);
                dateTimePicker_daylight_End.Value = new DateTime(2002, 10, 27, 3, 0, 0);
            }

            try
            {
                // If the file is unreadable, the error is only traced and the NTP lists stay
                // empty; a missing file gives an empty list.
                PlaConfigure.ReadNtpServers(dsNTP);
                // One table is bound to the list box and the four pickers. Each picker gets its
                // own DataView, so each keeps its own current item rather than sharing the list
                // box's position.
                listBoxNTP.DataSource = dsNTP.Tables[0];
                listBoxNTP.DisplayMember = "NAME";

                uc_NTPpicker1.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker1.DisplayMember = "NAME";

                uc_NTPpicker2.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker2.DisplayMember = "NAME";

                uc_NTPpicker3.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker3.DisplayMember = "NAME";

                uc_NTPpicker4.DataSource = new DataView(dsNTP.Tables[0]);
                uc_NTPpicker4.DisplayMember = "NAME";
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            combo_EventReference.Items.Clear();
            foreach (TYPE_EVENT_REFERENCE value in Enum.GetValues(typeof(TYPE_EVENT_REFERENCE)))
            {
                string desc = Utilities.GetDescriptionFromEnumValue(value);
                combo_EventReference.Items.Add(desc);
            }

            //Ripple Control
            if (DevVersion.Version >= _fwVersion1_0_20)
            {
                comboBoxRippleControlFrequency.Items.Clear();
                // These five frequencies are listed only for firmware at or above
                // _fwVersion1_0_20.
                tmp = new[]
                {
                    "183,33 Hz",
                    "216,66 Hz",
                    "283,33 Hz",
                    "760 Hz",
                    "1060 Hz"
                };
                foreach (string s in tmp)
                {
                    comboBoxRippleControlFrequency.Items.Add(s);
                }



                comboBoxRippleControlPhase.Items.Clear();
                tmp = new[]
                {
                    Res.GetString("PHASE1"),
                    Res.GetString("PHASE2"),
                    Res.GetString("PHASE3"),
                    Res.GetString("PHASE4")
                };
                foreach (string s in tmp)
                {
                    comboBoxRippleControlPhase.Items.Add(s);
                }
            }

            if (HwVersion >= _version15)
            {
                comboBoxWifiChannel.Items.Clear();
                comboBoxWifiChannel.Items.Add(_res.GetString("Automatic"));
                // "Automatic" is at index 0, and channels 1 to 11 are at the matching indices 1 to
                // 11.
                for (int i = 1; i < 12; i++)
                {
                    comboBoxWifiChannel.Items.Add(i.ToString());
                }

                comboBoxWifiSecurity.Items.Clear();
                // The security options are listed in the order none, WEP 64, WEP 128.
                comboBoxWifiSecurity.Items.Add(_res.GetString("WifiEncryptionNone"));
                comboBoxWifiSecurity.Items.Add(_res.GetString("WifiEncryptionWep64"));
                comboBoxWifiSecurity.Items.Add(_res.GetString("WifiEncryptionWep128"));
            }

            //Rogowski C.
            if (DevVersion.Version >= _fwVersion1_0_35)
            {
                // The coil-or-clamp choice is listed only for firmware at or above
                // _fwVersion1_0_35.
                comboBoxRogowskiVsClamps.Items.Add(Res.GetString("RogowskiCoils"));
                comboBoxRogowskiVsClamps.Items.Add(Res.GetString("CurrentClamps"));
            }
        }
        #endregion
    }
}
