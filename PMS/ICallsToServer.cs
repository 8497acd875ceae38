namespace PMS
{
    /// <summary>
    /// What the client reaches on the server's event object (ClientMessages) over Remoting.
    /// </summary>
    public interface ICallsToServer
    {
        string SomeSimpleFunction(int n);

        event NotifyCallbackHandler Notify;

        event NotifyCallbackExceptionHandler NotifyException;
    }
}
