namespace PMS.LoggingService
{
    /// <summary>
    /// Level of a server log line (Server.LogWrite), most severe first.
    /// </summary>
    public enum ELogLevel
    {
        ERROR,
        logWARNING,
        Info,
        /// <summary>
        /// Progress of a running job: download steps, pauses, ends.
        /// </summary>
        logCONTINUE,
        DEBUG
    }
}
