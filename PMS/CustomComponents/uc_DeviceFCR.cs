using System.Windows.Forms;

namespace PMS.CustomComponents
{
    /// <summary>
    /// Base of the online views of an FCR controller (FCR.uc_onlineFCR12T).
    /// </summary>
    public class uc_DeviceFCR : UserControl
    {
    }
}
