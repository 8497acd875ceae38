/*
 * Turns one configuration block read from a device into values shown on the settings form.
 * parseReadConfig first cuts the raw bytes into the fixed-length fields of dictConf in key order.
 * It then reads each field back by key, converts it from most-significant-byte-first storage, and
 * writes it into a combo index, numeric value, check box, text box, date picker or custom control.
 * HwVersion is decoded first and, together with DevVersion, which must already be set before the
 * call, decides which optional fields are read. Along the way it also sets form state used
 * elsewhere: the memory-size percentage fields, the loaded profile values and the
 * _isLoadingFromDevice flag.
 */
using System;
using System.Linq;
using System.Diagnostics;
using PMS;
using ENUM_CONFIG = PMS.PLA34Enum.ENUM_CONFIG;

namespace PLA34
{
    public partial class FormConfigure
    {
        /// <summary>
        /// Splits a configuration block read from the device into the fields of dictConf and puts
        /// each value into its control on the settings screen. Multi-byte numbers arrive most
        /// significant byte first. Fields are read only when the firmware version (DevVersion) and
        /// hardware version (HwVersion) allow it. Controls for fields that are not read keep
        /// whatever they showed before.
        /// </summary>
        void parseReadConfig(byte[] data)
        {
            // Running read position in data. It starts at byte 0 and advances by each field's
            // length, so a field starts at the sum of the lengths of all keys before it. For
            // example, keys with lengths 4, 4 and 144 start at offsets 0, 4 and 8, and offset ends
            // at 152.
            int offset = 0;
            byte[] temp;
            int i;
            bool b;
            int confStart;
            byte[] temp1;
            string temp_str;
            TimeSpan ts;
            uint ui;
            int rok;
            int mesic;
            int den;
            int hod;
            int min;
            float Value;
            int iDictConfLength;
            byte[] datatemp;

            // The field layout is the order of dictConf's keys, and each field's length is the
            // length of the array already stored under its key. data must hold at least the sum of
            // those lengths, or Array.Copy throws. ToList() takes a copy of the keys first,
            // because replacing values while enumerating the live key collection would throw.
            foreach (string key in dictConf.Keys.ToList())
            {
                // Only the length of the array already stored under the key is used. Its contents
                // are discarded and replaced.
                iDictConfLength = dictConf[key].Length;
                datatemp = new byte[iDictConfLength];
                Array.Copy(data, offset, datatemp, 0, iDictConfLength);
                // Each key now holds a fresh array of the same length, so every later lookup by
                // key sees the bytes just read. Bytes in data after the last field are ignored.
                dictConf[key] = datatemp;
                offset += iDictConfLength;
            }
            // This is written only after every field has been split and before any control is
            // touched. If the slicing throws, the message never appears.
            Trace.WriteLine("Byty načteny do Dictionary");

            #region Version
            // Every decode below copies the field into a new temp before Array.Reverse, so
            // dictConf itself stays in stored order for any later reader. ToInt32, ToSingle and
            // ToUInt32 then read the first 4 bytes of the reversed copy, which are the last 4
            // bytes stored, and they throw if the field is shorter than 4 bytes.
            temp = new byte[dictConf[ENUM_CONFIG.HARDWARE_VERSION.ToString()].Length];
            dictConf[ENUM_CONFIG.HARDWARE_VERSION.ToString()].CopyTo(temp, 0);
            // The field is stored most significant byte first. Reversing it lets BitConverter read
            // it on a little-endian host. For example, stored bytes 00 00 00 05 become 05 00 00
            // 00, which reads as 5.
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            // After the reversal, temp[3] is the first byte stored, so Major comes from the first
            // stored byte and Revision from the last. For example, stored bytes 01 02 03 04 give
            // Version 1.2.3.4. HwVersion must be set here, before the later blocks compare it with
            // _version10, _version20 or _version25.
            HwVersion = new Version(temp[3], temp[2], temp[1], temp[0]);
            // Only the third and fourth stored bytes are shown. With stored bytes 01 02 03 04, the
            // label reads 3.4.
            label_HW_VERSION.Text = string.Format("{0}.{1}", HwVersion.Build, HwVersion.Revision);
            #endregion

            #region Measurement
            // Firmware before 1.0.20 stores the transformer yes/no flags. On newer firmware they
            // are not read.
            if (DevVersion.Version < _fwVersion1_0_20)
            {
                // Only the last stored byte decides the flag. Stored 00 00 00 01 gives true, while
                // stored 01 00 00 00 gives false.
                temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER.ToString()].Length];
                dictConf[ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                // After the reversal, BitConverter.ToBoolean looks only at byte 0, which is the
                // last byte stored. Any non-zero value there means true.
                b = BitConverter.ToBoolean(temp, 0);
                check_MeasurementVoltageTransformerYesNo.Checked = b;
                // The handler is called directly because setting Checked to the value it already
                // has does not raise CheckedChanged. Without this call, the dependent controls
                // would not be updated.
                check_MeasurementVoltageTransformerYesNo_CheckedChanged(check_MeasurementVoltageTransformerYesNo, EventArgs.Empty);

                // The current flag is decoded the same way as the voltage flag, and its handler is
                // then called for the same reason.
                temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER.ToString()].Length];
                dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                b = BitConverter.ToBoolean(temp, 0);
                check_MeasurementCurrentTransformerYesNo.Checked = b;
                check_MeasurementCurrentTransformerYesNo_CheckedChanged(check_MeasurementCurrentTransformerYesNo, EventArgs.Empty);
            }
            else
            {
                // Unlike the older branch, the handlers are not called directly here, so the
                // dependent controls change only if Checked actually changes from false to true.
                check_MeasurementVoltageTransformerYesNo.Checked = true;
                check_MeasurementCurrentTransformerYesNo.Checked = true;
            }

            // Combo fields store the zero-based item index as a 4-byte word. A stored 2 selects
            // the third item, and a stored -1 is accepted and clears the selection.
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_TYPE_CONNECTION.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_TYPE_CONNECTION.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            // This is a raw index. A stored value outside the combo's item range makes
            // SelectedIndex throw, and nothing here catches it.
            combo_TypeConnectionUI.SelectedIndex = i;

            // Numeric fields go straight to NumericUpDown.Value, whose setter throws below Minimum
            // or above Maximum. Only the assignments wrapped in try blocks further down fall back
            // to Minimum instead.
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_PRIMARY.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_PRIMARY.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_MeasurementVoltageTransformerPrimary.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_SECUNDARY.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_SECUNDARY.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_MeasurementVoltageTransformerSecundary.Value = i;

            // Only hardware versions 2.0 and 2.5 use the Rogowski fields. All other hardware uses
            // the current transformer primary instead.
            if (HwVersion == _version20 || HwVersion == _version25)
            {
                // On this hardware, the current transformer primary field is shown as the Rogowski
                // ratio in a combo, not as a primary current in
                // num_MeasurementCurrentTransformerPrimary.
                temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY.ToString()].Length];
                dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                // A stored 0 gives index -1, which clears the combo's selection. Any stored value
                // below 0 gives an index below -1 and throws.
                i = BitConverter.ToInt32(temp, 0);
                // The ratio is stored starting at 1, so the combo index is the value minus 1. A
                // stored 1 selects index 0.
                combo_RogowskiTransformerRatio.SelectedIndex = i - 1;

                // The Rogowski primary and secondary are read only when both the hardware test
                // above and this firmware test pass. Otherwise both numeric controls keep their
                // previous values.
                if (DevVersion.Version >= _fwVersion1_0_20)
                {
                    temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_ROGOWSKI_PRIMARY.ToString()].Length];
                    dictConf[ENUM_CONFIG.MEASUREMENT_ROGOWSKI_PRIMARY.ToString()].CopyTo(temp, 0);
                    Array.Reverse(temp);
                    i = BitConverter.ToInt32(temp, 0);
                    numericUpDownRogowskiPrimary.Value = i;

                    temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_ROGOWSKI_SECONDARY.ToString()].Length];
                    dictConf[ENUM_CONFIG.MEASUREMENT_ROGOWSKI_SECONDARY.ToString()].CopyTo(temp, 0);
                    Array.Reverse(temp);
                    i = BitConverter.ToInt32(temp, 0);
                    numericUpDownRogowskiSecondary.Value = i;
                }
            }
            else
            {
                // Other hardware shows the same field as a plain primary current. The ratio combo
                // and the Rogowski controls are left as they were.
                temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY.ToString()].Length];
                dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                num_MeasurementCurrentTransformerPrimary.Value = i;
            }

            // The secondary is read on every hardware version, after whichever branch above ran.
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_SECUNDARY.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_SECUNDARY.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_MeasurementCurrentTransformerSecundary.Value = i;

            // From here to the measured-value fields, each field is a single 4-byte word decoded
            // the same way. It is sent either to a combo index or to a numeric value with no
            // fallback.
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_FREQUENCY.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_FREQUENCY.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            combo_MeasurementFrequency.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_MEAN_TYPE.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_MEAN_TYPE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            combo_MeasurementTypeAverage.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_ENERGY_INTERVAL.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_ENERGY_INTERVAL.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            combo_EnergyInterval.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_MEAN_TIME.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_MEAN_TIME.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_MeasurementTimeAverage.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_FLICKER.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_FLICKER.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            combo_MeasurementFlicker.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_MeasurementNominalVoltage.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_MeasurementNominalCurrent.Value = i;

            // In each measured-value field, bytes 0 to 3 hold the interval and the 120-byte
            // selection list starts at byte 24. Bytes 4 to 23 are skipped. Each of these fields
            // must therefore be at least 144 bytes long.
            confStart = 24;

            // The whole field is copied, but only bytes 0 to 3 and bytes 24 to 143 are used.
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE_MEASURED.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE_MEASURED.ToString()].CopyTo(temp, 0);
            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            // The interval word is reversed in its own 4-byte copy, so the list bytes in temp stay
            // in stored order.
            i = BitConverter.ToInt32(temp1, 0);
            // Slots 0 to 4 of the selector are, in order: nominal voltage, nominal current,
            // Q_Phantom_3, Psf and THDF.
            uc_ValuePLA34selector.SetInterval(0, i);
            // A new 120-byte array is allocated for every slot, so no two slots are handed the
            // same array. The list bytes are passed on without reversal.
            temp1 = new byte[120];
            Array.Copy(temp, confStart, temp1, 0, 120);
            uc_ValuePLA34selector.SetListByte(0, temp1, false);

            // Nominal current uses the same layout as nominal voltage and goes to slot 1.
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT_MEASURED.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT_MEASURED.ToString()].CopyTo(temp, 0);
            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            uc_ValuePLA34selector.SetInterval(1, i);
            temp1 = new byte[120];
            Array.Copy(temp, confStart, temp1, 0, 120);
            uc_ValuePLA34selector.SetListByte(1, temp1, false);

            // Q_Phantom_3
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_Q_PHANTOM_3.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_Q_PHANTOM_3.ToString()].CopyTo(temp, 0);
            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            uc_ValuePLA34selector.SetInterval(2, i); // Set Interval
            temp1 = new byte[120];
            Array.Copy(temp, confStart, temp1, 0, 120);
            uc_ValuePLA34selector.SetListByte(2, temp1, false);

            // Psf
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_PSF.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_PSF.ToString()].CopyTo(temp, 0);
            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            uc_ValuePLA34selector.SetInterval(3, i); // Set Interval
            temp1 = new byte[120];
            Array.Copy(temp, confStart, temp1, 0, 120);
            uc_ValuePLA34selector.SetListByte(3, temp1, false);

            // THDF
            temp = new byte[dictConf[ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_THDF.ToString()].Length];
            dictConf[ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_THDF.ToString()].CopyTo(temp, 0);
            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            uc_ValuePLA34selector.SetInterval(4, i); // Set Interval
            temp1 = new byte[120];
            Array.Copy(temp, confStart, temp1, 0, 120);
            uc_ValuePLA34selector.SetListByte(4, temp1, false);
            #endregion


            #region Display
            // Backlight and language are combo indexes. The show time is a numeric value, limited
            // by the control's range.
            temp = new byte[dictConf[ENUM_CONFIG.DISPLAY_BACKLIGHT.ToString()].Length];
            dictConf[ENUM_CONFIG.DISPLAY_BACKLIGHT.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            cmb_Backlight.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.DISPLAY_LANGUAGE.ToString()].Length];
            dictConf[ENUM_CONFIG.DISPLAY_LANGUAGE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            combo_DisplayLanguage.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.DISPLAY_TIME_FOR_SHOW_VALUE.ToString()].Length];
            dictConf[ENUM_CONFIG.DISPLAY_TIME_FOR_SHOW_VALUE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_DisplayTimeForShowValue.Value = i;
            #endregion

            #region Ethernet
            temp = new byte[dictConf[ENUM_CONFIG.DISPLAY_PASSWORD.ToString()].Length];
            dictConf[ENUM_CONFIG.DISPLAY_PASSWORD.ToString()].CopyTo(temp, 0);
            temp_str = string.Empty;
            for (int ii = 0; ii < temp.Length; ii++)
            {
                temp_str += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
            }

            // Yes/no flags in this region follow the same rule as the transformer flags: a
            // non-zero last stored byte checks the box.
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_ACTIVE.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_ACTIVE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            b = BitConverter.ToBoolean(temp, 0);
            check_EthernetYesNo.Checked = b;

            // Only the first four bytes are shown, so the field must hold at least 4, and any
            // further bytes are ignored. Each byte is printed in decimal without padding, so a
            // stored 0x07 shows as 7.
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_IP.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_IP.ToString()].CopyTo(temp, 0);
            // Address bytes are not reversed. The first byte stored is the first octet shown. The
            // same applies to the mask, the gateway and the external FTP address.
            textBox_EthernetIPAddress.Text = temp[0].ToString() + "." + temp[1].ToString() + "." + temp[2].ToString() + "." +  temp[3].ToString();

            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_MASK.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_MASK.ToString()].CopyTo(temp, 0);
            textBox_EthernetMask.Text = temp[0].ToString() + "." + temp[1].ToString() + "." + temp[2].ToString() + "." + temp[3].ToString();

            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_GATE.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_GATE.ToString()].CopyTo(temp, 0);
            textBox_EthernetGate.Text = temp[0].ToString() + "." + temp[1].ToString() + "." + temp[2].ToString() + "." + temp[3].ToString();

            // The box is cleared first because the loop below appends to it. Without Clear, a
            // second load would add the new MAC after the old one.
            textBox_EthernetMacAddress.Clear();
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_MAC.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_MAC.ToString()].CopyTo(temp, 0);
            // Each MAC byte is written with "X" and no padding. Byte 0x0A shows as "A", not "0A".
            // The field must hold at least 6 bytes.
            for (int ii = 0; ii < 6; ii++)
            {
                if (ii == 5)
                    textBox_EthernetMacAddress.Text += temp[ii].ToString("X");
                else
                    textBox_EthernetMacAddress.Text += temp[ii].ToString("X") + ":";
            }

            // The box is cleared first for the same reason as the MAC box. Each byte is decoded on
            // its own: a byte above 127 becomes '?' under ASCII decoding. Zero padding stays in
            // the text because the Ethernet strings are not trimmed.
            textBox_EthernetWebLogin.Clear();
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_LOGIN.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_LOGIN.ToString()].CopyTo(temp, 0);
            for (int ii = 0; ii < temp.Length; ii++)
            {
                textBox_EthernetWebLogin.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
            }

            // The password is decoded byte by byte like the login, with no trimming.
            textBox_EthernetWebPassword.Clear();
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_PASSWORD.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_PASSWORD.ToString()].CopyTo(temp, 0);
            for (int ii = 0; ii < temp.Length; ii++)
            {
                textBox_EthernetWebPassword.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
            }

            // The web server and Modbus flags use the same last-byte rule as the Ethernet active
            // flag.
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_WEB_SERVER.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_WEB_SERVER.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            b = BitConverter.ToBoolean(temp, 0);
            check_EthernetWebServerYesNo.Checked = b;

            // Port words go to the numeric controls as signed values. A stored port outside a
            // control's range throws.
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_WEB_PORT.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_WEB_PORT.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EthernetWebPort.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_MODBUS.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_MODBUS.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            b = BitConverter.ToBoolean(temp, 0);
            check_EthernetModbusYesNo.Checked = b;

            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_MODBUS_PORT.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_MODBUS_PORT.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EthernetModbusPort.Value = i;

            // The FTP login and password are decoded the same way as the web login, again without
            // trimming.
            textBox_EthernetFtpLogin.Clear();
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_FTP_LOGIN.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_FTP_LOGIN.ToString()].CopyTo(temp, 0);
            for (int ii = 0; ii < temp.Length; ii++)
            {
                textBox_EthernetFtpLogin.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
            }

            textBox_EthernetFtpPassword.Clear();
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_FTP_PASSWORD.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_FTP_PASSWORD.ToString()].CopyTo(temp, 0);
            for (int ii = 0; ii < temp.Length; ii++)
            {
                textBox_EthernetFtpPassword.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
            }

            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_FTP_SERVER.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_FTP_SERVER.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            b = BitConverter.ToBoolean(temp, 0);
            check_EthernetFtpServerYesNo.Checked = b;

            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_FTP_PORT.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_FTP_PORT.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EthernetFtpPort.Value = i;

            // This field is read on every firmware version, unlike the TCP converter and DHCP
            // fields below.
            temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_EXT_FTP_IP.ToString()].Length];
            dictConf[ENUM_CONFIG.ETHERNET_EXT_FTP_IP.ToString()].CopyTo(temp, 0);
            textBox_EthernetExtFtpIp.Text = temp[0].ToString() + "." + temp[1].ToString() + "." + temp[2].ToString() + "." + temp[3].ToString();

            // The TCP converter fields are read only when DevVersion is at least _fwVersion1_0_10.
            // Otherwise the converter controls keep their previous state.
            if (DevVersion.Version >= _fwVersion1_0_10)
            {
                temp = new byte[dictConf[ENUM_CONFIG.TCP_CONVERTER_ACTIVE.ToString()].Length];
                dictConf[ENUM_CONFIG.TCP_CONVERTER_ACTIVE.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                b = BitConverter.ToBoolean(temp, 0);
                checkBoxTcpConverterYesNo.Checked = b;

                temp = new byte[dictConf[ENUM_CONFIG.TCP_CONVERTER_TIMEOUT.ToString()].Length];
                dictConf[ENUM_CONFIG.TCP_CONVERTER_TIMEOUT.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                // A stored 0 is replaced by the control's Minimum, so the Value setter does not
                // throw when Minimum is above zero.
                if (i == 0)
                    i = (int)numericUpDownTcpConverterTimeout.Minimum;
                numericUpDownTcpConverterTimeout.Value = i;

                // DHCP is nested inside the converter block, so it is read only when both firmware
                // checks pass.
                if (DevVersion.Version >= _fwVersion1_1_1)
                {
                    temp = new byte[dictConf[ENUM_CONFIG.ETHERNET_DHCP_ACTIVE.ToString()].Length];
                    dictConf[ENUM_CONFIG.ETHERNET_DHCP_ACTIVE.ToString()].CopyTo(temp, 0);
                    Array.Reverse(temp);
                    b = BitConverter.ToBoolean(temp, 0);
                    checkBoxDhcpActive.Checked = b;
                }
            }
            #endregion

            #region Network time
            // NTP Server 1
            temp = new byte[dictConf[ENUM_CONFIG.NTP_IP_SERVER_1.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_IP_SERVER_1.ToString()].CopyTo(temp, 0);
            // Each NTP picker receives the copied bytes in stored order, with no byte-order
            // conversion.
            uc_NTPpicker1.IPaddress = temp;

            // NTP Server 2
            temp = new byte[dictConf[ENUM_CONFIG.NTP_IP_SERVER_2.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_IP_SERVER_2.ToString()].CopyTo(temp, 0);
            uc_NTPpicker2.IPaddress = temp;

            // NTP Server 3
            temp = new byte[dictConf[ENUM_CONFIG.NTP_IP_SERVER_3.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_IP_SERVER_3.ToString()].CopyTo(temp, 0);
            uc_NTPpicker3.IPaddress = temp;

            // NTP Server 4
            temp = new byte[dictConf[ENUM_CONFIG.NTP_IP_SERVER_4.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_IP_SERVER_4.ToString()].CopyTo(temp, 0);
            uc_NTPpicker4.IPaddress = temp;

            // UTC
            temp = new byte[dictConf[ENUM_CONFIG.NTP_UTC_OFFSET.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_UTC_OFFSET.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            // The UTC offset is a signed count of seconds.
            i = BitConverter.ToInt32(temp, 0);

            // UTC - transformace is TimeSpan na dve cisla
            ts = new TimeSpan(0, 0, i);
            // TimeSpan splits the seconds into whole hours and the leftover minutes. For example,
            // 5400 gives 1 and 30, and -5400 gives -1 and -30, so both controls must accept
            // negatives. Whole days are dropped, so 90000 seconds shows as 1 hour and 0 minutes.
            num_UTC_offset_hour.Value = ts.Hours; num_UTC_offset_min.Value = ts.Minutes;

            // Daylight OFFSET
            temp = new byte[dictConf[ENUM_CONFIG.NTP_DAYLIGHT_OFFSET.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_DAYLIGHT_OFFSET.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            // The word is read as unsigned, so values above int.MaxValue also reach the control,
            // which then applies its own range check.
            ui = BitConverter.ToUInt32(temp, 0);
            numericUpDownDaylightOffset.Value = ui;

            // If this field is longer than 20 bytes, the reversal moves the extra leading bytes to
            // the end. The offsets then still address the last 20 bytes stored.
            temp = new byte[dictConf[ENUM_CONFIG.NTP_DAYLIGHT_END.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_DAYLIGHT_END.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            // The whole 20-byte block was reversed, so offsets now count from the end. Offset 16
            // holds the first word stored (day), and offset 0 holds the last (minute). In storage
            // order the words are day, month, year, hour, minute, each 4 bytes, most significant
            // byte first. Convert.ToInt32 throws for a word above int.MaxValue, and the DateTime
            // constructor throws for an impossible date, such as month 0.
            den = Convert.ToInt32(BitConverter.ToUInt32(temp, 16));
            mesic = Convert.ToInt32(BitConverter.ToUInt32(temp, 12));
            rok = Convert.ToInt32(BitConverter.ToUInt32(temp, 8));
            hod = Convert.ToInt32(BitConverter.ToUInt32(temp, 4));
            min = Convert.ToInt32(BitConverter.ToUInt32(temp, 0));
            // Seconds are always 0. DateTimePicker.Value throws if the result falls outside the
            // picker's MinDate to MaxDate range.
            dateTimePicker_daylight_End.Value = new DateTime(rok, mesic, den, hod, min, 0);

            // The start block has the same 20-byte layout as the end block. It is decoded after
            // the end block, so an exception there leaves the start picker unchanged.
            temp = new byte[dictConf[ENUM_CONFIG.NTP_DAYLIGHT_START.ToString()].Length];
            dictConf[ENUM_CONFIG.NTP_DAYLIGHT_START.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            den = Convert.ToInt32(BitConverter.ToUInt32(temp, 16));
            mesic = Convert.ToInt32(BitConverter.ToUInt32(temp, 12));
            rok = Convert.ToInt32(BitConverter.ToUInt32(temp, 8));
            hod = Convert.ToInt32(BitConverter.ToUInt32(temp, 4));
            min = Convert.ToInt32(BitConverter.ToUInt32(temp, 0));
            dateTimePicker_daylight_Start.Value = new DateTime(rok, mesic, den, hod, min, 0);
            #endregion

            #region RS485
            // The RS485 ID is a plain numeric value. The baud rate and parity are combo indexes
            // starting at 0.
            temp = new byte[dictConf[ENUM_CONFIG.RS485_ID.ToString()].Length];
            dictConf[ENUM_CONFIG.RS485_ID.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_RS485Id.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.RS485_BAUD_RATE.ToString()].Length];
            dictConf[ENUM_CONFIG.RS485_BAUD_RATE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            combo_RS485Bd.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.RS485_PARITY.ToString()].Length];
            dictConf[ENUM_CONFIG.RS485_PARITY.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            combo_RS485Parity.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.RS485_STOPBIT.ToString()].Length];
            dictConf[ENUM_CONFIG.RS485_STOPBIT.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            // Stop bits are stored starting at 1. A stored 1 selects combo index 0.
            i -= 1;
            // A stored 0 becomes -1, which clears the selection.
            combo_RS485StopBit.SelectedIndex = i;
            #endregion

            #region Transients
            // Both transient enable flags use the last-stored-byte rule.
            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_ABSOLUTE_YES_NO.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_ABSOLUTE_YES_NO.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            b = BitConverter.ToBoolean(temp, 0);
            check_TransientAbsoluteYesNo.Checked = b;

            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_DIFFERENT_YES_NO.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_DIFFERENT_YES_NO.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            b = BitConverter.ToBoolean(temp, 0);
            check_TransientDifferentYesNo.Checked = b;

            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_PRE_TRIG.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_PRE_TRIG.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            // Pre-trigger and post-trigger are separate words, and no relation between them is
            // checked here.
            num_TransientPreTrig.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_POST_TRIG.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_POST_TRIG.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_TransientPosTrig.Value = i;


            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_DELAY_TIME.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_DELAY_TIME.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_TransientDelayTime.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_INCREASE_VALUE.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_INCREASE_VALUE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_TransientIncreaseValue.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_ABSOLUTE.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_ABSOLUTE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            // Threshold words hold an IEEE 754 single-precision float, stored most significant
            // byte first.
            Value = BitConverter.ToSingle(temp, 0);
            // Casting NaN or infinity to decimal throws OverflowException. A value outside the
            // control's range throws in the Value setter. Unlike the current thresholds below,
            // this assignment has no fallback.
            num_TransientAbsoluteTreshold.Value = (decimal)Value;

            temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_DIFFERENT.ToString()].Length];
            dictConf[ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_DIFFERENT.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            Value = BitConverter.ToSingle(temp, 0);
            // This uses the same float decode as the absolute threshold, again with no fallback.
            num_TransientDifferentTreshold.Value = (decimal)Value;
            // Called only after both voltage thresholds have been set.
            ChangeTatValue();
            ChangeTdtValue();

            // The current transient fields are read only when DevVersion is at least
            // _fwVersion1_0_40. Otherwise these controls keep their previous values, and the two
            // Change calls below do not run.
            if (DevVersion.Version >= _fwVersion1_0_40)
            {
                temp = new byte[dictConf[ENUM_CONFIG.TRANSINET_CURRENT_ABSOLUTE_YES_NO.ToString()].Length];
                dictConf[ENUM_CONFIG.TRANSINET_CURRENT_ABSOLUTE_YES_NO.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                b = BitConverter.ToBoolean(temp, 0);
                check_TransientAbsoluteCurrentYesNo.Checked = b;

                temp = new byte[dictConf[ENUM_CONFIG.TRANSINET_CURRENT_DIFFERENT_YES_NO.ToString()].Length];
                dictConf[ENUM_CONFIG.TRANSINET_CURRENT_DIFFERENT_YES_NO.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                b = BitConverter.ToBoolean(temp, 0);
                check_TransientDifferentCurrentYesNo.Checked = b;

                temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_CURRENT_INCREASE_VALUE.ToString()].Length];
                dictConf[ENUM_CONFIG.TRANSIENT_CURRENT_INCREASE_VALUE.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                // If the stored value is outside the control's range, the control falls back to
                // its Minimum instead of aborting the load.
                try
                {
                    num_TransientCurrentIncreaseValue.Value = i;
                }
                catch
                {
                    num_TransientCurrentIncreaseValue.Value = num_TransientCurrentIncreaseValue.Minimum;
                }

                temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_ABSOLUTE.ToString()].Length];
                dictConf[ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_ABSOLUTE.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                Value = BitConverter.ToSingle(temp, 0);
                try
                {
                    // Both the decimal cast and the Value setter are inside the try, so NaN,
                    // infinity and out-of-range values all fall back to Minimum.
                    num_TransientAbsoluteCurrentTreshold.Value = (decimal)Value;
                }
                catch
                {
                    num_TransientAbsoluteCurrentTreshold.Value = num_TransientAbsoluteCurrentTreshold.Minimum;
                }

                temp = new byte[dictConf[ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_DIFFERENT.ToString()].Length];
                dictConf[ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_DIFFERENT.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                Value = BitConverter.ToSingle(temp, 0);
                try
                {
                    num_TransientDifferentCurrentTreshold.Value = (decimal)Value;
                }
                catch
                {
                    num_TransientDifferentCurrentTreshold.Value = num_TransientDifferentCurrentTreshold.Minimum;
                }

                // These are called only after both current thresholds have been set, in the same
                // order as the voltage pair.
                ChangeCurrentTatValue();
                ChangeCurrentTdtValue();
            }
            #endregion

            #region Events
            temp = new byte[dictConf[ENUM_CONFIG.EVENT_REF_VALUE.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_REF_VALUE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            // The event reference is a combo index. The thresholds and hystereses that follow are
            // whole-number words with no fallback, so each one must fit its control's range.
            combo_EventReference.SelectedIndex = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_PRE_TRIG.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_PRE_TRIG.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventPreTrig.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_POST_TRIG.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_POST_TRIG.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventPosTrig.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_OVER_VOLTAGE_TRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_OVER_VOLTAGE_TRESHOLD.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventOverVoltageTreshold.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_OVER_VOLTAGE_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_OVER_VOLTAGE_HYSTERESE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventOverVoltageHysterese.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_UNDER_VOLTAGE_TRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_UNDER_VOLTAGE_TRESHOLD.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventUnderVoltageTreshold.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_UNDER_VOLTAGE_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_UNDER_VOLTAGE_HYSTERESE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventUnderVoltageHysterese.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_INTERRUPT_TRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_INTERRUPT_TRESHOLD.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventInterruptTreshold.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_INTERRUPT_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_INTERRUPT_HYSTERESE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventInterruptHysterese.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_CURRENT_OVER_TRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_CURRENT_OVER_TRESHOLD.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventOverCurrentTreshold.Value = i;

            temp = new byte[dictConf[ENUM_CONFIG.EVENT_CURRENT_OVER_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.EVENT_CURRENT_OVER_HYSTERESE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            num_EventOverCurrentHysterese.Value = i;

            // The current event enable flag is read only when DevVersion is at least
            // _fwVersion1_0_21. The saved-wave flags need _fwVersion1_1_1 as well.
            if (DevVersion.Version >= _fwVersion1_0_21)
            {
                temp = new byte[dictConf[ENUM_CONFIG.EVENT_CURRENT_MEASUREMENT_ENABLED.ToString()].Length];
                dictConf[ENUM_CONFIG.EVENT_CURRENT_MEASUREMENT_ENABLED.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                b = BitConverter.ToBoolean(temp, 0);
                checkBoxAllowCurrentEvents.Checked = b;

                if (DevVersion.Version >= _fwVersion1_1_1)
                {
                    // The saved-wave field must hold at least 4 bytes, one for each event type.
                    temp = new byte[dictConf[ENUM_CONFIG.EVENT_SAVED_WAVE.ToString()].Length];
                    dictConf[ENUM_CONFIG.EVENT_SAVED_WAVE.ToString()].CopyTo(temp, 0);
                    // One flag per byte, with no byte-order conversion. Only exactly 1 counts as
                    // checked, so any other non-zero value unchecks the box.
                    checkBoxSaveSineWaveSwell.Checked = temp[0] == 1;
                    // For example, stored bytes 01 00 02 01 check only Swell and Imax.
                    checkBoxSaveSineWaveDip.Checked = temp[1] == 1;
                    checkBoxSaveSineWaveInt.Checked = temp[2] == 1;
                    checkBoxSaveSineWaveImax.Checked = temp[3] == 1;
                }
            }

            
            // RVC Treshold0
            temp = new byte[dictConf[ENUM_CONFIG.RVC_MASS_INDICATOR_TRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.RVC_MASS_INDICATOR_TRESHOLD.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            Value = BitConverter.ToSingle(temp, 0);
            // Unlike the hysteresis below, the threshold has no fallback. A NaN or out-of-range
            // value throws here and stops the rest of the load.
            num_RVCTreshold.Value = (decimal)Value;

            temp = new byte[dictConf[ENUM_CONFIG.RVC_MASS_INDICATOR_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.RVC_MASS_INDICATOR_HYSTERESE.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            Value = BitConverter.ToSingle(temp, 0);
            // A NaN, infinite or out-of-range hysteresis falls back to the control's Minimum.
            try
            {
                num_RVCHysterese.Value = (decimal)Value;
            }
            catch
            {
                num_RVCHysterese.Value = num_RVCHysterese.Minimum;
            }

            // Ripple Control
            temp = new byte[dictConf[ENUM_CONFIG.RIPPLE_CONTROL_MASS_INDICATOR_TRESHOLD.ToString()].Length];
            // The ripple control threshold is read on all firmware. The extended fields follow
            // only on newer firmware.
            dictConf[ENUM_CONFIG.RIPPLE_CONTROL_MASS_INDICATOR_TRESHOLD.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            Value = BitConverter.ToSingle(temp, 0);
            try
            {
                num_RippleControl.Value = (decimal)Value;
            }
            catch
            {
                num_RippleControl.Value = num_RippleControl.Minimum;
            }

            // Firmware 1.0.40 and later carries the extended ripple control fields.
            if (DevVersion.Version >= _fwVersion1_0_40)
            {
                // The integer tolerances fall back to Minimum when out of range. The frequency and
                // phase combos have no fallback.
                temp = new byte[dictConf[ENUM_CONFIG.RIPPLE_CONTROL_HEADER_TOLERANCE.ToString()].Length];
                dictConf[ENUM_CONFIG.RIPPLE_CONTROL_HEADER_TOLERANCE.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                try
                {
                    numRippleControlHeaderTolerance.Value = i;
                }
                catch
                {
                    numRippleControlHeaderTolerance.Value = numRippleControlHeaderTolerance.Minimum;
                }

                temp = new byte[dictConf[ENUM_CONFIG.RIPPLE_CONTROL_ANALYZE_YES_NO.ToString()].Length];
                dictConf[ENUM_CONFIG.RIPPLE_CONTROL_ANALYZE_YES_NO.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                b = BitConverter.ToBoolean(temp, 0);
                checkBoxAnalyzeRippleControl.Checked = b;

                temp = new byte[dictConf[ENUM_CONFIG.RIPPLE_CONTROL_FREQUENCY.ToString()].Length];
                dictConf[ENUM_CONFIG.RIPPLE_CONTROL_FREQUENCY.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                comboBoxRippleControlFrequency.SelectedIndex = i;

                temp = new byte[dictConf[ENUM_CONFIG.RIPPLE_CONTROL_THRESHOLD.ToString()].Length];
                dictConf[ENUM_CONFIG.RIPPLE_CONTROL_THRESHOLD.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                Value = BitConverter.ToSingle(temp, 0);
                try
                {
                    numRippleControlTreshold.Value = (decimal)Value;
                }
                catch
                {
                    numRippleControlTreshold.Value = numRippleControlTreshold.Minimum;
                }

                temp = new byte[dictConf[ENUM_CONFIG.RIPPLE_CONTROL_LOGIC_1_TOLERANCE.ToString()].Length];
                dictConf[ENUM_CONFIG.RIPPLE_CONTROL_LOGIC_1_TOLERANCE.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                try
                {
                    numRippleControlLogic1Tolerance.Value = i;
                }
                catch
                {
                    numRippleControlLogic1Tolerance.Value = numRippleControlLogic1Tolerance.Minimum;
                }

                temp = new byte[dictConf[ENUM_CONFIG.RIPPLE_CONTROL_PHASE.ToString()].Length];
                dictConf[ENUM_CONFIG.RIPPLE_CONTROL_PHASE.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                comboBoxRippleControlPhase.SelectedIndex = i;
            }
            #endregion

            #region IO
            // Nacteni IO1
            temp = new byte[dictConf[ENUM_CONFIG.IO_1.ToString()].Length];
            // Each IO field is copied whole and then cut into 4-byte pieces. Each piece is
            // reversed in its own temp1, so temp stays in stored order for the unit text.
            dictConf[ENUM_CONFIG.IO_1.ToString()].CopyTo(temp, 0);

            // IO field layout: bytes 0 to 3 hold K, 4 to 7 hold PS, 8 to 11 hold the weight as a
            // float, 12 to 23 hold the unit as ASCII, and 24 to 27 hold DO. Each number is stored
            // most significant byte first, and the field must be at least 28 bytes.
            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            // K, PS and DO are combo indexes starting at 0.
            combo_IO1_K.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 4, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_IO1_PS.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 8, temp1, 0, 4);
            Array.Reverse(temp1);
            Value = BitConverter.ToSingle(temp1, 0);
            try
            {
                num_IO1_weight.Value = (decimal)Value;
            }
            catch
            {
                num_IO1_weight.Value = num_IO1_weight.Minimum;
            }

            // All 12 unit bytes are decoded without trimming, so trailing zero bytes stay in the
            // text box.
            textBox_IO1_unit.Text = System.Text.Encoding.ASCII.GetString(temp, 12, 12);

            temp1 = new byte[4];
            Array.Copy(temp, 24, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_IO1_DO.SelectedIndex = i;

            // Nacteni IO2
            temp = new byte[dictConf[ENUM_CONFIG.IO_2.ToString()].Length];
            // IO2 uses the same 28-byte layout and feeds the IO2 controls.
            dictConf[ENUM_CONFIG.IO_2.ToString()].CopyTo(temp, 0);

            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_IO2_K.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 4, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_IO2_PS.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 8, temp1, 0, 4);
            Array.Reverse(temp1);
            Value = BitConverter.ToSingle(temp1, 0);
            try
            {
                num_IO2_weight.Value = (decimal)Value;
            }
            catch
            {
                num_IO2_weight.Value = num_IO2_weight.Minimum;
            }

            // The unit is decoded from the same 12 bytes as IO1, without trimming.
            textBox_IO2_unit.Text = System.Text.Encoding.ASCII.GetString(temp, 12, 12);

            temp1 = new byte[4];
            Array.Copy(temp, 24, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_IO2_DO.SelectedIndex = i;
            #endregion

            #region Conf screen
            // The memory split uses the PLA44 field names. Each size also goes to a numeric
            // control and to a field that remembers the loaded percentage. Size 6 only goes to the
            // splitter.
            temp = new byte[dictConf[ENUM_CONFIG.SIZE_1.ToString()].Length];
            // The order matters here: the splitter is set first, then the numeric control, and the
            // percentage field last. If the numeric Value setter throws, the splitter already
            // shows the new size while the field keeps its earlier value.
            dictConf[ENUM_CONFIG.SIZE_1.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            uc_splitterSelector1.Size1 = i;
            numEventsHead.Value = i;
            _eHpercent = i;

            temp = new byte[dictConf[ENUM_CONFIG.SIZE_2.ToString()].Length];
            dictConf[ENUM_CONFIG.SIZE_2.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            uc_splitterSelector1.Size2 = i;
            numEventsRecord.Value = i;
            _eRpercent = i;

            temp = new byte[dictConf[ENUM_CONFIG.SIZE_3.ToString()].Length];
            dictConf[ENUM_CONFIG.SIZE_3.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            uc_splitterSelector1.Size3 = i;
            numTransHead.Value = i;
            _tHpercent = i;

            temp = new byte[dictConf[ENUM_CONFIG.SIZE_4.ToString()].Length];
            dictConf[ENUM_CONFIG.SIZE_4.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            uc_splitterSelector1.Size4 = i;
            numTransRecord.Value = i;
            _tRpercent = i;

            temp = new byte[dictConf[ENUM_CONFIG.SIZE_5.ToString()].Length];
            dictConf[ENUM_CONFIG.SIZE_5.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            uc_splitterSelector1.Size5 = i;
            numSaveValues.Value = i;
            _sVpercent = i;

            temp = new byte[dictConf[ENUM_CONFIG.SIZE_6.ToString()].Length];
            dictConf[ENUM_CONFIG.SIZE_6.ToString()].CopyTo(temp, 0);
            Array.Reverse(temp);
            i = BitConverter.ToInt32(temp, 0);
            // Size 6 has no numeric control and no remembered percentage.
            uc_splitterSelector1.Size6 = i;
            #endregion

            #region Alarms
            // Nacteni Alarm1
            temp = new byte[dictConf[ENUM_CONFIG.ALARM_RELAY_1.ToString()].Length];
            // Alarm relay 1 feeds comparators 1 and 2 and check_Alarm1.
            dictConf[ENUM_CONFIG.ALARM_RELAY_1.ToString()].CopyTo(temp, 0);

            // Relay field layout: bytes 0 to 3 hold the first comparator, 4 to 7 the second, and 8
            // to 11 the enable flag.
            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_AlarmComp1.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 4, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_AlarmComp2.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 8, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            // Any non-zero enable word counts as checked.
            check_Alarm1.Checked = Convert.ToBoolean(i);

            // Nacteni Alarm2
            temp = new byte[dictConf[ENUM_CONFIG.ALARM_RELAY_2.ToString()].Length];
            // Alarm relay 2 uses the same 12-byte layout and feeds comparators 3 and 4 and
            // check_Alarm2.
            dictConf[ENUM_CONFIG.ALARM_RELAY_2.ToString()].CopyTo(temp, 0);

            temp1 = new byte[4];
            Array.Copy(temp, 0, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_AlarmComp3.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 4, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            combo_AlarmComp4.SelectedIndex = i;

            temp1 = new byte[4];
            Array.Copy(temp, 8, temp1, 0, 4);
            Array.Reverse(temp1);
            i = BitConverter.ToInt32(temp1, 0);
            check_Alarm2.Checked = Convert.ToBoolean(i);

            // Nacteni 5 Alarm
            temp = new byte[dictConf[ENUM_CONFIG.ALARM_1_1.ToString()].Length];
            dictConf[ENUM_CONFIG.ALARM_1_1.ToString()].CopyTo(temp, 0);
            // Each alarm control receives the raw field bytes without byte-order conversion.
            // Decoding them is left to the control.
            uc_Alarm1.AlarmData = temp;

            // Each of the six alarm controls gets its own fresh copy of its field.
            temp = new byte[dictConf[ENUM_CONFIG.ALARM_2_1.ToString()].Length];
            dictConf[ENUM_CONFIG.ALARM_2_1.ToString()].CopyTo(temp, 0);
            uc_Alarm2.AlarmData = temp;

            temp = new byte[dictConf[ENUM_CONFIG.ALARM_3_1.ToString()].Length];
            dictConf[ENUM_CONFIG.ALARM_3_1.ToString()].CopyTo(temp, 0);
            uc_Alarm3.AlarmData = temp;

            temp = new byte[dictConf[ENUM_CONFIG.ALARM_4_1.ToString()].Length];
            dictConf[ENUM_CONFIG.ALARM_4_1.ToString()].CopyTo(temp, 0);
            uc_Alarm4.AlarmData = temp;

            temp = new byte[dictConf[ENUM_CONFIG.ALARM_5_1.ToString()].Length];
            dictConf[ENUM_CONFIG.ALARM_5_1.ToString()].CopyTo(temp, 0);
            uc_Alarm5.AlarmData = temp;

            temp = new byte[dictConf[ENUM_CONFIG.ALARM_6_1.ToString()].Length];
            dictConf[ENUM_CONFIG.ALARM_6_1.ToString()].CopyTo(temp, 0);
            uc_Alarm6.AlarmData = temp;
            #endregion

            #region Email
            // The e-mail fields use the same firmware test as the TCP converter block. On older
            // firmware, every e-mail control keeps its previous state.
            if (DevVersion.Version >= _fwVersion1_0_10)
            {
                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_RVC.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_RVC.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                // Each e-mail trigger is a 4-byte word. Any non-zero value turns it on.
                checkBoxEmailRvc.Checked = Convert.ToBoolean(i);

                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_INT.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_INT.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                checkBoxEmailInt.Checked = Convert.ToBoolean(i);

                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_IMAX.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_IMAX.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                checkBoxEmailImax.Checked = Convert.ToBoolean(i);

                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_DIP.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_DIP.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                checkBoxEmailDip.Checked = Convert.ToBoolean(i);

                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_SWELL.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_SWELL.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                checkBoxEmailSwell.Checked = Convert.ToBoolean(i);

                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_DIFF.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_DIFF.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                checkBoxEmailDiff.Checked = Convert.ToBoolean(i);

                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_ABS.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_ABS.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                checkBoxEmailAbs.Checked = Convert.ToBoolean(i);

                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_SEND_ON_ALARM.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_SEND_ON_ALARM.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                i = BitConverter.ToInt32(temp, 0);
                checkBoxEmailAlarm.Checked = Convert.ToBoolean(i);

                // The box is cleared before appending and trimmed of zero padding after the loop.
                // For example, bytes 61 62 00 00 give four characters, which the trim cuts to two.
                textBoxSmtpEmail.Clear();
                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_FROM.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_FROM.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    textBoxSmtpEmail.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                // Strings are padded with zero bytes to the field length. Trim removes them from
                // both ends, but zero bytes in the middle are kept.
                textBoxSmtpEmail.Text = textBoxSmtpEmail.Text.Trim('\0');

                // VerifiedEmail is reset to an empty string and then built by setting the property
                // once per byte. Its setter therefore sees every partial string before the final
                // trimmed one.
                emailRecipientSettings1.VerifiedEmail = string.Empty;
                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_TO_1.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_TO_1.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    emailRecipientSettings1.VerifiedEmail += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                emailRecipientSettings1.VerifiedEmail = emailRecipientSettings1.VerifiedEmail.Trim('\0');

                emailRecipientSettings2.VerifiedEmail = string.Empty;
                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_TO_2.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_TO_2.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    emailRecipientSettings2.VerifiedEmail += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                emailRecipientSettings2.VerifiedEmail = emailRecipientSettings2.VerifiedEmail.Trim('\0');

                emailRecipientSettings3.VerifiedEmail = string.Empty;
                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_TO_3.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_TO_3.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    emailRecipientSettings3.VerifiedEmail += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                emailRecipientSettings3.VerifiedEmail = emailRecipientSettings3.VerifiedEmail.Trim('\0');

                emailRecipientSettings4.VerifiedEmail = string.Empty;
                temp = new byte[dictConf[ENUM_CONFIG.EMAIL_TO_4.ToString()].Length];
                dictConf[ENUM_CONFIG.EMAIL_TO_4.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    emailRecipientSettings4.VerifiedEmail += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                emailRecipientSettings4.VerifiedEmail = emailRecipientSettings4.VerifiedEmail.Trim('\0');

                // The SMTP server, user name and password use the same clear, append and trim
                // steps as the sender address.
                textBoxSmtpAddress.Clear();
                temp = new byte[dictConf[ENUM_CONFIG.SMTP_SERVER.ToString()].Length];
                dictConf[ENUM_CONFIG.SMTP_SERVER.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    textBoxSmtpAddress.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                textBoxSmtpAddress.Text = textBoxSmtpAddress.Text.Trim('\0');

                textBoxSmtpUsername.Clear();
                temp = new byte[dictConf[ENUM_CONFIG.SMTP_USERNAME.ToString()].Length];
                dictConf[ENUM_CONFIG.SMTP_USERNAME.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    textBoxSmtpUsername.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                textBoxSmtpUsername.Text = textBoxSmtpUsername.Text.Trim('\0');

                textBoxSmtpPassword.Clear();
                temp = new byte[dictConf[ENUM_CONFIG.SMTP_PASSWORD.ToString()].Length];
                dictConf[ENUM_CONFIG.SMTP_PASSWORD.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    textBoxSmtpPassword.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                textBoxSmtpPassword.Text = textBoxSmtpPassword.Text.Trim('\0');

                temp = new byte[dictConf[ENUM_CONFIG.SEND_TIME_INTERVAL.ToString()].Length];
                dictConf[ENUM_CONFIG.SEND_TIME_INTERVAL.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                // The interval word is signed.
                i = BitConverter.ToInt32(temp, 0);

                // The send interval is passed on in seconds.
                uc_TimeIntervalPickerSendTime.SetIntervalSec(i);
            }
            #endregion

            #region Draretro
            // The tariff profile is read only from firmware 1.0.30 onward, and only on hardware
            // newer than version 1.0.
            if (DevVersion.Version >= _fwVersion1_0_30 && HwVersion > _version10)
            {
                // This flag is raised while the profile controls are filled and lowered again at
                // the end of this block.
                _isLoadingFromDevice = true;

                // Název profilu
                textBoxProfileName.Clear();
                // The profile name is decoded and trimmed before the start time, because the
                // start-time test below checks whether the name is empty.
                temp = new byte[dictConf[ENUM_CONFIG.BARLIN_PROFILE_NAME.ToString()].Length];
                dictConf[ENUM_CONFIG.BARLIN_PROFILE_NAME.ToString()].CopyTo(temp, 0);
                for (int ii = 0; ii < temp.Length; ii++)
                {
                    textBoxProfileName.Text += System.Text.Encoding.ASCII.GetString(temp, ii, 1);
                }
                textBoxProfileName.Text = textBoxProfileName.Text.Trim('\0');

                // Začátek platnosti profilu
                temp = new byte[dictConf[ENUM_CONFIG.BARLIN_PROFILE_STARTTIME.ToString()].Length];
                dictConf[ENUM_CONFIG.BARLIN_PROFILE_STARTTIME.ToString()].CopyTo(temp, 0);
                Array.Reverse(temp);
                // The word is signed, so it can reach about 68 years on either side of the base
                // date, and a negative value moves before it.
                i = BitConverter.ToInt32(temp, 0);
                // The start time is stored as seconds since 2000-01-01 UTC. For example, 86400
                // gives 2000-01-02 00:00 UTC. It is shown converted to local time.
                DateTime draretroProfileStart = new DateTime(2000, 1, 1).AddSeconds(i);

                // Konverze do UTC
                DateTime specificDateTimeUtc2 = DateTime.SpecifyKind(draretroProfileStart, DateTimeKind.Utc);
                // A zero start together with an empty name means no profile is stored. Only the
                // picker's earliest allowed date is moved, and its Value is left alone.
                if (i == 0 && string.IsNullOrEmpty(textBoxProfileName.Text))
                {
                    dateTimePickerProfileStart.MinDate = GetNearestValidProfileTime();
                }
                else
                {
                    // SpecifyKind marks the clock value as UTC without shifting it, and
                    // ToLocalTime then adds the machine's offset. For example, 86400 on a machine
                    // one hour ahead of UTC shows 01:00 on the following day. The Value setter
                    // throws if the result is outside the picker's range.
                    dateTimePickerProfileStart.Value = specificDateTimeUtc2.ToLocalTime();
                }

                // Konec platnosti profilu
                temp = new byte[dictConf[ENUM_CONFIG.BARLIN_PROFILE_ENDTIME.ToString()].Length];
                // The end field must hold at least 4 bytes for the 0xFF test and the decode.
                dictConf[ENUM_CONFIG.BARLIN_PROFILE_ENDTIME.ToString()].CopyTo(temp, 0);
                // All four bytes 0xFF mean the profile has no end. This check is made before any
                // byte-order conversion.
                if (temp[0] == 0xFF && temp[1] == 0xFF && temp[2] == 0xFF && temp[3] == 0xFF)
                {
                    // With no end, the end picker keeps whatever it showed before.
                    checkBoxProfileEnd.Checked = false;
                }
                else
                {
                    checkBoxProfileEnd.Checked = true;
                    // The reversal happens only in this branch. So the temp later passed to
                    // SetProfileState is reversed when an end exists and in stored order when it
                    // does not. For a 4-byte all-0xFF field, both orders are the same.
                    Array.Reverse(temp);
                    i = BitConverter.ToInt32(temp, 0);
                    DateTime draretroProfileEnd = new DateTime(2000, 1, 1).AddSeconds(i);

                    // Konverze do UTC
                    DateTime specificDateTimeUtc3 = DateTime.SpecifyKind(draretroProfileEnd, DateTimeKind.Utc);
                    // The end is shown only if it is later than the picker's MinDate, because an
                    // earlier Value would throw. Otherwise the picker keeps its previous value.
                    if (dateTimePickerProfileEnd.MinDate < specificDateTimeUtc3.ToLocalTime())
                    {
                        dateTimePickerProfileEnd.Value = specificDateTimeUtc3.ToLocalTime();
                    }
                }

                // These fields keep the values as they stand after loading, read back from the
                // controls.
                _loadedProfileName = textBoxProfileName.Text;
                // These values are read back from the controls. An empty profile's start, or an
                // end that failed the MinDate test, is remembered as the control's previous value,
                // not as the stored one.
                _loadedProfileStart = dateTimePickerProfileStart.Value;
                _loadedProfileEnd = dateTimePickerProfileEnd.Value;

                // Aktivace UI dle načtené hodnoty
                SetProfileState(temp);
                // SetProfileState and FillExistingProfiles both run while _isLoadingFromDevice is
                // still true.
                FillExistingProfiles();

                // This is reached only if no step in this block throws.
                _isLoadingFromDevice = false;
            }
            #endregion
        }
    }
}
