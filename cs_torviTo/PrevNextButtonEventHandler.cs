/*
 * Handler signature for the previous/next period button events.
 */
namespace cs_torviTo
{
    public delegate void PrevNextButtonEventHandler(PrevNextButtonEventArgs e);
}
