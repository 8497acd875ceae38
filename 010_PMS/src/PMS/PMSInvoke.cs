using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Changes to controls that may come from a worker thread; each one runs on the control's own
    /// thread.
    /// </summary>
    public static class PMSInvoke
    {
        public static void InvokeSetWaitCursor(Control control, Cursor cursor)
        {
            if (control.InvokeRequired)
                control.Invoke(new MethodInvoker(() => control.Cursor = cursor));
            else
                control.Cursor = cursor;
        }
    }
}
