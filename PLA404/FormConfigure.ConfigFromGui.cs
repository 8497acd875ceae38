/*
 * Reads the configuration form's controls and writes each setting into the shared dictConf map as
 * a raw byte array, keyed by the string name of the matching ENUM_CONFIG member. Integers, flags
 * and combo indices mostly become four BitConverter bytes put through Array.Reverse, thresholds go
 * the same way as floats, and text is trimmed, encoded as ASCII and passed to PadRightBytes with a
 * fixed length. Threshold lists, MAC, dates and waveform flags have their own layouts. Some groups
 * are written only when DevVersion.Version or HwVersion reaches a given level, and keys left
 * unwritten keep whatever dictConf held before. The profile section can throw
 * ArgumentOutOfRangeException after every other key has already been stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PMS;
using PLA404Enum = PMS.PLA404Enum;

namespace PLA404
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Each block reads one control and overwrites one dictConf key. The blocks do not depend
        /// on one another, except that the View-state profile start reuses the value already stored
        /// under its own key.
        /// </summary>
        private void refreshGui()
        {
            // b is a scratch variable. Every block assigns it a new array before storing it, so
            // each dictConf entry gets an array of its own rather than one shared with a later
            // entry.
            byte[] b = new byte[0];

            // A combo's SelectedIndex is sent as a four-byte integer. On the usual little-endian
            // host, Array.Reverse turns BitConverter's bytes into big-endian order. Index 2 gives
            // 02 00 00 00, reversed to 00 00 00 02. With nothing selected the index is -1, and the
            // bytes are FF FF FF FF.
            b = BitConverter.GetBytes(combo_TypeConnectionUI.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TYPE_OF_CONNECTION.ToString()] = b;

            // NumericUpDown values are decimal. Convert.ToInt32 rounds them to the nearest integer
            // with ties to even, so 2.5 is sent as 2 and 3.5 as 4, before the usual reversed
            // four-byte encoding.
            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementVoltageTransformerPrimary.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_PRIMARY.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementVoltageTransformerSecundary.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_SECUNDARY.ToString()] = b;


            // The ratio code depends on both the firmware level and the clamp combo being at index
            // 1. Only that combination uses the remapped table below; every other case sends the
            // index plus one.
            if (DevVersion.Version >= _fwVersion1_0_35 && comboBoxRogowskiVsClamps.SelectedIndex == 1)
            {
                var selectedIndex = combo_RogowskiTransformerRatio.SelectedIndex;
                // Remaps the four listed choices to non-contiguous codes: 0 becomes 3, 1 becomes
                // 5, 2 becomes 6 and 3 becomes 7. Any other index, such as -1 with nothing
                // selected, matches no case and is sent unchanged.
                switch (selectedIndex)
                {
                    case 0:
                        selectedIndex = 3;
                        break;
                    case 1:
                        selectedIndex = 5;
                        break;
                    case 2:
                        selectedIndex = 6;
                        break;
                    case 3:
                        selectedIndex = 7;
                        break;
                }
                b = BitConverter.GetBytes(selectedIndex);
            }
            else
            {
                // Here the code is the index shifted by one, so the first entry sends 1 and an
                // empty selection (-1) sends 0.
                b = BitConverter.GetBytes(combo_RogowskiTransformerRatio.SelectedIndex + 1);
            }

            // Both branches leave b as unreversed BitConverter bytes, so this single reverse
            // serves either path.
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TRANSFORMER_RATIO.ToString()] = b;


            // Older firmware gets no CONFIG_RCP_WITHCLAMPS key written here, so whatever value dictConf
            // already held for it stays.
            if (DevVersion.Version >= _fwVersion1_0_35)
            {
                // The clamp choice is sent as its raw index, the same value the ratio branch above
                // tested against 1.
                b = BitConverter.GetBytes(comboBoxRogowskiVsClamps.SelectedIndex);
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RCP_WITHCLAMPS.ToString()] = b;
            }
            // The current primary and secondary follow the same decimal rounding and big-endian
            // encoding as the voltage pair above.
            b = BitConverter.GetBytes(Convert.ToInt32(numericUpDownRogowskiPrimary.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_PRIMARY.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(numericUpDownRogowskiSecondary.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_SECUNDARY.ToString()] = b;


            // Frequency, average type, energy interval and flicker type are all plain combo
            // indices, so reordering the items in any of these combos changes the code sent.
            b = BitConverter.GetBytes(combo_MeasurementFrequency.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_FREQUENCY.ToString()] = b;

            b = BitConverter.GetBytes(combo_MeasurementTypeAverage.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TYPE_OF_AVERAGE.ToString()] = b;

            b = BitConverter.GetBytes(combo_EnergyInterval.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ENERGY_INTERVAL.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementTimeAverage.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_AVERAGE_TIME_INTERVAL.ToString()] = b;

            b = BitConverter.GetBytes(combo_MeasurementFlicker.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TYPE_OF_FLICKER.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementNominalVoltage.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_VOLTAGE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementNominalCurrent.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_CURRENT.ToString()] = b;

            // Each of the five threshold blocks below builds one array in three parts. First come
            // four big-endian bytes of GetInterval(n), then headerLenght (20) zero bytes, then
            // GetListByte(n) appended as returned. For a 10-byte list the stored value is 4 + 20 +
            // 10 = 34 bytes.
            int headerLenght = 20;
            byte[] listBytes = new byte[4];
            b = new byte[0];
            // Selector index 0 feeds the THD current total key, and indices 1 to 4 feed the
            // following keys in order. The index passed to GetInterval and GetListByte must match
            // the key being written.
            listBytes = BitConverter.GetBytes(uc_ValuePLA404selector.GetInterval(0));
            Array.Reverse(listBytes);
            b = (b.Concat(listBytes)).ToArray();
            // The 20-byte gap is zero because a new byte array starts zeroed; nothing is written
            // into it here.
            b = (b.Concat(new byte[headerLenght])).ToArray();
            // Unlike the interval, the list bytes are not reversed, so their order is whatever
            // GetListByte produces.
            listBytes = uc_ValuePLA404selector.GetListByte(0);
            b = (b.Concat(listBytes)).ToArray();
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_THD_I_TOTAL.ToString()] = b;


            b = new byte[0];
            listBytes = BitConverter.GetBytes(uc_ValuePLA404selector.GetInterval(1));
            Array.Reverse(listBytes);
            b = (b.Concat(listBytes)).ToArray();
            b = (b.Concat(new byte[headerLenght])).ToArray();
            listBytes = uc_ValuePLA404selector.GetListByte(1);
            b = (b.Concat(listBytes)).ToArray();
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_SCV.ToString()] = b;


            b = new byte[0];
            listBytes = BitConverter.GetBytes(uc_ValuePLA404selector.GetInterval(2));
            Array.Reverse(listBytes);
            b = (b.Concat(listBytes)).ToArray();
            b = (b.Concat(new byte[headerLenght])).ToArray();
            listBytes = uc_ValuePLA404selector.GetListByte(2);
            b = (b.Concat(listBytes)).ToArray();
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_TDD.ToString()] = b;


            b = new byte[0];
            listBytes = BitConverter.GetBytes(uc_ValuePLA404selector.GetInterval(3));
            Array.Reverse(listBytes);
            b = (b.Concat(listBytes)).ToArray();
            b = (b.Concat(new byte[headerLenght])).ToArray();
            listBytes = uc_ValuePLA404selector.GetListByte(3);
            b = (b.Concat(listBytes)).ToArray();
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_VOLTAGE.ToString()] = b;


            b = new byte[0];
            listBytes = BitConverter.GetBytes(uc_ValuePLA404selector.GetInterval(4));
            Array.Reverse(listBytes);
            b = (b.Concat(listBytes)).ToArray();
            b = (b.Concat(new byte[headerLenght])).ToArray();
            listBytes = uc_ValuePLA404selector.GetListByte(4);
            b = (b.Concat(listBytes)).ToArray();
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_CURRENT.ToString()] = b;



            // Check boxes go out as 1 or 0 through Convert.ToInt32(bool), so a checked box is
            // reversed to 00 00 00 01.
            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_ACTIVE.ToString()] = b;

            // The IPv4 text is split on dots, and each part is parsed as a decimal byte into
            // b[0..3], first part first, with no reversal. Any failure is caught and replaced by
            // four zero bytes, even if earlier parts had parsed. Failures include fewer than four
            // parts (IndexOutOfRangeException), a non-number, or a part above 255
            // (OverflowException). Parts after the fourth are ignored, so "1.2.3.4.5" still gives
            // 01 02 03 04.
            b = new byte[4];
            string[] split1 = textBox_EthernetIPAddress.Text.Split('.');
            try
            {
                b[0] = Byte.Parse(split1[0]);
                b[1] = Byte.Parse(split1[1]);
                b[2] = Byte.Parse(split1[2]);
                b[3] = Byte.Parse(split1[3]);
            }
            catch { b = new byte[4]; }
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_IPADDRESS.ToString()] = b;

            b = new byte[4];
            // The mask, like the gateway below, uses the same four-part parse and zero fallback as
            // the address.
            split1 = textBox_EthernetMask.Text.Split('.');
            try
            {
                b[0] = Byte.Parse(split1[0]);
                b[1] = Byte.Parse(split1[1]);
                b[2] = Byte.Parse(split1[2]);
                b[3] = Byte.Parse(split1[3]);
            }
            catch { b = new byte[4]; }
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_NETWORK_MASK.ToString()] = b;


            b = new byte[4];
            split1 = textBox_EthernetGate.Text.Split('.');
            try
            {
                b[0] = Byte.Parse(split1[0]);
                b[1] = Byte.Parse(split1[1]);
                b[2] = Byte.Parse(split1[2]);
                b[3] = Byte.Parse(split1[3]);
            }
            catch { b = new byte[4]; }
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_IPGATEWAY.ToString()] = b;


            // The MAC value is eight bytes: six parsed from colon-separated hex parts, then two
            // zero bytes. With fewer than six parts the if is skipped without an exception, and
            // all eight bytes stay zero. A part that is not hex or exceeds FF throws and is
            // likewise replaced by zeros. For example, "01:02:03:04:05:0A" gives 01 02 03 04 05 0A
            // 00 00.
            b = new byte[8];
            split1 = textBox_EthernetMacAddress.Text.Split(':');
            try
            {
                if (split1.Length > 5)
                {
                    b[0] = Byte.Parse(split1[0], System.Globalization.NumberStyles.HexNumber);
                    b[1] = Byte.Parse(split1[1], System.Globalization.NumberStyles.HexNumber);
                    b[2] = Byte.Parse(split1[2], System.Globalization.NumberStyles.HexNumber);
                    b[3] = Byte.Parse(split1[3], System.Globalization.NumberStyles.HexNumber);
                    b[4] = Byte.Parse(split1[4], System.Globalization.NumberStyles.HexNumber);
                    b[5] = Byte.Parse(split1[5], System.Globalization.NumberStyles.HexNumber);
                    b[6] = 0;
                    b[7] = 0;
                }

            }
            catch { b = new byte[8]; }
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_MACADDRESS.ToString()] = b;


            // Login and password text is trimmed and encoded as ASCII, where any non-ASCII
            // character becomes '?' (0x3F). The bytes are then passed to PadRightBytes with 8 as
            // the length.
            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetWebLogin.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ID.ToString()] = PMS.Utilities.PadRightBytes(0x8, b);

            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetWebPassword.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PWD.ToString()] = PMS.Utilities.PadRightBytes(8, b);

            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetWebServerYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ENABLED.ToString()] = b;

            // Port values are rounded and sent as four big-endian bytes, so port 80 becomes 00 00
            // 00 50.
            b = BitConverter.GetBytes(Convert.ToInt32(num_EthernetWebPort.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PORT.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetModbusYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_ENABLED.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EthernetModbusPort.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_PORT.ToString()] = b;

            // The FTP login and password use the same trimmed-ASCII, length-8 layout as the HTTP
            // pair.
            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetFtpLogin.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_ID.ToString()] = PMS.Utilities.PadRightBytes(8, b);

            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetFtpPassword.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_PWD.ToString()] = PMS.Utilities.PadRightBytes(8, b);

            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetFtpServerYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_ENABLED.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EthernetFtpPort.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_PORT.ToString()] = b;


            // The external FTP address is parsed like the Ethernet address, with four zero bytes
            // on any parse failure.
            b = new byte[4];
            split1 = textBox_EthernetExtFtpIp.Text.Split('.');
            try
            {
                b[0] = Byte.Parse(split1[0]);
                b[1] = Byte.Parse(split1[1]);
                b[2] = Byte.Parse(split1[2]);
                b[3] = Byte.Parse(split1[3]);
            }
            catch { b = new byte[4]; }
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ETHERNET_FTP_EXT_IP.ToString()] = b;


            // Hardware at or above _version15 gets the Wi-Fi keys. Only otherwise, and only with
            // firmware at or above _fwVersion1_1_1, is the DHCP flag written. On the newer
            // hardware CONFIG_DHCP_ENABLED is never set here and keeps its earlier dictConf value;
            // below both levels, neither group is touched.
            if (HwVersion >= _version15)
            {
                b = BitConverter.GetBytes(comboBoxWifiChannel.SelectedIndex);
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_CHANNEL.ToString()] = b;


                // The SSID length comes from the HEADER_LENGHT constant, which is separate from
                // the local headerLenght used for the threshold arrays.
                b = System.Text.Encoding.ASCII.GetBytes(textBoxWifiSsid.Text.Trim());
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_SSID.ToString()] = PMS.Utilities.PadRightBytes(HEADER_LENGHT, b);


                b = BitConverter.GetBytes(comboBoxWifiSecurity.SelectedIndex);
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_SECURITY.ToString()] = b;


                b = BitConverter.GetBytes(Convert.ToInt32(numericUpDownWifiDhcpValidity.Value));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_DHCP_VALIDITY.ToString()] = b;

                b = BitConverter.GetBytes(Convert.ToInt32(numericUpDownWifiDhcpNumberOfIps.Value));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_DHCP_NUMBER_OF_IPS.ToString()] = b;

                // The WEP key text is passed to PadRightBytes with 28, unlike the length 8 used
                // for the login fields.
                b = System.Text.Encoding.ASCII.GetBytes(textBoxWifiWepKey.Text.Trim());
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_WIFI_WEP.ToString()] = PMS.Utilities.PadRightBytes(28, b);
            }
            else if (DevVersion.Version >= _fwVersion1_1_1)
            {
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxDhcpActive.Checked));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_DHCP_ENABLED.ToString()] = b;
            }



            #region NTP
            // Each NTP picker's IPaddress is stored as returned. If reading it throws, only that
            // key gets four zero bytes, so one bad entry stops neither the other pickers nor the
            // rest of the method.
            try { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP1.ToString()] = uc_NTPpicker1.IPaddress; }
            catch { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP1.ToString()] = new byte[4]; }
            try { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP2.ToString()] = uc_NTPpicker2.IPaddress; }
            catch { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP2.ToString()] = new byte[4]; }
            try { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP3.ToString()] = uc_NTPpicker3.IPaddress; }
            catch { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP3.ToString()] = new byte[4]; }
            try { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP4.ToString()] = uc_NTPpicker4.IPaddress; }
            catch { dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SNTP_IP4.ToString()] = new byte[4]; }

            // Hours and minutes are combined into a TimeSpan and sent as whole seconds, so 1 h 30
            // min gives 5400, bytes 00 00 15 18. The TimeSpan constructor adds the parts, so hour
            // -1 with minute 30 gives -1800, not -5400. Negative offsets come out in two's
            // complement, so -3600 is FF FF F1 F0.
            TimeSpan utcOffset = new TimeSpan((int)num_UTC_offset_hour.Value, (int)num_UTC_offset_min.Value, 0);
            b = BitConverter.GetBytes(Convert.ToInt32(utcOffset.TotalSeconds));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_GMT_TIME.ToString())] = b;
            #endregion NTP



            #region DAYLIGHT


            // The daylight offset is rounded and converted to an unsigned integer. A negative
            // value would make Convert.ToUInt32 raise OverflowException, leaving every later key
            // in this method unwritten.
            b = BitConverter.GetBytes(Convert.ToUInt32(numericUpDownDaylightOffset.Value));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_DAYLIGHT_OFFSET.ToString())] = b;


            // Each part of the end picker becomes a little-endian four-byte unsigned value. The
            // parts are laid out minute, hour, year, month, day so that the single reverse of the
            // whole array below yields day, month, year, hour, minute, each big-endian.
            byte[] line_frame1 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Day));
            byte[] line_frame2 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Month));
            byte[] line_frame3 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Year));
            byte[] line_frame4 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Hour));
            byte[] line_frame5 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Minute));

            byte[] dt = new byte[20];
            line_frame5.CopyTo(dt, 0);
            line_frame4.CopyTo(dt, 4);
            line_frame3.CopyTo(dt, 8);
            line_frame2.CopyTo(dt, 12);
            line_frame1.CopyTo(dt, 16);
            // Reversing the 20 bytes flips both the field order and the byte order within each
            // field. Day 5 lands as 00 00 00 05 in bytes 0 to 3, and minute 45 as 00 00 00 2D in
            // bytes 16 to 19.
            Array.Reverse(dt);

            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_DAYLIGHT_END.ToString()] = dt;


            // The start picker reuses the same five buffer variables and the same minute-first
            // layout, so after reversing it has the same day-first big-endian form as the end.
            line_frame1 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Day));
            line_frame2 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Month));
            line_frame3 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Year));
            line_frame4 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Hour));
            line_frame5 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Minute));

            // dt gets a fresh array here, so the end array already stored in dictConf is not
            // overwritten.
            dt = new byte[20];
            line_frame5.CopyTo(dt, 0);
            line_frame4.CopyTo(dt, 4);
            line_frame3.CopyTo(dt, 8);
            line_frame2.CopyTo(dt, 12);
            line_frame1.CopyTo(dt, 16);
            Array.Reverse(dt);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_DAYLIGHT_START.ToString()] = dt;

            #endregion DAYLIGHT


            #region TRANSIENT
            // The transient on/off flags and times use the usual 1/0 and rounded big-endian
            // encoding; the thresholds further down are sent as floats instead.
            b = BitConverter.GetBytes(Convert.ToInt32(check_TransientAbsoluteYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_CONFIG_WRITE_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(check_TransientDifferentYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CONFIG_WRITE_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientPreTrig.Value));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_PRE_TRIGGER_TIME.ToString())] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientPosTrig.Value));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_POST_TRIGGER_TIME.ToString())] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientDelayTime.Value));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DELAY.ToString())] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientIncreaseValue.Value));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_INCREASE.ToString())] = b;

            // Thresholds are converted from decimal to an IEEE 754 single-precision float and
            // byte-reversed, so 1.5 is sent as 3F C0 00 00.
            b = BitConverter.GetBytes(Convert.ToSingle(num_TransientAbsoluteTreshold.Value));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_THRESHOLD.ToString())] = b;

            b = BitConverter.GetBytes(Convert.ToSingle(num_TransientDifferentTreshold.Value));
            Array.Reverse(b);
            dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_THRESHOLD.ToString())] = b;

            // The current-transient settings are written only for firmware at or above
            // _fwVersion1_0_20; on older firmware those keys keep their prior dictConf values.
            if (DevVersion.Version >= _fwVersion1_0_20)
            {
                b = BitConverter.GetBytes(Convert.ToInt32(check_TransientAbsoluteCurrentYesNo.Checked));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_STATE.ToString()] = b;

                b = BitConverter.GetBytes(Convert.ToInt32(check_TransientDifferentCurrentYesNo.Checked));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_STATE.ToString()] = b;

                b = BitConverter.GetBytes(Convert.ToInt32(num_TransientCurrentIncreaseValue.Value));
                Array.Reverse(b);
                dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_CURRENT_INCREASE.ToString())] = b;

                b = BitConverter.GetBytes(Convert.ToSingle(num_TransientAbsoluteCurrentTreshold.Value));
                Array.Reverse(b);
                dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_THRESHOLD.ToString())] = b;

                b = BitConverter.GetBytes(Convert.ToSingle(num_TransientDifferentCurrentTreshold.Value));
                Array.Reverse(b);
                dictConf[(PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_THRESHOLD.ToString())] = b;
            }

            #endregion TRANSIENT



            #region EVENT

            // The event reference is a combo index. The trigger times, thresholds and hysteresis
            // values after it are rounded integers, unlike the transient and RVC thresholds, which
            // are floats.
            b = BitConverter.GetBytes(combo_EventReference.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_REFERENCE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EventPreTrig.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_PRE_TRIGGER_TIME.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EventPosTrig.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_POST_TRIGGER_TIME.ToString()] = b;


            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverVoltageTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_THRESHOLD.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverVoltageHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_HYSTERESE.ToString()] = b;


            b = BitConverter.GetBytes(Convert.ToInt32(num_EventUnderVoltageTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_THRESHOLD.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EventUnderVoltageHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_HYSTERESE.ToString()] = b;


            b = BitConverter.GetBytes(Convert.ToInt32(num_EventInterruptTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_THRESHOLD.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EventInterruptHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_HYSTERESE.ToString()] = b;


            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverCurrentTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_THRESHOLD.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverCurrentHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_HYSTERESE.ToString()] = b;

            // Current events need firmware at or above _fwVersion1_0_11. The waveform-saving flags
            // are tested inside this block, so they need both that level and _fwVersion1_1_1.
            if (DevVersion.Version >= _fwVersion1_0_11)
            {
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxAllowCurrentEvents.Checked));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ALLOW_CURRENT_EVENTS.ToString()] = b;
                if (DevVersion.Version >= _fwVersion1_1_1)
                {
                    // These flags are single bytes, not reversed integers: one byte each for the
                    // Swell, Dip, Int and Imax boxes (1 or 0 from Convert.ToByte), then four zero
                    // bytes, eight in total. With Swell and Imax checked the value is 01 00 00 01
                    // 00 00 00 00.
                    b = new byte[] {
                        Convert.ToByte(checkBoxSaveSineWaveSwell.Checked), 
                        Convert.ToByte(checkBoxSaveSineWaveDip.Checked), 
                        Convert.ToByte(checkBoxSaveSineWaveInt.Checked), 
                        Convert.ToByte(checkBoxSaveSineWaveImax.Checked), 
                        0,0,0,0};
                    dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SAVE_SINUSOIDAL.ToString()] = b;
                }
            }

            #endregion EVENT



            #region RVC

            // The RVC threshold, the RVC hysteresis and the ripple-control threshold are floats,
            // byte-reversed like the transient thresholds.
            b = BitConverter.GetBytes(Convert.ToSingle(num_RVCTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RVC_THRESHOLD.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToSingle(num_RVCHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RVC_HYSTERESE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToSingle(num_RippleControl.Value));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_THRESHOLD.ToString()] = b;

            // The ripple-control analysis settings need _fwVersion1_0_20.
            // CONFIG_RIPPLE_CONTROL_TRESHOLD here and CONFIG_RIPPLE_CONTROL_THRESHOLD above differ
            // only in spelling. They are separate dictConf entries fed from different controls.
            if (DevVersion.Version >= _fwVersion1_0_20)
            {
                b = BitConverter.GetBytes(Convert.ToInt32(numRippleControlHeaderTolerance.Value));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_HEADER_TOLERANCE.ToString()] = b;

                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxAnalyzeRippleControl.Checked));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_AVAILABLE.ToString()] = b;

                b = BitConverter.GetBytes(comboBoxRippleControlFrequency.SelectedIndex);
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_FREQUENCY.ToString()] = b;

                b = BitConverter.GetBytes(Convert.ToSingle(numRippleControlTreshold.Value));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_TRESHOLD.ToString()] = b;

                b = BitConverter.GetBytes(Convert.ToInt32(numRippleControlLogic1Tolerance.Value));
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_LOGIC1_TOLERANCE.ToString()] = b;

                b = BitConverter.GetBytes(comboBoxRippleControlPhase.SelectedIndex);
                Array.Reverse(b);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_PHASE.ToString()] = b;
            }

            #endregion RVC



            #region GUI

            // The five splitter sizes are passed to BitConverter with whatever numeric type Size1
            // to Size5 have, then reversed like the other values.
            b = BitConverter.GetBytes(uc_splitterSelector1.Size1);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_HEAD_PART_PERCENT.ToString()] = b;

            b = BitConverter.GetBytes(uc_splitterSelector1.Size2);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EVENTS_RECORD_PART_PERCENT.ToString()] = b;

            b = BitConverter.GetBytes(uc_splitterSelector1.Size3);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_HEAD_PART_PERCENT.ToString()] = b;

            b = BitConverter.GetBytes(uc_splitterSelector1.Size4);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_TRANSIENT_RECORD_PART_PERCENT.ToString()] = b;

            b = BitConverter.GetBytes(uc_splitterSelector1.Size5);
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_SAVED_VALUE_PART_PERCENT.ToString()] = b;

            #endregion GUI



            #region ALARMS

            // Each alarm control's AlarmData array is stored as returned, with no reversal or
            // padding here.
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ALARM.ToString()] = uc_Alarm1.AlarmData;
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_2.ToString()] = uc_Alarm2.AlarmData;
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_3.ToString()] = uc_Alarm3.AlarmData;
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_4.ToString()] = uc_Alarm4.AlarmData;
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_5.ToString()] = uc_Alarm5.AlarmData;
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_ALARM_6.ToString()] = uc_Alarm6.AlarmData;

            #endregion ALARMS

            #region EMAILS

            // The e-mail trigger flags use the 1/0 big-endian encoding. Each check box feeds the
            // key with the matching suffix, and checkBoxEmailRvc feeds the key spelt RCV.
            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailRvc.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RCV_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailInt.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_INT_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailImax.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_IMAX_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailDip.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_DIP_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailSwell.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SWELL_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailDiff.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_DIFF_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailAbs.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_ABS_STATE.ToString()] = b;

            b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailAlarm.Checked));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_ALARM_STATE.ToString()] = b;

            // The SMTP sender, receivers, server, username and password all use 60 as the
            // PadRightBytes length, after trimming and ASCII encoding.
            b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpEmail.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_SENDER.ToString()] = PMS.Utilities.PadRightBytes(60, b);

            // CONFIG_EMAIL_RECEIVER1 to 4 come from the stored _verifiedEmail fields, not from text
            // boxes. Only CONFIG_EMAIL_SMTP_SENDER is read directly from the screen.
            b = System.Text.Encoding.ASCII.GetBytes(this._verifiedEmail1.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER1.ToString()] = PMS.Utilities.PadRightBytes(60, b);

            b = System.Text.Encoding.ASCII.GetBytes(this._verifiedEmail2.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER2.ToString()] = PMS.Utilities.PadRightBytes(60, b);

            b = System.Text.Encoding.ASCII.GetBytes(this._verifiedEmail3.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER3.ToString()] = PMS.Utilities.PadRightBytes(60, b);

            b = System.Text.Encoding.ASCII.GetBytes(this._verifiedEmail4.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_RECEIVER4.ToString()] = PMS.Utilities.PadRightBytes(60, b);

            b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpAddress.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_ADDRESS.ToString()] = PMS.Utilities.PadRightBytes(60, b);

            b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpUsername.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_USERNAME.ToString()] = PMS.Utilities.PadRightBytes(60, b);

            b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpPassword.Text.Trim());
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SMTP_PASSWORD.ToString()] = PMS.Utilities.PadRightBytes(60, b);


            // The send interval is taken in seconds and sent big-endian, so 3600 seconds goes out
            // as 00 00 0E 10.
            b = BitConverter.GetBytes(Convert.ToInt32(this.uc_TimeIntervalPickerSendTime.GetIntervalSec()));
            Array.Reverse(b);
            dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_EMAIL_SEND_INTERVAL.ToString()] = b;
            #endregion EMAILS

            #region Profiles

            // Profiles need firmware at or above _fwVersion1_0_10. The checks below throw before
            // any profile key is written, but by then every earlier key in this method is already
            // stored in dictConf.
            if (DevVersion.Version >= _fwVersion1_0_10)
            {
                // The trimmed name is used for the lookup and the encoding. The change test below
                // compares the untrimmed text, so adding only spaces still counts as a change.
                var profileName = textBoxProfileName.Text.Trim();
                // Validation runs only when the name, start or end differ from the values loaded
                // for the current profile; resending an unchanged profile skips both checks.
                if (_loadedProfileName != textBoxProfileName.Text || _loadedProfileStart != dateTimePickerProfileStart.Value || _loadedProfileEnd != dateTimePickerProfileEnd.Value)
                {
                    // A duplicate name is rejected only when the profile would start immediately
                    // or in the future and the state is neither Update nor View. A matching name
                    // with a past start and the immediate box unchecked falls through to the start
                    // check next.
                    if (listBoxProfiles.Items.Cast<ListViewItem>().Where(item => item.Text == profileName).Count() > 0 &&
                        (checkBoxProfileStartImmediatelly.Checked || dateTimePickerProfileStart.Value > DateTime.Now) &&
                        _profileState != ProfileState.Update &&
                        _profileState != ProfileState.View)
                    {
                        throw new ArgumentOutOfRangeException(null, Res.GetString("ProfileHasSameName"));
                    }

                    // Outside View state, a start in the past is rejected unless the
                    // immediate-start box is checked. Both sides of the comparison are local time.
                    if (_profileState != ProfileState.View && dateTimePickerProfileStart.Value < DateTime.Now && !checkBoxProfileStartImmediatelly.Checked)
                    {
                        throw new ArgumentOutOfRangeException(null, Res.GetString("ProfileHasWrongStart"));
                    }
                }

                // The count limit applies only when a named profile is being created or cloned;
                // updating or viewing one is not checked against it.
                if (((_profileState == ProfileState.Create || _profileState == ProfileState.Clone) && !string.IsNullOrEmpty(profileName)))
                {
                    // Throws when the profile list holds exactly 15 entries.
                    if(listBoxProfiles.Items.Count == 15)
                    {
                        throw new ArgumentOutOfRangeException(null, Res.GetString("DeviceHasTooManyProfiles"));
                    }
                }

                // The name is encoded as ASCII and passed to PadRightBytes with 16 (0x10). An
                // empty name is still written, and it makes both the start and the end below four
                // zero bytes.
                b = System.Text.Encoding.ASCII.GetBytes(profileName);
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_PROFILE_NAME.ToString()] = PMS.Utilities.PadRightBytes(0x10, b);

                byte[] profileStart;
                if (string.IsNullOrEmpty(profileName))
                {
                    profileStart = new byte[4];
                }
                else
                {
                    // Times are whole seconds since the epoch built by new DateTime(2000, 1, 1),
                    // after converting the chosen local time to UTC; the subtraction ignores
                    // DateTimeKind. A start one day after that epoch gives 86400, bytes 00 01 51
                    // 80.
                    b = BitConverter.GetBytes(Convert.ToInt32((checkBoxProfileStartImmediatelly.Checked ? DateTime.Now : dateTimePickerProfileStart.Value).ToUniversalTime().Subtract(new DateTime(2000, 1, 1)).TotalSeconds));
                    Array.Reverse(b);
                    // A running profile keeps the start it was loaded or last sent with (dictConf
                    // holds it); "Start immediately" would move it to now, past a stop's end.
                    profileStart = _profileState == ProfileState.View ? dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_PROFILE_START.ToString()] : b;
                    // When a name is given, _settingProfile ends true for Create or Clone and
                    // false for any other state. With an empty name it keeps its previous value.
                    _settingProfile = _profileState == ProfileState.Create || _profileState == ProfileState.Clone;
                }
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_PROFILE_START.ToString()] = profileStart;


                byte[] profileEnd;
                if (string.IsNullOrEmpty(profileName))
                {
                    profileEnd = new byte[4];
                }
                else
                {
                    // With the end box unchecked, the end is four 0xFF bytes instead of a time.
                    // With it checked, the end picker is converted the same way as the start.
                    if (checkBoxProfileEnd.Checked == false)
                    {
                        profileEnd = new byte[] { 0xff, 0xff, 0xff, 0xff };
                    }
                    else
                    {
                        b = BitConverter.GetBytes(Convert.ToInt32(dateTimePickerProfileEnd.Value.ToUniversalTime().Subtract(new DateTime(2000, 1, 1)).TotalSeconds));
                        Array.Reverse(b);
                        profileEnd = b;
                    }
                }
                // The end is always taken from the controls, even in View state, whereas View
                // keeps the start from dictConf.
                dictConf[PLA404Enum.ENUM_CONFIG.CONFIG_PROFILE_END.ToString()] = profileEnd;
            }
            #endregion Profiles


        }
    }
}
