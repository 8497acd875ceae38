namespace PMS
{
    /// <summary>
    /// The product an update check asks about.
    /// </summary>
    public enum VersionFor
    {
        PMS,
        PLA34,
        PLA44,
        PLA404
    }
}
