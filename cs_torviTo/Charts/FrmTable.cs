/*
 * Shows one device's loaded data in a read-only grid and prepares it for export. ShowChart picks
 * the table (CreatePueTable for a PUE comparison, otherwise CreateTable), keeps it in _table and
 * binds it to the grid. The grid's DataBindingComplete handler then hides internal columns and
 * sets header texts. It uses IsColumnShown and HeaderText, which PrepareTableForExport also uses,
 * so the grid and the export agree. _table is shared by the export, the export button and the
 * double-click handler, so ShowChart must run before any of them. The toolbar buttons only raise
 * events that carry IdentifyDevice; whoever listens does the paging, refreshing or showing of
 * events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PMS;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// The loaded data of a device as a table, the table of the value tab it was chosen on: the
    /// measured values, events, transients, energies (the amount of each interval), flags or
    /// ripple-control telegrams; for PUE the chosen value of each device side by side. A double
    /// click on an event, transient or telegram opens its waveform. Opened on the events or
    /// transients tab from measured values (from a graph), it reads the events or transients of the
    /// shown range from the databases.
    /// </summary>
    public partial class FrmTable : FrmParentChart
    {
        /// <summary>
        /// Raised by the &lt; and &gt; buttons with the direction and the device; ShowChart hides
        /// both buttons unless a period radio is selected.
        /// </summary>
        public event PrevNextButtonEventHandler ButtonClicked;
        public event RefreshResultsEventHandler RefreshClicked;
        public event ShowEventsEventHandler ShowEvents;

        /// <summary>
        /// The table bound to the grid, set only in ShowChart; until then it is null.
        /// </summary>
        private DataTable _table;

        /// <summary>
        /// InitializeComponent runs first because it creates the buttons; Res is stored next
        /// because every tooltip text is looked up through it.
        /// </summary>
        public FrmTable(ResourceManager res)
        {
            InitializeComponent();
            Res = res;
            toolStripButtonExport.ToolTipText = Res.GetString("EXPORT_BUTTON");
            toolStripButtonInfoTable.ToolTipText = Res.GetString("INFO_TABLE");
            toolStripButtonEvents.Text = Res.GetString("EVENTS");
            toolStripButtonRefresh.ToolTipText = Res.GetString("ButtonRefresh");
            toolStripButtonPrevious.ToolTipText = Res.GetString("PREVIOUS");
            toolStripButtonNext.ToolTipText = Res.GetString("NEXT");
        }

        protected override void ShowChart()
        {
            // isG2 is true exactly when DeviceTypeIsNotG2 returns false.
            bool isG2 = !Utilities.DeviceTypeIsNotG2(IdentifyDevice.DeviceType);
            bool isPue = IdentifyDevice.ChartType == ChartTypes.PueTable;
            _table = isPue ? CreatePueTable() : CreateTable(isG2);
            // Math.Min clamps the tab index to the last of the six texts, so tab 5 or any higher
            // tab gets the ripple-control text.
            Text = string.Format("{0} - {1}", IdentifyDevice, Res.GetString(TabTexts[Math.Min(TabControlValueTab, TabTexts.Length - 1)]));
            dgvTable.DataSource = _table;

            // Stepping to a previous or next range only applies to a selected period; with
            // SelectedRadio.None both buttons are hidden.
            bool period = IdentifyDevice.SelectedRadio != SelectedRadio.None;
            toolStripButtonPrevious.Visible = period;
            toolStripButtonNext.Visible = period;
            // The events button appears only for G2 measured values (tab 0) and never in the PUE
            // table.
            toolStripButtonEvents.Visible = isG2 && !isPue && TabControlValueTab == 0;
        }

        /// <summary>
        /// Resource keys indexed by TabControlValueTab: 0 measured values, 1 events, 2 transients,
        /// 3 energies, 4 flags, 5 ripple control.
        /// </summary>
        private static readonly string[] TabTexts = { "DATAMAIN", "EVENTS", "TRANSIENTS", "PLA44_ENERGIES", "FLAGS", "PLA44RIPPLE_CONTROL_LN" };

        /// <summary>
        /// The loaded table of the tab; G2 energies as the amount of each interval, and events or
        /// transients read for the range when the data loaded were the measured values.
        /// </summary>
        private DataTable CreateTable(bool isG2)
        {
            // Non-G2 devices have a single MeasuredData table, whatever tab is selected.
            DataSet data = IdentifyDevice.Dataset;
            if (!isG2)
            {
                return data.Tables["MeasuredData"];
            }

            // The suffix is TableName with the device-type name cut from the front and the Guid
            // from the end. With a 5-character type name and a 36-character Guid, a 44-character
            // TableName gives Substring(5, 3), for example "_E_".
            string suffix = IdentifyDevice.TableName.Substring(IdentifyDevice.DeviceType.ToString().Length,
                IdentifyDevice.TableName.Length - IdentifyDevice.Guid.Length - IdentifyDevice.DeviceType.ToString().Length);
            switch (TabControlValueTab)
            {
                case 1:
                case 2:
                    string part = TabControlValueTab == 1 ? "_E_" : "_T_";
                    // If the loaded data already are this tab's events or transients, the table at
                    // the tab index is returned without reading any database.
                    if (suffix == part)
                    {
                        return data.Tables[TabControlValueTab];
                    }

                    // Otherwise the event or transient table is read by name for the device's
                    // From–To range and profile, from every connection string the device has.
                    string tableName = IdentifyDevice.DeviceType + part + IdentifyDevice.Guid;
                    // Clone copies only the schema, so every database's rows are merged into one
                    // table with the right columns; with no connection strings the empty clone is
                    // returned.
                    var loaded = data.Tables[TabControlValueTab].Clone();
                    foreach (string connectionString in Form1.GetConnectionStrings(IdentifyDevice))
                    {
                        loaded.Merge(TabControlValueTab == 1
                            ? SinksSql.GetSpecificEventsFromDatabase(connectionString, tableName, IdentifyDevice.From, IdentifyDevice.To, IdentifyDevice.ProfileId, IdentifyDevice.SupportsProfiles)
                            : SinksSql.GetSpecificTransientsFromDatabase(connectionString, tableName, IdentifyDevice.From, IdentifyDevice.To, IdentifyDevice.ProfileId, IdentifyDevice.SupportsProfiles));
                    }
                    return loaded;
                case 3:
                    // Energies are not bound directly but go through CreateEnergiesTable.
                    return CreateEnergiesTable(data.Tables["Energies"]);
                default:
                    // Flags and ripple control share the last tab; the table read tells which.
                    return suffix == "_R_" ? data.Tables["RippleControl"] : data.Tables[Math.Min(TabControlValueTab, data.Tables.Count - 1)];
            }
        }

        /// <summary>
        /// The value each device of the PUE comparison gives, one column per device, a row per time.
        /// </summary>
        private DataTable CreatePueTable()
        {
            // The main device comes first, then its compared devices; a null Devices list adds
            // none.
            var devices = new List<IdentifyDevice> { IdentifyDevice };
            devices.AddRange(IdentifyDevice.Devices ?? new List<IdentifyDevice>());
            var result = new DataTable("PUE");
            result.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            // Keyed by time, the sorted dictionary gives one output row per timestamp across all
            // devices, in time order. A time that only some devices have leaves the other devices'
            // columns DBNull.
            var rows = new SortedDictionary<DateTime, DataRow>();
            // Each row of this table holds a device's DataSet in column 0. Row i is paired with
            // devices[i], and the loop stops at the shorter of the two counts.
            DataTable dataSets = IdentifyDevice.Dataset.Tables[0];
            for (int i = 0; i < dataSets.Rows.Count && i < devices.Count; i++)
            {
                IdentifyDevice device = devices[i];
                bool isG2 = !Utilities.DeviceTypeIsNotG2(device.DeviceType);
                // First throws if there are no values, so each device needs at least one.
                StructValues value = isG2 ? device.Values.First() : ConvertValues.FromSqlToStructValues(device.DeviceType, device.Sql).First();
                DataTable source = PueCalculations.PueSelectRightTableFromSqlDataSet((DataSet)dataSets.Rows[i][0], device);
                string columnName;
                DataTable table = PueCalculations.PueCreateDateTimeFloatTable(source, device, out columnName,
                    IdentifyDevice.SelectedRadio, IdentifyDevice.From, value.IsEnergiesTable(), Res, isG2);
                // Column 1 of the per-device table carries the values and names the result column;
                // the names must differ across devices, because Columns.Add rejects a duplicate.
                string column = table.Columns[1].ColumnName;
                result.Columns.Add(column, typeof(float));
                foreach (DataRow row in table.Rows)
                {
                    var time = (DateTime)row[0];
                    DataRow target;
                    if (!rows.TryGetValue(time, out target))
                    {
                        // NewRow makes a detached row; it joins the table only in the loop below,
                        // after every device has filled its column.
                        target = result.NewRow();
                        target[0] = time;
                        rows.Add(time, target);
                    }
                    target[column] = row[1];
                }
            }

            foreach (DataRow row in rows.Values)
            {
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Internal columns are not shown (nor exported).
        /// </summary>
        private static bool IsColumnShown(string name)
        {
            // Exact, case-sensitive names; a column is hidden in the grid and left out of the flat
            // export only if its name is in this list.
            return name != "ID" && name != "FLAG" && name != "SCOPE_START" && name != "SCOPE_STOP" && name != "OFFSET" &&
                   name != "NUMBYTES" && name != "ID_FILEDATA" && name != "RECORD_MASK" && name != "CHECK_NUM" &&
                   name != "PROFILE" && name != "RATIO" && name != "CRATIO" && name != "DATA_ID" && name != "RECORD_DATETIME_UTC";
        }

        private string HeaderText(string name, bool isG2)
        {
            // G2 resource keys are the bare column name; other device types prefix the key with
            // the device type. A missing or empty text falls back to the column name.
            string text = isG2 ? Res.GetString(name) : Res.GetString(IdentifyDevice.DeviceType + name);
            return string.IsNullOrEmpty(text) ? name : text;
        }

        /// <summary>
        /// The tables the export writes. Measured values of a G2 device give a table per save
        /// interval (named by it), a row per time and a column per quantity and phase; any other
        /// table is the shown one. Each has the time in column 0 and HasError (a row of an interval
        /// with an interruption, dip or swell, or a wrong telegram) in column 1.
        /// </summary>
        public List<DataTable> PrepareTableForExport()
        {
            var result = new List<DataTable>();
            bool isG2 = !Utilities.DeviceTypeIsNotG2(IdentifyDevice.DeviceType);
            // The per-interval pivot applies only to G2 measured values stored as a row per
            // quantity (TYPE_VALUE), outside the PUE table.
            if (isG2 && TabControlValueTab == 0 && _table.Columns.Contains("TYPE_VALUE") && IdentifyDevice.ChartType != ChartTypes.PueTable)
            {
                // Lookup from a quantity Id to its Name resource key; PLA34 has its own table, and
                // every other G2 type uses the 44 table.
                DataTable names = IdentifyDevice.DeviceType == TYPE_DEVICE.PLA34 ? MeasuredValues.MeasuredValues34Table : MeasuredValues.MeasuredValues44Table;
                bool hasInterval = _table.Columns.Contains("SAVE_INTERVAL");
                // Rows are grouped by the text of SAVE_INTERVAL. Without that column, all rows
                // fall into one group whose table has an empty name.
                foreach (var interval in _table.Rows.Cast<DataRow>().GroupBy(row => hasInterval ? row["SAVE_INTERVAL"].ToString() : string.Empty))
                {
                    var table = new DataTable(interval.Key);
                    table.Columns.Add("RECORD_DATETIME", typeof(DateTime));
                    table.Columns.Add("HasError", typeof(bool));
                    // Rows for different quantities at the same time are merged into one output
                    // row. For example, TYPE_VALUE 1 and 2 at the same time both write into that
                    // time's row.
                    var rows = new Dictionary<DateTime, DataRow>();
                    foreach (DataRow row in interval)
                    {
                        var time = (DateTime)row["RECORD_DATETIME"];
                        DataRow target;
                        if (!rows.TryGetValue(time, out target))
                        {
                            // HasError starts false and is only ever set to true, so one faulty
                            // row marks the whole time; rows appear in order of first appearance.
                            target = table.Rows.Add(time, false);
                            rows.Add(time, target);
                        }
                        if (HasError(row))
                        {
                            target["HasError"] = true;
                        }

                        // The filter reads, for example, "Id = 7"; an Id not in the table leaves
                        // the raw number as the quantity name.
                        DataRow name = names.Select("Id = " + row["TYPE_VALUE"]).FirstOrDefault();
                        string quantity = name == null ? row["TYPE_VALUE"].ToString() : Res.GetString((string)name["Name"]) ?? (string)name["Name"];
                        // Only the phase columns the table has are used, and DBNull cells are
                        // skipped. A quantity-phase column is therefore created only once some row
                        // has a value for it, and the cells it lacks stay DBNull.
                        foreach (string phase in new[] { "L1", "L2", "L3", "L4" }.Where(_table.Columns.Contains))
                        {
                            if (row[phase] is DBNull)
                            {
                                continue;
                            }
                            string column = quantity + " " + phase;
                            if (!table.Columns.Contains(column))
                            {
                                table.Columns.Add(column, typeof(float));
                            }
                            target[column] = row[phase];
                        }
                    }
                    result.Add(table);
                }
                return result;
            }

            var shown = new DataTable(_table.TableName);
            var columns = _table.Columns.Cast<DataColumn>().Where(c => IsColumnShown(c.ColumnName)).ToList();
            // The time column moves to the front; if there is no RECORD_DATETIME, the first shown
            // column takes its place. First throws if every column is internal.
            DataColumn timeColumn = columns.FirstOrDefault(c => c.ColumnName == "RECORD_DATETIME") ?? columns.First();
            columns.Remove(timeColumn);
            columns.Insert(0, timeColumn);
            foreach (var column in columns)
            {
                shown.Columns.Add(HeaderText(column.ColumnName, isG2), column.DataType);
            }
            // HasError is appended, then moved to ordinal 1, so the columns follow the order of
            // the values built below: time, HasError, then the rest.
            shown.Columns.Add("HasError", typeof(bool)).SetOrdinal(1);
            foreach (DataRow row in _table.Rows)
            {
                var values = new List<object> { row[columns[0]], HasError(row) };
                values.AddRange(columns.Skip(1).Select(c => row[c]));
                shown.Rows.Add(values.ToArray());
            }
            result.Add(shown);
            return result;
        }

        private static bool HasError(DataRow row)
        {
            // FLAG decides when it is present and not DBNull; -1 counts as no error, otherwise a
            // swell, dip or interruption bit does. Only without a usable FLAG is a non-zero
            // WRONG_BIT checked.
            if (row.Table.Columns.Contains("FLAG") && !(row["FLAG"] is DBNull))
            {
                int flag = Convert.ToInt32(row["FLAG"]);
                return flag != -1 && (Common.IsSwellSet(flag) || Common.IsDipSet(flag) || Common.IsIntSet(flag));
            }
            return row.Table.Columns.Contains("WRONG_BIT") && !(row["WRONG_BIT"] is DBNull) && Convert.ToInt32(row["WRONG_BIT"]) != 0;
        }

        /// <summary>
        /// The grid makes its columns once it is bound (shown): internal ones are hidden, the others
        /// get their texts.
        /// </summary>
        private void DgvTableDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            bool isG2 = !Utilities.DeviceTypeIsNotG2(IdentifyDevice.DeviceType);
            foreach (DataGridViewColumn column in dgvTable.Columns)
            {
                column.Visible = IsColumnShown(column.Name);
                column.HeaderText = HeaderText(column.Name, isG2);
                if (column.ValueType == typeof(DateTime))
                {
                    // Dates are shown day first, with milliseconds, so events within one second
                    // can be told apart.
                    column.DefaultCellStyle.Format = "dd.MM.yyyy HH:mm:ss.fff";
                }
            }
        }

        private void ToolStripButtonExportClick(object sender, EventArgs e)
        {
            // The export name is built from the device type and Locate.
            string text = IdentifyDevice.DeviceType + "_" + IdentifyDevice.Locate;
            // G2 measured values go through the overload that takes the form and the row count;
            // every other table is exported from the grid together with _table.
            if (!Utilities.DeviceTypeIsNotG2(IdentifyDevice.DeviceType) && TabControlValueTab == 0)
            {
                Export.ExportGridToCsv.ExportGrid(this, text, Res, _table.Rows.Count);
            }
            else
            {
                Export.ExportGridToCsv.ExportGrid(dgvTable, text, Res, _table);
            }
        }

        private void ToolStripButtonInfoTableClick(object sender, EventArgs e)
        {
            ShowInfoTable();
        }

        private void ToolStripButtonEventsClick(object sender, EventArgs e)
        {
            // With no subscriber nothing happens, and the same holds for the other buttons'
            // events.
            ShowEvents?.Invoke(new ShowEventsEventArgs(IdentifyDevice));
        }

        private void ToolStripButtonRefreshClick(object sender, EventArgs e)
        {
            RefreshClicked?.Invoke(new RefreshResultsEventArgs(IdentifyDevice));
        }

        private void ToolStripButtonPreviousClick(object sender, EventArgs e)
        {
            ButtonClicked?.Invoke(new PrevNextButtonEventArgs(PrevNextButton.Previous, IdentifyDevice));
        }

        private void ToolStripButtonNextClick(object sender, EventArgs e)
        {
            ButtonClicked?.Invoke(new PrevNextButtonEventArgs(PrevNextButton.Next, IdentifyDevice));
        }

        /// <summary>
        /// The waveform of an event (blob table _ED_), a transient (_TD_) or a ripple-control
        /// telegram (_RD_).
        /// </summary>
        private void DgvTableCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row (RowIndex -1) or for a non-G2 device does nothing.
            if (e.RowIndex < 0 || Utilities.DeviceTypeIsNotG2(IdentifyDevice.DeviceType))
            {
                return;
            }

            string blobs;
            // The bound table's name picks the blob table. For example, "Events" gives the device
            // type + "_ED_" + the Guid; measured values, energies, flags and PUE tables open
            // nothing.
            switch (_table.TableName)
            {
                case "Events":
                    blobs = "_ED_";
                    break;
                case "Transients":
                    blobs = "_TD_";
                    break;
                case "RippleControl":
                    blobs = "_RD_";
                    break;
                default:
                    return;
            }

            // The grid is bound to a DataTable, so each row's item is a DataRowView. Its
            // underlying row, hidden columns included, goes to the loader.
            DataRow row = ((DataRowView)dgvTable.Rows[e.RowIndex].DataBoundItem).Row;
            EventLoaderBackgroundWorker.Load(IdentifyDevice.DeviceType + blobs + IdentifyDevice.Guid, Res, IdentifyDevice, row);
        }
    }
}
