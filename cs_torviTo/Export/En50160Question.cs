using System.Resources;
using System.Windows.Forms;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Asks before a compliance report is made from the range chosen in the date panel; Yes goes
    /// on.
    /// </summary>
    public partial class En50160Question : Form
    {
        public En50160Question(ResourceManager res, ExportSelection.ExportTypes exportType)
        {
            InitializeComponent();
            string report = res.GetString("EXPORTTYPE_" + exportType);
            Text = report;
            labelQuestion.Text = string.Format(res.GetString("EXPORT_REPORT_QUESTION"), report);
            buttonYes.Text = res.GetString("BUTTONYES");
            buttonNo.Text = res.GetString("BUTTONNO");
        }
    }
}
