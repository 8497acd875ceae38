/*
 * Shows a compliance report for one data set and time range, and saves it as a PDF. The
 * constructor fills the labels from the resources and seeds the nominal voltage from the data. It
 * then judges the criteria into a grid and, unless the report type is short, lists the events.
 * Every change of the nominal judges the criteria again. Saving writes the labels and the visible
 * grid columns to landscape PDF pages, starting a new page as the text nears the bottom.
 */
using System;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace cs_torviTo
{
    /// <summary>
    /// A compliance report (DataForReporter): the device, the standard and the range, the nominal
    /// voltage the voltage limits follow (judged again when it changes), the judged criteria and,
    /// but for the short reports, the events; saved as a PDF file.
    /// </summary>
    public partial class FrmReport : Form
    {
        private readonly DataSet _ds;
        private readonly ResourceManager _res;
        private readonly ChartTypes _chartType;

        public FrmReport(DataSet ds, string title, ResourceManager res, DateTime from, DateTime to, ChartTypes chartType)
        {
            InitializeComponent();
            _ds = ds;
            _res = res;
            _chartType = chartType;

            Text = res.GetString("MENUITEMREPORT") + " " + res.GetString("EXPORTTYPE_" + chartType);
            labelTitle.Text = title;
            labelReport.Text = res.GetString("EXPORTTYPE_" + chartType) + ", " + res.GetString("INTERVALFROM") + " " + from + " " + res.GetString("INTERVALTO") + " " + to;
            labelNominal.Text = res.GetString("REPORT_NOMINAL");
            buttonSavePdf.Text = res.GetString("REPORT_SAVE_PDF");

            // The nominal is set first because Evaluate reads it from this control.
            numericUpDownNominal.Value = (decimal)DataForReporter.DefaultNominal(ds, chartType);
            Evaluate();
            dataGridViewEvents.Visible = !DataForReporter.IsShort(chartType);
            if (!DataForReporter.IsShort(chartType))
            {
                dataGridViewEvents.DataSource = DataForReporter.EventList(ds, res);
                SetHeaders(dataGridViewEvents, "REPORT_EVENT", "RECORD_DATETIME", "Duration", "REPORT_PHASE", "MIN", "MAX");
            }
        }

        private void Evaluate()
        {
            dataGridViewCriteria.DataSource = DataForReporter.Evaluate(_ds, _chartType, (double)numericUpDownNominal.Value, _res);
            // Evaluate rebinds the grid on every call, so the headers are set again each time.
            SetHeaders(dataGridViewCriteria, "REPORT_CRITERION", "REPORT_LIMIT", "REPORT_REQUIRED", "REPORT_WITHIN", "MIN", "MAX", "REPORT_VALUES", "REPORT_RESULT");
        }

        private void SetHeaders(DataGridView grid, params string[] keys)
        {
            // The loop stops at the shorter of keys and columns, so extra keys are ignored and
            // extra columns keep their own headers.
            for (int i = 0; i < keys.Length && i < grid.Columns.Count; i++)
                grid.Columns[i].HeaderText = _res.GetString(keys[i]);
        }

        private void NumericUpDownNominalValueChanged(object sender, EventArgs e)
        {
            Evaluate();
        }

        private void ButtonSavePdfClick(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog { DefaultExt = "pdf", Filter = "PDF (*.pdf)|*.pdf", FileName = labelTitle.Text, RestoreDirectory = true };
            // On cancel nothing is built or written.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            var document = new PdfDocument();
            var font = new XFont("Arial", 8);
            var bold = new XFont("Arial", 12, XFontStyle.Bold);
            XGraphics g = null;
            double y = 0, width = 0;
            // newPage, line and table share g, y and width through these captured variables; a new
            // page resets y to the 40-point top margin and sets width to the page width less 40
            // points on each side.
            Action newPage = () =>
            {
                var page = document.AddPage();
                page.Orientation = PdfSharpCore.PageOrientation.Landscape;
                g = XGraphics.FromPdfPage(page);
                width = page.Width - 80;
                y = 40;
            };
            Action<string, XFont> line = (text, lineFont) =>
            {
                // The first call creates the first page because g is still null; later calls start
                // a new page once y passes 50 points above the bottom.
                if (g == null || y > g.PageSize.Height - 50)
                    newPage();
                g.DrawString(text, lineFont, XBrushes.Black, 40, y);
                y += lineFont.Height + 4;
            };
            // A table: its first column takes a third of the width, the others share the rest.
            Action<DataGridView> table = grid =>
            {
                var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
                var rows = new[] { columns.Select(c => c.HeaderText).ToArray() }
                    .Concat(grid.Rows.Cast<DataGridViewRow>().Select(r => columns.Select(c => Convert.ToString(r.Cells[c.Index].FormattedValue)).ToArray()));
                foreach (string[] cells in rows)
                {
                    // An empty line is drawn only to run the page-break check, then y is stepped
                    // back so the row lands where that check left it.
                    line("", font);
                    y -= font.Height + 4;
                    for (int i = 0; i < cells.Length; i++)
                    {
                        // For example, with width 700 and 5 cells, cell 0 is at 40, cell 1 at
                        // about 273.3, and each further cell about 116.7 to the right; with a
                        // single column only i == 0 occurs, so the division never runs.
                        double x = 40 + (i == 0 ? 0 : width / 3 + (i - 1) * (width * 2 / 3) / (cells.Length - 1));
                        g.DrawString(cells[i], font, XBrushes.Black, x, y);
                    }
                    y += font.Height + 4;
                }
                // An extra gap separates one table from whatever follows.
                y += font.Height;
            };

            line(labelTitle.Text, bold);
            line(labelReport.Text, font);
            line(labelNominal.Text + " " + numericUpDownNominal.Value, font);
            y += font.Height;
            table(dataGridViewCriteria);
            // The events table is written under the same condition as in the constructor.
            if (!DataForReporter.IsShort(_chartType))
                table(dataGridViewEvents);
            document.Save(dlg.FileName);
        }
    }
}
