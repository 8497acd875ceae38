/*
 * Loads a configuration block read from the device into the settings form. The block is first cut
 * into the named slots of dictConf, and then each slot is decoded and written into its control.
 * Most numbers arrive big-endian and are reversed on a copy before BitConverter reads them. Flags,
 * floats, IP bytes, ASCII texts and the raw blocks for the alarm, NTP and harmonic-limit controls
 * each have their own decoding. The method reads DevVersion and the _fwVersion and _version15
 * thresholds, and sets HwVersion itself, which has to happen before the Wi-Fi branch tests it. Few
 * sections are guarded, so the first control that rejects a value stops everything after it, while
 * the controls already filled keep their new values.
 */
using System;
using System.Linq;
using System.Text;
using PMS;
using PMS.PLA404Enum;

namespace PLA404
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Splits the raw configuration block into the dictConf slots and fills every settings
        /// control from them. Each slot's existing array length sets how many bytes it takes, so
        /// data must hold at least the sum of those lengths, or Array.Copy throws before any
        /// control is filled. The split always consumes every key, so the firmware and hardware
        /// checks further down only decide which controls are filled; they never change the byte
        /// layout.
        /// </summary>
        private void parseReadConfig(byte[] data)
        {
            // Running offset into data. After the loop it equals the sum of all slot lengths.
            // Bytes of data beyond that sum are never read, so a longer block is accepted without
            // any sign.
            int position = 0;

            // Keys are copied to a list first because the loop replaces the values, and that must
            // not disturb the enumeration. Fields are taken in key order, so that order has to
            // match the device's layout.
            foreach (var key in dictConf.Keys.ToList())
            {
                // The old content of the slot is discarded, and only its length is kept as the
                // template. Example: slots of 4, 4 and 144 bytes are cut at offsets 0, 4 and 8,
                // and position ends at 152. A zero-length slot consumes nothing and receives an
                // empty array.
                int byteCount = dictConf[key].Length;
                byte[] chunk = new byte[byteCount];

                // Throws ArgumentNullException when data is null, and ArgumentException when fewer
                // than byteCount bytes remain after position. In either case the slots already
                // processed hold new arrays and the remaining slots are untouched.
                Array.Copy(data, position, chunk, 0, byteCount);
                // A new array of the same length is stored, so the slot lengths do not change, and
                // neither does the layout for the next call.
                dictConf[key] = chunk;
                position += byteCount;
            }
            System.Diagnostics.Trace.WriteLine("Byty načteny do Dictionary");

            // Numeric fields arrive big-endian. Reversing the whole field lets BitConverter read
            // them on the little-endian host. When a field is longer than four bytes, offset 0
            // then holds the bytes that were last on the wire.
            byte[] x = new byte[dictConf[ENUM_CONFIG.CONFIG_HW_VERSION.ToString()].Length];
            // Every field below is decoded from a fresh copy like this one and never in place, so
            // the dictConf slots keep wire byte order after this method returns.
            dictConf[ENUM_CONFIG.CONFIG_HW_VERSION.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            int intId = BitConverter.ToInt32(x, 0);

            // For a four-byte field the reversed array holds the wire bytes backwards, so Major
            // comes from wire byte 0 and Revision from wire byte 3. Example: wire bytes 00 00 01
            // 05 give version 0.0.1.5.
            HwVersion = new Version(x[3], x[2], x[1], x[0]);
            // Only the last two parts are shown, so the example above appears as 1.5, and the
            // first two wire bytes never reach the label.
            label_HW_VERSION.Text = string.Format("{0}.{1}", HwVersion.Build, HwVersion.Revision);

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_TYPE_OF_CONNECTION.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TYPE_OF_CONNECTION.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            // Combo items must be listed in device code order. A code past the item count makes
            // SelectedIndex throw.
            combo_TypeConnectionUI.SelectedIndex = intId;


            x = new byte[dictConf[ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_PRIMARY.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_PRIMARY.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, and
            // that stops the rest of the form from filling. Only the fields wrapped in try/catch
            // fall back to Minimum.
            num_MeasurementVoltageTransformerPrimary.Value = intId; ;

            // Same rule as the primary value, with no fallback: an out-of-range secondary value
            // aborts the load here.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_SECUNDARY.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_VOLTAGE_MEASUREMENT_SECUNDARY.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            num_MeasurementVoltageTransformerSecundary.Value = intId;

            // The clamps field is read only for firmware at or above _fwVersion1_0_35. With older
            // firmware, comboBoxRogowskiVsClamps keeps whatever selection it had before this call,
            // and the ratio is mapped without the clamp table.
            if (DevVersion.Version >= _fwVersion1_0_35)
            {
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_RCP_WITHCLAMPS.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_RCP_WITHCLAMPS.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                intId = BitConverter.ToInt32(x, 0);
                // This selection has to be set before the ratio, because the clamp test below
                // reads SelectedIndex back from this combo instead of using intId.
                comboBoxRogowskiVsClamps.SelectedIndex = intId;

                x = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSFORMER_RATIO.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_TRANSFORMER_RATIO.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                intId = BitConverter.ToInt32(x, 0);
                // The device stores the ratio 1-based, while the combo is 0-based.
                intId--;

                // With clamps (index 1) the ratio list is shorter. Device codes 2, 4, 5 and 6
                // (after the decrement) map to indexes 0 to 3, and any other code passes through
                // unchanged. Example: a stored 5 becomes 4, which becomes index 1.
                if (comboBoxRogowskiVsClamps.SelectedIndex == 1)
                {
                    // Codes 0, 1 and 3, and anything above 6, keep their value. Example: a stored
                    // 4 becomes 3 and stays index 3, which is the same index a stored 7 reaches
                    // through case 6. A stored 0 becomes -1.
                    switch (intId)
                    {
                        case 2:
                            intId = 0;
                            break;
                        case 4:
                            intId = 1;
                            break;
                        case 5:
                            intId = 2;
                            break;
                        case 6:
                            intId = 3;
                            break;
                    }
                }

                // ComboBox accepts -1 and clears the selection, so a stored 0 leaves no ratio
                // selected. Any value below -1, or not below the item count, throws
                // ArgumentOutOfRangeException.
                combo_RogowskiTransformerRatio.SelectedIndex = intId;

            }
            else
            {           
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSFORMER_RATIO.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_TRANSFORMER_RATIO.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                // Example: a stored 3 selects index 2, and a stored 0 gives -1, which clears the
                // selection.
                intId = BitConverter.ToInt32(x, 0);

                // Firmware before _fwVersion1_0_35 has no clamp option, so the 1-based code maps
                // straight to an index.
                combo_RogowskiTransformerRatio.SelectedIndex = intId - 1;
            }

            // The current transformer values follow the voltage ones. The full 32-bit value goes
            // straight into the NumericUpDown, with no fallback on out-of-range input.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_PRIMARY.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_PRIMARY.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            numericUpDownRogowskiPrimary.Value = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_SECUNDARY.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_CURRENT_MEASUREMENT_SECUNDARY.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            numericUpDownRogowskiSecondary.Value = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_FREQUENCY.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_FREQUENCY.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            // The frequency, average type, energy interval and flicker codes are used as combo
            // indexes without any mapping, so item position n shows device code n.
            combo_MeasurementFrequency.SelectedIndex = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_TYPE_OF_AVERAGE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TYPE_OF_AVERAGE.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            combo_MeasurementTypeAverage.SelectedIndex = intId;


            // The energy interval code is a direct combo index too, and any code outside the item
            // range throws.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ENERGY_INTERVAL.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ENERGY_INTERVAL.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            combo_EnergyInterval.SelectedIndex = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_AVERAGE_TIME_INTERVAL.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_AVERAGE_TIME_INTERVAL.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            // The averaging time goes to the NumericUpDown without conversion. Its unit is
            // whatever the device sends, and a value outside the control's range throws.
            num_MeasurementTimeAverage.Value = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_TYPE_OF_FLICKER.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TYPE_OF_FLICKER.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            combo_MeasurementFlicker.SelectedIndex = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_NOMINAL_VOLTAGE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_NOMINAL_VOLTAGE.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            // Nominal voltage and current are read as 32-bit integers, so these controls only ever
            // receive whole values.
            num_MeasurementNominalVoltage.Value = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_NOMINAL_CURRENT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_NOMINAL_CURRENT.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            num_MeasurementNominalCurrent.Value = intId;

            // Each harmonic limit block starts with a 4-byte big-endian interval, and its 120-byte
            // value list starts 24 bytes in. Bytes 4 to 23 are not read here, and every block must
            // be at least 144 bytes long.
            int offset = 24;
            // THD

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_NOMINAL_THD_I_TOTAL.ToString()].Length];
            // The whole limit block is copied so that the interval and the list can be cut from
            // it. x itself is never reversed for these blocks.
            dictConf[ENUM_CONFIG.CONFIG_NOMINAL_THD_I_TOTAL.ToString()].CopyTo(x, 0);
            // Only the first four bytes are reversed, because the block is longer than one integer
            // and the list after it keeps its byte order.
            byte[] y = new byte[4];
            // Example: wire bytes 00 00 00 0A at the start of the block give an interval of 10.
            Array.Copy(x, 0, y, 0, 4);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // Selector indexes 0 to 4 are THD, SCV, TDD, unbalanced voltage and unbalanced
            // current, in that order.
            uc_ValuePLA404selector.SetInterval(0, intId);
            // The 120 list bytes go to the selector in wire order, with no reversal or decoding
            // here. A block shorter than 144 bytes makes the Array.Copy below throw.
            y = new byte[120];
            Array.Copy(x, offset, y, 0, 120);
            uc_ValuePLA404selector.SetListByte(0, y, false);
            // SCV

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_NOMINAL_SCV.ToString()].Length];
            // SCV, TDD and the two unbalance blocks repeat the THD steps, with selector indexes 1
            // to 4 and the same 24-byte list offset.
            dictConf[ENUM_CONFIG.CONFIG_NOMINAL_SCV.ToString()].CopyTo(x, 0);
            y = new byte[4];
            Array.Copy(x, 0, y, 0, 4);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_ValuePLA404selector.SetInterval(1, intId);
            y = new byte[120];
            Array.Copy(x, offset, y, 0, 120);
            uc_ValuePLA404selector.SetListByte(1, y, false);
            // TDD

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_NOMINAL_TDD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_NOMINAL_TDD.ToString()].CopyTo(x, 0);
            y = new byte[4];
            Array.Copy(x, 0, y, 0, 4);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_ValuePLA404selector.SetInterval(2, intId);
            y = new byte[120];
            Array.Copy(x, offset, y, 0, 120);
            uc_ValuePLA404selector.SetListByte(2, y, false);
            //Unbalenced Voltage

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_VOLTAGE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_VOLTAGE.ToString()].CopyTo(x, 0);
            y = new byte[4];
            Array.Copy(x, 0, y, 0, 4);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_ValuePLA404selector.SetInterval(3, intId);
            y = new byte[120];
            Array.Copy(x, offset, y, 0, 120);
            uc_ValuePLA404selector.SetListByte(3, y, false);
            //UnbalencedCurrent

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_CURRENT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_NOMINAL_UNBALANCED_CURRENT.ToString()].CopyTo(x, 0);
            y = new byte[4];
            Array.Copy(x, 0, y, 0, 4);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_ValuePLA404selector.SetInterval(4, intId);
            y = new byte[120];
            Array.Copy(x, offset, y, 0, 120);
            uc_ValuePLA404selector.SetListByte(4, y, false);

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_ACTIVE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_ACTIVE.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            // After the reversal, ToBoolean reads the last wire byte, and any nonzero value counts
            // as true.
            bool boolId = BitConverter.ToBoolean(x, 0);
            // Setting Checked raises CheckedChanged when the state differs, so any handlers on
            // these boxes run while the load is still in progress.
            check_EthernetYesNo.Checked = boolId;
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_IPADDRESS.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_IPADDRESS.ToString()].CopyTo(x, 0);
            // Addresses are not reversed: byte 0 is written first, which gives the dotted form in
            // wire order. Only the first four bytes are used, and a field shorter than four bytes
            // throws IndexOutOfRangeException.
            textBox_EthernetIPAddress.Text = x[0] + "." + x[1] + "." + x[2] + "." + x[3];

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_NETWORK_MASK.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_NETWORK_MASK.ToString()].CopyTo(x, 0);
            // The mask and the gateway use the same four-byte dotted rendering as the address.
            textBox_EthernetMask.Text = x[0] + "." + x[1] + "." + x[2] + "." + x[3];

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_IPGATEWAY.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_IPGATEWAY.ToString()].CopyTo(x, 0);
            textBox_EthernetGate.Text = x[0] + "." + x[1] + "." + x[2] + "." + x[3];

            textBox_EthernetMacAddress.Clear();
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_MACADDRESS.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_MACADDRESS.ToString()].CopyTo(x, 0);
            // The "X" format does not pad, so 0x0A shows as "A" rather than "0A". The text is
            // cleared first because it is built by appending.
            for (int i = 0; i < 6; i++)
            {
                // Exactly six bytes are read, whatever the field length, and the last one gets no
                // trailing colon. Example: a first byte 0x0A followed by 0x1B starts the text as
                // A:1B:.
                if (i == 5)
                    textBox_EthernetMacAddress.Text += x[i].ToString("X");
                else
                    textBox_EthernetMacAddress.Text += x[i].ToString("X") + ":";
            }

            textBox_EthernetWebLogin.Clear();
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ID.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ID.ToString()].CopyTo(x, 0);
            // Bytes are decoded one at a time. ASCII turns bytes above 0x7F into '?'. NUL padding
            // is kept in these login and password texts, while the e-mail and profile texts below
            // trim it.
            for (int i = 0; i < x.Length; i++)
            {
                textBox_EthernetWebLogin.Text += Encoding.ASCII.GetString(x, i, 1);
            }

            textBox_EthernetWebPassword.Clear();
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PWD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PWD.ToString()].CopyTo(x, 0);
            for (int i = 0; i < x.Length; i++)
            {
                textBox_EthernetWebPassword.Text += Encoding.ASCII.GetString(x, i, 1);
            }

            // The web server, Modbus and FTP enable flags use the same one-byte boolean rule as
            // the Ethernet flag.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ENABLED.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_ENABLED.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            boolId = BitConverter.ToBoolean(x, 0);
            check_EthernetWebServerYesNo.Checked = boolId;

            // Ports are read as full 32-bit integers. The NumericUpDown range decides what is
            // accepted, and a value outside it throws and stops the load.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PORT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_HTTP_PORT.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            num_EthernetWebPort.Value = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_ENABLED.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_ENABLED.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            boolId = BitConverter.ToBoolean(x, 0);
            check_EthernetModbusYesNo.Checked = boolId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_PORT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_MODBUS_PORT.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            num_EthernetModbusPort.Value = intId;

            // The FTP credentials are built byte by byte, the same way as the web login, so their
            // NUL padding stays in both boxes.
            textBox_EthernetFtpLogin.Clear();
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_ID.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_ID.ToString()].CopyTo(x, 0);

            for (int i = 0; i < x.Length; i++)
            {
                textBox_EthernetFtpLogin.Text += Encoding.ASCII.GetString(x, i, 1);
            }

            textBox_EthernetFtpPassword.Clear();
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_PWD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_PWD.ToString()].CopyTo(x, 0);

            for (int i = 0; i < x.Length; i++)
            {
                textBox_EthernetFtpPassword.Text += Encoding.ASCII.GetString(x, i, 1);
            }


            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_ENABLED.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_ENABLED.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            boolId = BitConverter.ToBoolean(x, 0);
            check_EthernetFtpServerYesNo.Checked = boolId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_PORT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_PORT.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            num_EthernetFtpPort.Value = intId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_EXT_IP.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ETHERNET_FTP_EXT_IP.ToString()].CopyTo(x, 0);
            // The external FTP address is rendered from its first four wire bytes, like the
            // Ethernet addresses above.
            textBox_EthernetExtFtpIp.Text = x[0] + "." + x[1] + "." + x[2] + "." + x[3];

            // Wi-Fi fields are filled only for hardware at or above _version15. On older hardware,
            // firmware from _fwVersion1_1_1 fills only the DHCP flag.
            if (HwVersion >= _version15)
            {
                // The channel code goes straight to the combo index. The field is read only in
                // this hardware branch, so older hardware leaves the combo unchanged.
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_WIFI_CHANNEL.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_WIFI_CHANNEL.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                intId = BitConverter.ToInt32(x, 0);                
                comboBoxWifiChannel.SelectedIndex = intId;

                // The SSID and the WEP key are built byte by byte like the web login and are not
                // trimmed, so their NUL padding stays in these boxes.
                textBoxWifiSsid.Clear();
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_WIFI_SSID.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_WIFI_SSID.ToString()].CopyTo(x, 0);

                for (int i = 0; i < x.Length; i++)
                {
                    textBoxWifiSsid.Text += Encoding.ASCII.GetString(x, i, 1);
                }

                // The security code is used as a combo index with no mapping.
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_WIFI_SECURITY.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_WIFI_SECURITY.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                intId = BitConverter.ToInt32(x, 0);
                comboBoxWifiSecurity.SelectedIndex = intId;

                // The DHCP lease validity and pool size go to NumericUpDowns with no fallback.
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_WIFI_DHCP_VALIDITY.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_WIFI_DHCP_VALIDITY.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                intId = BitConverter.ToInt32(x, 0);
                numericUpDownWifiDhcpValidity.Value = intId;

                x = new byte[dictConf[ENUM_CONFIG.CONFIG_WIFI_DHCP_NUMBER_OF_IPS.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_WIFI_DHCP_NUMBER_OF_IPS.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                intId = BitConverter.ToInt32(x, 0);
                numericUpDownWifiDhcpNumberOfIps.Value = intId;

                textBoxWifiWepKey.Clear();
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_WIFI_WEP.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_WIFI_WEP.ToString()].CopyTo(x, 0);

                for (int i = 0; i < x.Length; i++)
                {
                    textBoxWifiWepKey.Text += Encoding.ASCII.GetString(x, i, 1);
                }
            }
            else if (DevVersion.Version >= _fwVersion1_1_1)
            {
                // This branch reads only this flag. On hardware below _version15 with firmware
                // below _fwVersion1_1_1, none of the Wi-Fi or DHCP controls are touched, and they
                // keep their previous state.
                x = new byte[dictConf[ENUM_CONFIG.CONFIG_DHCP_ENABLED.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_DHCP_ENABLED.ToString()].CopyTo(x, 0);
                Array.Reverse(x);
                boolId = BitConverter.ToBoolean(x, 0);

                checkBoxDhcpActive.Checked = boolId;
            }


            // Each picker receives its own copy of the slot, so the array it holds is separate
            // from the one in dictConf.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_SNTP_IP1.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_SNTP_IP1.ToString()].CopyTo(x, 0);
            // NTP addresses are passed as raw bytes, in network order.
            uc_NTPpicker1.IPaddress = x;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_SNTP_IP2.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_SNTP_IP2.ToString()].CopyTo(x, 0);
            uc_NTPpicker2.IPaddress = x;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_SNTP_IP3.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_SNTP_IP3.ToString()].CopyTo(x, 0);
            uc_NTPpicker3.IPaddress = x;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_SNTP_IP4.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_SNTP_IP4.ToString()].CopyTo(x, 0);
            uc_NTPpicker4.IPaddress = x;

            // The GMT offset arrives as a signed 32-bit count of seconds.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_GMT_TIME.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_GMT_TIME.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            intId = BitConverter.ToInt32(x, 0);
            // The offset is stored in seconds. Example: 5400 gives 1 h 30 min, and -5400 gives -1
            // and -30, since both parts take the sign. Whole days are dropped, so 86400 shows as
            // 0:00.
            TimeSpan ts = new TimeSpan(0, 0, intId);
            // TimeSpan(0, 0, intId) takes every int value without overflow, so only the ranges of
            // the hour and minute controls can reject the result. Hours lies in -23..23 and
            // Minutes in -59..59.
            num_UTC_offset_hour.Value = ts.Hours;
            num_UTC_offset_min.Value = ts.Minutes;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_DAYLIGHT_OFFSET.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_DAYLIGHT_OFFSET.ToString()].CopyTo(x, 0);
            Array.Reverse(x);
            // The daylight offset is read as unsigned.
            uint uIntId = BitConverter.ToUInt32(x, 0);
            // Example: wire bytes 00 00 0E 10 give 3600. Values above the control's Maximum throw,
            // and a value that would be negative as a signed int shows up here as a large positive
            // number instead.
            numericUpDownDaylightOffset.Value = uIntId;

            x = new byte[dictConf[ENUM_CONFIG.CONFIG_DAYLIGHT_END.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_DAYLIGHT_END.ToString()].CopyTo(x, 0);
            // After the whole 20-byte field is reversed, each 32-bit word is little-endian and the
            // word order is flipped. The device therefore sends day, month, year, hour, minute,
            // and here minute is at offset 0 and day at offset 16. An all-zero field gives month
            // 0, and the DateTime constructor throws on it.
            Array.Reverse(x);

            // Convert.ToInt32 throws OverflowException for values above int.MaxValue.
            int day = Convert.ToInt32(BitConverter.ToUInt32(x, 16));
            // Example: the month word 00 00 00 0A on the wire ends up as 0A 00 00 00 at offset 12,
            // which ToUInt32 reads as 10.
            int month = Convert.ToInt32(BitConverter.ToUInt32(x, 12));
            int year = Convert.ToInt32(BitConverter.ToUInt32(x, 8));
            int hour = Convert.ToInt32(BitConverter.ToUInt32(x, 4));
            int minute = Convert.ToInt32(BitConverter.ToUInt32(x, 0));

            // Besides month 0, a day that does not exist in the month, an hour above 23 or a
            // minute above 59 makes the constructor throw. A date outside the picker's
            // MinDate..MaxDate makes the Value setter throw.
            dateTimePicker_daylight_End.Value = new DateTime(year, month, day, hour, minute, 0);

            // The start field uses the same five-word layout as the end field and is filled after
            // it. If the end date throws, the start picker is never updated.
            x = new byte[dictConf[ENUM_CONFIG.CONFIG_DAYLIGHT_START.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_DAYLIGHT_START.ToString()].CopyTo(x, 0);
            Array.Reverse(x);

            day = Convert.ToInt32(BitConverter.ToUInt32(x, 16));
            month = Convert.ToInt32(BitConverter.ToUInt32(x, 12));
            year = Convert.ToInt32(BitConverter.ToUInt32(x, 8));
            hour = Convert.ToInt32(BitConverter.ToUInt32(x, 4));
            minute = Convert.ToInt32(BitConverter.ToUInt32(x, 0));

            dateTimePicker_daylight_Start.Value = new DateTime(year, month, day, hour, minute, 0);
            // TRANSIENT
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_CONFIG_WRITE_STATE.ToString()].Length];
            // y is reused as the scratch array from here on, and each field still gets a fresh
            // array of its own length.
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_CONFIG_WRITE_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            boolId = BitConverter.ToBoolean(y, 0);
            check_TransientAbsoluteYesNo.Checked = boolId;


            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CONFIG_WRITE_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CONFIG_WRITE_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            boolId = BitConverter.ToBoolean(y, 0);
            check_TransientDifferentYesNo.Checked = boolId;

            // The trigger times, delay and increase are whole 32-bit values with no fallback. An
            // out-of-range value aborts the load before the thresholds are read.
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_PRE_TRIGGER_TIME.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_PRE_TRIGGER_TIME.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_TransientPreTrig.Value = intId;

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_POST_TRIGGER_TIME.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_POST_TRIGGER_TIME.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_TransientPosTrig.Value = intId;

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DELAY.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DELAY.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_TransientDelayTime.Value = intId;

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_INCREASE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_INCREASE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_TransientIncreaseValue.Value = intId;

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            // Thresholds are big-endian IEEE floats. Casting NaN, infinity or a value beyond the
            // decimal range to decimal throws OverflowException.
            float floatId = BitConverter.ToSingle(y, 0);
            // Example: wire bytes 42 48 00 00 decode to 50.0. The float-to-decimal conversion
            // keeps at most seven significant digits.
            num_TransientAbsoluteTreshold.Value = (decimal)floatId;

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            floatId = BitConverter.ToSingle(y, 0);
            // Unlike the current thresholds further down, the voltage thresholds have no fallback,
            // so NaN or an out-of-range value stops the load here.
            num_TransientDifferentTreshold.Value = (decimal)floatId;

            // These run only after both voltage thresholds have been filled.
            ChangeTatValue();
            ChangeTdtValue();

            // The current transient fields are read only from _fwVersion1_0_20. With older
            // firmware these controls keep their earlier values, and ChangeCurrentTatValue and
            // ChangeCurrentTdtValue are not called.
            if (DevVersion.Version >= _fwVersion1_0_20)
            {
                y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_STATE.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_STATE.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                boolId = BitConverter.ToBoolean(y, 0);
                check_TransientAbsoluteCurrentYesNo.Checked = boolId;

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_STATE.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_STATE.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                boolId = BitConverter.ToBoolean(y, 0);
                check_TransientDifferentCurrentYesNo.Checked = boolId;

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_CURRENT_INCREASE.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_CURRENT_INCREASE.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                intId = BitConverter.ToInt32(y, 0);
                // Out-of-range values from the device fall back to the control's Minimum instead
                // of aborting the load.
                try
                {
                    num_TransientCurrentIncreaseValue.Value = intId;
                }
                catch
                {
                    num_TransientCurrentIncreaseValue.Value = num_TransientCurrentIncreaseValue.Minimum;
                }

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_THRESHOLD.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_ABSOLUTE_CURRENT_THRESHOLD.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                floatId = BitConverter.ToSingle(y, 0);
                // The catch also covers an OverflowException from the decimal cast.
                try
                {
                    num_TransientAbsoluteCurrentTreshold.Value = (decimal)floatId;
                }
                catch
                {
                    num_TransientAbsoluteCurrentTreshold.Value = num_TransientAbsoluteCurrentTreshold.Minimum;
                }

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_THRESHOLD.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_DIFFERENT_CURRENT_THRESHOLD.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                floatId = BitConverter.ToSingle(y, 0);
                try
                {
                    num_TransientDifferentCurrentTreshold.Value = (decimal)floatId;
                }
                catch
                {
                    num_TransientDifferentCurrentTreshold.Value = num_TransientDifferentCurrentTreshold.Minimum;
                }

                // These are called only after both current thresholds have been set, including any
                // fallback to Minimum.
                ChangeCurrentTatValue();
                ChangeCurrentTdtValue();
            }
            // EVENTS
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_REFERENCE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_REFERENCE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // The event reference code is a direct combo index.
            combo_EventReference.SelectedIndex = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_PRE_TRIGGER_TIME.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_PRE_TRIGGER_TIME.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // The event trigger times, thresholds and hysteresis values are read as integers and
            // set with no fallback. The first one outside its control's range throws, and the rest
            // of the method is skipped.
            num_EventPreTrig.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_POST_TRIGGER_TIME.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_POST_TRIGGER_TIME.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventPosTrig.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventOverVoltageTreshold.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_VOLTAGE_HYSTERESE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventOverVoltageHysterese.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventUnderVoltageTreshold.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_UNDER_VOLTAGE_HYSTERESE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventUnderVoltageHysterese.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventInterruptTreshold.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_INTERRUPT_HYSTERESE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventInterruptHysterese.Value = intId;

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // The over-current threshold and hysteresis are read on every firmware, while the flag
            // that allows current events is read only from _fwVersion1_0_11.
            num_EventOverCurrentTreshold.Value = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_OVER_CURRENT_HYSTERESE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            num_EventOverCurrentHysterese.Value = intId;

            if (DevVersion.Version >= _fwVersion1_0_11)
            {
                y = new byte[dictConf[ENUM_CONFIG.CONFIG_ALLOW_CURRENT_EVENTS.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_ALLOW_CURRENT_EVENTS.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                boolId = BitConverter.ToBoolean(y, 0);
                checkBoxAllowCurrentEvents.Checked = boolId;

                // The save-sine-wave flags are read only when both this test and the outer one
                // pass.
                if (DevVersion.Version >= _fwVersion1_1_1)
                {
                    y = new byte[dictConf[ENUM_CONFIG.CONFIG_SAVE_SINUSOIDAL.ToString()].Length];
                    dictConf[ENUM_CONFIG.CONFIG_SAVE_SINUSOIDAL.ToString()].CopyTo(y, 0);
                    // There is one byte per flag, in the order swell, dip, interrupt, Imax, with
                    // no reversal. Only exactly 1 counts as set.
                    checkBoxSaveSineWaveSwell.Checked = y[0] == 1;
                    // Example: bytes 01 02 01 00 tick swell and interrupt only, because the 02 for
                    // dip does not count.
                    checkBoxSaveSineWaveDip.Checked = y[1] == 1;
                    checkBoxSaveSineWaveInt.Checked = y[2] == 1;
                    checkBoxSaveSineWaveImax.Checked = y[3] == 1;
                }
            }

            // RIPPLE CONTROL
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_RVC_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_RVC_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            floatId = BitConverter.ToSingle(y, 0);
            // The RVC threshold has no fallback, unlike the hysteresis below it, so NaN or an
            // out-of-range value throws here.
            num_RVCTreshold.Value = (decimal)floatId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_RVC_HYSTERESE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_RVC_HYSTERESE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            floatId = BitConverter.ToSingle(y, 0);
            try
            {
                num_RVCHysterese.Value = (decimal)floatId;
            }
            catch
            {
                num_RVCHysterese.Value = num_RVCHysterese.Minimum;
            }
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_THRESHOLD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_THRESHOLD.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            floatId = BitConverter.ToSingle(y, 0);
            try
            {
                // The ripple control threshold falls back to Minimum in the same way as the
                // hysteresis.
                num_RippleControl.Value = (decimal)floatId;
            }
            catch
            {
                num_RippleControl.Value = num_RippleControl.Minimum;
            }

            // The extended ripple settings, which are the tolerances, frequency, phase, threshold
            // and analysis flag, are read only from _fwVersion1_0_20.
            if (DevVersion.Version >= _fwVersion1_0_20)
            {
                y = new byte[dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_HEADER_TOLERANCE.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_HEADER_TOLERANCE.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                intId = BitConverter.ToInt32(y, 0);
                try
                {
                    // The tolerances fall back to Minimum when out of range, so a bad value from
                    // the device shows up as the control's lowest setting instead of an error.
                    numRippleControlHeaderTolerance.Value = intId;
                }
                catch
                {
                    numRippleControlHeaderTolerance.Value = numRippleControlHeaderTolerance.Minimum;
                }

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_AVAILABLE.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_AVAILABLE.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                boolId = BitConverter.ToBoolean(y, 0);
                checkBoxAnalyzeRippleControl.Checked = boolId;

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_FREQUENCY.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_FREQUENCY.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                intId = BitConverter.ToInt32(y, 0);
                // The frequency and phase codes are direct combo indexes with no fallback, unlike
                // the tolerances and threshold in this block, which are wrapped.
                comboBoxRippleControlFrequency.SelectedIndex = intId;

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_TRESHOLD.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_TRESHOLD.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                floatId = BitConverter.ToSingle(y, 0);
                try
                {
                    numRippleControlTreshold.Value = (decimal)floatId;
                }
                catch
                {
                    numRippleControlTreshold.Value = numRippleControlTreshold.Minimum;
                }

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_LOGIC1_TOLERANCE.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_LOGIC1_TOLERANCE.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                intId = BitConverter.ToInt32(y, 0);
                try
                {
                    numRippleControlLogic1Tolerance.Value = intId;
                }
                catch
                {
                    numRippleControlLogic1Tolerance.Value = numRippleControlLogic1Tolerance.Minimum;
                }

                y = new byte[dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_PHASE.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_RIPPLE_CONTROL_PHASE.ToString()].CopyTo(y, 0);
                Array.Reverse(y);
                intId = BitConverter.ToInt32(y, 0);
                comboBoxRippleControlPhase.SelectedIndex = intId;
            }

            //MEMORY
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_HEAD_PART_PERCENT.ToString()].Length];
            // Example: wire bytes 00 00 00 14 put 20 into Size1, numEventsHead and _eHpercent. The
            // splitter is set before the NumericUpDown, so if the numeric control throws, the
            // splitter has already changed and the cached field has not.
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_HEAD_PART_PERCENT.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // Each memory share goes to the splitter, the numeric control and a cached field. All
            // three must stay in step.
            uc_splitterSelector1.Size1 = intId;
            numEventsHead.Value = intId;
            _eHpercent = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EVENTS_RECORD_PART_PERCENT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EVENTS_RECORD_PART_PERCENT.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_splitterSelector1.Size2 = intId;
            numEventsRecord.Value = intId;
            _eRpercent = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_HEAD_PART_PERCENT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_HEAD_PART_PERCENT.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_splitterSelector1.Size3 = intId;
            numTransHead.Value = intId;
            _tHpercent = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_RECORD_PART_PERCENT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_TRANSIENT_RECORD_PART_PERCENT.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_splitterSelector1.Size4 = intId;
            numTransRecord.Value = intId;
            _tRpercent = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_SAVED_VALUE_PART_PERCENT.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_SAVED_VALUE_PART_PERCENT.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            uc_splitterSelector1.Size5 = intId;
            // The five cached shares are taken from intId and not read back from the controls, so
            // they hold the device values.
            numSaveValues.Value = intId;
            _sVpercent = intId;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_SCRATCHPAD_CONFIG.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_SCRATCHPAD_CONFIG.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // The scratchpad share goes only to the splitter.
            uc_splitterSelector1.Size6 = intId;

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_ALARM.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ALARM.ToString()].CopyTo(y, 0);
            // Alarm blocks are passed raw, in wire byte order.
            uc_Alarm1.AlarmData = y;
            //ALARM2
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_ALARM_2.ToString()].Length];
            // Alarms 2 to 6 are handled the same way, each copy going to its own alarm control.
            dictConf[ENUM_CONFIG.CONFIG_ALARM_2.ToString()].CopyTo(y, 0);
            uc_Alarm2.AlarmData = y;
            //ALARM3
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_ALARM_3.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ALARM_3.ToString()].CopyTo(y, 0);
            uc_Alarm3.AlarmData = y;
            //ALARM4
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_ALARM_4.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ALARM_4.ToString()].CopyTo(y, 0);
            uc_Alarm4.AlarmData = y;
            //ALARM5
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_ALARM_5.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ALARM_5.ToString()].CopyTo(y, 0);
            uc_Alarm5.AlarmData = y;
            //ALARM6
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_ALARM_6.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_ALARM_6.ToString()].CopyTo(y, 0);
            uc_Alarm6.AlarmData = y;

            //CONFIG EMAIL
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_RCV_STATE.ToString()].Length];
            // Example: wire bytes 00 00 01 00 give 256, which Convert.ToBoolean treats as true.
            // The one-byte BitConverter.ToBoolean used for the Ethernet flags would read 00 at
            // offset 0 of the reversed copy and return false.
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_RCV_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // Convert.ToBoolean tests the whole 32-bit value, so any nonzero value is true.
            checkBoxEmailRvc.Checked = Convert.ToBoolean(intId);

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_INT_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_INT_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            checkBoxEmailInt.Checked = Convert.ToBoolean(intId);

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_IMAX_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_IMAX_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            checkBoxEmailImax.Checked = Convert.ToBoolean(intId);

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_DIP_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_DIP_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            checkBoxEmailDip.Checked = Convert.ToBoolean(intId);

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_SWELL_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_SWELL_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            checkBoxEmailSwell.Checked = Convert.ToBoolean(intId);

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_DIFF_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_DIFF_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            checkBoxEmailDiff.Checked = Convert.ToBoolean(intId);

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_ABS_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_ABS_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            checkBoxEmailAbs.Checked = Convert.ToBoolean(intId);

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_ALARM_STATE.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_ALARM_STATE.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            checkBoxEmailAlarm.Checked = Convert.ToBoolean(intId);

            textBoxSmtpEmail.Clear();
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_SENDER.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_SENDER.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                textBoxSmtpEmail.Text += Encoding.ASCII.GetString(y, i, 1);
            }

            // Removes the NUL padding of the fixed-size field from both ends.
            textBoxSmtpEmail.Text = textBoxSmtpEmail.Text.Trim('\0');

            // Cleared first because the address is built by appending.
            emailRecipientSettings1.VerifiedEmail = string.Empty;
            // Each VerifiedEmail is rebuilt from the empty string by appending one character per
            // byte and then trimmed, so its setter runs once per byte and once more for the trim.
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER1.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER1.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                emailRecipientSettings1.VerifiedEmail += Encoding.ASCII.GetString(y, i, 1);
            }

            // Trim removes NULs only at the ends. A field holding a, b, NUL, c, NUL becomes a, b,
            // NUL, c, so any text after an inner NUL stays in the string.
            emailRecipientSettings1.VerifiedEmail = emailRecipientSettings1.VerifiedEmail.Trim('\0');

            emailRecipientSettings2.VerifiedEmail = string.Empty;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER2.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER2.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                emailRecipientSettings2.VerifiedEmail += Encoding.ASCII.GetString(y, i, 1);
            }

            emailRecipientSettings2.VerifiedEmail = emailRecipientSettings2.VerifiedEmail.Trim('\0');

            emailRecipientSettings3.VerifiedEmail = string.Empty;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER3.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER3.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                emailRecipientSettings3.VerifiedEmail += Encoding.ASCII.GetString(y, i, 1);
            }

            emailRecipientSettings3.VerifiedEmail = emailRecipientSettings3.VerifiedEmail.Trim('\0');

            emailRecipientSettings4.VerifiedEmail = string.Empty;
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER4.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_RECEIVER4.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                emailRecipientSettings4.VerifiedEmail += Encoding.ASCII.GetString(y, i, 1);
            }

            emailRecipientSettings4.VerifiedEmail = emailRecipientSettings4.VerifiedEmail.Trim('\0');

            textBoxSmtpAddress.Clear();
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_ADDRESS.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_ADDRESS.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                textBoxSmtpAddress.Text += Encoding.ASCII.GetString(y, i, 1);
            }

            textBoxSmtpAddress.Text = textBoxSmtpAddress.Text.Trim('\0');

            textBoxSmtpUsername.Clear();
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_USERNAME.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_USERNAME.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                textBoxSmtpUsername.Text += Encoding.ASCII.GetString(y, i, 1);
            }

            textBoxSmtpUsername.Text = textBoxSmtpUsername.Text.Trim('\0');

            textBoxSmtpPassword.Clear();
            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_PASSWORD.ToString()].Length];
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_SMTP_PASSWORD.ToString()].CopyTo(y, 0);

            for (int i = 0; i < y.Length; i++)
            {
                textBoxSmtpPassword.Text += Encoding.ASCII.GetString(y, i, 1);
            }

            textBoxSmtpPassword.Text = textBoxSmtpPassword.Text.Trim('\0');

            y = new byte[dictConf[ENUM_CONFIG.CONFIG_EMAIL_SEND_INTERVAL.ToString()].Length];
            // Example: wire bytes 00 00 02 58 give 600 seconds, which are passed to the picker
            // unchanged.
            dictConf[ENUM_CONFIG.CONFIG_EMAIL_SEND_INTERVAL.ToString()].CopyTo(y, 0);
            Array.Reverse(y);
            intId = BitConverter.ToInt32(y, 0);
            // The send interval is stored in seconds.
            uc_TimeIntervalPickerSendTime.SetIntervalSec(intId);

            if (DevVersion.Version >= _fwVersion1_0_10)
            {
                // The flag stays raised for the whole profile section and is cleared only at the
                // end. An exception in between leaves it raised.
                _isLoadingFromDevice = true;
                // The name has to be filled before the start field is checked, because an empty
                // name is part of the test for no stored profile.
                textBoxProfileName.Clear();
                y = new byte[dictConf[ENUM_CONFIG.CONFIG_PROFILE_NAME.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_PROFILE_NAME.ToString()].CopyTo(y, 0);

                for (int i = 0; i < y.Length; i++)
                {
                    textBoxProfileName.Text += Encoding.ASCII.GetString(y, i, 1);
                }

                textBoxProfileName.Text = textBoxProfileName.Text.Trim('\0');

                // buffer is kept separate from x and y because it is passed to SetProfileState at
                // the end.
                byte[] buffer = new byte[dictConf[ENUM_CONFIG.CONFIG_PROFILE_START.ToString()].Length];
                dictConf[ENUM_CONFIG.CONFIG_PROFILE_START.ToString()].CopyTo(buffer, 0);
                Array.Reverse(buffer);
                intId = BitConverter.ToInt32(buffer, 0);
                // Profile times are seconds since 2000-01-01 UTC. Example: 86400 is 2000-01-02
                // 00:00 UTC, and the picker shows it in local time.
                DateTime dStart = new DateTime(2000, 1, 1).AddSeconds(intId);
                // SpecifyKind marks the value as UTC without moving the clock time, so ToLocalTime
                // shifts it by the local offset. Example: 86400 with a local offset of one hour
                // shows 01:00 on the second day.
                DateTime dma = DateTime.SpecifyKind(dStart, DateTimeKind.Utc);
                // A zero start with an empty name means no profile is stored. In that case only
                // MinDate is raised, and DateTimePicker moves a value lying below the new MinDate
                // up to it.
                if (intId == 0 && string.IsNullOrEmpty(textBoxProfileName.Text))
                {
                    // GetNearestValidProfileTime supplies the new lower bound. Value itself is not
                    // assigned in this case.
                    dateTimePickerProfileStart.MinDate = GetNearestValidProfileTime();
                }
                else
                {
                    // A local time below the picker's MinDate or above its MaxDate makes this
                    // setter throw.
                    dateTimePickerProfileStart.Value = dma.ToLocalTime();
                }

                buffer = new byte[dictConf[ENUM_CONFIG.CONFIG_PROFILE_END.ToString()].Length];
                // The end field is copied without reversal, so the marker test below reads wire
                // bytes.
                dictConf[ENUM_CONFIG.CONFIG_PROFILE_END.ToString()].CopyTo(buffer, 0);
                // All 0xFF in the first four bytes means there is no end time. This test is made
                // on the raw bytes, before any reversal.
                if (buffer[0] == 255 && buffer[1] == 255 && buffer[2] == 255 && buffer[3] == 255)
                {
                    // With no end time, the end picker's Value is left as it was, and that old
                    // value is what _loadedProfileEnd records below.
                    this.checkBoxProfileEnd.Checked = false;
                }
                else
                {
                    this.checkBoxProfileEnd.Checked = true;
                    Array.Reverse(buffer);
                    intId = BitConverter.ToInt32(buffer, 0);
                    dStart = new DateTime(2000, 1, 1).AddSeconds(intId);
                    dma = DateTime.SpecifyKind(dStart, DateTimeKind.Utc);
                    // The end time is shown only when it is strictly after the picker's MinDate.
                    // Otherwise the picker keeps its earlier value while the box stays checked.
                    if (dateTimePickerProfileEnd.MinDate < dma.ToLocalTime())
                    {
                        dateTimePickerProfileEnd.Value = dma.ToLocalTime();
                    }
                }

                // The loaded values are taken back from the pickers, so they hold what the pickers
                // accepted, which is not always the raw device values.
                _loadedProfileName = textBoxProfileName.Text;
                // When the start was only used to raise MinDate, _loadedProfileStart receives
                // whatever value the picker shows after that adjustment.
                _loadedProfileStart = dateTimePickerProfileStart.Value;
                _loadedProfileEnd = dateTimePickerProfileEnd.Value;

                // buffer still holds the end field. It is reversed when an end time was found and
                // raw (the 0xFF marker) when not, so SetProfileState sees different byte orders in
                // the two cases.
                SetProfileState(buffer);
                // SetProfileState and FillExistingProfiles both run while _isLoadingFromDevice is
                // still true.
                FillExistingProfiles();
                _isLoadingFromDevice = false;
            }
        }
    }
}
