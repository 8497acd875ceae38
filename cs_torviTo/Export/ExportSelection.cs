using System;
using System.Resources;
using System.Windows.Forms;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Chooses what the device's data are exported to: one of the compliance reports (EN 50160,
    /// PGC by voltage level, PDC, each also short) or a PQDIF file.
    /// </summary>
    public partial class ExportSelection : Form
    {
        public enum ExportTypes
        {
            En50160,
            PGC69kV,
            PGC115_230kV,
            PGC500kV,
            PDC,
            PGC69kV_short,
            PGC115_230kV_short,
            PGC500kV_short,
            PDC_short,
            Pqdif
        }

        public ExportSelection(ResourceManager res)
        {
            InitializeComponent();
            Text = res.GetString("EXPORT_BUTTON");
            buttonOk.Text = res.GetString("BUTTONOK");
            buttonCancel.Text = res.GetString("BUTTONCANCEL");
            foreach (ExportTypes type in Enum.GetValues(typeof(ExportTypes)))
                listBoxExportTypes.Items.Add(res.GetString("EXPORTTYPE_" + type));
            listBoxExportTypes.SelectedIndex = 0;
        }

        public ExportTypes SelectedExportType
        {
            get { return (ExportTypes)listBoxExportTypes.SelectedIndex; }
        }

        private void ListBoxExportTypesDoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
