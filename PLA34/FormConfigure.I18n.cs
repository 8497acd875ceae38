/*
 * Fills every caption on the configuration form from the resource manager `_res`. It also gives
 * the embedded alarm, e-mail, value-selector, splitter and time-interval controls the resources
 * and device data they need. readConfigure handles a received configuration packet. It turns the
 * write, import and export toolbar buttons back on, then splits `_configurationPacket` into a
 * fixed-length header copied into the shared `header` buffer and a body that goes to
 * parseReadConfig. The i18n and readConfigure methods do not call each other, and both only write
 * to form state.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using PMS;

namespace PLA34
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        #region I18N
        /// <summary>
        /// Every caption comes from `_res.GetString` by key. A key absent from the resource set
        /// gives null rather than an exception, so the control's text is then emptied. Keys with
        /// PLA33, PLA44 or plain prefixes are used as they stand, so the resource file must hold
        /// these exact names.
        /// </summary>
        private void i18n()
        {
            //Form
            this.Text = _res.GetString("PLA33_FormConfigure_TEXT");
            
            //buttons
            toolStripButton_WRITECONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM1");
            // The import and export buttons get the second and third menu-item keys. readConfigure
            // later enables these same buttons.
            toolStripButton_IMPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM2");
            toolStripButton_EXPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM3");
            
            // tabs
            tabPage_main.Text = _res.GetString("PLA44_MAIN_PARAMETERS");
            // Each tab page gets its title from its own key. The about tab is assigned twice with
            // the same key, so the result is unchanged.
            tabPage_ethernet.Text = _res.GetString("PLA44_NET_SETTINGS");
            tabPage_NTP.Text = _res.GetString("PLA44_NTP_TIME_ZONE");
            tabPage_transient.Text = _res.GetString("PLA44_TRANSIENT_COLON");
            tabPage_event.Text = _res.GetString("PLA44_EVENT_COLON");
            tabPage_io.Text = _res.GetString("PLA44_INPUTS_OUTPUTS");
            tabPage_alarm.Text = _res.GetString("PLA44_ALARMS");
            tabPage_display.Text = _res.GetString("PLA44_DISPLAY_SETTINGS_COLON");
            tabPage_about.Text = _res.GetString("PLA44_ABOUT");
            tabPage_log.Text = _res.GetString("PLA44_LOG_DATA");
            tabPage_memory.Text = _res.GetString("PLA44_MEMORY_SETTINGS");
            tabPage_about.Text = _res.GetString("PLA44_ABOUT");
            tabPage_email.Text = _res.GetString("PLA44_EMAIL");
            tabPage_Profiles.Text = _res.GetString("Pla44ProfilesTab");
            
            //groupBox
            groupBox_main1.Text = _res.GetString("PLA44_SETUP_MEASURE_INPUTS");
            groupBoxTypeConnection.Text = _res.GetString("PLA44_TYPE_VOLT_CONNECTION");
            labelNominal.Text = _res.GetString("PLA44_NOMINAL_VOLT");
            labelNominalCurrent.Text = _res.GetString("PLA44_NOMINAL_CURRENT");
            labelFlicker.Text = _res.GetString("PLA44_FLICKER");
            label_main1_FREQ.Text = _res.GetString("PLA44_FREQUENCY");
            groupBoxVoltageTransformers.Text = _res.GetString("PLA44_VOLT_TRANSFORM");
            check_MeasurementVoltageTransformerYesNo.Text = _res.GetString("PLA44_VOLT_TRANSFORM_RATIO");
            label_TR_V_primary.Text = _res.GetString("PLA44_VOLT_PRIMAR_TRANSFORM_RATIO");
            label_TR_V_secondary.Text = _res.GetString("PLA44_VOLT_SECOND_TRANSFORM_RATIO");
            groupBoxCurrentTransformers.Text = _res.GetString("PLA44_CURR_TRANSFORM");
            check_MeasurementCurrentTransformerYesNo.Text = _res.GetString("PLA44_CURR_TRANSFORM_RATIO");
            label_main_TR_A_primary.Text = _res.GetString("PLA44_CURR_PRIMAR_TRANSFORM_RATIO");
            label_main_TR_A_secondary.Text = _res.GetString("PLA44_CURR_SECOND_TRANSFORM_RATIO");
            groupBoxAverage.Text = _res.GetString("PLA44_AVERAGE_VALUES");
            labelAverageType.Text = _res.GetString("PLA44_TYPE_AVERAGE");
            labelAverageRange.Text = _res.GetString("PLA44_AVERAGE_RANGE");
            // The RS-485 group box and its four labels first get the "NONE" key. Assignments
            // further down in this method replace them with the RS-485 keys, so those later keys
            // decide the text shown.
            groupBoxRS485.Text = _res.GetString("NONE");
            label_IDRS485.Text = _res.GetString("NONE");
            labelBaudRate.Text = _res.GetString("NONE");
            labelParity.Text = _res.GetString("NONE");
            labelStopBits.Text = _res.GetString("NONE");
            // The Rogowski coil group and the measuring-range label come from keys without the
            // PLA44 prefix. They share the main tab with the ripple-control group.
            groupBoxRogowskiTransformer.Text = _res.GetString("RogowskiCoilRange");
            labelRogowskiTransformerRatio.Text = _res.GetString("MeasuringRange");
            groupBoxRippleControl.Text = _res.GetString("RippleControlTitle");
            labelRogowskiPrimary.Text = _res.GetString("RogowskiPrimaryTransformer");
            labelRogowskiSecondary.Text = _res.GetString("RogowskiSecondaryTransformer");

            // Ripple-control analysis captions cover the header and message tolerances, frequency,
            // logic-1 threshold and phase.
            checkBoxAnalyzeRippleControl.Text = _res.GetString("RippleControlAnalyze");
            labelRippleControlHeaderTolerance.Text = _res.GetString("RippleControlHeaderTolerance");
            labelRippleControlLogic1Tolerance.Text = _res.GetString("RippleControlMessageTolerance");
            labelRippleControlFrequency.Text = _res.GetString("RippleControlFrequency");
            labelRippleControlTreshold.Text = _res.GetString("RippleControlLogic1Treshold");
            labelRippleControlPhase.Text = _res.GetString("RippleControlPhase");
            groupBoxRippleControlAnalyze.Text = _res.GetString("RippleControlAnalyzeTitle");
            // The Ethernet, web server, FTP, Modbus TCP and TCP converter groups each have an
            // "enabled" check box that reuses the same PLA44_ENABLED text.
            groupBoxEthernet.Text = _res.GetString("PLA44_ETHERNET");
            check_EthernetYesNo.Text = _res.GetString("PLA44_ENABLED");
            label_TCP_TCPIP.Text = _res.GetString("PLA44_IP_ADDR");
            label_MASK.Text = _res.GetString("PLA44_IP_MASK");
            labelGateway.Text = _res.GetString("PLA44_GATEWAY");
            labelPublicIp.Text = _res.GetString("PLA44_PUBLIC_IP");
            labelMAC.Text = _res.GetString("PLA44_MAC");
            groupBoxWebServer.Text = _res.GetString("PLA44_WEB_SERVER");
            check_EthernetWebServerYesNo.Text = _res.GetString("PLA44_ENABLED");
            labelWEBlogin.Text = _res.GetString("PLA44_LOGIN");
            labelWEBpasswd.Text = _res.GetString("PLA44_PASSWORD");
            labelWEBport.Text = _res.GetString("PLA44_WEB_PORT");
            groupBoxFTPserver.Text = _res.GetString("PLA44_FTP_SERVER");
            check_EthernetFtpServerYesNo.Text = _res.GetString("PLA44_ENABLED");
            labelFTPlogin.Text = _res.GetString("PLA44_LOGIN");
            labelFTPpasswd.Text = _res.GetString("PLA44_PASSWORD");
            labelFTPport.Text = _res.GetString("PLA44_FTP_PORT");
            groupBoxModBusTCP.Text = _res.GetString("PLA44_MODBUS_TCP");
            check_EthernetModbusYesNo.Text = _res.GetString("PLA44_ENABLED");
            labelModbusPort.Text = _res.GetString("PLA44_MODBUS_PORT");
            groupBoxTcpConverter.Text = _res.GetString("PLA44_TCP_CONVERTER");
            checkBoxTcpConverterYesNo.Text = _res.GetString("PLA44_ENABLED");
            labelTcpConverterTimeout.Text = _res.GetString("PLA44_TCP_CONVERTER_TIMEOUT");
            // The DHCP check box also shows the shared "enabled" text, so its group box is what
            // tells it apart on screen.
            checkBoxDhcpActive.Text = _res.GetString("PLA44_ENABLED");
            groupBoxNTP.Text = _res.GetString("PLA44_NTP_SERVERS");
            // The four NTP picker controls take their index labels through a property rather than
            // Text, and each picker gets its own numbered key.
            uc_NTPpicker1.labelNTPindex_i18n = _res.GetString("PLA44_NTP_IP_1");
            uc_NTPpicker2.labelNTPindex_i18n = _res.GetString("PLA44_NTP_IP_2");
            uc_NTPpicker3.labelNTPindex_i18n = _res.GetString("PLA44_NTP_IP_3");
            uc_NTPpicker4.labelNTPindex_i18n = _res.GetString("PLA44_NTP_IP_4");
            groupBoxTimeZone.Text = _res.GetString("PLA44_TIME_ZONE");
            labelUTCoffset.Text = _res.GetString("PLA44_UTC_OFFSET");
            buttonNTP.Text = _res.GetString("PLA44_GET_NET_TIME");
            groupBoxNTPlist.Text = _res.GetString("PLA44_NTP_SERVERS_AVAILABLE");
            buttonNtpAdd.Text = _res.GetString("PLA44_ADD");
            buttonNtpDelete.Text = _res.GetString("PLA44_DELETE");
            groupBoxDaylight.Text = _res.GetString("PLA44_DAYLIGHT");
            labelDaylightStart.Text = _res.GetString("PLA44_DAYILIGHT_START");
            labelDaylightStop.Text = _res.GetString("PLA44_DAYLIGHT_STOP");
            labelDaylightOffset.Text = _res.GetString("DaylightOffset");
            // button1 is captioned as the set-date-time button, and the next button sets the
            // device clock from the PC.
            button1.Text = _res.GetString("PLA44_SET_DATETIME");
            buttonSetTimeFromPC.Text = _res.GetString("SetDateTimeFromPC");
            // These are the final RS-485 captions. They replace the "NONE" texts set earlier in
            // this method.
            groupBoxRS485.Text = _res.GetString("PLA44_RS485_SETTINGS");
            label_IDRS485.Text = _res.GetString("PLA44_RS485_ID");
            labelBaudRate.Text = _res.GetString("PLA44_BAUD_RATE");
            labelParity.Text = _res.GetString("PLA44_PARITY");
            labelStopBits.Text = _res.GetString("PLA44_STOPBITS");
            groupBoxTransient.Text = _res.GetString("PLA44_TRANSIENT");
            check_TransientAbsoluteYesNo.Text = _res.GetString("PLA44_ABS_TRANSIENT");
            check_TransientDifferentYesNo.Text = _res.GetString("PLA44_DIF_TRANSIENT");
            labelTransPreTrig.Text = _res.GetString("PLA44_TRANSIENT_PRE_TRIG");
            labelTransPosTrig.Text = _res.GetString("PLA44_TRANSIENT_POS_TRIG");
            labelTransDelayTime.Text = _res.GetString("PLA44_TRANSIENT_DELAY");
            labelTransIncrease.Text = _res.GetString("PLA44_TRANSIENT_INCREASE_VALUE");
            labelTransAbsolute.Text = _res.GetString("PLA44_TRANSIENT_ABS_TRESHOLD");
            labelTransDifferent.Text = _res.GetString("PLA44_TRANSIENT_DIF_TRESHOLD");
            // The current transient controls reuse the voltage transient keys for absolute and
            // differential triggers, thresholds and delay. Only the increase value has its own
            // current-specific key.
            check_TransientAbsoluteCurrentYesNo.Text = _res.GetString("PLA44_ABS_TRANSIENT");
            check_TransientDifferentCurrentYesNo.Text = _res.GetString("PLA44_DIF_TRANSIENT");
            labelCurrentTransAbsolute.Text = _res.GetString("PLA44_TRANSIENT_ABS_TRESHOLD");
            labelCurrentTransDifferent.Text = _res.GetString("PLA44_TRANSIENT_DIF_TRESHOLD");
            labelCurrentTransDelayTime.Text = _res.GetString("PLA44_TRANSIENT_DELAY");
            labelCurrentTransIncrease.Text = _res.GetString("PLA44_CURRENT_TRANSIENT_INCREASE_VALUE");
            groupBoxVoltageTransient.Text = _res.GetString("PLA44_EVENT_VOLTAGE");
            groupBoxCurrentTransient.Text = _res.GetString("PLA44_EVENT_CURRENT");
            groupBoxEvent.Text = _res.GetString("PLA44_EVENT");
            labelEventReference.Text = _res.GetString("PLA44_EVENT_REF");
            labelEventPreTrig.Text = _res.GetString("PLA44_EVENT_PRE_TRIG");
            labelEventPosTrig.Text = _res.GetString("PLA44_EVENT_POS_TRIG");
            // Threshold and hysteresis labels share two keys across the over-voltage,
            // under-voltage, interruption and over-current groups. The group box captions below
            // are what tell them apart.
            labelEventOverVoltageTresh.Text = _res.GetString("PLA44_EVENT_TRESHOLD");
            labelEventOverVoltageHyst.Text = _res.GetString("PLA44_EVENT_HYSTERESIS");
            labelEventUnderVoltageTresh.Text = _res.GetString("PLA44_EVENT_TRESHOLD");
            labelEventUnderVoltageHyst.Text = _res.GetString("PLA44_EVENT_HYSTERESIS");
            labelEventInterrTresh.Text = _res.GetString("PLA44_EVENT_TRESHOLD");
            labelEventInterrHyst.Text = _res.GetString("PLA44_EVENT_HYSTERESIS");
            labelEventOverCurrTresh.Text = _res.GetString("PLA44_EVENT_TRESHOLD");
            labelEventOverCurrHyst.Text = _res.GetString("PLA44_EVENT_HYSTERESIS");
            groupBoxEventVoltage.Text = _res.GetString("PLA44_EVENT_VOLTAGE");
            groupBoxEventCurrent.Text = _res.GetString("PLA44_EVENT_CURRENT");
            groupBoxOverVoltage.Text = _res.GetString("PLA44_EVENT_OVER_VOLTAGE");
            groupBoxUnderVoltage.Text = _res.GetString("PLA44_EVENT_UNDER_VOLTAGE");
            groupBoxInterrupt.Text = _res.GetString("PLA44_EVENT_INTERRUPT");
            groupBoxOverCurrent.Text = _res.GetString("PLA44_EVENT_OVER_CURRENT");
            groupBoxRecordSettings.Text = _res.GetString("PLA44_EVENT_RECORD_SETTINGS");
            groupBoxRecordSettingsTran.Text = _res.GetString("PLA44_EVENT_RECORD_SETTINGS");
            checkBoxAllowCurrentEvents.Text = _res.GetString("Pla44AllowCurrentEvents");
            // All four save-sine-wave check boxes (swell, dip, interruption and maximum current)
            // display the same text.
            checkBoxSaveSineWaveSwell.Text = _res.GetString("Pla44SaveSineWave");
            checkBoxSaveSineWaveDip.Text = _res.GetString("Pla44SaveSineWave");
            checkBoxSaveSineWaveInt.Text = _res.GetString("Pla44SaveSineWave");
            checkBoxSaveSineWaveImax.Text = _res.GetString("Pla44SaveSineWave");
            groupBoxRVC.Text = _res.GetString("PLA44_RVC_RIPPLE");
            labelRVCtreshold.Text = _res.GetString("PLA44_RVC_TRESHOLD");
            labelRVChyst.Text = _res.GetString("PLA44_RVC_HYST");
            labelRVCripple.Text = _res.GetString("PLA44_RIPPLE_CONTROL");
            // Each I/O channel gets its own key for the group, type and pulse source. The
            // weighted-impulse and unit labels share one key per pair.
            groupBox1_io.Text = _res.GetString("PLA44_CHANNEL_1");
            groupBox2_io.Text = _res.GetString("PLA44_CHANNEL_2");
            label_channe11_typeof.Text = _res.GetString("PLA44_CHANNEL_1_TYPE");
            label_channe12_typeof.Text = _res.GetString("PLA44_CHANNEL_2_TYPE");
            label_channe11_source.Text = _res.GetString("PLA44_CHANNEL_1_SOURCE_PULSE");
            label_channe12_source.Text = _res.GetString("PLA44_CHANNEL_2_SOURCE_PULSE");
            label_channe11_weight.Text = _res.GetString("PLA44_WEIGHTED_IMPULSE");
            label_channe12_weight.Text = _res.GetString("PLA44_WEIGHTED_IMPULSE");
            labelIOunit1.Text = _res.GetString("PLA44_UNIT");
            labelIOunit2.Text = _res.GetString("PLA44_UNIT");
            // Each of the six alarm controls gets a numbered group caption. Afterwards each one is
            // handed Res, the device type and the device version.
            uc_Alarm1.GroupBoxAlarm = _res.GetString("PLA44_ALARM_GROUPBOX1");
            uc_Alarm2.GroupBoxAlarm = _res.GetString("PLA44_ALARM_GROUPBOX2");
            uc_Alarm3.GroupBoxAlarm = _res.GetString("PLA44_ALARM_GROUPBOX3");
            uc_Alarm4.GroupBoxAlarm = _res.GetString("PLA44_ALARM_GROUPBOX4");
            uc_Alarm5.GroupBoxAlarm = _res.GetString("PLA44_ALARM_GROUPBOX5");
            uc_Alarm6.GroupBoxAlarm = _res.GetString("PLA44_ALARM_GROUPBOX6");


            uc_Alarm1.Res = Res;
            uc_Alarm2.Res = Res;
            uc_Alarm3.Res = Res;
            uc_Alarm4.Res = Res;
            uc_Alarm5.Res = Res;
            uc_Alarm6.Res = Res;


            // All six alarm controls are told the device is PLA34.
            uc_Alarm1.DeviceType = TYPE_DEVICE.PLA34;
            uc_Alarm2.DeviceType = TYPE_DEVICE.PLA34;
            uc_Alarm3.DeviceType = TYPE_DEVICE.PLA34;
            uc_Alarm4.DeviceType = TYPE_DEVICE.PLA34;
            uc_Alarm5.DeviceType = TYPE_DEVICE.PLA34;
            uc_Alarm6.DeviceType = TYPE_DEVICE.PLA34;

            // DevVersion.Version is read at the moment i18n runs and handed to all six alarm
            // controls.
            uc_Alarm1.DeviceVersion = DevVersion.Version;
            uc_Alarm2.DeviceVersion = DevVersion.Version;
            uc_Alarm3.DeviceVersion = DevVersion.Version;
            uc_Alarm4.DeviceVersion = DevVersion.Version;
            uc_Alarm5.DeviceVersion = DevVersion.Version;
            uc_Alarm6.DeviceVersion = DevVersion.Version;



            // Both alarm relay outputs K1 and K2 have their own label, and their two invert check
            // boxes share one key.
            labelAlarmK1.Text = _res.GetString("PLA44_K1_OUTPUT");
            labelAlarmK2.Text = _res.GetString("PLA44_K2_OUTPUT");
            check_Alarm1.Text = _res.GetString("PLA44_INVERT");
            check_Alarm2.Text = _res.GetString("PLA44_INVERT");
            groupBoxDisplay.Text = _res.GetString("PLA44_DISPLAY_SETTINGS");
            labelDisplayRefresh.Text = _res.GetString("PLA44_REFRESH_TIME");
            labelDisplayBright.Text = _res.GetString("PLA34_DISPLAY_BACKLIGHT");
            // The PLA34 value selector sets its own captions from the same resource manager.
            uc_ValuePLA34selector.i18n(_res);
            groupBoxFlash.Text = _res.GetString("PLA44_FLASH_MEMORY_SIZE");

            // Five memory-area names are collected in a fixed order: event heads, event records,
            // transient heads, transient records and saved values. The splitter selector receives
            // this list, and the labels below index into it by position, so the order must not
            // change.
            List<String> _label = new List<string>();
            _label.Add(_res.GetString("PLA44_EVENTS_HEAD"));
            _label.Add(_res.GetString("PLA44_EVENTS_RECORD"));
            _label.Add(_res.GetString("PLA44_TRANSIENTS_HEAD"));
            _label.Add(_res.GetString("PLA44_TRANSIENTS_RECORD"));
            _label.Add(_res.GetString("PLA44_SAVE_VALUE"));
            uc_splitterSelector1.Labels_i18n = _label;

            // The splitter labels are set directly from the same five keys used for the list.
            labelEventsHeads.Text = _res.GetString("PLA44_EVENTS_HEAD");
            labelEventsRecords.Text = _res.GetString("PLA44_EVENTS_RECORD");
            labelTransientsHeads.Text = _res.GetString("PLA44_TRANSIENTS_HEAD");
            labelTransientsRecords.Text = _res.GetString("PLA44_TRANSIENTS_RECORD");
            labelSaveValues.Text = _res.GetString("PLA44_SAVE_VALUE");

            groupBox3.Text = _res.GetString("PLA44_MEMORY_USAGE");
            // The memory-usage labels add a colon to the list entries. For example, an entry
            // reading "Events head" becomes "Events head:". A null entry gives just ":" because
            // string concatenation treats null as empty.
            labelEventsHead.Text = _label[0] + ":";
            labelEventsRecord.Text = _label[1] + ":";
            labelTransHead.Text = _label[2] + ":";
            labelTransRecord.Text = _label[3] + ":";
            labelSaveValue.Text = _label[4] + ":";

            // Each erase check box names one kind of stored data. The erase button only gets its
            // caption here.
            groupBoxEraseData.Text = _res.GetString("PLA44_MEMORY_ERASE_DATA");
            checkBoxEraseMinMax.Text = _res.GetString("PLA44_MEMORY_ERASE_MINMAXAVG");
            checkBoxEraseEvents.Text = _res.GetString("PLA44_MEMORY_ERASE_EVENTS");
            checkBoxEraseTransients.Text = _res.GetString("PLA44_MEMORY_ERASE_TRAN");
            checkBoxEraseFlags.Text = _res.GetString("PLA44_MEMORY_ERASE_FALGS");
            checkBoxEraseEnergy.Text = _res.GetString("PLA44_MEMORY_ERASE_ENERGY");
            checkBoxErasePowerCuts.Text = _res.GetString("PLA44_MEMORY_ERASE_POWERCUTS");
            checkBoxEraseValues.Text = _res.GetString("PLA44_MEMORY_ERASE_VALUES");
            checkBoxEraseElectricityMeter.Text = _res.GetString("PLA44_MEMORY_ERASE_EL_METER");
            buttonEraseSelected.Text = _res.GetString("PLA44_MEMORY_ERASE");
            // The about tab labels cover the information header, device type, hardware, firmware
            // and serial number.
            label_about_info.Text = _res.GetString("PLA44_INFORMATION");
            label_about_hwtype.Text = _res.GetString("PLA44_DEVICE_TYPE");
            label_about_verhw.Text = _res.GetString("PLA44_HARDWARE");
            label_about_firm.Text = _res.GetString("PLA44_FIRMWARE");
            labelAboutSn.Text = _res.GetString("PLA44_SN");

            //Отправка сообщений
           
            groupBoxSmtp.Text = _res.GetString("EmailActSmtpTitle");
            // SMTP settings labels cover the server, port, sender e-mail, username and password.
            labelSmtpServer.Text = _res.GetString("EmailActSmtpServer");
            labelSmtpPort.Text = _res.GetString("EmailActPort");
            labelSmtpEmail.Text = _res.GetString("EmailActSmtpEmail");
            labelSmtpUsername.Text = _res.GetString("EmailActUsername");
            labelSmtpPassword.Text = _res.GetString("EmailActPassword");

            // The recipients group holds four recipient-settings controls, each with its own
            // numbered title key.
            groupBoxRecipients.Text = _res.GetString("EmailActRecipients");

            emailRecipientSettings1.RecipientTitle = _res.GetString("EmailActRecipient1");
            emailRecipientSettings2.RecipientTitle = _res.GetString("EmailActRecipient2");
            emailRecipientSettings3.RecipientTitle = _res.GetString("EmailActRecipient3");
            emailRecipientSettings4.RecipientTitle = _res.GetString("EmailActRecipient4");

            groupBoxSendWhen.Text = _res.GetString("EmailSendWhen");
            // Each recipient control needs a ResourceManager, so `_res` is cast explicitly. If the
            // object behind `_res` is not a ResourceManager, this cast throws InvalidCastException
            // and the remaining captions are not set.
            emailRecipientSettings1.Res = (ResourceManager)_res;
            emailRecipientSettings2.Res = (ResourceManager)_res;
            emailRecipientSettings3.Res = (ResourceManager)_res;
            emailRecipientSettings4.Res = (ResourceManager)_res;
            labelSendTimeInterval.Text = _res.GetString("EmailSendTimeInterval");
            // The time-interval picker gets the resource object before its own i18n call, which
            // then sets that control's texts.
            uc_TimeIntervalPickerSendTime.RES = _res;
            uc_TimeIntervalPickerSendTime.i18n();

            //PROFILES
            groupBoxProfiles.Text = _res.GetString("Pla44ProfilesInDevice");
            // The profile group shows the profiles stored in the device, and the current-profile
            // group holds the name, start and end fields.
            groupBoxActualProfile.Text = _res.GetString("Pla44ProfileCurrent");

            labelProfileName.Text = _res.GetString("Pla44ProfileName");
            labelProfileStart.Text = _res.GetString("Pla44ProfileStart");
            labelProfileEnd.Text = _res.GetString("Pla44ProfileEnd");
            checkBoxProfileStartImmediatelly.Text = _res.GetString("Pla44ProfileStartImmidiatelly");
            // The stop-profile button is the last caption set. The start-immediately check box
            // above it uses the key spelling exactly as it is in the resources.
            buttonStopProfile.Text = _res.GetString("Pla44ProfileStop");
        }
        #endregion

        #region Пришло подтверждение чтения конфигурации
        /// <summary>
        /// Splits the received configuration packet and hands the body to parseReadConfig. The
        /// buttons are enabled first, whatever the packet holds, so they are already on even if
        /// parsing later throws.
        /// </summary>
        private void readConfigure()
        {
            // Writing, exporting and importing the configuration are all enabled once a
            // configuration packet is in hand.
            toolStripButton_WRITECONFIG.Enabled = true;
            toolStripButton_EXPORTCONFIG.Enabled = true;
            toolStripButton_IMPORTCONFIG.Enabled = true;


            // The whole packet length, header included, is used to size the body. For instance, a
            // 120-byte packet with a 20-byte header gives a 100-byte body.
            int configLenght = _configurationPacket.Length;

            // The shared `header` array is overwritten in place and must hold at least
            // HEADER_LENGHT bytes. A packet shorter than HEADER_LENGHT makes this copy throw
            // ArgumentException before any parsing happens.
            Array.Copy(_configurationPacket, 0, header, 0, HEADER_LENGHT);
            // Body length is the packet length minus HEADER_LENGHT. The body starts at packet
            // offset HEADER_LENGHT, so offset 0 of `configuration` is the first byte after the
            // header.
            byte[] configuration = new byte[configLenght - HEADER_LENGHT];
            Array.Copy(_configurationPacket, HEADER_LENGHT, configuration, 0, configLenght - HEADER_LENGHT);
            // Bytes 4 to 7 of the packet are read as a big-endian 32-bit integer. BitConverter
            // follows the machine's byte order, so on a little-endian host the copy is reversed
            // first. For example, 00 00 01 02 becomes 02 01 00 00, which ToInt32 reads as 0x0102,
            // or 258.
            byte[] reverse = new byte[4];
            Array.Copy(_configurationPacket, 4, reverse, 0, 4);
            Array.Reverse(reverse);
            int cycle = BitConverter.ToInt32(reverse, 0);

            // Only the body is parsed. The header bytes stay in `header`, and the integer read
            // from bytes 4 to 7 is not passed on.
            parseReadConfig(configuration);
        }
        #endregion
    }
}
