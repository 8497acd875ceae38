namespace PMS
{
    /// <summary>
    /// An error the server sends to its clients as a code and a text (ClientMessages.NotifyException).
    /// </summary>
    public delegate void NotifyCallbackExceptionHandler(byte exception, string s);
}
