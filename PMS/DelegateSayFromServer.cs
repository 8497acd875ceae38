namespace PMS
{
    /// <summary>
    /// A message of the server to the client's windows.
    /// </summary>
    public delegate void DelegateSayFromServer(string s);
}
