namespace PMS
{
    /// <summary>
    /// An error of the server, as a code and text, to the client's windows.
    /// </summary>
    public delegate void DelegateSayFromServerExceptionHandler(byte exception, string s);
}
