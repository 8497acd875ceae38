using System.Collections.Generic;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// The floating window with the statistics of a chart's or table's columns: for each its
    /// minimum and maximum with their times, the average and the number of values, and for
    /// energies their sum.
    /// </summary>
    public partial class FrmInfoTable : FrmParentChart
    {
        public FrmInfoTable()
        {
            InitializeComponent();
        }

        public void Reload(List<InfoTable> infoTables, bool isEnergy)
        {
            Text = Res.GetString("INFO_TABLE") + " " + IdentifyDevice;
            ColumnColumn.HeaderText = Res.GetString("INFO_COLUMN");
            ColumnMin.HeaderText = Res.GetString("MIN");
            ColumnDateTimeMin.HeaderText = Res.GetString("INFO_TIME_MIN");
            ColumnMax.HeaderText = Res.GetString("MAX");
            ColumnDateTimeMax.HeaderText = Res.GetString("INFO_TIME_MAX");
            ColumnAverage.HeaderText = Res.GetString("INFO_AVERAGE");
            ColumnSum.HeaderText = Res.GetString("INFO_SUM");
            ColumnCount.HeaderText = Res.GetString("INFO_COUNT");
            ColumnSum.Visible = isEnergy;
            dataGridViewInfo.DataSource = infoTables;
        }
    }
}
