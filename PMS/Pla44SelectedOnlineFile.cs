
namespace PMS
{
    /// <summary>
    /// Online files of a PLA44 family device that open windows need. The value is the index of the
    /// file's open-window counter in PmsOnlineWindows.
    /// </summary>
    public enum Pla44SelectedOnlineFile
    {
        Null,
        PLA44_METE_LIMIT, PLA44_VFGEN, PLA44_VFGENMULT, PLA44_FREQRESPONSE, PLA44_TRANSFER_FUNCTION, PLA44_AMPP,
        PLA44_RESIDUAL_U, PLA44_RESIDUAL_I, PLA44_ENERGY_COUTER_SUP, PLA44_ENERGY_COUTER_SPI, PLA44_METER,
        PLA44_IHARM, PLA44_VHARM, PLA44_AMP_UNBAL, PLA44_PHASOR, PLA44_FREQ, PLA44_FREQDEV, PLA44_LOOP,
        PLA44_BINARY, PLA44_ANALOG, PLA44_CCBRW, PLA44_IECBRW, PLA44_RIO
    }
}
