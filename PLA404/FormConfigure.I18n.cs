/*
 * Sets the captions of the PLA404 configuration form and its child controls from the resource
 * manager, and splits a configuration packet read from the device into header and payload. i18n()
 * walks the form tab by tab and assigns each label, group box, check box, button and tab page a
 * string looked up by key through _res.GetString. Some child controls get the resource manager
 * itself, and the alarm controls also get the device type and version, so they can localize and
 * configure themselves. readConfigure() enables the toolbar actions, copies the packet's leading
 * HEADER_LENGHT bytes into header and passes the remaining bytes to parseReadConfig.
 */
using System;
using System.Collections.Generic;
using PMS;

namespace PLA404
{
    public partial class FormConfigure : ClassDeviceConfig
    {
        /// <summary>
        /// Fills in every visible caption of the form in a fixed order that follows the tabs:
        /// toolbar, tab pages, main parameters, network, NTP and time, transients, events, RVC,
        /// alarms, memory, about, e-mail and profiles. Running it again with a different resource
        /// set relabels the form in place, because each assignment overwrites the previous text.
        /// </summary>
        private void i18n()
        {
            // The window title and the three toolbar buttons use keys with the PLA33 prefix, while
            // the tab pages and most controls below use PLA44 keys or unprefixed keys.
            this.Text = _res.GetString("PLA33_FormConfigure_TEXT");

            toolStripButton_WRITECONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM1");
            toolStripButton_IMPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM2");
            toolStripButton_EXPORTCONFIG.Text = _res.GetString("PLA33_FormConfigure_MENUITEM3");

            // Tab page captions. Each tab's contents are labelled further down in the same order
            // as these tabs.
            tabPage_main.Text = _res.GetString("PLA44_MAIN_PARAMETERS");
            tabPage_ethernet.Text = _res.GetString("PLA44_NET_SETTINGS");
            tabPage_NTP.Text = _res.GetString("PLA44_NTP_TIME_ZONE");
            tabPage_transient.Text = _res.GetString("PLA44_TRANSIENT_COLON");
            tabPage_event.Text = _res.GetString("PLA44_EVENT_COLON");
            tabPage_alarm.Text = _res.GetString("PLA44_ALARMS");
    		tabPage_about.Text = _res.GetString("PLA44_ABOUT");
            tabPage_log.Text = _res.GetString("PLA44_LOG_DATA");
            tabPage_memory.Text = _res.GetString("PLA44_MEMORY_SETTINGS");
            tabPage_about.Text = _res.GetString("PLA44_ABOUT");
			tabPage_email.Text = _res.GetString("PLA44_EMAIL");
            tabPage_Profiles.Text = _res.GetString("Pla44ProfilesTab");

            // Main parameters tab: measuring inputs, connection type, nominal values, voltage
            // transformer ratios, averaging and energy interval.
            groupBox_main1.Text = _res.GetString("PLA44_SETUP_MEASURE_INPUTS");
            groupBoxTypeConnection.Text = _res.GetString("PLA44_TYPE_VOLT_CONNECTION");
            labelNominal.Text = _res.GetString("PLA44_NOMINAL_VOLT");
            labelNominalCurrent.Text = _res.GetString("PLA44_NOMINAL_CURRENT");
            labelFlicker.Text = _res.GetString("PLA44_FLICKER");
            label_main1_FREQ.Text = _res.GetString("PLA44_FREQUENCY");
            groupBoxVoltageTransformers.Text = _res.GetString("PLA44_VOLT_TRANSFORM");
            label_TR_V_primary.Text = _res.GetString("PLA44_VOLT_PRIMAR_TRANSFORM_RATIO");
            label_TR_V_secondary.Text = _res.GetString("PLA44_VOLT_SECOND_TRANSFORM_RATIO");
            groupBoxAverage.Text = _res.GetString("PLA44_AVERAGE_VALUES");
            labelAverageType.Text = _res.GetString("PLA44_TYPE_AVERAGE");
            labelAverageRange.Text = _res.GetString("PLA44_AVERAGE_RANGE");
            groupBox2.Text = _res.GetString("PLA44_ENERGY");
            label7.Text = _res.GetString("PLA44_ENERGY_INTERVAL");
            // Current input and ripple control settings. The "CurrentInput" key is used both for
            // this group box and for labelRogowskiVsClamps, so changing that one resource string
            // changes both captions.
            groupBoxRogowskiTransformer.Text = _res.GetString("CurrentInput");
            labelRogowskiTransformerRatio.Text = _res.GetString("MeasuringRange");
            groupBoxRippleControl.Text = _res.GetString("RippleControlTitle");
            labelRogowskiPrimary.Text = _res.GetString("RogowskiPrimaryTransformer");
            labelRogowskiSecondary.Text = _res.GetString("RogowskiSecondaryTransformer");
            checkBoxAnalyzeRippleControl.Text = _res.GetString("RippleControlAnalyze");
            labelRippleControlHeaderTolerance.Text = _res.GetString("RippleControlHeaderTolerance");
            labelRippleControlLogic1Tolerance.Text = _res.GetString("RippleControlMessageTolerance");
            labelRippleControlFrequency.Text = _res.GetString("RippleControlFrequency");
            labelRippleControlTreshold.Text = _res.GetString("RippleControlLogic1Treshold");
            labelRippleControlPhase.Text = _res.GetString("RippleControlPhase");
            groupBoxRippleControlAnalyze.Text = _res.GetString("RippleControlAnalyzeTitle");
            labelRogowskiVsClamps.Text = _res.GetString("CurrentInput");
            // Network tab. The enable check boxes for Ethernet, the web server, the FTP server,
            // Modbus TCP and DHCP all share the PLA44_ENABLED key, and the login and password
            // labels of the web and FTP servers share their keys too; the group box around each
            // control tells them apart.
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
            groupBoxWifi.Text = _res.GetString("Wifi");
            labelWifiChannel.Text = _res.GetString("WifiChannel");
            labelWifiSsid.Text = _res.GetString("WifiSsid");
            labelWifiSecurity.Text = _res.GetString("WifiSecurity");
            labelWifiDhcpValidity.Text = _res.GetString("WifiDhcpValidity");
            labelWifiDhcpNumberOfIps.Text = _res.GetString("WifiDhcpNumberOfIps");
            labelWifiWepKey.Text = _res.GetString("WifiWepKey");
            buttonWifiSetDef.Text = _res.GetString("WifiSetDef");
            checkBoxDhcpActive.Text = _res.GetString("PLA44_ENABLED");
            groupBoxNTP.Text = _res.GetString("PLA44_NTP_SERVERS");
            // The NTP picker user controls take their caption through labelNTPindex_i18n, not
            // Text, and each of the four pickers gets its own numbered key.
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
            // Daylight saving start, stop and offset labels, followed by the two buttons that set
            // the device date and time. The second button takes its time from the PC.
            groupBoxDaylight.Text = _res.GetString("PLA44_DAYLIGHT");
            labelDaylightStart.Text = _res.GetString("PLA44_DAYILIGHT_START");
            labelDaylightStop.Text = _res.GetString("PLA44_DAYLIGHT_STOP");
            labelDaylightOffset.Text = _res.GetString("DaylightOffset");
            button1.Text = _res.GetString("PLA44_SET_DATETIME");
            buttonSetTimeFromPC.Text = _res.GetString("SetDateTimeFromPC");
            // Transient tab. The current transient controls from
            // check_TransientAbsoluteCurrentYesNo onward reuse the voltage transient keys for the
            // absolute and differential check boxes, thresholds and delay. Only the increase-value
            // label has a current-specific key.
            groupBoxTransient.Text = _res.GetString("PLA44_TRANSIENT");
            check_TransientAbsoluteYesNo.Text = _res.GetString("PLA44_ABS_TRANSIENT");
            check_TransientDifferentYesNo.Text = _res.GetString("PLA44_DIF_TRANSIENT");
            labelTransPreTrig.Text = _res.GetString("PLA44_TRANSIENT_PRE_TRIG");
            labelTransPosTrig.Text = _res.GetString("PLA44_TRANSIENT_POS_TRIG");
            labelTransDelayTime.Text = _res.GetString("PLA44_TRANSIENT_DELAY");
            labelTransIncrease.Text = _res.GetString("PLA44_TRANSIENT_INCREASE_VALUE");
            labelTransAbsolute.Text = _res.GetString("PLA44_TRANSIENT_ABS_TRESHOLD");
            labelTransDifferent.Text = _res.GetString("PLA44_TRANSIENT_DIF_TRESHOLD");
            groupBoxRecordSettingsTran.Text = _res.GetString("PLA44_EVENT_RECORD_SETTINGS");
            check_TransientAbsoluteCurrentYesNo.Text = _res.GetString("PLA44_ABS_TRANSIENT");
            check_TransientDifferentCurrentYesNo.Text = _res.GetString("PLA44_DIF_TRANSIENT");
            labelCurrentTransAbsolute.Text = _res.GetString("PLA44_TRANSIENT_ABS_TRESHOLD");
            labelCurrentTransDifferent.Text = _res.GetString("PLA44_TRANSIENT_DIF_TRESHOLD");
            labelCurrentTransDelayTime.Text = _res.GetString("PLA44_TRANSIENT_DELAY");
            labelCurrentTransIncrease.Text = _res.GetString("PLA44_CURRENT_TRANSIENT_INCREASE_VALUE");
            groupBoxVoltageTransient.Text = _res.GetString("PLA44_EVENT_VOLTAGE");
            groupBoxCurrentTransient.Text = _res.GetString("PLA44_EVENT_CURRENT");
            // Event tab. Threshold and hysteresis labels for over-voltage, under-voltage,
            // interruption and over-current all resolve to the same two keys; the group boxes set
            // below carry the distinguishing names.
            groupBoxEvent.Text = _res.GetString("PLA44_EVENT");
            labelEventReference.Text = _res.GetString("PLA44_EVENT_REF");
            labelEventPreTrig.Text = _res.GetString("PLA44_EVENT_PRE_TRIG");
            labelEventPosTrig.Text = _res.GetString("PLA44_EVENT_POS_TRIG");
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
            checkBoxAllowCurrentEvents.Text = _res.GetString("Pla44AllowCurrentEvents");
            // The four "save sine wave" check boxes, one per event kind, share a single key.
            checkBoxSaveSineWaveSwell.Text = _res.GetString("Pla44SaveSineWave");
            checkBoxSaveSineWaveDip.Text = _res.GetString("Pla44SaveSineWave");
            checkBoxSaveSineWaveInt.Text = _res.GetString("Pla44SaveSineWave");
            checkBoxSaveSineWaveImax.Text = _res.GetString("Pla44SaveSineWave");

    		// Captions for the RVC and ripple group.
    		groupBoxRVC.Text = _res.GetString("PLA44_RVC_RIPPLE");
            labelRVCtreshold.Text = _res.GetString("PLA44_RVC_TRESHOLD");
            labelRVChyst.Text = _res.GetString("PLA44_RVC_HYST");
            labelRVCripple.Text = _res.GetString("PLA44_RIPPLE_CONTROL");

            // Each of the six alarm controls gets its own numbered group caption. It then gets the
            // form's Res, the PLA404 device type and the value DevVersion.Version holds when this
            // method runs. These assignments are made in groups of six, one property at a time
            // across all alarms.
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
            uc_Alarm1.DeviceType = TYPE_DEVICE.PLA404;
            uc_Alarm2.DeviceType = TYPE_DEVICE.PLA404;
            uc_Alarm3.DeviceType = TYPE_DEVICE.PLA404;
            uc_Alarm4.DeviceType = TYPE_DEVICE.PLA404;
            uc_Alarm5.DeviceType = TYPE_DEVICE.PLA404;
            uc_Alarm6.DeviceType = TYPE_DEVICE.PLA404;
            uc_Alarm1.DeviceVersion = DevVersion.Version;
            uc_Alarm2.DeviceVersion = DevVersion.Version;
            uc_Alarm3.DeviceVersion = DevVersion.Version;
            uc_Alarm4.DeviceVersion = DevVersion.Version;
            uc_Alarm5.DeviceVersion = DevVersion.Version;
            uc_Alarm6.DeviceVersion = DevVersion.Version;

            // The value selector localizes its own contents from the resource manager passed in,
            // not through captions set here.
            uc_ValuePLA404selector.i18n(_res);
            groupBoxFlash.Text = _res.GetString("PLA44_FLASH_MEMORY_SIZE");

            // Builds the five memory-area names in a fixed order: event heads, event records,
            // transient heads, transient records, saved values. The splitter selector receives
            // this list, and the same positions 0 to 4 are read back below, so adding or
            // reordering entries changes both the splitter's captions and the colon-suffixed
            // labels.
            List<string> labels = new List<string>();
            labels.Add(_res.GetString("PLA44_EVENTS_HEAD"));
            labels.Add(_res.GetString("PLA44_EVENTS_RECORD"));
            labels.Add(_res.GetString("PLA44_TRANSIENTS_HEAD"));
            labels.Add(_res.GetString("PLA44_TRANSIENTS_RECORD"));
            labels.Add(_res.GetString("PLA44_SAVE_VALUE"));
            uc_splitterSelector1.Labels_i18n = labels;

            // The flash memory labels show the same five names without a colon, looked up again by
            // key rather than taken from the list.
            labelEventsHeads.Text = _res.GetString("PLA44_EVENTS_HEAD");
            labelEventsRecords.Text = _res.GetString("PLA44_EVENTS_RECORD");
            labelTransientsHeads.Text = _res.GetString("PLA44_TRANSIENTS_HEAD");
            labelTransientsRecords.Text = _res.GetString("PLA44_TRANSIENTS_RECORD");
            labelSaveValues.Text = _res.GetString("PLA44_SAVE_VALUE");
            groupBox3.Text = _res.GetString("PLA44_MEMORY_USAGE");

            // Memory usage labels are the list entries with a colon appended. For example, if
            // PLA44_EVENTS_HEAD resolved to "Event heads", labelEventsHead would read "Event
            // heads:".
            labelEventsHead.Text = labels[0] + ":";
            labelEventsRecord.Text = labels[1] + ":";
            labelTransHead.Text = labels[2] + ":";
            labelTransRecord.Text = labels[3] + ":";
            labelSaveValue.Text = labels[4] + ":";

            // Memory erase check boxes, one per kind of stored data, and the button that erases
            // the selected kinds.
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
            // About tab labels: information heading, device type, hardware, firmware and serial
            // number.
            label_about_info.Text = _res.GetString("PLA44_INFORMATION");
            label_about_hwtype.Text = _res.GetString("PLA44_DEVICE_TYPE");
            label_about_verhw.Text = _res.GetString("PLA44_HARDWARE");
            label_about_firm.Text = _res.GetString("PLA44_FIRMWARE");
            labelAboutSn.Text = _res.GetString("PLA44_SN");

            // E-mail tab: SMTP server settings and the recipient group caption.
            groupBoxSmtp.Text = _res.GetString("EmailActSmtpTitle");
            labelSmtpServer.Text = _res.GetString("EmailActSmtpServer");
            labelSmtpPort.Text = _res.GetString("EmailActPort");
            labelSmtpEmail.Text = _res.GetString("EmailActSmtpEmail");
            labelSmtpUsername.Text = _res.GetString("EmailActUsername");
            labelSmtpPassword.Text = _res.GetString("EmailActPassword");

            groupBoxRecipients.Text = _res.GetString("EmailActRecipients");

            // Each of the four recipient controls gets a numbered title and then the resource
            // manager itself through Res.
            emailRecipientSettings1.RecipientTitle = _res.GetString("EmailActRecipient1");
            emailRecipientSettings2.RecipientTitle = _res.GetString("EmailActRecipient2");
            emailRecipientSettings3.RecipientTitle = _res.GetString("EmailActRecipient3");
            emailRecipientSettings4.RecipientTitle = _res.GetString("EmailActRecipient4");

            groupBoxSendWhen.Text = _res.GetString("EmailSendWhen");

            emailRecipientSettings1.Res = _res;
            emailRecipientSettings2.Res = _res;
            emailRecipientSettings3.Res = _res;
            emailRecipientSettings4.Res = _res;

            labelSendTimeInterval.Text = _res.GetString("EmailSendTimeInterval");
            // The send-interval picker is given the resource manager through RES before its own
            // i18n() is called.
            uc_TimeIntervalPickerSendTime.RES = _res;
            uc_TimeIntervalPickerSendTime.i18n();

            // Profiles tab: captions for the profile list, the current profile's name, start and
            // end, the start-immediately option and the stop button.
            groupBoxProfiles.Text = _res.GetString("Pla44ProfilesInDevice");
            groupBoxActualProfile.Text = _res.GetString("Pla44ProfileCurrent");
            labelProfileName.Text = _res.GetString("Pla44ProfileName");
            labelProfileStart.Text = _res.GetString("Pla44ProfileStart");
            labelProfileEnd.Text = _res.GetString("Pla44ProfileEnd");
            checkBoxProfileStartImmediatelly.Text = _res.GetString("Pla44ProfileStartImmidiatelly");
            buttonStopProfile.Text = _res.GetString("Pla44ProfileStop");
        }        
        
