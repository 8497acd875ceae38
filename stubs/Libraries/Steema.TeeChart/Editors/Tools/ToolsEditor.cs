// Replacement of the TeeChart library's tools editor (no package registry serves it). It is reached
// only from a hidden button, so it shows a plain empty dialog titled with the tool's kind.
using System.Windows.Forms;

namespace Steema.TeeChart.Editors.Tools
{
    public static class ToolsEditor
    {
        public static void ShowEditor(global::Steema.TeeChart.Tools.Tool tool)
        {
            using (var form = new Form { Text = tool.GetType().Name, StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog();
        }
    }
}
