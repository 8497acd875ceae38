namespace PMS.LoggingService
{
    /// <summary>
    /// Where a server log line comes from, as Server.LogWrite takes it.
    /// </summary>
    public static class LocationID
    {
        public const string SERVER = "SERVER";
        public const string SERVER_FLASH = "SERVER FLASH";
    }
}
