using System.ComponentModel;

namespace PMS.PLA34Enum
{
    /// <summary>
    /// Pages and commands of the PLA34 online view; the client opens a window per page and the
    /// server returns the data of a page.
    /// </summary>
    public enum ONLINE_PAGE
    {
        INSTANTANEOUS_VALUES, FLICKER, POWER_FACTOR, THVD, POWER, DIP, RESET_MIN, RESET_MAX, RESET_AVG,
        RESET_DAY_ENERGY, RESET_INTERVAL_ENERGY, CLEAR_EVENT_LOG, DEVICE_REQUEST, ORIENTATION, REBOOT,
        RIPPLE_CONTROL, RE_CONNECT, MIN, MAX, AVG, SCOPE_U_LN, SCOPE_U_LL, SCOPE_I, IO, DispPQval,
        DispCommon, DispPower, DispEnergy, DispUN, DispIN, DispPQ3f, DispPQf, DispPQUI, DispVIP, DispFreq,
        DispHarmonicsU, DispHarmonicsI, DispInHarmonicsU, DispInHarmonicsI, DispHarmonicsMeter,
        DispHarmonicsPhasor, DispInterHarmU, DispInterHarmI, DispInterHarmP, DispInterHarmWindow1,
        DispInterHarmWindow2, DispInterHarmSpec, DispPhasor, PLA44_METE_LIMIT, PLA44_VFGEN,
        PLA44_VFGENMULT, PLA44_FREQRESPONSE, PLA44_TRANSFER_FUNCTION, PLA44_AMPP_LIMIT, PLA44_RESIDUAL_U,
        PLA44_RESIDUAL_I, PLA44_ENERGY_COUNTER_SUP, PLA44_ENERGY_COUNTER_SPI, PLA44_METER, PLA44_IHARM,
        PLA44_VHARM, PLA44_AMP_UNBAL, PLA44_PHASOR, PLA44_FREQ, PLA44_FREQDEV, PLA44_LOOP, PLA44_BINARY,
        PLA44_ANALOG, PLA44_CCBRW, PLA44_IECBRW, PLA44_RIO
    }

