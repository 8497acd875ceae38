/*
 * Handler signature with no sender parameter, only the arguments naming the device whose events
 * are shown.
 */
namespace cs_torviTo
{
    public delegate void ShowEventsEventHandler(ShowEventsEventArgs e);
}
