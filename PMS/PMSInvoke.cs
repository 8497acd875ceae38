using System.Drawing;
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

        /// <summary>
        /// Text and colour of the status strip's item of this name.
        /// </summary>
        public static void InvokeSetStatusLabel(StatusStrip statusStrip, string itemName, string text, Color color)
        {
            if (statusStrip.InvokeRequired)
            {
                statusStrip.Invoke(new MethodInvoker(() => InvokeSetStatusLabel(statusStrip, itemName, text, color)));
                return;
            }
            ToolStripItem item = statusStrip.Items[itemName];
            item.Text = text;
            item.ForeColor = color;
        }
    }
}
