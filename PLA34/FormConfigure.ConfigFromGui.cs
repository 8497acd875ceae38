/*
 * Reads the settings shown on the configuration form, turns each one into a byte array in the
 * layout the device expects, and stores it in dictConf under the name of its ENUM_CONFIG member.
 * refreshGui reads the controls from top to bottom. A parse failure or a profile rule that throws
 * therefore stops it part way: entries written before that point are updated and later ones are
 * not. Most numbers become four bytes with BitConverter and are then reversed, which on a
 * little-endian host puts the most significant byte first. Text is trimmed, ASCII encoded and
 * passed through Utilities.PadRightBytes. Firmware and hardware version checks decide which
 * entries are written at all; a key skipped this way keeps whatever dictConf already held, and NTP
 * addresses fall back to four zero bytes if reading a picker throws.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using PMS;
using PLA34Enum = PMS.PLA34Enum;

namespace PLA34
{
    public partial class FormConfigure : ClassDeviceConfig
    {   
        /// <summary>
        /// Updates the config dictionary from the GUI components
        /// </summary>
		private void refreshGui()
		{    
            // [ 7] - BOOL - measurement transformer voltage: FALSE = única fase / TRUE = dois fases
            byte[] b = BitConverter.GetBytes(Convert.ToInt32(check_MeasurementVoltageTransformerYesNo.Checked));
            // BitConverter.GetBytes follows host byte order. On a little-endian machine, true
            // gives 01 00 00 00 and this reverse turns it into 00 00 00 01, so even a yes/no flag
            // takes four bytes.
            Array.Reverse(b);
            // The key is the enum member's name string, so renaming a member in ENUM_CONFIG
            // changes the key under which this value is found in dictConf.
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER.ToString()] = b;

            // [ 8] - BOOL - measurement transformer corrente: FALSE = única fase / TRUE = dois fases
            b = BitConverter.GetBytes(Convert.ToInt32(check_MeasurementCurrentTransformerYesNo.Checked));
            // The current transformer flag is encoded exactly like the voltage flag: 0 or 1, four
            // bytes, most significant byte first.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER.ToString()] = b;

            // [ 6] - 0=1P+N / 1=3P / 2=3P+N - Tipo Conexão    
            b = BitConverter.GetBytes(combo_TypeConnectionUI.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_TYPE_CONNECTION.ToString()] = b;            

            // [ 9] - UINT32 - measurement transformer voltage: primario
            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementVoltageTransformerPrimary.Value)); // converte p/ byte
            Array.Reverse(b); // muda endianess
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_PRIMARY.ToString()] = b; // copia bytes no pacote

            // [10] - UINT32 - measurement transformer voltage: secundario
            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementVoltageTransformerSecundary.Value)); // converte p/ byte
            Array.Reverse(b); // muda endianess
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_VOLTAGE_TRANSFORMER_SECUNDARY.ToString()] = b; // copia bytes no pacote

            // Hardware versions _version20 and _version25 take the current primary from the
            // Rogowski ratio combo. Every other hardware version takes it from the numeric primary
            // field. Both paths write the same key.
            if (HwVersion == _version20 || HwVersion == _version25)
            {
                // [11] - UINT32- Configuração de Relação de Transformação de Bobinas de Rogowski (1: 100A / 333mV; 2: 1000A/333mV; 4: 3000A/1A)
                b = BitConverter.GetBytes(combo_RogowskiTransformerRatio.SelectedIndex + 1); // converte p/ byte
                Array.Reverse(b); // muda endianess
                // On these hardware versions the ratio code fills the current-primary key, and the
                // numeric current primary control is not read at all.
                dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY.ToString()] = b; // copia bytes no pacote

                // Explicit Rogowski primary and secondary values are written only for firmware at
                // or above _fwVersion1_0_20, and only on the two Rogowski hardware versions
                // checked above.
                if (DevVersion.Version >= _fwVersion1_0_20)
                {
                    // [20] - UINT32 - measurement transformer ROGOWSKI: primary
                    b = BitConverter.GetBytes(Convert.ToInt32(numericUpDownRogowskiPrimary.Value)); // converte p/ byte
                    Array.Reverse(b); // muda endianess
                    dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_ROGOWSKI_PRIMARY.ToString()] = b; // copia bytes no pacote

                    // [21] - UINT32 - measurement transformer ROGOWSKI: seondary
                    b = BitConverter.GetBytes(Convert.ToInt32(numericUpDownRogowskiSecondary.Value)); // converte p/ byte
                    Array.Reverse(b); // muda endianess
                    dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_ROGOWSKI_SECONDARY.ToString()] = b; // copia bytes no pacote
                }
            }
            else
            {
                // [11] - UINT32- measurement transformer corrente: primario
                b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementCurrentTransformerPrimary.Value)); // converte p/ byte
                Array.Reverse(b); // muda endianess
                // Other hardware versions send the numeric primary directly, with the same
                // half-to-even rounding as the voltage primary.
                dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY.ToString()] = b; // copia bytes no pacote
            }

            // [12] - UINT32 - measurement transformer corrente: secundario
            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementCurrentTransformerSecundary.Value)); // converte p/ byte
            // The current secondary is written for every hardware version, the Rogowski ones
            // included.
            Array.Reverse(b); // muda endianess
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_CURRENT_TRANSFORMER_SECUNDARY.ToString()] = b; // copia bytes no pacote
            
            //------------------------------------------------------------------

            // [13] - 0=50Hz / 1=60Hz / 2=Automatico    
            b = BitConverter.GetBytes(combo_MeasurementFrequency.SelectedIndex);
            // As with the other combos, the index itself is the device code. Index 2 selects the
            // automatic mode in the listed codes.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_FREQUENCY.ToString()] = b;

            // [14] - 0=10Ciclos / 1=150Ciclos / 2=10Minutos
            b = BitConverter.GetBytes(combo_MeasurementTypeAverage.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_MEAN_TYPE.ToString()] = b;

            // [19] - Intervalo de energia
            b = BitConverter.GetBytes(combo_EnergyInterval.SelectedIndex);
            // The energy interval is also a bare combo index, so the list order in the combo fixes
            // which interval each code means.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_ENERGY_INTERVAL.ToString()] = b;

            // [15] - UINT32 - 100ms para 10 min
            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementTimeAverage.Value));
            // The average time is written without scaling, so whatever unit the numeric control
            // shows is the unit sent.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_MEAN_TIME.ToString()] = b;

            // [16] - 0=Pst e Plt / 1=Pst
            b = BitConverter.GetBytes(combo_MeasurementFlicker.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_FLICKER.ToString()] = b;

            // [17] - tensão de referência UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementNominalVoltage.Value)); // converte p/ byte
            // The nominal voltage and current go out as rounded integers, so a fractional value in
            // the control is lost here.
            Array.Reverse(b); // muda endianess
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE.ToString()] = b; // copia bytes no pacote

            // [18] - corrente de referência UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_MeasurementNominalCurrent.Value)); // converte p/ byte
            Array.Reverse(b); // muda endianess
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT.ToString()] = b; // copia bytes no pacote
            
            // 23-27 - 5 probes
            int length = 20;
            var v = new byte[] { 0, 0, 0, 0 };
            b = new byte[0];

            // INTERVALO 1
            v = BitConverter.GetBytes(uc_ValuePLA34selector.GetInterval(0)); // converte p/ byte
            Array.Reverse(v);
            // Concatenating an empty array leaves the bytes unchanged; this only copies v into b.
            b = (v.Concat(new byte[0])).ToArray();
            // Twenty zero bytes sit between the interval value and the variable list. With a
            // four-byte interval value the list therefore starts at offset 24.
            b = (b.Concat(new byte[length])).ToArray(); // padding
            // GetListByte's bytes are appended without any reverse, so their order is whatever the
            // selector produces.
            v = uc_ValuePLA34selector.GetListByte(0); // converte lista de variáveis p/ byte
            b = (b.Concat(v)).ToArray();
            // The five intervals go under five separate keys, in selector order 0 to 4. The key is
            // the only record of which interval the bytes came from, so the index-to-key pairing
            // must stay aligned.
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_NOMINAL_VOLTAGE_MEASURED.ToString()] = b;

            // INTERVALO 2
            b = new byte[0];
            v = BitConverter.GetBytes(uc_ValuePLA34selector.GetInterval(1)); // converte p/ byte
            Array.Reverse(v);
            b = (v.Concat(new byte[0])).ToArray();
            b = (b.Concat(new byte[length])).ToArray(); // padding
            v = uc_ValuePLA34selector.GetListByte(1); // converte lista de variáveis p/ byte
            b = (b.Concat(v)).ToArray();
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_NOMINAL_CURRENT_MEASURED.ToString()] = b;

            // INTERVALO 3
            b = new byte[0];
            // The third interval uses selector index 2 with the same layout.
            v = BitConverter.GetBytes(uc_ValuePLA34selector.GetInterval(2)); // converte p/ byte
            Array.Reverse(v);
            b = (v.Concat(new byte[0])).ToArray();
            b = (b.Concat(new byte[length])).ToArray(); // padding
            v = uc_ValuePLA34selector.GetListByte(2); // converte lista de variáveis p/ byte
            b = (b.Concat(v)).ToArray();
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_Q_PHANTOM_3.ToString()] = b;

            // INTERVALO 4
            b = new byte[0];
            v = BitConverter.GetBytes(uc_ValuePLA34selector.GetInterval(3)); // converte p/ byte
            Array.Reverse(v);
            b = (v.Concat(new byte[0])).ToArray();
            b = (b.Concat(new byte[length])).ToArray(); // padding
            v = uc_ValuePLA34selector.GetListByte(3); // converte lista de variáveis p/ byte
            b = (b.Concat(v)).ToArray();
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_PSF.ToString()] = b;

            // INTERVALO 5
            b = new byte[0];
            // The fifth and last interval uses selector index 4.
            v = BitConverter.GetBytes(uc_ValuePLA34selector.GetInterval(4)); // converte p/ byte
            Array.Reverse(v);
            b = (v.Concat(new byte[0])).ToArray();
            b = (b.Concat(new byte[length])).ToArray(); // padding
            v = uc_ValuePLA34selector.GetListByte(4); // converte lista de variáveis p/ byte
            b = (b.Concat(v)).ToArray();
            dictConf[PLA34Enum.ENUM_CONFIG.MEASUREMENT_VALUE_INTERVAL_THDF.ToString()] = b;
            
            // 28 - Backlight
            b = BitConverter.GetBytes(Convert.ToInt32(cmb_Backlight.SelectedIndex));
            // Convert.ToInt32 on an int SelectedIndex changes nothing; the backlight level sent is
            // the combo index.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.DISPLAY_BACKLIGHT.ToString()] = b;


            // 39 - BYTE - 0 = pt / 1 = es / 2 = en
            b = BitConverter.GetBytes(combo_DisplayLanguage.SelectedIndex);
            // Although the listed type is BYTE, the language index is written as four bytes like
            // every other combo value.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.DISPLAY_LANGUAGE.ToString()] = b;

            // 40 - UINT32 - Segundos - 5 a 99999 - Tempo que fica o valor na tela
            b = BitConverter.GetBytes(Convert.ToInt32(num_DisplayTimeForShowValue.Value));
            // This method checks no range, so any value the numeric control allows is sent,
            // including values outside the listed 5 to 99999 seconds.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.DISPLAY_TIME_FOR_SHOW_VALUE.ToString()] = b;

            // 47 - BYTE - Ethernet: Enabled
            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetYesNo.Checked));
            // Ethernet enable, like every checkbox encoded with Convert.ToInt32 here, becomes 0 or
            // 1 in four bytes.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_ACTIVE.ToString()] = b;

            // 48 - IPAddress - Ethernet: dispositivo IP: [4 byte]
            b = new byte[4];
            // Split('.') with byte.Parse needs at least four numeric parts, each from 0 to 255.
            // Fewer parts throw IndexOutOfRangeException, a non-number throws FormatException, and
            // a part above 255 throws OverflowException. Parts after the fourth are ignored.
            // Nothing catches these, so the exception leaves refreshGui and no later entry is
            // written.
            string[] ipNum = textBox_EthernetIPAddress.Text.Split('.');
            b[0] = byte.Parse(ipNum[0]);
            b[1] = byte.Parse(ipNum[1]);
            b[2] = byte.Parse(ipNum[2]);
            b[3] = byte.Parse(ipNum[3]);
            // The address bytes are stored in text order without a reverse, so the first dotted
            // part is byte 0; for example a part "10" becomes 0A.
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_IP.ToString()] = b;

            // 49 - SubMask - Ethernet: Mask: [4 byte]
            b = new byte[4];
            // The mask is parsed the same way and fails the same way on malformed text.
            ipNum = textBox_EthernetMask.Text.Split('.');
            b[0] = byte.Parse(ipNum[0]);
            b[1] = byte.Parse(ipNum[1]);
            b[2] = byte.Parse(ipNum[2]);
            b[3] = byte.Parse(ipNum[3]);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_MASK.ToString()] = b;

            // 50 - Gateway - Ethernet: Gate: [4 byte]
            b = new byte[4];
            // The gateway follows the same four-part parse, with the same exceptions on bad text.
            ipNum = textBox_EthernetGate.Text.Split('.');
            b[0] = byte.Parse(ipNum[0]);
            b[1] = byte.Parse(ipNum[1]);
            b[2] = byte.Parse(ipNum[2]);
            b[3] = byte.Parse(ipNum[3]);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_GATE.ToString()] = b;

            // 51 - Ethernet:Mac: [8 byte]
            b = new byte[8];
            // The MAC entry is eight bytes: six parsed hex octets followed by two zero bytes.
            try
            {
                var macNum = textBox_EthernetMacAddress.Text.Split(':');
                // The text needs at least six colon-separated parts. With fewer, b stays as the
                // eight zero bytes created above, and parts after the sixth are ignored.
                if (macNum.Length > 5)
                {
                    // NumberStyles.HexNumber reads each part as hex without a 0x prefix, so "1A"
                    // gives 26. A part above FF or with non-hex characters throws and lands in the
                    // catch below.
                    b[0] = byte.Parse(macNum[0], System.Globalization.NumberStyles.HexNumber);
                    b[1] = byte.Parse(macNum[1], System.Globalization.NumberStyles.HexNumber);
                    b[2] = byte.Parse(macNum[2], System.Globalization.NumberStyles.HexNumber);
                    b[3] = byte.Parse(macNum[3], System.Globalization.NumberStyles.HexNumber);
                    b[4] = byte.Parse(macNum[4], System.Globalization.NumberStyles.HexNumber);
                    b[5] = byte.Parse(macNum[5], System.Globalization.NumberStyles.HexNumber);
                    b[6] = 0;
                    b[7] = 0;
                }
            }
            catch { b = new byte[8]; }
            // If a parse failed, the catch has already replaced b with eight zero bytes,
            // discarding any octets filled so far. The method then goes on with a zero MAC instead
            // of aborting as the IP fields do.
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_MAC.ToString()] = b;

            // 52 - Login Web Server - TEXT Web [8 byte]
            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetWebLogin.Text.Trim());
            // Trim drops surrounding spaces before encoding. ASCII encoding turns any non-ASCII
            // character into '?'. The bytes then go to Utilities.PadRightBytes with a width of 8
            // for this fixed-size field.
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_LOGIN.ToString()] = Utilities.PadRightBytes(8, b);

            // 53 - Senha Web Server - TEXT PWR WEB [8 byte]
            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetWebPassword.Text.Trim());
            // The password takes the same trim, ASCII and width-8 padding path as the login.
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_PASSWORD.ToString()] = Utilities.PadRightBytes(8, b);

            // 54 - BYTE - Enabled Web Server - 7 a 14
            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetWebServerYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_WEB_SERVER.ToString()] = b;

            // 55 - UINT32 - Porta - WEB
            b = BitConverter.GetBytes(Convert.ToInt32(num_EthernetWebPort.Value));
            // Ports are written as four-byte integers even though a TCP port fits in two, with the
            // usual rounding of the decimal control value.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_WEB_PORT.ToString()] = b;

            // 56 - BYTE- Ethernet - Modbus: Enabled
            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetModbusYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_MODBUS.ToString()] = b;

            // 57 - UINT32 - Porta - Modbus
            b = BitConverter.GetBytes(Convert.ToInt32(num_EthernetModbusPort.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_MODBUS_PORT.ToString()] = b;

            // 58 - Login Ftp Server - TEXT Web [8 byte]
            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetFtpLogin.Text.Trim());
            // The FTP credentials use the same width of 8 as the web server credentials.
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_FTP_LOGIN.ToString()] = Utilities.PadRightBytes(8, b);

            // 59 - Senha Ftp Server - TEXT PWR WEB [8 byte]
            b = System.Text.Encoding.ASCII.GetBytes(textBox_EthernetFtpPassword.Text.Trim());
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_FTP_PASSWORD.ToString()] = Utilities.PadRightBytes(8, b);
            
            // 60 - BYTE - Enabled FTP Server - 7 a 14
            b = BitConverter.GetBytes(Convert.ToInt32(check_EthernetFtpServerYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_FTP_SERVER.ToString()] = b;

            // 61 - UINT32- Porta - Ftp Server
            b = BitConverter.GetBytes(Convert.ToInt32(num_EthernetFtpPort.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_FTP_PORT.ToString()] = b;

            // 66 - IPAddress A - Ethernet: servidor externo ftp: [4 byte]
            b = new byte[4];
            // The external FTP server address is parsed like the device IP and throws on malformed
            // text in the same way.
            ipNum = textBox_EthernetExtFtpIp.Text.Split('.');
            b[0] = byte.Parse(ipNum[0]);
            b[1] = byte.Parse(ipNum[1]);
            b[2] = byte.Parse(ipNum[2]);
            b[3] = byte.Parse(ipNum[3]);
            dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_EXT_FTP_IP.ToString()] = b;

            //--------------------------------------------------------------

            if (DevVersion.Version >= _fwVersion1_0_10)
            {
                // 67 - Enable ou disable do conversor TCP/Modbus RTU
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxTcpConverterYesNo.Checked));
                // The TCP converter entries exist only for firmware at or above _fwVersion1_0_10.
                // On older firmware, dictConf keeps whatever it held for these keys.
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.TCP_CONVERTER_ACTIVE.ToString()] = b;

                // 68 - Tempo da conversão TCP/Modbus RTU
                b = BitConverter.GetBytes(Convert.ToInt32(numericUpDownTcpConverterTimeout.Value));
                // The converter timeout is sent as an unscaled integer taken from the numeric
                // control.
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.TCP_CONVERTER_TIMEOUT.ToString()] = b;

                // DHCP needs both checks: firmware at least _fwVersion1_0_10 from the outer block,
                // and at least _fwVersion1_1_1 here.
                if (DevVersion.Version >= _fwVersion1_1_1)
                {
                    // 70 - Heab ligado (DHCP).
                    b = BitConverter.GetBytes(Convert.ToInt32(checkBoxDhcpActive.Checked));
                    Array.Reverse(b);
                    dictConf[PLA34Enum.ENUM_CONFIG.ETHERNET_DHCP_ACTIVE.ToString()] = b;
                }
            }
            

            // 62 - IPAddress A - NTP: Server 1: [4 byte]
            try { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_1.ToString()] = uc_NTPpicker1.IPaddress; }
            catch { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_1.ToString()] = new byte[4]; }

            // 63 - IPAddress A - NTP: Server 2: [4 byte]
            try { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_2.ToString()] = uc_NTPpicker2.IPaddress; }
            catch { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_2.ToString()] = new byte[4]; }

            // 64 - IPAddress A - NTP: Server 3: [4 byte]
            try { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_3.ToString()] = uc_NTPpicker3.IPaddress; }
            catch { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_3.ToString()] = new byte[4]; }

            // 65 - IPAddress A - NTP: Server 4: [4 byte]
            try { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_4.ToString()] = uc_NTPpicker4.IPaddress; }
            catch { dictConf[PLA34Enum.ENUM_CONFIG.NTP_IP_SERVER_4.ToString()] = new byte[4]; }

            // 42 - UINT - NTP: GTM Offset: [4 byte]
            var utcOffset = new TimeSpan((int)num_UTC_offset_hour.Value, (int)num_UTC_offset_min.Value, 0);
            // The hour and minute controls, combined into a TimeSpan, are sent in seconds: hours 3
            // and minutes 30 give 12600, and hours -3 and minutes 0 give -10800, which encodes as
            // FF FF D5 D0. The two parts add, so hours -3 with minutes 30 give -9000. The (int)
            // casts above drop any fraction the controls hold.
            b = BitConverter.GetBytes(Convert.ToInt32(utcOffset.TotalSeconds));
            Array.Reverse(b); // muda endianess
            dictConf[PLA34Enum.ENUM_CONFIG.NTP_UTC_OFFSET.ToString()] = b;

            // 43 - 7200 (2h)
            b = BitConverter.GetBytes(Convert.ToUInt32(numericUpDownDaylightOffset.Value));
            // Convert.ToUInt32 throws OverflowException for a negative value, so unlike the UTC
            // offset this field cannot go below zero. A value of 7200 encodes as 00 00 1C 20 after
            // the reverse.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.NTP_DAYLIGHT_OFFSET.ToString()] = b;
            
            // 44 - ETHERNET: DAYLIGHT: END
            var dayBuff1 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Day));
            var dayBuff2 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Month));
            var dayBuff3 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Year));
            var dayBuff4 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Hour));
            var dayBuff5 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_End.Value.Minute));
            // Five four-byte fields go into 20 bytes in reverse field order, minute at offset 0
            // and day at offset 16. Each field is still in host order at this point. The picker's
            // seconds are not sent.
            b = new byte[20];
            dayBuff5.CopyTo(b, 0);
            dayBuff4.CopyTo(b, 4);
            dayBuff3.CopyTo(b, 8);
            dayBuff2.CopyTo(b, 12);
            dayBuff1.CopyTo(b, 16);
            // Reversing the whole 20-byte block restores the field order and flips each field's
            // bytes in one step. The result is day, month, year, hour, minute, each most
            // significant byte first: a day of 15 becomes 00 00 00 0F at offset 0, and a minute of
            // 30 becomes 00 00 00 1E at offset 16.
            Array.Reverse(b); // muda endianess
            dictConf[PLA34Enum.ENUM_CONFIG.NTP_DAYLIGHT_END.ToString()] = b;

            // 45 - ETHERNET: DAYLIGHT: START
            dayBuff1 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Day));
            dayBuff2 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Month));
            dayBuff3 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Year));
            dayBuff4 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Hour));
            dayBuff5 = BitConverter.GetBytes(Convert.ToUInt32(dateTimePicker_daylight_Start.Value.Minute));
            // The start block uses the same minute-first fill and whole-block reverse as the end
            // block, so both entries share the day, month, year, hour, minute layout.
            b = new byte[20];
            dayBuff5.CopyTo(b, 0);
            dayBuff4.CopyTo(b, 4);
            dayBuff3.CopyTo(b, 8);
            dayBuff2.CopyTo(b, 12);
            dayBuff1.CopyTo(b, 16);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.NTP_DAYLIGHT_START.ToString()] = b;

            // 72 - UINT32 - RS485: ID
            b = BitConverter.GetBytes(Convert.ToInt32(num_RS485Id.Value));
            // The RS485 address is sent as the rounded integer from the control.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.RS485_ID.ToString()] = b;

            // 73 - UINT32 - RS485: Baud Rate
            b = BitConverter.GetBytes(combo_RS485Bd.SelectedIndex);
            // The baud rate goes out as a combo index, not as a rate, so reordering the list
            // changes the code sent.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.RS485_BAUD_RATE.ToString()] = b;

            // 74 - UINT32 - RS485: Parity
            b = BitConverter.GetBytes(combo_RS485Parity.SelectedIndex);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.RS485_PARITY.ToString()] = b;

            // 75 - UINT32 - RS485: StopBit
            b = BitConverter.GetBytes(combo_RS485StopBit.SelectedIndex + 1);
            // Stop bits are the index plus one: the first item sends 1, the second 2.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.RS485_STOPBIT.ToString()] = b;
            
            // 77 - BYTE
            b = BitConverter.GetBytes(Convert.ToInt32(check_TransientAbsoluteYesNo.Checked));
            // Both transient enable flags are four-byte 0 or 1 values, encoded like the other
            // checkboxes.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_ABSOLUTE_YES_NO.ToString()] = b;

            // 78 - BYTE
            b = BitConverter.GetBytes(Convert.ToInt32(check_TransientDifferentYesNo.Checked));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_DIFFERENT_YES_NO.ToString()] = b;

            // 79 - TransientPreTrig - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientPreTrig.Value));
            // The pre-trigger, post-trigger, delay and increase values are unscaled integers with
            // half-to-even rounding of the decimal control values.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_PRE_TRIG.ToString()] = b;

            // 80 - TransientPosTrig - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientPosTrig.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_POST_TRIG.ToString()] = b;

            // 81 - TransientDelayTime - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientDelayTime.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_DELAY_TIME.ToString()] = b;

            // 82 - TransientIncreaseValue - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_TransientIncreaseValue.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_INCREASE_VALUE.ToString()] = b;

            // 83 - TransientAbsoluteTreshold - Float32
            b = BitConverter.GetBytes(Convert.ToSingle(num_TransientAbsoluteTreshold.Value));
            // Convert.ToSingle narrows the decimal to a 32-bit IEEE 754 float, and its four bytes
            // are then reversed; 1.0 becomes 3F 80 00 00. Digits beyond float precision are
            // rounded away.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_ABSOLUTE.ToString()] = b;

            // 84 - TransientDifferentTreshold  - FLOAT32
            b = BitConverter.GetBytes(Convert.ToSingle(num_TransientDifferentTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_REFERENCE_VALUE_DIFFERENT.ToString()] = b;

            //-----------------------------------------------------------------

            if (DevVersion.Version >= _fwVersion1_0_40)
            {
                // 86 - BYTE
                b = BitConverter.GetBytes(Convert.ToInt32(check_TransientAbsoluteCurrentYesNo.Checked));
                // The current transient block, like the ripple control block further down, is
                // written only for firmware at or above _fwVersion1_0_40.
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.TRANSINET_CURRENT_ABSOLUTE_YES_NO.ToString()] = b;

                // 87 - BYTE
                b = BitConverter.GetBytes(Convert.ToInt32(check_TransientDifferentCurrentYesNo.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.TRANSINET_CURRENT_DIFFERENT_YES_NO.ToString()] = b;

                // 90 - TransientIncreaseValue - UINT32
                b = BitConverter.GetBytes(Convert.ToInt32(num_TransientCurrentIncreaseValue.Value));
                // Entry 90 is written before 88 and 89. Each value goes under its own key, so the
                // write order does not change what is stored.
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_CURRENT_INCREASE_VALUE.ToString()] = b;

                // 88 - TransientAbsoluteTreshold - Float32
                b = BitConverter.GetBytes(Convert.ToSingle(num_TransientAbsoluteCurrentTreshold.Value));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_ABSOLUTE.ToString()] = b;

                // 89 - TransientDifferentTreshold  - FLOAT32
                b = BitConverter.GetBytes(Convert.ToSingle(num_TransientDifferentCurrentTreshold.Value));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.TRANSIENT_CURRENT_REFERENCE_VALUE_DIFFERENT.ToString()] = b;
            }

            //-----------------------------------------------------------------

            // 91 - toleranceReferenceVoltage
            b = BitConverter.GetBytes(combo_EventReference.SelectedIndex); // converte p/ byte
            Array.Reverse(b); // muda endianess
            // The event reference is a combo index, sent the same way as the other selections.
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_REF_VALUE.ToString()] = b; // copia bytes no pacote

            // 92 - EventsPreTrig - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventPreTrig.Value));
            Array.Reverse(b);
            // The pre- and post-trigger counts for events are unscaled integers.
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_PRE_TRIG.ToString()] = b;

            // 93 - EventsPosTrig - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventPosTrig.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_POST_TRIG.ToString()] = b;

            // 94 - OverVoltageTreshold - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverVoltageTreshold.Value));
            Array.Reverse(b);
            // Each threshold and hysteresis pair from here to the over-current entries is a
            // four-byte integer, rounded from the decimal control value.
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_OVER_VOLTAGE_TRESHOLD.ToString()] = b;

            // 95 - OverVoltageHysterese - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverVoltageHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_OVER_VOLTAGE_HYSTERESE.ToString()] = b;

            // 96 - UnderVoltageTreshold - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventUnderVoltageTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_UNDER_VOLTAGE_TRESHOLD.ToString()] = b;

            // 97 - UnderVoltageHysterese - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventUnderVoltageHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_UNDER_VOLTAGE_HYSTERESE.ToString()] = b;

            // 98 - InterruptTreshold - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventInterruptTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_INTERRUPT_TRESHOLD.ToString()] = b;

            // 99 - InterruptHysterese - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventInterruptHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_INTERRUPT_HYSTERESE.ToString()] = b;

            // 100 - OverCurrentTreshold - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverCurrentTreshold.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_CURRENT_OVER_TRESHOLD.ToString()] = b;

            // 101 - OverCurrentHysterese - UINT32
            b = BitConverter.GetBytes(Convert.ToInt32(num_EventOverCurrentHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.EVENT_CURRENT_OVER_HYSTERESE.ToString()] = b;

            // Evento de corrente - FWv1.0.21
            if (DevVersion.Version >= _fwVersion1_0_21)
            {
                // 102 - Habilita ou desabilita leitura do evento de corrente
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxAllowCurrentEvents.Checked));
                // Reading current events is gated at _fwVersion1_0_21. The saved-wave selection
                // inside additionally needs _fwVersion1_1_1.
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EVENT_CURRENT_MEASUREMENT_ENABLED.ToString()] = b;

                if (DevVersion.Version >= _fwVersion1_1_1)
                {
                    // 103 - Salvar forma de onda por tipo de evento
                    b = new byte[]
                    {
                        Convert.ToByte(checkBoxSaveSineWaveSwell.Checked),
                        Convert.ToByte(checkBoxSaveSineWaveDip.Checked),
                        Convert.ToByte(checkBoxSaveSineWaveInt.Checked),
                        Convert.ToByte(checkBoxSaveSineWaveImax.Checked),
                        0x00,
                        0x00,
                        0x00,
                        0x00
                    };
                    // This entry is built byte by byte instead of with BitConverter. It holds one
                    // byte per event type, 1 when checked and 0 otherwise, in the order Swell,
                    // Dip, Int, Imax, then four zero bytes. It is not reversed.
                    dictConf[PLA34Enum.ENUM_CONFIG.EVENT_SAVED_WAVE.ToString()] = b;
                }
            }

            // 105 - RVCTreshold - FLOAT32
            b = BitConverter.GetBytes(Convert.ToSingle(num_RVCTreshold.Value));
            // The RVC threshold and hysteresis are floats, encoded like the transient thresholds.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.RVC_MASS_INDICATOR_TRESHOLD.ToString()] = b;

            // 106 - RVCHysterese - FLOAT32
            b = BitConverter.GetBytes(Convert.ToSingle(num_RVCHysterese.Value));
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.RVC_MASS_INDICATOR_HYSTERESE.ToString()] = b;

            // 109 - RippleControl - FLOAT32
            b = BitConverter.GetBytes(Convert.ToSingle(num_RippleControl.Value));
            Array.Reverse(b);
            // The ripple control threshold is always written as a float, while the other ripple
            // settings below depend on the firmware check.
            dictConf[PLA34Enum.ENUM_CONFIG.RIPPLE_CONTROL_MASS_INDICATOR_TRESHOLD.ToString()] = b;

            //-----------------------------------------------------------------

            if (DevVersion.Version >= _fwVersion1_0_40)
            {
                // 108 - RippleControlHeaderTolerance - UINT32
                b = BitConverter.GetBytes(Convert.ToInt32(numRippleControlHeaderTolerance.Value));
                Array.Reverse(b);
                // The ripple control header tolerance and the settings after it are written only
                // for firmware at or above _fwVersion1_0_40.
                dictConf[PLA34Enum.ENUM_CONFIG.RIPPLE_CONTROL_HEADER_TOLERANCE.ToString()] = b;

                // 111 - RippleControlActive - UINT32
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxAnalyzeRippleControl.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.RIPPLE_CONTROL_ANALYZE_YES_NO.ToString()] = b;

                // 112 - RippleControlFrequency - UINT32
                b = BitConverter.GetBytes(comboBoxRippleControlFrequency.SelectedIndex);
                Array.Reverse(b);
                // The ripple frequency and phase are combo indexes, so the combo order fixes the
                // codes sent.
                dictConf[PLA34Enum.ENUM_CONFIG.RIPPLE_CONTROL_FREQUENCY.ToString()] = b;

                // 113 - RippleControlTreshold - FLOAT32
                b = BitConverter.GetBytes(Convert.ToSingle(numRippleControlTreshold.Value));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.RIPPLE_CONTROL_THRESHOLD.ToString()] = b;

                // 114 - RippleControlLogic1Tolerance - UINT32
                b = BitConverter.GetBytes(Convert.ToInt32(numRippleControlLogic1Tolerance.Value));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.RIPPLE_CONTROL_LOGIC_1_TOLERANCE.ToString()] = b;

                // 115 - RippleControlPhase - UINT32
                b = BitConverter.GetBytes(comboBoxRippleControlPhase.SelectedIndex);
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.RIPPLE_CONTROL_PHASE.ToString()] = b;
            }
            //-----------------------------------------------------------------

            //--------------------------------------------------------------

            // 116 - byte[32]=> IO1 (UINT32: conditioner (K), Signal (PS), weight(float32), UNIT(Text12Bytes), DO(UINT32)
            b = new byte[] { };
            var buffer = new byte[4];
            // IO1 is built by appending fields in order: conditioner index, signal index, weight
            // float, unit text, DO index, then 16 zero bytes. The integers and the float are each
            // reversed before appending.
            buffer = BitConverter.GetBytes(combo_IO1_K.SelectedIndex);
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(combo_IO1_PS.SelectedIndex);
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(Convert.ToSingle(num_IO1_weight.Value));
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            // The unit text is ASCII encoded, and the loop below adds zero bytes until it is at
            // least 12 long. Longer text is kept whole, so a unit over 12 characters lengthens the
            // entry and moves the DO index.
            buffer = System.Text.Encoding.ASCII.GetBytes(textBox_IO1_unit.Text);
            while (buffer.Length < 12) buffer = ((buffer.Concat(new byte[] { 0x00 }).ToArray()));
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(combo_IO1_DO.SelectedIndex);
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            // With a unit of 12 bytes or fewer the entry totals 4 + 4 + 4 + 12 + 4 + 16 = 44
            // bytes.
            b = ((b.Concat(new byte[16])).ToArray());
            dictConf[PLA34Enum.ENUM_CONFIG.IO_1.ToString()] = b;

            // 117 - byte[32]=> IO2 (UINT32: conditioner (K), Signal (PS), weight(float32), UNIT(Text12Bytes), DO(UINT32)
            buffer = new byte[4];
            b = new byte[] { };
            // IO2 repeats the IO1 layout using the IO2 controls.
            buffer = BitConverter.GetBytes(combo_IO2_K.SelectedIndex);
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(combo_IO2_PS.SelectedIndex);
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(Convert.ToSingle(num_IO2_weight.Value));
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = System.Text.Encoding.ASCII.GetBytes(textBox_IO2_unit.Text);
            while (buffer.Length < 12) buffer = ((buffer.Concat(new byte[] { 0x00 }).ToArray()));
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(combo_IO2_DO.SelectedIndex);
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            b = ((b.Concat(new byte[16])).ToArray());
            dictConf[PLA34Enum.ENUM_CONFIG.IO_2.ToString()] = b;

            // 118-122 - alarm flicker
            b = BitConverter.GetBytes(uc_splitterSelector1.Size1);
            // All five sizes come from one splitter selector. Each is encoded with GetBytes, so
            // its width follows the Size property's type, and it is reversed like the other
            // numbers.
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.SIZE_1.ToString()] = b;
            b = BitConverter.GetBytes(uc_splitterSelector1.Size2);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.SIZE_2.ToString()] = b;
            b = BitConverter.GetBytes(uc_splitterSelector1.Size3);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.SIZE_3.ToString()] = b;
            b = BitConverter.GetBytes(uc_splitterSelector1.Size4);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.SIZE_4.ToString()] = b;
            b = BitConverter.GetBytes(uc_splitterSelector1.Size5);
            Array.Reverse(b);
            dictConf[PLA34Enum.ENUM_CONFIG.SIZE_5.ToString()] = b;

            // 125
            buffer = new byte[4];
            b = new byte[] { };
            // Each relay entry is three reversed four-byte values (first compare index, second
            // compare index, enable flag) followed by 20 zero bytes, 32 bytes in total.
            buffer = BitConverter.GetBytes(combo_AlarmComp1.SelectedIndex); //N:6=>TOTAL NATIVE;4=>Hold;3=>KWh;5=>KVARh;32=>D1;7,8=>IO1 / IO2
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(combo_AlarmComp2.SelectedIndex); //N:6=>TOTAL NATIVE;4=>Hold;3=>KWh;5=>KVARh;32=>D1;7,8=>IO1 / IO2
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(Convert.ToInt32(check_Alarm1.Checked));//habilitado 1 ou desabilitado 0
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            b = ((b.Concat(new byte[20])).ToArray());
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_RELAY_1.ToString()] = b;

            // 126 - byte[32]=> compare:6=>TOTAL NATIVE;4=>Hold;3=>KWh;5=>KVARh;23=>D1;7,8=>IO1 / IO2)
            buffer = new byte[4];
            b = new byte[] { };
            // Relay 2 uses compare combos 3 and 4 and the Alarm2 flag, in the same 32-byte layout
            // as relay 1.
            buffer = BitConverter.GetBytes(combo_AlarmComp3.SelectedIndex); //N:6=>TOTAL NATIVE;4=>Hold;3=>KWh;5=>KVARh;32=>D1;7,8=>IO1 / IO2
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(combo_AlarmComp4.SelectedIndex); //N:6=>TOTAL NATIVE;4=>Hold;3=>KWh;5=>KVARh;32=>D1;7,8=>IO1 / IO2
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            buffer = BitConverter.GetBytes(Convert.ToInt32(check_Alarm2.Checked)); //habilitado 1 ou desabilitado 0
            Array.Reverse(buffer);
            b = ((b.Concat(buffer)).ToArray());
            b = ((b.Concat(new byte[20])).ToArray());
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_RELAY_2.ToString()] = b;

            // 127-132 - byte[512](UINT32: TOP, BASE, HIST) x 16
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_1_1.ToString()] = uc_Alarm1.AlarmData;
            // The alarm entries are the AlarmData byte arrays from the six alarm controls, stored
            // unchanged; this method neither reverses nor pads them.
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_2_1.ToString()] = uc_Alarm2.AlarmData;
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_3_1.ToString()] = uc_Alarm3.AlarmData;
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_4_1.ToString()] = uc_Alarm4.AlarmData;
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_5_1.ToString()] = uc_Alarm5.AlarmData;
            dictConf[PLA34Enum.ENUM_CONFIG.ALARM_6_1.ToString()] = uc_Alarm6.AlarmData;

            //-----------------------------------------------------------------

            if (DevVersion.Version >= _fwVersion1_0_10)
            {
                // 134 - BYTE - Enable email send for Rvc events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailRvc.Checked));
                // The email flags are written only for firmware at or above _fwVersion1_0_10; each
                // is a four-byte 0 or 1.
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_RVC.ToString()] = b;

                // 135 - BYTE - Enable email send for Int events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailInt.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_INT.ToString()] = b;

                // 136 - BYTE - Enable email send for Imax events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailImax.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_IMAX.ToString()] = b;

                // 137 - BYTE - Enable email send for Dip events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailDip.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_DIP.ToString()] = b;

                // 138 - BYTE - Enable email send for Swe events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailSwell.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_SWELL.ToString()] = b;

                // 139 - BYTE - Enable email send for Diff events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailDiff.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_DIFF.ToString()] = b;

                // 140 - BYTE - Enable email send for Abs events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailAbs.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_ABS.ToString()] = b;

                // 141 - BYTE - Enable email send for Alarm events
                b = BitConverter.GetBytes(Convert.ToInt32(checkBoxEmailAlarm.Checked));
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_SEND_ON_ALARM.ToString()] = b;

                // 142 - TEXT - 60 Bytes: EMAIL Address
                b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpEmail.Text.Trim());
                // The email text fields are trimmed, ASCII encoded and passed to PadRightBytes
                // with a width of 60.
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_FROM.ToString()] = Utilities.PadRightBytes(60, b);

                // 143-146 - TEXT - 60 Bytes: EMAIL Verificados
                b = System.Text.Encoding.ASCII.GetBytes(_verifiedEmail1.Trim());
                // The recipient addresses come from the _verifiedEmail fields, not from a text
                // box, so only values already held in those fields are sent.
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_TO_1.ToString()] = Utilities.PadRightBytes(60, b);
                b = System.Text.Encoding.ASCII.GetBytes(_verifiedEmail2.Trim());
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_TO_2.ToString()] = Utilities.PadRightBytes(60, b);
                b = System.Text.Encoding.ASCII.GetBytes(_verifiedEmail3.Trim());
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_TO_3.ToString()] = Utilities.PadRightBytes(60, b);
                b = System.Text.Encoding.ASCII.GetBytes(_verifiedEmail4.Trim());
                dictConf[PLA34Enum.ENUM_CONFIG.EMAIL_TO_4.ToString()] = Utilities.PadRightBytes(60, b);

                // 147 - TEXT - 60 Bytes: SMTP Server, ex: smtp.gmail.com
                b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpAddress.Text.Trim());
                dictConf[PLA34Enum.ENUM_CONFIG.SMTP_SERVER.ToString()] = Utilities.PadRightBytes(60, b);

                // 148 - TEXT - 60 Bytes: SMTP Username
                b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpUsername.Text.Trim());
                dictConf[PLA34Enum.ENUM_CONFIG.SMTP_USERNAME.ToString()] = Utilities.PadRightBytes(60, b);

                // 149 - TEXT - 60 Bytes: SMTP Password
                b = System.Text.Encoding.ASCII.GetBytes(textBoxSmtpPassword.Text.Trim());
                dictConf[PLA34Enum.ENUM_CONFIG.SMTP_PASSWORD.ToString()] = Utilities.PadRightBytes(60, b);

                // 150 - UINT - Intervalo de envio automático de e-mail em segundos
                b = BitConverter.GetBytes(Convert.ToInt32(uc_TimeIntervalPickerSendTime.GetIntervalSec()));
                // The send interval comes from the picker's GetIntervalSec in seconds and is
                // converted to Int32 before encoding.
                Array.Reverse(b);
                dictConf[PLA34Enum.ENUM_CONFIG.SEND_TIME_INTERVAL.ToString()] = b;
            }
            
            // The profile settings need firmware at or above _fwVersion1_0_30 and a hardware
            // version above _version10. Otherwise no profile entry is written and no profile
            // validation runs.
            if (DevVersion.Version >= _fwVersion1_0_30 && HwVersion > _version10)
            {
                // The trimmed name is used for the duplicate check, the count check and the stored
                // bytes. The changed-settings test below compares the untrimmed text with
                // _loadedProfileName.
                var profileName = textBoxProfileName.Text.Trim();

                // check settings
                if (_loadedProfileName != textBoxProfileName.Text || _loadedProfileStart != dateTimePickerProfileStart.Value || _loadedProfileEnd != dateTimePickerProfileEnd.Value)
                {
                    // Existem outros perfis com o mesmo nome?
                    if (listBoxProfiles.Items.Cast<ListViewItem>().Where(item => item.Text == profileName).Count() > 0 &&
                        (checkBoxProfileStartImmediatelly.Checked || dateTimePickerProfileStart.Value > DateTime.Now) &&
                        _profileState != ProfileState.Update &&
                        _profileState != ProfileState.View)
                    {
                        // A duplicate name fails only when the profile would start now or in the
                        // future and the state is neither Update nor View. The exception carries
                        // the localized ProfileHasSameName text and leaves refreshGui, so earlier
                        // entries are already updated but no profile entry is written.
                        throw new ArgumentOutOfRangeException(null, (this.Res as ResourceManager).GetString("ProfileHasSameName"));
                    }
                    else if (_profileState != ProfileState.View && dateTimePickerProfileStart.Value < DateTime.Now && !checkBoxProfileStartImmediatelly.Checked)
                    {
                        // Outside View state, a start time already in the past is refused unless
                        // Start immediately is checked, because that option replaces the picker
                        // time with DateTime.Now below.
                        throw new ArgumentOutOfRangeException(null, (this.Res as ResourceManager).GetString("ProfileHasWrongStart"));
                    }
                }

                // The profile limit is checked only when creating or cloning a profile with a
                // non-empty name, so editing or viewing never reaches it.
                if ((_profileState == ProfileState.Create || _profileState == ProfileState.Clone) && !string.IsNullOrEmpty(profileName))
                {
                    if (listBoxProfiles.Items.Count == 15)
                    {
                        // With 15 profiles already listed, a new one is refused with the localized
                        // DeviceHasTooManyProfiles text.
                        throw new ArgumentOutOfRangeException(null, (this.Res as ResourceManager).GetString("DeviceHasTooManyProfiles"));
                    }
                }                

                // [152] - Nome do perfil: Exemplo "MeusPerfis#1"
                b = System.Text.Encoding.ASCII.GetBytes(profileName);
                // The name is ASCII encoded and padded to 16 bytes. An empty name still produces
                // this padded entry, and the start and end times below become zero to match.
                dictConf[PLA34Enum.ENUM_CONFIG.BARLIN_PROFILE_NAME.ToString()] = Utilities.PadRightBytes(16, b);

                // [153] - UINT32 - Data de inicio do perfil (Epoch => Segundos à partir de 2000-01-01
                byte[] profileBytes;
                if (string.IsNullOrEmpty(profileName))
                {
                    // An empty name gives four zero bytes for the start, whatever the pickers
                    // hold.
                    profileBytes = new byte[] { 0, 0, 0, 0 };
                }
                else
                {
                    var profileStart = checkBoxProfileStartImmediatelly.Checked ? DateTime.Now : dateTimePickerProfileStart.Value;
                    // The local start time is converted to UTC, and seconds are counted from the
                    // epoch built here. A start one day after that epoch gives 86400, bytes 00 01
                    // 51 80 after the reverse. Convert.ToInt32 rounds fractional seconds and
                    // throws for times beyond the Int32 range.
                    b = BitConverter.GetBytes(Convert.ToInt32(profileStart.ToUniversalTime().Subtract(new DateTime(2000, 1, 1)).TotalSeconds));
                    Array.Reverse(b); // muda endianess
                    // A running profile keeps the start it was loaded or last sent with (dictConf
                    // holds it); "Start immediately" would move it to now, past a stop's end.
                    profileBytes = _profileState == ProfileState.View ? dictConf[PLA34Enum.ENUM_CONFIG.BARLIN_PROFILE_STARTTIME.ToString()] : b;
                    // _settingProfile becomes true only for Create and Clone, and false for View,
                    // Update or any other state. With an empty name it keeps its previous value.
                    _settingProfile = _profileState == ProfileState.Create || _profileState == ProfileState.Clone;
                }
                dictConf[PLA34Enum.ENUM_CONFIG.BARLIN_PROFILE_STARTTIME.ToString()] = profileBytes;

                // [154] - UINT32 - Data de fim do perfil (Epoch => Segundos à partir de 2000-01-01 - 0xFFFFFFFF indica continuo
                if (string.IsNullOrEmpty(profileName))
                {
                    profileBytes = new byte[] { 0, 0, 0, 0 };
                }
                else if (!checkBoxProfileEnd.Checked)
                {
                    // Without an end date the end is FF FF FF FF, a constant that does not pass
                    // through BitConverter or the reverse.
                    profileBytes = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
                }
                else
                {
                    // An explicit end uses the same UTC seconds count as the start. Unlike the
                    // start, View state does not keep a stored end, so the picker value is sent
                    // whenever an end is set.
                    b = BitConverter.GetBytes(Convert.ToInt32(dateTimePickerProfileEnd.Value.ToUniversalTime().Subtract(new DateTime(2000, 1, 1)).TotalSeconds));
                    Array.Reverse(b); // muda endianess
                    profileBytes = b;
                }
                // The end entry is written in every case of this block, so it always matches the
                // name state chosen above.
                dictConf[PLA34Enum.ENUM_CONFIG.BARLIN_PROFILE_ENDTIME.ToString()] = profileBytes;
            }

		}         
    }
}
