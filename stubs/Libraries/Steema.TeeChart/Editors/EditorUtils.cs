// Replacement of the TeeChart library's editor helpers (no package registry serves it): shows an
// editor dialog. It is reached only from a button not placed on the form.
using System.Windows.Forms;

namespace Steema.TeeChart.Editors
{
    public static class EditorUtils
    {
        public static void ShowFormModal(Form form)
        {
            form.ShowDialog();
        }
    }
}
