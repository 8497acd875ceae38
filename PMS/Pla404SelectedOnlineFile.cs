namespace PMS
{
    /// <summary>
    /// Counter slots of the PLA404's open online windows, one per window kind (the PLA404's
    /// counterpart of Pla44SelectedOnlineFile).
    /// </summary>
    public enum Pla404SelectedOnlineFile
    {
        Null,
        PLA44_METE_LIMIT, PLA404_VFGEN, PLA404_VFGENMULT, PLA404_FREQRESPONSE, PLA404_TRANSFER_FUNCTION,
        PLA404_AMPP, PLA404_RESIDUAL_U, PLA404_RESIDUAL_I, PLA404_ENERGY_COUTER_SUP, PLA404_ENERGY_COUTER_SPI,
        PLA404_METER, PLA404_IHARM, PLA404_VHARM, PLA404_AMP_UNBAL, PLA404_PHASOR, PLA404_FREQ,
        PLA404_FREQDEV, PLA404_LOOP, PLA404_BINARY, PLA404_ANALOG, PLA404_CCBRW, PLA404_IECBRW
    }
}
