using System.Windows.Forms;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Chooses the file format of a table export: CSV text or an Excel workbook.
    /// </summary>
    public partial class ExportGridChooseFileFormat : Form
    {
        public enum FileFormat
        {
            Csv,
            Xlsx
        }

        public ExportGridChooseFileFormat()
        {
            InitializeComponent();
        }

        public FileFormat SelectedFileFormat
        {
            get { return radioButtonXlsx.Checked ? FileFormat.Xlsx : FileFormat.Csv; }
        }
    }
}
