/*
 * Exports tabular data to a CSV or XLSX file chosen by the user, either from a DataGridView or
 * from the tables a Charts.FrmTable prepares for export. Each public ExportGrid call asks for the
 * format, then for the delimiter (CSV only) and the target file. It then starts one of two shared
 * BackgroundWorkers with an argument object. The worker writes the file and sends progress codes
 * through ReportProgress: -1 opens the progress form, -2, -3 and -4 set status texts, and any
 * other value is a row counter. The completion handlers then put the final message on that same
 * form. All state lives in static fields that the UI thread sets before the worker starts and the
 * worker reads: the save dialog, the progress form, the resource manager and the optional
 * highlight table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Static export entry point; because its state is static, only one export per format can run
    /// at a time on the shared workers.
    /// </summary>
    public static class ExportGridToCsv
    {
        /// <summary>
        /// Created lazily on the first ExportGrid call and reused afterwards, so the event handlers
        /// are attached exactly once.
        /// </summary>
        static BackgroundWorker _bgwCsv;
        static BackgroundWorker _bgwXlsx;

        /// <summary>
        /// Progress form for the current export; created anew per export and driven from both the
        /// ProgressChanged and RunWorkerCompleted handlers.
        /// </summary>
        static ExportGridProgress _egp;
        /// <summary>
        /// Save dialog of the current export; the worker methods read its FileName after the dialog
        /// has closed.
        /// </summary>
        static SaveFileDialog _dlg;

        /// <summary>
        /// Resource manager of the last caller, used for every user-visible text, including those
        /// shown from the worker handlers.
        /// </summary>
        static System.Resources.ResourceManager _res;
        /// <summary>
        /// Optional table whose rows parallel the grid rows, used only to highlight rows in the
        /// grid XLSX export.
        /// </summary>
        static DataTable _table;

        /// <summary>
        /// Grid export: asks for a format and, for CSV, a delimiter, lets the user pick a file, and
        /// then starts the matching worker with a BgwArgument; returns without exporting if either
        /// format or file dialog is cancelled.
        /// </summary>
        public static void ExportGrid(DataGridView dgv, string text, System.Resources.ResourceManager res)
        {
            _res = res;

            if (_bgwCsv == null)
            {
                _bgwCsv = new BackgroundWorker();
                _bgwCsv.WorkerReportsProgress = true;
                _bgwCsv.WorkerSupportsCancellation = true;
                _bgwCsv.DoWork += new DoWorkEventHandler(_bgwCsv_DoWork);
                _bgwCsv.ProgressChanged += new ProgressChangedEventHandler(_bgwCsv_ProgressChanged);
                _bgwCsv.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgwCsv_RunWorkerCompleted);
            }

            if (_bgwXlsx == null)
            {
                _bgwXlsx = new BackgroundWorker();
                _bgwXlsx.WorkerReportsProgress = true;
                _bgwXlsx.WorkerSupportsCancellation = true;
                _bgwXlsx.DoWork += new DoWorkEventHandler(_bgwXlsx_DoWork);
                _bgwXlsx.ProgressChanged += new ProgressChangedEventHandler(_bgwXlsx_ProgressChanged);
                _bgwXlsx.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgwXlsx_RunWorkerCompleted);

            }

            // Cancelling the format dialog ends the export here.
            ExportGridChooseFileFormat.FileFormat ff;

            ExportGridChooseFileFormat ic = new ExportGridChooseFileFormat();
            ic.Text = _res.GetString("ExportGridChooseFileFormat");
            if (ic.ShowDialog() == DialogResult.OK)
            {
                ff = ic.SelectedFileFormat;
            }
            else
            {
                return;
            }

            switch (ff)
            {
                case ExportGridChooseFileFormat.FileFormat.Csv:

                    // Semicolon is kept when the delimiter dialog is cancelled, so cancelling it
                    // does not stop the CSV export.
                    char sep = ';';
                        ExportTableData exDat = new ExportTableData();
                        exDat.I18N(_res);
                        if (exDat.ShowDialog() == DialogResult.OK)
                            sep = exDat.SelectedDelimiter;

                        _dlg = new SaveFileDialog();
                        _dlg.Filter = "CSV file (*.csv)|*.csv";
                        _dlg.RestoreDirectory = true;
                        // Suggested name is the caller's text, an underscore and a
                        // day-month-two-digit-year stamp; the dialog filter supplies the
                        // extension.
                        _dlg.FileName = text + "_" + DateTime.Now.ToString("ddMMyy");
                        if (_dlg.ShowDialog() == DialogResult.OK)
                        {
                            _egp = new ExportGridProgress();
                            // The progress total is the grid row count, which the CSV counter
                            // reports against.
                            _egp.Total = dgv.Rows.Count;
                            _egp.Text = _res.GetString("EXPORT_BUTTON");
                            // Culture is passed by name so the worker can build the same culture;
                            // RunWorkerAsync throws if this worker is still busy with an earlier
                            // export.
                            _bgwCsv.RunWorkerAsync(new BgwArgument(dgv, text, CultureInfo.CurrentCulture.Name, sep));
                        }

                    break;
                case ExportGridChooseFileFormat.FileFormat.Xlsx:

                    // Grid rows are checked against the limit before any dialog, so an oversized
                    // grid is refused at once with the limit appended to the message.
                    if (dgv.Rows.Count > 1048576)
                    {
                        MessageBox.Show(res.GetString("TooManyRowsToExport") + " " + 1048576);
                    }
                    else
                    {
                        _dlg = new SaveFileDialog();
                        _dlg.Filter = "XLSX file (*.xlsx)|*.xlsx";
                        _dlg.RestoreDirectory = true;
                        _dlg.FileName = text + "_" + DateTime.Now.ToString("ddMMyy");
                        if (_dlg.ShowDialog() == DialogResult.OK)
                        {
                            _egp = new ExportGridProgress();
                            _egp.Total = dgv.Rows.Count;
                            _egp.Text = _res.GetString("EXPORT_BUTTON");
                            _bgwXlsx.RunWorkerAsync(new BgwArgument(dgv, text, CultureInfo.CurrentCulture.Name));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The table is kept for row highlighting in the XLSX export until its worker completes,
        /// so later calls of the other overloads do not use it.
        /// </summary>
        public static void ExportGrid(DataGridView dgv, string text, System.Resources.ResourceManager res, DataTable table)
        {
            _table = table;

            ExportGrid(dgv, text, res);
            if (!_bgwXlsx.IsBusy)
                _table = null;
        }

        /// <summary>
        /// Table export: same dialog sequence as the grid overload, but it passes a BgwArgument2 so
        /// the workers pull data from linkToTable.PrepareTableForExport. The caller's count is only
        /// the initial progress total; the workers reset it per prepared table.
        /// </summary>
        public static void ExportGrid(Charts.FrmTable linkToTable, string text, System.Resources.ResourceManager res, int count)
        {
            _res = res;

            if (_bgwCsv == null)
            {
                _bgwCsv = new BackgroundWorker();
                _bgwCsv.WorkerReportsProgress = true;
                _bgwCsv.WorkerSupportsCancellation = true;
                _bgwCsv.DoWork += new DoWorkEventHandler(_bgwCsv_DoWork);
                _bgwCsv.ProgressChanged += new ProgressChangedEventHandler(_bgwCsv_ProgressChanged);
                _bgwCsv.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgwCsv_RunWorkerCompleted);
            }
            if (_bgwXlsx == null)
            {
                _bgwXlsx = new BackgroundWorker();
                _bgwXlsx.WorkerReportsProgress = true;
                _bgwXlsx.WorkerSupportsCancellation = true;
                _bgwXlsx.DoWork += new DoWorkEventHandler(_bgwXlsx_DoWork);
                _bgwXlsx.ProgressChanged += new ProgressChangedEventHandler(_bgwXlsx_ProgressChanged);
                _bgwXlsx.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgwXlsx_RunWorkerCompleted);
            }

            ExportGridChooseFileFormat.FileFormat ff;

            ExportGridChooseFileFormat ic = new ExportGridChooseFileFormat();
            ic.Text = _res.GetString("ExportGridChooseFileFormat");
            if (ic.ShowDialog() == DialogResult.OK)
            {
                ff = ic.SelectedFileFormat;
            }
            else
            {
                return;
            }

            switch (ff)
            {
                case ExportGridChooseFileFormat.FileFormat.Csv:
                    char sep = ';';
                    ExportTableData exDat = new ExportTableData();
                    exDat.I18N(_res);
                    if (exDat.ShowDialog() == DialogResult.OK)
                        sep = exDat.SelectedDelimiter;

                    _dlg = new SaveFileDialog();
                    _dlg.Filter = "CSV file (*.csv)|*.csv";
                    _dlg.RestoreDirectory = true;
                    _dlg.FileName = text + "_" + DateTime.Now.ToString("ddMMyy");
                    if (_dlg.ShowDialog() == DialogResult.OK)
                    {
                        _egp = new ExportGridProgress();
                        _egp.Total = count;
                        _egp.Text = _res.GetString("EXPORT_BUTTON");
                        _bgwCsv.RunWorkerAsync(new BgwArgument2(linkToTable, text, CultureInfo.CurrentCulture.Name, sep));
                    }

                    break;
                // No row-limit check here; the tables do not exist yet, so CreateXlsxFile checks
                // each prepared table inside the worker and cancels if one is too large.
                case ExportGridChooseFileFormat.FileFormat.Xlsx:
                    _dlg = new SaveFileDialog();
                    _dlg.Filter = "XLSX file (*.xlsx)|*.xlsx";
                    _dlg.RestoreDirectory = true;
                    _dlg.FileName = text + "_" + DateTime.Now.ToString("ddMMyy");
                    if (_dlg.ShowDialog() == DialogResult.OK)
                    {
                        _egp = new ExportGridProgress();
                        _egp.Total = count;
                        _egp.Text = _res.GetString("EXPORT_BUTTON");
                        _bgwXlsx.RunWorkerAsync(new BgwArgument2(linkToTable, text, CultureInfo.CurrentCulture.Name));
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the CSV worker ends and turns the form into a finished state
        /// with either the exception message or the success text.
        /// </summary>
        private static void _bgwCsv_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _egp.SetFinish(_res.GetString("ERROR_OCCURRED") + ": " + e.Error.Message);
                return;
            }
            _egp.SetFinish(_res.GetString("ExportGridFileCreated"));
        }

        /// <summary>
        /// Translates the negative progress codes. ShowDialog for -1 shows the form modally from
        /// this handler while the worker keeps running; -3 marks data preparation and -2 the file
        /// being finished.
        /// </summary>
        private static void _bgwCsv_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == -1)
                _egp.ShowDialog();
            else if (e.ProgressPercentage == -2)
                _egp.SetFinishing(_res.GetString("ExportGridFinishingFile"));
            else if (e.ProgressPercentage == -3)
                _egp.SetFinishing(_res.GetString("ExportPreparingData"));
            else
                _egp.SetCounter(e.ProgressPercentage);
        }

        /// <summary>
        /// Chooses the CSV writer by argument type: a BgwArgument2 means table export, anything
        /// else is cast to BgwArgument.
        /// </summary>
        private static void _bgwCsv_DoWork(object sender, DoWorkEventArgs e)
        {
            if(e.Argument is BgwArgument2)
            {
                                BgwArgument2 arg2 = (BgwArgument2)e.Argument;
                CreateCsvFile(arg2.LinkToTable, arg2.Text, arg2.Culture, arg2.Delimiter);    
            }
            else
            {
                BgwArgument arg = (BgwArgument)e.Argument;
                CreateCsvFile(arg.Dgv, arg.Text, arg.Delimiter);
            }
        }

        /// <summary>
        /// Clears the highlight table first so it never outlives this export. A cancelled run means
        /// CreateXlsxFile found a table over the row limit, so the form is hidden, the limit
        /// message shown, and the form closed instead of finished.
        /// </summary>
        private static void _bgwXlsx_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _table = null;
            if (e.Cancelled)
            {
                _egp.Hide();
                MessageBox.Show(_res.GetString("TooManyRowsToExport") + " " + 1048576);
                _egp.Close();
            }
            else if (e.Error != null)
            {
                _egp.SetFinish(_res.GetString("ERROR_OCCURRED") + ": " + e.Error.Message);
            }
            else
            {
                _egp.SetFinish(_res.GetString("ExportGridFileCreated"));
            }
        }

        /// <summary>
        /// Same codes as the CSV handler plus -4, which the table XLSX writer sends before
        /// auto-sizing the columns of each sheet.
        /// </summary>
        private static void _bgwXlsx_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == -1)
                _egp.ShowDialog();
            else if (e.ProgressPercentage == -2)
                _egp.SetFinishing(_res.GetString("ExportGridFinishingFile"));
            else if (e.ProgressPercentage == -3)
                _egp.SetFinishing(_res.GetString("ExportPreparingData"));
            else if (e.ProgressPercentage == -4)
                _egp.SetFinishing(_res.GetString("ExportResizingColumns"));
            else
                _egp.SetCounter(e.ProgressPercentage);
        }

        /// <summary>
        /// Only the table writer can cancel. Its true result, meaning a table was too large,
        /// becomes e.Cancel, which the completion handler reads as e.Cancelled.
        /// </summary>
        private static void _bgwXlsx_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is BgwArgument2)
            {
                BgwArgument2 arg2 = (BgwArgument2)e.Argument;
                bool cancel = CreateXlsxFile(arg2.LinkToTable, arg2.Text, arg2.Culture);
                if (cancel)
                    e.Cancel = true;
            }
            else
            {
                BgwArgument arg = (BgwArgument)e.Argument;
                CreateXlsxFile(arg.Dgv, arg.Text, arg.Culture);
            }
        }
        
        /// <summary>
        /// Writes the grid to the chosen file, one line per grid row, leaving out hidden columns
        /// and those IsColumnToPrint rejects. Cells keep the worker thread's culture, because no
        /// culture is set here.
        /// </summary>
        private static void CreateCsvFile(DataGridView dgv, string text, char delimiter)
        {
            _bgwCsv.ReportProgress(-1);

            StreamWriter sw = new StreamWriter(_dlg.FileName, false);
            string header = "";
            // Indexes of skipped columns. The row loop checks this list so that header fields and
            // data fields stay aligned.
            List<int> remove = new List<int>();
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                if (IsColumnToPrint(dgv.Columns[i].Name) && dgv.Columns[i].Visible)
                {
                    header = header + dgv.Columns[i].HeaderText + delimiter.ToString();
                }
                else
                {
                    remove.Add(i);
                }
            }
            // Every header field was followed by a delimiter, so removing the last character drops
            // only the trailing one; for example "A;B;" becomes "A;B".
            sw.WriteLine(header.Remove(header.Length - 1));   //adding headers, removed trailing delimiter

            for(int i=0; i<dgv.Rows.Count; i++)
            {
                // Counter goes to the form every ten rows, at rows 0, 10, 20 and so on.
                if (i % 10 == 0)
                    _bgwCsv.ReportProgress(i);
                string row = "";
                bool firstCell = true;
                for(int j=0; j<dgv.Rows[i].Cells.Count; j++)
                {
                    if (remove.Contains(j))
                        continue;

                    // The first kept cell starts the line without a delimiter; Convert.ToString
                    // turns a null value into an empty string.
                    if(firstCell)
                    {
                        row = Convert.ToString(dgv.Rows[i].Cells[j].Value);
                        firstCell = false;
                        continue;
                    }

                    // A null value makes ToString throw, and the catch writes an empty field, so a
                    // line always keeps one field per kept column.
                    try
                    {
                        row = row + delimiter.ToString() + dgv.Rows[i].Cells[j].Value.ToString();
                    }
                    catch
                    {
                        row = row + delimiter.ToString();
                    }
                }
                sw.WriteLine(row);
            }

            _bgwCsv.ReportProgress(-2);
            sw.Close();
        }

        /// <summary>
        /// Writes each table from linkToTable.PrepareTableForExport as delimited text. The worker
        /// thread takes the caller's culture so number and date text matches the UI, and each table
        /// is sorted ascending on its first column first.
        /// </summary>
        private static void CreateCsvFile(Charts.FrmTable linkToTable, string text, string culture, char delimiter)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(culture);

            _bgwCsv.ReportProgress(-1);

            _bgwCsv.ReportProgress(-3);

            List<DataTable> resultTables = linkToTable.PrepareTableForExport();
            // With more than one table, each goes to its own file named after the table, and the
            // chosen file name serves only as a pattern.
            bool multiTab = resultTables.Count > 1;

            for (int i = 0; i < resultTables.Count; i++)
            {
                DataTable table = resultTables[i];

                // ToTable copies the sorted view into a new table, so the rows are written in
                // sorted order and the prepared table itself is not reordered.
                table.DefaultView.Sort = table.Columns[0].ColumnName + " asc";
                table = table.DefaultView.ToTable();

                // Total is reset for each table, so the counter shows progress within the current
                // table only.
                _egp.Total = table.Rows.Count;

                var sb = new System.Text.StringBuilder();

                for (int j = 0; j < table.Columns.Count; j++)
                {
                    // Header fields are the columns' string form, joined by the delimiter with
                    // none after the last.
                    sb.Append(table.Columns[j]);
                    if (j < table.Columns.Count - 1)
                        sb.Append(delimiter);
                }
                sb.AppendLine();

                int k = 0;
                foreach (DataRow row in table.Rows)
                {
                    k++;
                    // k counts from 1, so reports come at rows 1000, 2000 and so on, and a table
                    // under 1000 rows sends no counter.
                    if (k % 1000 == 0)
                    {
                        _bgwCsv.ReportProgress(k);
                    }

                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        sb.Append(row[j].ToString());
                        if (j < table.Columns.Count - 1)
                            sb.Append(delimiter);
                    }
                    sb.AppendLine();
                }
                _bgwCsv.ReportProgress(-2);
                if (multiTab)
                {
                    // Inserts the table name before the extension in the same folder, e.g.
                    // "export.csv" with tables "A" and "B" gives "export_A.csv" and
                    // "export_B.csv".
                    string newFileName = Path.GetFileNameWithoutExtension(_dlg.FileName) + "_" + table.TableName +
                                         Path.GetExtension(_dlg.FileName);
                    File.WriteAllText(Path.Combine(Path.GetDirectoryName(_dlg.FileName), newFileName), sb.ToString());
                }
                else
                {
                    // A single table is written to exactly the chosen file.
                    File.WriteAllText(_dlg.FileName, sb.ToString());
                }
            }
        }
        
        /// <summary>
        /// Builds a one-sheet workbook from the grid: kept columns are packed to the left, dates
        /// get a fixed format, numeric text becomes float cells, and rows may be highlighted from
        /// _table. The thread culture is set first so float.TryParse reads numbers the way the grid
        /// shows them.
        /// </summary>
        private static void CreateXlsxFile(DataGridView dgv, string text, string culture)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(culture);

            _bgwXlsx.ReportProgress(-1);
            FileInfo fi = new FileInfo(_dlg.FileName);
            // An existing file is deleted so the package starts from an empty workbook instead of
            // opening the old one.
            if (fi.Exists)
            {
                fi.Delete();
                fi = new FileInfo(_dlg.FileName);
            }

            ExcelPackage excelPackage = new ExcelPackage(fi);
            excelPackage.Workbook.Properties.Author = "PMS Data evaluation";
            excelPackage.Workbook.Properties.Created = DateTime.Now;
            excelPackage.Workbook.Properties.SetCustomPropertyValue("JALVIRIA", @"Export from Data evaluation");

            ExcelWorksheet ws = excelPackage.Workbook.Worksheets.Add(@"Data");

            List<int> remove = new List<int>();
            // Counts exported columns, so after the header loop it holds the number of sheet
            // columns in use.
            int addCol = 0;
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                if (IsColumnToPrint(dgv.Columns[i].Name) && dgv.Columns[i].Visible)
                {
                    ws.Cells[1, addCol + 1].Value = dgv.Columns[i].HeaderText;
                    addCol++;
                }
                else
                {
                    remove.Add(i);
                }
            }

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (i%10 == 0)
                    _bgwXlsx.ReportProgress(i);
                // Row i of _table is read for grid row i, so the table must hold at least as many
                // rows as the grid, in the same order.
                if (_table != null && _table.Columns.Contains("FLAG"))
                {
                    int flag = (int) _table.Rows[i]["FLAG"];
                    // A FLAG of -1 is never highlighted; other values are highlighted when any of
                    // the three Common checks is set.
                    if (flag != -1 && (Common.IsSwellSet(flag) || Common.IsDipSet(flag) || Common.IsIntSet(flag)))
                        using (var cells = ws.Cells[i + 2, 1, i + 2, addCol + 1])
                        {
                            cells.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            cells.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(255, 204, 203));
                        }
                }
                else if (_table != null && _table.Columns.Contains("WRONG_BIT"))
                {
                    short wb = (short) _table.Rows[i]["WRONG_BIT"];
                    if (wb != 0)
                        using (var cells = ws.Cells[i + 2, 1, i + 2, addCol + 1])
                        {
                            cells.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            cells.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(255, 204, 203));
                        }
                }

                // addCol is reused as the write position for data cells and restarts at 0 for each
                // row.
                addCol = 0;
                for (int j = 0; j < dgv.Rows[i].Cells.Count; j++)
                {
                    if (remove.Contains(j))
                        continue;

                    if (dgv.Rows[i].Cells[j].Value is DateTime)
                    {
                        var dt = (DateTime) dgv.Rows[i].Cells[j].Value;
                        ws.Cells[i + 2, addCol + 1].Value = dt;
                        // A DateTime value is stored as a date, so the format string controls how
                        // the sheet displays it.
                        ws.Cells[i + 2, addCol + 1].Style.Numberformat.Format = @"dd.mm.yyyy hh:mm:ss.000";
                    }
                    else
                    {
                        float val;
                        // Text that parses as float in the thread culture becomes a numeric cell;
                        // everything else, including empty values, is written as text.
                        if (float.TryParse(Convert.ToString(dgv.Rows[i].Cells[j].Value), out val))
                        {
                            ws.Cells[i + 2, addCol + 1].Value = val;
                        }
                        else
                        {
                            ws.Cells[i + 2, addCol + 1].Value = Convert.ToString(dgv.Rows[i].Cells[j].Value);
                        }
                    }
                    addCol++;
                }
            }
            _bgwXlsx.ReportProgress(-2);
            // AutoFitColumns(0) sizes every column to its content with no minimum width.
            ws.Cells.AutoFitColumns(0);

            // A save failure is shown here and swallowed, so the completion handler still reports
            // the file as created.
            try
            {
                excelPackage.Save();
            }
            catch(Exception ex)
            {
                MessageBox.Show(@"Error occurred: " + ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one sheet per prepared table and returns true, with no file touched, when any
        /// table exceeds the row limit. Returns false otherwise, including after a failed save,
        /// which is only shown in a message box.
        /// </summary>
        private static bool CreateXlsxFile(Charts.FrmTable linkToTable, string text, string culture)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(culture);

            _bgwXlsx.ReportProgress(-1);

            _bgwXlsx.ReportProgress(-3);


            List<DataTable> resultTables = linkToTable.PrepareTableForExport();

            // All tables are checked before the existing file is deleted, so a refused export
            // leaves that file unchanged.
            for (int index = 0; index < resultTables.Count; index++)
            {
                if (resultTables[index].Rows.Count > 1048576)
                {
                    return true;
                }
            }

            FileInfo fi = new FileInfo(_dlg.FileName);
            if (fi.Exists)
            {
                fi.Delete();
                fi = new FileInfo(_dlg.FileName);
            }

            ExcelPackage excelPackage = new ExcelPackage(fi);
            excelPackage.Workbook.Properties.Author = @"PMS Data evaluation";
            excelPackage.Workbook.Properties.Created = DateTime.Now;
            excelPackage.Workbook.Properties.SetCustomPropertyValue(@"JALVIRIA", @"Export from Data evaluation");


            for (int ind = 0; ind < resultTables.Count; ind++)
            {
                DataTable table = resultTables[ind];

                table.DefaultView.Sort = table.Columns[0].ColumnName + " asc";
                table = table.DefaultView.ToTable();

                _egp.Total = table.Rows.Count;


                // Sheet names combine the SAVE_INTERVAL text with the table name.
                ExcelWorksheet ws = excelPackage.Workbook.Worksheets.Add(_res.GetString("SAVE_INTERVAL") + @" " + table.TableName);

                // The second column is left out of every sheet, and col packs the rest, e.g.
                // columns X, Y, Z become sheet columns X and Z at positions 1 and 2.
                int col = -1;
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    if (j == 1)
                        continue;

                    col++;
                    ws.Cells[1, col + 1].Value = table.Columns[j].ToString();

                }

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Reports at row 0 and every 1000 rows after, against the per-table total set
                    // above.
                    if (i % 1000 == 0)
                    {
                        _bgwXlsx.ReportProgress(i);
                    }
                    // Each table must contain a boolean HasError column. The fill covers sheet
                    // columns 1 to Columns.Count-1, which is the number of columns written once
                    // the second is skipped.
                    if ((bool) table.Rows[i]["HasError"])
                    {
                        using (var cells = ws.Cells[i + 2, 1, i + 2, table.Columns.Count - 1])
                        {
                            cells.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            cells.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(255, 204, 203));
                        }
                    }

                    col = -1;
                    for (int j = 0; j < table.Columns.Count; j++)
                    {
                        if (j == 1)
                            continue;
                        col++;

                        if (table.Rows[i][j] is DateTime)
                        {
                            var dt = (DateTime) table.Rows[i][j];
                            ws.Cells[i + 2, col + 1].Value = dt;
                            ws.Cells[i + 2, col + 1].Style.Numberformat.Format = @"dd.mm.yyyy hh:mm:ss.000";
                        }
                        else
                        {
                            float val;
                            // Same conversion rule as the grid export: float when the text parses
                            // in the thread culture, otherwise text.
                            if (float.TryParse(table.Rows[i][j].ToString(), out val))
                            {
                                ws.Cells[i + 2, col + 1].Value = val;
                            }
                            else
                            {
                                ws.Cells[i + 2, col + 1].Value = table.Rows[i][j].ToString();
                            }

                        }
                    }
                }
                // -4 is sent once per sheet, just before its columns are auto-sized.
                _bgwXlsx.ReportProgress(-4);
                ws.Cells.AutoFitColumns(0);
            }
            // -2 is sent once, before the single save of the whole workbook.
            _bgwXlsx.ReportProgress(-2);
            try
            {
                excelPackage.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Error occurred: " + ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Columns with any of these twelve names are never exported, whether or not they are
        /// visible.
        /// </summary>
        private static bool IsColumnToPrint(string name)
        {
            return name != "ID" && name != "FLAG" && name != "RECORD_TYPE" && name != "SCOPE_START" &&
                   name != "SCOPE_STOP" && name != "OFFSET" && name != "NUMBYTES" && name != "ID_FILEDATA" &&
                   name != "RECORD_MASK" && name != "CHECK_NUM" && name != "PROFILE" && name != "RATIO";
        }

        /// <summary>
        /// Carries the grid, caption, culture name and delimiter from the UI thread into the
        /// worker's DoWork; the XLSX path ignores the delimiter.
        /// </summary>
        private class BgwArgument
        {
            public DataGridView Dgv;
            public string Text;
            public string Culture;
            public char Delimiter;

            public BgwArgument(DataGridView dgv, string text, string culture, char delimiter = ';')
            {
                Dgv = dgv;
                Text = text;
                Culture = culture;
                Delimiter = delimiter;
            }
        }

        /// <summary>
        /// Same role as BgwArgument but for table export; its type is what both DoWork handlers
        /// test to pick the table writer.
        /// </summary>
        private class BgwArgument2
        {
            public Charts.FrmTable LinkToTable;
            public string Text;
            public string Culture;
            public char Delimiter;

            /// <summary>
            /// The semicolon default is what the XLSX calls rely on, since they pass no delimiter.
            /// </summary>
            public BgwArgument2(Charts.FrmTable linkToTable, string text, string culture, char delimiter = ';')
            {
                LinkToTable = linkToTable;
                Text = text;
                Culture = culture;
                Delimiter = delimiter;
            }
        }
    }
}
