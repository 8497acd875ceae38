/*
 * Dialog for picking the column separator of a CSV export. I18N fills the captions from a
 * ResourceManager. After the dialog closes, the caller reads SelectedDelimiter, which turns the
 * checked radio button into a character.
 */
using System.Resources;
using System.Windows.Forms;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Chooses the character that separates the columns of a CSV export.
    /// </summary>
    public partial class ExportTableData : Form
    {
        public ExportTableData()
        {
            InitializeComponent();
        }

        public void I18N(ResourceManager res)
        {
            Text = res.GetString("EXPORT_BUTTON");
            groupBoxDelimiter.Text = res.GetString("ExportDelimiter");
            radioButtonSemicolon.Text = res.GetString("ExportDelimiterSemicolon") + " (;)";
            radioButtonComma.Text = res.GetString("ExportDelimiterComma") + " (,)";
            radioButtonTab.Text = res.GetString("ExportDelimiterTab");
            buttonOk.Text = res.GetString("BUTTONOK");
            buttonCancel.Text = res.GetString("BUTTONCANCEL");
        }

        /// <summary>
        /// Comma and tab are returned only when their radio button is checked. Any other state,
        /// including no button checked, yields a semicolon, so the semicolon is the fallback.
        /// </summary>
        public char SelectedDelimiter
        {
            get
            {
                if (radioButtonComma.Checked)
                    return ',';
                if (radioButtonTab.Checked)
                    return '\t';
                return ';';
            }
        }
    }
}
