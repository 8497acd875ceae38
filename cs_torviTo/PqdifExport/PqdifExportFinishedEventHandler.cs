namespace cs_torviTo.PqdifExport
{
    /// <summary>
    /// The end of a PQDIF export: finishedOk false with the error message when it failed.
    /// </summary>
    public delegate void PqdifExportFinishedEventHandler(bool finishedOk, string errorMessage);
}