        /// <summary>
        /// Handles a configuration packet already held in _configurationPacket. The first
        /// HEADER_LENGHT bytes go into the header field and everything after them goes to
        /// parseReadConfig. The packet must be at least HEADER_LENGHT bytes long; if it is shorter,
        /// the first Array.Copy throws before anything is parsed. The header field must hold at
        /// least HEADER_LENGHT bytes.
        /// </summary>
        private void readConfigure()
        {
            // The write, export and import toolbar buttons are enabled at the start of handling
            // the packet, before any parsing.
            toolStripButton_WRITECONFIG.Enabled = true;
            toolStripButton_EXPORTCONFIG.Enabled = true;
            toolStripButton_IMPORTCONFIG.Enabled = true;
            int length = _configurationPacket.Length;

            // The header is copied into the existing header array, not a new one, so its earlier
            // contents are overwritten on each read.
            Array.Copy(_configurationPacket, 0, header, 0, HEADER_LENGHT);

            // The payload is everything after the header. With a 100-byte packet and a header
            // length of 16, for example, ConfPract is 84 bytes long and holds bytes 16 to 99 of
            // the packet. A packet exactly HEADER_LENGHT bytes long yields an empty payload.
            byte[] ConfPract = new byte[length - HEADER_LENGHT];
            Array.Copy(_configurationPacket, HEADER_LENGHT, ConfPract, 0, length - HEADER_LENGHT);

            byte[] conf_ver = new byte[4];
            Array.Copy(_configurationPacket, 4, conf_ver, 0, 4);
            Array.Reverse(conf_ver);
            int conf_ver_adr = BitConverter.ToInt32(conf_ver, 0);

            // Only the payload, without the header, is handed on for parsing into the form's
            // settings.
            parseReadConfig(ConfPract);            
        }        
    }
}
