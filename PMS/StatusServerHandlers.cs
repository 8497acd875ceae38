
namespace PMS
{
    /// <summary>
    /// Events of AbstractRemoteServer: the SQL thread started or stopped, the server started, a
    /// flash download of the device guid changed its state.
    /// </summary>
    public delegate void StatusServerSQLthreadRunning();
    public delegate void StatusServerStartedHandler();
    public delegate void StatusServerFLASHdownloadHandler(string guid);
}
