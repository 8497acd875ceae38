
namespace PMS
{
    /// <summary>
    /// State of the server service as the client sees it.
    /// </summary>
    public enum RunningServiceStatus
    {
        NotInstalled,
        NotRunning,
        Starting,
        StartingAgain,
        Running,
        CheckingState,
        FailedToStart
    }
}
