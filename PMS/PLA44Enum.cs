
namespace PMS.PLA44Enum
{
    /// <summary>
    /// Pages and commands of the PLA44 online view; the client opens a window per page and the
    /// server returns the data of a page.
    /// </summary>
    public enum ONLINE_PAGE
    {
        INSTANTANEOUS_VALUES, FLICKER, POWER_FACTOR, THVD, POWER, DIP, RESET_MIN, RESET_MAX, RESET_AVG,
        RESET_DAY_ENERGY, RESET_INTERVAL_ENERGY, CLEAR_EVENT_LOG, DEVICE_REQUEST, ORIENTATION, REBOOT,
        RIPPLE_CONTROL, RE_CONNECT, MIN, MAX, AVG, SCOPE_U_LN, SCOPE_U_LL, SCOPE_I, IO, DispPQval,
        DispCommon, DispPower, DispEnergy, DispUN, DispIN, DispPQ3F, DispPQf, DispPQUI, DispVIP, DispFreq,
        DispHarmonicsU, DispHarmonicsI, DispInHarmonicsU, DispInHarmonicsI, DispHarmonicsMeter,
        DispHarmonicsPhasor, DispInter_HarmonicsU, DispInter_HarmonicsI, DispInter_HarmonicsP,
        DispInterHarmWindow1, DispInterHarmWindow2, DispInter_HarmonicsSpectrum, DispPhasor,
        PLA44_METE_LIMIT, PLA44_VFGEN, PLA44_VFGENMULT, PLA44_FREQRESPONSE, PLA44_TRANSFER_FUNCTION,
        PLA44_AMPP_LIMIT, PLA44_RESIDUAL_U, PLA44_RESIDUAL_I, PLA44_ENERGY_COUNTER_SUP,
        PLA44_ENERGY_COUNTER_SPI, PLA44_METER, PLA44_IHARM, PLA44_VHARM, PLA44_AMP_UNBAL, PLA44_PHASOR,
        PLA44_FREQ, PLA44_FREQDEV, PLA44_LOOP, PLA44_BINARY, PLA44_ANALOG, PLA44_CCBRW, PLA44_IECBRW,
        PLA44_RIO
    }

    /// <summary>
    /// How a digital output channel switches: held at a level or as a pulse.
    /// </summary>
    public enum DO_K
    {
        Level,
        Pulse
    }

    /// <summary>
    /// Function of an input/output channel, as the device's online I/O file gives it (the same
    /// channel functions as the PLA34's).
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
}