    /// <summary>
    /// Fields of the configuration file sys_config.dat after its 32-byte header, in file order;
    /// the configuration page keys its field table by these names (ToString). A name the firmware
    /// does not use keeps its place and size so the fields after it stay where they are.
    /// </summary>
    public enum ENUM_CONFIG
    {
        GeneratedConfigurationStruct, RemoteState, Reserved3, Reserved0, HARDWARE_VERSION, Reserved5,
        MEASUREMENT_TYPE_CONNECTION, MEASUREMENT_VOLTAGE_TRANSFORMER, MEASUREMENT_CURRENT_TRANSFORMER,
        MEASUREMENT_VOLTAGE_TRANSFORMER_PRIMARY, MEASUREMENT_VOLTAGE_TRANSFORMER_SECUNDARY,
        MEASUREMENT_CURRENT_TRANSFORMER_PRIMARY, MEASUREMENT_CURRENT_TRANSFORMER_SECUNDARY,
        MEASUREMENT_FREQUENCY, MEASUREMENT_MEAN_TYPE, MEASUREMENT_MEAN_TIME, MEASUREMENT_FLICKER,
        MEASUREMENT_NOMINAL_VOLTAGE, MEASUREMENT_NOMINAL_CURRENT, MEASUREMENT_ENERGY_INTERVAL,
        MEASUREMENT_ROGOWSKI_PRIMARY, MEASUREMENT_ROGOWSKI_SECONDARY, IDMT_A60A,
        MEASUREMENT_NOMINAL_VOLTAGE_MEASURED, MEASUREMENT_NOMINAL_CURRENT_MEASURED,
        MEASUREMENT_VALUE_INTERVAL_Q_PHANTOM_3, MEASUREMENT_VALUE_INTERVAL_PSF,
        MEASUREMENT_VALUE_INTERVAL_THDF, DISPLAY_BACKLIGHT, SpareEep74, SpareEep75, EnableVoltageEvents,
        LogonAddressMask, PrimaryAddressMask, SecondaryAddressMask, NettimeAddressMask,
        IncomingAddressMask, OutgoingAddressMask, WanAddressMask, DISPLAY_LANGUAGE,
        DISPLAY_TIME_FOR_SHOW_VALUE, DISPLAY_PASSWORD, NTP_UTC_OFFSET, NTP_DAYLIGHT_OFFSET,
        NTP_DAYLIGHT_END, NTP_DAYLIGHT_START, Fase, ETHERNET_ACTIVE, ETHERNET_IP, ETHERNET_MASK,
        ETHERNET_GATE, ETHERNET_MAC, ETHERNET_LOGIN, ETHERNET_PASSWORD, ETHERNET_WEB_SERVER,
        ETHERNET_WEB_PORT, ETHERNET_MODBUS, ETHERNET_MODBUS_PORT, ETHERNET_FTP_LOGIN,
        ETHERNET_FTP_PASSWORD, ETHERNET_FTP_SERVER, ETHERNET_FTP_PORT, NTP_IP_SERVER_1, NTP_IP_SERVER_2,
        NTP_IP_SERVER_3, NTP_IP_SERVER_4, ETHERNET_EXT_FTP_IP, TCP_CONVERTER_ACTIVE,
        TCP_CONVERTER_TIMEOUT, PubSegment, ETHERNET_DHCP_ACTIVE, DNS, RS485_ID, RS485_BAUD_RATE,
        RS485_PARITY, RS485_STOPBIT, EnableLabelFilename, TRANSIENT_ABSOLUTE_YES_NO,
        TRANSIENT_DIFFERENT_YES_NO, TRANSIENT_PRE_TRIG, TRANSIENT_POST_TRIG, TRANSIENT_DELAY_TIME,
        TRANSIENT_INCREASE_VALUE, TRANSIENT_REFERENCE_VALUE_ABSOLUTE,
        TRANSIENT_REFERENCE_VALUE_DIFFERENT, LabelFilename, TRANSINET_CURRENT_ABSOLUTE_YES_NO,
        TRANSINET_CURRENT_DIFFERENT_YES_NO, TRANSIENT_CURRENT_REFERENCE_VALUE_ABSOLUTE,
        TRANSIENT_CURRENT_REFERENCE_VALUE_DIFFERENT, TRANSIENT_CURRENT_INCREASE_VALUE, EVENT_REF_VALUE,
        EVENT_PRE_TRIG, EVENT_POST_TRIG, EVENT_OVER_VOLTAGE_TRESHOLD, EVENT_OVER_VOLTAGE_HYSTERESE,
        EVENT_UNDER_VOLTAGE_TRESHOLD, EVENT_UNDER_VOLTAGE_HYSTERESE, EVENT_INTERRUPT_TRESHOLD,
        EVENT_INTERRUPT_HYSTERESE, EVENT_CURRENT_OVER_TRESHOLD, EVENT_CURRENT_OVER_HYSTERESE,
        NRTM_e_NRTM_i, EVENT_CURRENT_MEASUREMENT_ENABLED, EVENT_SAVED_WAVE, RVC_MASS_INDICATOR_TRESHOLD,
        RVC_MASS_INDICATOR_HYSTERESE, Symmetry, RIPPLE_CONTROL_MASS_INDICATOR_TRESHOLD, NotUsed_7MANIn,
        RIPPLE_CONTROL_HEADER_TOLERANCE, RIPPLE_CONTROL_ANALYZE_YES_NO, RIPPLE_CONTROL_FREQUENCY,
        RIPPLE_CONTROL_THRESHOLD, RIPPLE_CONTROL_LOGIC_1_TOLERANCE, RIPPLE_CONTROL_PHASE, IO_1, IO_2,
        SIZE_1, SIZE_2, SIZE_3, SIZE_4, SIZE_5, SIZE_6, TypeVol, ALARM_RELAY_1, ALARM_RELAY_2,
        ALARM_1_1, ALARM_2_1, ALARM_3_1, ALARM_4_1, ALARM_5_1, ALARM_6_1, EMAIL_SEND_ON_RVC,
        EMAIL_SEND_ON_INT, EMAIL_SEND_ON_IMAX, EMAIL_SEND_ON_DIP, EMAIL_SEND_ON_SWELL,
        EMAIL_SEND_ON_DIFF, EMAIL_SEND_ON_ABS, EMAIL_SEND_ON_ALARM, EMAIL_FROM, EMAIL_TO_1, EMAIL_TO_2,
        EMAIL_TO_3, EMAIL_TO_4, SMTP_SERVER, SMTP_USERNAME, SMTP_PASSWORD, SEND_TIME_INTERVAL,
        flag_email_pla_temp_1, FilterOldbuffer, works, BARLIN_PROFILE_NAME, BARLIN_PROFILE_STARTTIME,
        BARLIN_PROFILE_ENDTIME, profili_new
    }

