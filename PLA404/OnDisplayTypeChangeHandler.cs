
/*
 * Declares a callback signature taking a guid string, an ONLINE_PAGE value and
 * OnlineDisplayTypeSettings.
 */
namespace PLA404
{
    public delegate void OnDisplayTypeChangeHandler(string guid, PMS.PLA404Enum.ONLINE_PAGE page, PMS.OnlineDisplayTypeSettings onlineDisplayTypeSettings); 
}
