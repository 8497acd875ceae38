
namespace PMS
{
    /// <summary>
    /// How one online value page shows its values; it goes with a page's display-type change to
    /// the listeners (PLA404.OnDisplayTypeChangeHandler, PLA44.OnDisplayTypeChangeHandler).
    /// </summary>
    public class OnlineDisplayTypeSettings
    {
    }
}