    /// <summary>
    /// Language of the device display, stored as its value.
    /// </summary>
    public enum TYPE_LANG
    {
        pt = 0,
        es = 1,
        en = 2
    }

    /// <summary>
    /// Connection of the measuring inputs; the value is the index the device stores, the
    /// description the text of the list.
    /// </summary>
    public enum TYPE_CON_UI
    {
        [Description("1 x U(L-N), 1 x I")] _1UN_1I = 0,
        [Description("3 x U(L-N), 4 x I")] _3UN_4I = 1,
        [Description("3 x U(L-N), 2 x I")] _3UN_2I = 2,
        [Description("3 x U(L-N), 3 x I")] _3UN_3I = 3,
        [Description("4 x U(L-N), 4 x I")] _4UN_4I = 4,
        [Description("2 x U(L-L), 2 x I")] _2UL_2I = 5,
        [Description("2 x U(L-L), 3 x I")] _2UL_3I = 6
    }

    /// <summary>
    /// Interval of the energy counters; the device stores the index.
    /// </summary>
    public enum TYPE_ENERGYINTERVAL
    {
        [Description("1 min")] MIN_1,
        [Description("5 min")] MIN_5,
        [Description("10 min")] MIN_10,
        [Description("15 min")] MIN_15,
        [Description("30 min")] MIN_30,
        [Description("60 min")] MIN_60
    }

    /// <summary>
    /// Measuring range of the Rogowski coils in amperes; the device stores the list index + 1.
    /// </summary>
    public enum TYPE_ROGOWSKI_RATIO
    {
        A100 = 100,
        A1000 = 1000,
        A2000 = 2000,
        A3000 = 3000
    }

    /// <summary>
    /// Kind of averaging (10 cycles, 150 cycles, 10 minutes); the device stores the index.
    /// </summary>
    public enum TYPE_AVERAGE
    {
        Cycles_10,
        Cycles_150,
        Minutes_10
    }

    /// <summary>
    /// Flicker values measured: short and long term, or short term only.
    /// </summary>
    public enum TYPE_FLICKER
    {
        [Description("Pst, Plt")] PST_PLT,
        [Description("Pst")] PST
    }

    /// <summary>
    /// Function of an input/output channel. The last one needs firmware 1.0.71.
    /// </summary>
    public enum TYPE_K
    {
        Not_Use,
        Pulse_Input,
        State_Input,
        Pulse_Output,
        Alarm_Output,
        Remote_Output
    }

    /// <summary>
    /// Energy counted by a pulse channel.
    /// </summary>
    public enum PS_K
    {
        Active_Import,
        Active_Export,
        Reactive_Consumption,
        Reactive_Supply
    }

    /// <summary>
    /// Reference voltage the event thresholds are percentages of.
    /// </summary>
    public enum TYPE_EVENT_REFERENCE
    {
        [Description("Nominal voltage")] NOMINAL,
        [Description("Sliding reference voltage")] SLIDING
    }
}
