using System;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public static class PMSexceptions
    {
        public static void ShowMsgException(Exception ex)
        {
            MessageBox.Show(ex.Message, "PMS", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
