namespace PMS
{
    /// <summary>
    /// A message the server broadcasts to its clients (ClientMessages.Notify).
    /// </summary>
    public delegate void NotifyCallbackHandler(string s);
}
