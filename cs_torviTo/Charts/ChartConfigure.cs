using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace cs_torviTo.Charts
{
    /// <summary>
    /// Configures the series of a line graph drawn as one chart: for each series whether it is
    /// shown and whether it is drawn against the left or the right axis. OK applies the choice,
    /// gives each axis the units of its series and combines the axis titles again.
    /// </summary>
    public partial class ChartConfigure : Form
    {
        private readonly List<Series> _series = new List<Series>();
        private List<NearestPoint> _nearestPoints;
        private FrmLineGraph33 _graph;

        public ChartConfigure()
        {
            InitializeComponent();
        }

        public ResourceManager Res { get; set; }

        public void I18N()
        {
            Text = Res.GetString("ButtonConfigure");
            ColumnSerie.HeaderText = Res.GetString("CHART_SERIE");
            ColumnVisible.HeaderText = Res.GetString("CHART_VISIBLE");
            ColumnRightAxis.HeaderText = Res.GetString("CHART_RIGHT_AXIS");
            buttonOk.Text = Res.GetString("BUTTONOK");
            buttonCancel.Text = Res.GetString("BUTTONCANCEL");
        }

        /// <summary>
        /// The series of the graph (one nearest point per series, in the same order) and the graph
        /// whose axis units and titles follow them.
        /// </summary>
        public void SetSeries(SeriesCollection series, List<NearestPoint> nearestPoints, FrmLineGraph33 graph)
        {
            _series.Clear();
            _series.AddRange(series.Cast<Series>());
            _nearestPoints = nearestPoints;
            _graph = graph;
            dataGridViewSeries.Rows.Clear();
            foreach (var serie in _series)
            {
                dataGridViewSeries.Rows.Add(serie.Title, serie.Active, serie.GetVertAxis == serie.Chart.Axes.Right);
            }
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            _graph.LeftAxis.Clear();
            _graph.RightAxis.Clear();
            for (int i = 0; i < _series.Count; i++)
            {
                var serie = _series[i];
                serie.Active = (bool)dataGridViewSeries.Rows[i].Cells[ColumnVisible.Index].Value;
                if (i < _nearestPoints.Count)
                {
                    _nearestPoints[i].Active = serie.Active;
                }

                bool right = (bool)dataGridViewSeries.Rows[i].Cells[ColumnRightAxis.Index].Value;
                if (right)
                {
                    serie.CustomVertAxis = serie.Chart.Axes.Right;
                }
                else
                {
                    serie.VertAxis = VerticalAxis.Left;
                }

                // AllLabels holds the unit of each series, in series order.
                if (i < _graph.AllLabels.Count)
                {
                    (right ? _graph.RightAxis : _graph.LeftAxis).Add(_graph.AllLabels[i]);
                }
            }

            _graph.CombineAxesTitle();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
