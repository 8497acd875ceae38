/*
 * Handler signature with no sender parameter, only the arguments naming the device whose data is
 * reloaded.
 */
namespace cs_torviTo
{
    public delegate void RefreshResultsEventHandler(RefreshResultsEventArgs e);
}
