/*
 * Declares a callback signature taking a string guid, an ONLINE_PAGE value and
 * OnlineDisplayTypeSettings.
 */
using PMS;

namespace PLA44
{
    public delegate void OnDisplayTypeChangeHandler(string guid, PMS.PLA44Enum.ONLINE_PAGE page, OnlineDisplayTypeSettings onlineDisplayTypeSettings);
}
