/*
 * Delegate type for handlers that take one UpdateInfo and return nothing.
 */
namespace PMS
{
    public delegate void VersionArrivedHandler(UpdateInfo updateInfo);
}
