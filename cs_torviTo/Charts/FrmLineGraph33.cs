/*
 * Draws columns of IdentifyDevice's first dataset table as time-based line series in a TeeChart.
 * The series share one vertical axis when OnlyOneChart is set; otherwise each IdentifyDevice.YAxis
 * name gets its own stacked custom axis. InitializeChart prepares the header, language and axes,
 * runs PrepareChart and AddSeries on a BackgroundWorker behind a modal progress form, and only
 * afterwards applies series visibility, annotations and limits. Power-factor style columns are
 * remapped into a table named CosTable, and later steps recognise those series by that table name.
 * Paint events keep axes and labels aligned, while mouse and toolbar handlers drive the hover
 * tooltip, the draggable statistics borders and the limit lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Languages;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using cs_torviTo.Charts.CustomTeeChart;

namespace cs_torviTo.Charts
{
    public partial class FrmLineGraph33 : FrmParentChart
    {
        /// <summary>
        /// Raised by the Previous and Next buttons. Before it fires, the current series visibility,
        /// the annotation and limit toggles and the original series settings are written back into
        /// IdentifyDevice, so a handler can rebuild the chart for the neighbouring period with the
        /// same view.
        /// </summary>
        public event PrevNextButtonEventHandler ButtonClicked;
        /// <summary>
        /// Raised by the Refresh button, with IdentifyDevice carrying the same saved state as for
        /// ButtonClicked.
        /// </summary>
        public event RefreshResultsEventHandler RefreshClicked;

        private Rotate rotate1;
        private ScrollPager tool;
        /// <summary>
        /// Hover tooltip created in PrepareChart. ShowHideAnnotation fills it with HTML lines and
        /// places it under the mouse. It stays null until the background build has run.
        /// </summary>
        private Annotation _annotation;
        /// <summary>
        /// Name given to every table built by AddLabelsToTable. A series whose DataSource table has
        /// this name is treated as a power-factor series by the axis, tooltip and statistics code.
        /// Each of these checks casts the series DataSource to DataTable, which holds because
        /// AddSeries binds every series to a DataTable.
        /// </summary>
        protected const string CosTable = "COS";
        /// <summary>
        /// Lines returned by LimitsDrawing.DrawLimits. ShowLimits(false) empties the list, so the
        /// next ShowLimits(true) builds the lines again.
        /// </summary>
        private List<ColorLineWithText> _limitLines = new List<ColorLineWithText>();
        /// <summary>
        /// One NearestPoint tool per chart series, added in series order. _nearestPoints[i]
        /// therefore belongs to tChart1.Series[i] and to _wasShown[i].
        /// </summary>
        private List<NearestPoint> _nearestPoints = new List<NearestPoint>();
        
        // master interval -> intervals with the same millis
        private Dictionary<int, List<int>> _intervalsIndexes = new Dictionary<int, List<int>>();
        // index of the series -> master interval of the serie
        private Dictionary<int, int> _intervalsForSeries = new Dictionary<int, int>();
        
        private Dictionary<int, List<string>> _intervalsTexts = new Dictionary<int, List<string>>();
        
        /// <summary>
        /// When true, all series share one vertical axis and the left and right captions are
        /// combined from LeftAxis and RightAxis. When false, each IdentifyDevice.YAxis entry gets
        /// its own stacked custom axis, which RecalculateAxisPositions lays out in pixels.
        /// InitializeChart and AddSeries read it while building the axes, so changing it afterwards
        /// does not rebuild them.
        /// </summary>
        public bool OnlyOneChart = true;
        /// <summary>
        /// Mirrors the Annotations button. It decides whether the hover tooltip is built and
        /// whether AfterDraw switches the nearest-point tools on.
        /// </summary>
        private bool _annotationsChecked = true;
        /// <summary>
        /// Mirrors the Statistics button. ShowHideStatistics returns without doing anything while
        /// it is false.
        /// </summary>
        private bool _statisticsChecked = false;
        /// <summary>
        /// Worker and modal progress form used by InitializeChart. The completion handler closes
        /// the form, which ends its ShowDialog call.
        /// </summary>
        private BackgroundWorker _loadBgw;
        private PMS.FormProgressBar _progressBar;
        
        /// <summary>
        /// Pixel width reserved left of a COS axis for its image, used by AlignAxes for the margin
        /// and by DrawCosFiLabels for placement.
        /// </summary>
        private readonly int _imageWidth = 19;
        private readonly Image _imageCap = Properties.Resources.cap;
        private readonly Image _imageInd = Properties.Resources.ind;
        
        /// <summary>
        /// Pixel gap left above each stacked custom axis. The title annotation of that axis is
        /// drawn inside this gap.
        /// </summary>
        private int _spaceBetweenAxes = 23;
        /// <summary>
        /// Two draggable dashed vertical lines on the bottom axis that bound the range
        /// ShowHideStatistics summarises. They are created only when some series has points.
        /// </summary>
        private ColorLine _border1;
        private ColorLine _border2;
        /// <summary>
        /// Box that shows the duration and the per-series minimum and maximum between the borders.
        /// Its Top can be dragged with the mouse.
        /// </summary>
        private Annotation _statisticsInfo;
        /// <summary>
        /// Set while a left-button drag that began outside the statistics box is in progress. This
        /// keeps a zoom rectangle that crosses the box from starting a box drag.
        /// </summary>
        private bool _zooming = false;
        /// <summary>
        /// Becomes true once PrepareChart finds a point in any series. The statistics and mouse
        /// code require it, because the borders and the statistics box exist only then.
        /// </summary>
        private bool _hasValues = false;
        /// <summary>
        /// Mirrors the Show limits button. Previous, Next and Refresh save it into
        /// IdentifyDevice.ShowLimits.
        /// </summary>
        private bool _limitsChecked = false;
        /// <summary>
        /// Lets SetShowStatistics move the box to the top of the chart rectangle only the first
        /// time it is shown.
        /// </summary>
        private bool _statisticsAlreadyShown = false;
        /// <summary>
        /// Units taken from the bracketed part of each series' YAxisName in AddSeries.
        /// CombineAxisTitle joins the distinct non-empty ones into the left and right axis
        /// captions.
        /// </summary>
        public List<string> LeftAxis = new List<string>();
        public List<string> RightAxis = new List<string>();
        public List<string> AllLabels = new List<string>();
        /// <summary>
        /// Mouse Y and box Top captured when a drag of the statistics box starts; the box then
        /// follows the vertical offset between the current mouse Y and the captured Y. _mouseOrigin
        /// is null whenever no drag is in progress.
        /// </summary>
        private int? _mouseOrigin = null;
        private int? _statOrigin = null;
        /// <summary>
        /// Title annotations for the stacked custom axes, in the same order as tChart1.Axes.Custom.
        /// They are created on the first RecalculateAxisPositions pass and only moved afterwards.
        /// </summary>
        private List<Annotation> _axisAnnotations = new List<Annotation>();
        /// <summary>
        /// Set after the first layout pass. From then on RecalculateAxisPositions creates no new
        /// annotations and GetCustomAxis sets no titles.
        /// </summary>
        private bool _alreadyPrinted = false;
        /// <summary>
        /// Series tree for the configuration dialog. It holds one top node (Tag -1) per Root or
        /// WithSubnodes setting, with child nodes whose Tag is the chart series index.
        /// </summary>
        public readonly List<TreeNode> Tree = new List<TreeNode>();
        /// <summary>
        /// Every series setting in the order IdentifyDevice supplied it, before AddSeries regroups
        /// them. It is put back into IdentifyDevice before Previous, Next or Refresh is raised.
        /// </summary>
        private List<SeriesSetting> _originalSeriesSettings = new List<SeriesSetting>();
        /// <summary>
        /// Flips on every AlignAxes call. The Refresh that AlignAxes triggers from AfterDraw is
        /// therefore followed by one skipped pass instead of repainting without end.
        /// </summary>
        private bool _redrawAgain = false;
        /// <summary>
        /// Toggled by Ctrl+Alt+N. While it is true the tooltip stops following the mouse, and
        /// AfterDraw paints the remembered points by hand.
        /// </summary>
        private bool _annotationsFreezed = false;
        /// <summary>
        /// For each nearest-point tool, whether that tool was active when the freeze started.
        /// </summary>
        private List<bool> _wasShown = new List<bool>();
        /// <summary>
        /// Radius in pixels of each NearestPoint marker. DrawNearestPoint draws frozen points one
        /// pixel larger.
        /// </summary>
        private int _pointSize = 5;

        public FrmLineGraph33()
        {
            InitializeComponent();

            HideOnClose = false;

            // The theme is applied before the margins are set, so the pixel margins below override
            // both the theme and the designer margins.
            PMS.ChartTheme.Theme.Apply(tChart1.Chart);
            
            // KeyPreview lets the form receive Ctrl+Alt+N even while the chart control has focus.
            KeyPreview = true;
            KeyDown += FrmLineGraph_KeyDown;
        
            tChart1.Panel.MarginUnits = PanelMarginUnits.Pixels;
            tChart1.Panel.MarginBottom = 21;
            tChart1.Panel.MarginLeft = 0;
            tChart1.Panel.MarginRight = 45;
            tChart1.Panel.MarginTop = 6;
        }

        /// <summary>
        /// Ctrl+Alt+N toggles the frozen state. Freezing copies each tool's Active flag into
        /// _wasShown and then turns the tool off. Unfreezing restores the saved flags and resets
        /// them to false. Both loops index _nearestPoints up to _wasShown.Count, which is safe
        /// because PrepareChart adds one entry to each list per series.
        /// </summary>
        private void FrmLineGraph_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt && e.KeyCode == Keys.N)
            {
                _annotationsFreezed = !_annotationsFreezed;
                
                if (!_annotationsFreezed)
                {
                    for (int i = 0; i < _wasShown.Count; i++)
                    {
                        _nearestPoints[i].Active = _wasShown[i];
                        _wasShown[i] = false;
                    }
                }
                else
                {
                    for (int i = 0; i < _wasShown.Count; i++)
                    {
                        _wasShown[i] = _nearestPoints[i].Active;
                        _nearestPoints[i].Active = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each toolbar button gets the same localised string as both caption and tooltip, looked
        /// up through Res by key.
        /// </summary>
        public void I18N()
        {
            toolBtn_Preview.Text = Res.GetString("MENUITEMFILEPRINT");
            toolBtn_Preview.ToolTipText = Res.GetString("MENUITEMFILEPRINT");
            toolBtn_Export.Text = Res.GetString("MENUITEMFILEEXPORT");
            toolBtn_Export.ToolTipText = Res.GetString("MENUITEMFILEEXPORT");
            toolBtn_Editor.Text = Res.GetString("MENUITEMSETTINGCHART");
            toolBtn_Editor.ToolTipText = Res.GetString("MENUITEMSETTINGCHART");
            
            toolStripButtonAnnotations.Text = Res.GetString("ButtonAnnotation");
            toolStripButtonAnnotations.ToolTipText = Res.GetString("ButtonAnnotation");
            
            toolStripButtonConfigure.Text = Res.GetString("ButtonConfigure");
            toolStripButtonConfigure.ToolTipText = Res.GetString("ButtonConfigure");
            
            toolStripButtonRefresh.Text = Res.GetString("ButtonRefresh");
            toolStripButtonRefresh.ToolTipText = Res.GetString("ButtonRefresh");
            
            toolStripButtonStatistics.Text = Res.GetString("Statistics");
            toolStripButtonStatistics.ToolTipText = Res.GetString("Statistics");
            
            toolStripButtonLimits.Text = Res.GetString("ShowLimits");
            toolStripButtonLimits.ToolTipText = Res.GetString("ShowLimits");
        }

        protected override void ShowChart()
        {
            InitializeChart();
            // The designer sets the legend scroll bar to Always. Once the chart is built it
            // switches to WhenNeeded, so the bar is drawn only when the legend, capped at six
            // rows, needs it.
            legendScrollBar1.DrawStyle = ScrollBarDrawStyle.WhenNeeded;
            legendScrollBar1.Horizontal = false;
        }

        /// <summary>
        /// Runs on the UI thread after PrepareChart finishes. Closing the progress form ends its
        /// ShowDialog in InitializeChart, which then continues. An exception thrown during the
        /// background build arrives in e.Error and is shown in a message box instead of
        /// propagating.
        /// </summary>
        private void LoadBgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _progressBar.Close();
            if (e.Error != null)
                MessageBox.Show(Res.GetString("ERROR_OCCURRED") + ": " + e.Error.Message, Res.GetString("ERROR_OCCURRED"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Worker body. Everything it adds to tChart1 exists before InitializeChart continues past
        /// ShowDialog.
        /// </summary>
        private void LoadBgw_DoWork(object sender, DoWorkEventArgs e)
        {
            PrepareChart();
        }

        /// <summary>
        /// Steps run in a fixed order: buttons and header, clearing of old series, language, axes,
        /// the background build, and then the settings that need series and tools to exist.
        /// Previous and Next appear only for the calendar-based selections. Next is enabled only
        /// when To lies in the past and falls exactly on midnight, for example a day period ending
        /// at 00:00:00 of the following day.
        /// </summary>
        private void InitializeChart()
        {
            if (IdentifyDevice.SelectedRadio == SelectedRadio.Day
                || IdentifyDevice.SelectedRadio == SelectedRadio.Week
                || IdentifyDevice.SelectedRadio == SelectedRadio.Month
                || IdentifyDevice.SelectedRadio == SelectedRadio.YearByMonths
                || IdentifyDevice.SelectedRadio == SelectedRadio.YearByWeeks
                || IdentifyDevice.SelectedRadio == SelectedRadio.Year)
            {
                buttonNext.Visible = true;
                buttonPrevious.Visible = true;
                buttonNext.Enabled = IdentifyDevice.To < DateTime.Now && IdentifyDevice.To.ToString("HH:mm:ss")=="00:00:00";
            }
            else
            {
                buttonNext.Visible = false;
                buttonPrevious.Visible = false;
            }
            // The header is the device type and location followed by the period: the long date for
            // a day, the ISO week and year for a week, month and year for a month, the year alone
            // for the yearly choices, and the raw From - To range otherwise.
            switch (IdentifyDevice.SelectedRadio)
            {
                case SelectedRadio.Day:
                    tChart1.Header.Text = IdentifyDevice.DeviceType + " " + IdentifyDevice.Locate + " (" +
                                          IdentifyDevice.From.ToString("D") + ")";
                    break;
                case SelectedRadio.Week:
                    tChart1.Header.Text = IdentifyDevice.DeviceType + " " + IdentifyDevice.Locate + " (" +
                                          Res.GetString("INTERVALWEEK") + " " + GetIso8601WeekOfYear(IdentifyDevice.From) + " " +
                                          IdentifyDevice.From.Year + ")";
                    break;
                case SelectedRadio.Month:
                    tChart1.Header.Text = IdentifyDevice.DeviceType + " " + IdentifyDevice.Locate + " (" +
                                          IdentifyDevice.From.ToString("Y") + ")";
                    break;
                case SelectedRadio.YearByWeeks:
                case SelectedRadio.YearByMonths:
                case SelectedRadio.Year:
                    tChart1.Header.Text = IdentifyDevice.DeviceType + " " + IdentifyDevice.Locate + " (" +
                                          IdentifyDevice.From.Year + ")";
                    break;
                case SelectedRadio.None:
                    tChart1.Header.Text = IdentifyDevice.DeviceType + " " + IdentifyDevice.Locate + " (" +
                                          IdentifyDevice.From + " - " + IdentifyDevice.To + ")";
                    break;
                default:
                    tChart1.Header.Text = IdentifyDevice.DeviceType + " " + IdentifyDevice.Locate + " (" +
                                          IdentifyDevice.From + " - " + IdentifyDevice.To + ")";
                    break;
            }

            tChart1.Series.Clear();
            tChart1.Series.RemoveAllSeries();

            // The TeeChart language is chosen from the UI culture's IETF tag. Any other culture
            // leaves the TeeChart language as it already was.
            var curCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            switch (curCulture.IetfLanguageTag)
            {
                case "en-GB":
                    English.Activate();
                    break;
                case "cs-CZ":
                    Czech.Activate();
                    break;
                case "ru-RU":
                    Russian.Activate();
                    break;
                case "pl-PL":
                    Polish.Activate();
                    break;
                default: break;
            }

            // Errors from Translate are swallowed, so a translation problem never stops the chart
            // from loading.
            try
            {
                Steema.TeeChart.Texts.Translator.Translate(tChart1);
            }
            catch { }

            tChart1.Legend.LegendStyle = LegendStyles.Series;

            tChart1.Legend.MaxNumRows = 6;

            tChart1.Legend.Symbol.Squared = true;

            // Zoom starts out in both directions. AddSeries narrows it to horizontal as soon as
            // two series use different vertical axes.
            tChart1.Zoom.Direction = ZoomDirections.Both;

            tChart1.Axes.Bottom.Labels.DateTimeFormat = "HH:mm dd.MM.yy";
            tChart1.Axes.Bottom.Labels.MultiLine = true;

            // In single mode, one custom axis carries the first YAxis name as its Tag. AddSeries
            // then finds exactly one custom axis and puts every series on the standard left axis
            // instead.
            if (OnlyOneChart)
            {
                Axis axis = new Axis(tChart1.Chart) { Tag = IdentifyDevice.YAxis[0] };

                axis.MaximumRound = true;
                axis.MinimumRound = true;
                axis.Labels.Font = tChart1.Chart.Axes.Bottom.Labels.Font;
                axis.Title.Font = tChart1.Chart.Axes.Bottom.Title.Font;

                tChart1.Axes.Custom.Add(axis);
            }
            else
            {
                // In stacked mode, part is each axis's percent share. An empty YAxis list makes
                // the division throw, and part falls back to 100. These percent positions are
                // provisional, because RecalculateAxisPositions switches every custom axis to
                // pixel positions during layout. Example with three names: part is 33, the first
                // axis spans 20 to 30, and the next starts at 53.
                int part;
                try
                {
                    part = 100 / IdentifyDevice.YAxis.Count;
                }
                catch
                {
                    part = 100;
                }
                int axisId = -3;
                foreach (string chart in IdentifyDevice.YAxis)
                {
                    Axis customAxis = new Axis(tChart1.Chart) { Tag = chart, StartPosition = axisId + _spaceBetweenAxes, EndPosition = axisId + part };
                    axisId += part;

                    customAxis.MaximumRound = true;
                    customAxis.MinimumRound = true;
                    customAxis.Labels.Font = tChart1.Chart.Axes.Bottom.Labels.Font;
                    customAxis.Title.Font = tChart1.Chart.Axes.Bottom.Title.Font;

                    tChart1.Axes.Custom.Add(customAxis);
                }

                // The last entry of the axes collection is stretched to 100, so the rounding of
                // part leaves no empty strip at the bottom.
                tChart1.Axes[tChart1.Axes.Count - 1].EndPosition = 100;
            }

            tChart1.Axes.Bottom.Ticks.Style = DashStyle.Dash;
            tChart1.Axes.Bottom.Grid.Style = DashStyle.Dash;
            foreach (Axis axis in tChart1.Axes.Custom)
            {
                axis.Ticks.Style = DashStyle.Dash;
                axis.Grid.Style = DashStyle.Dash;
            }

            // The worker is started before the dialog. Its RunWorkerCompleted is delivered through
            // the UI message loop, which only runs once ShowDialog pumps messages, so _progressBar
            // is already assigned when the handler closes it. ShowDialog returns only after that
            // close, so the code below sees the finished series and tools.
            _loadBgw = new BackgroundWorker();
            _loadBgw.DoWork += LoadBgw_DoWork;
            _loadBgw.RunWorkerCompleted += LoadBgw_RunWorkerCompleted;
            _loadBgw.RunWorkerAsync();

            _progressBar = new PMS.FormProgressBar
            {
                Marquee = true,
                SupportsCancellation = false,
                Text = @"Preparing data"
            };
            _progressBar.ShowDialog();

            // Restores series visibility saved before Previous, Next or Refresh. Only the first
            // min(saved count, series count) series are touched, so any extra series keep their
            // default visibility.
            if (IdentifyDevice.ActiveSeries != null && IdentifyDevice.ActiveSeries.Count > 0)
            {
                for (int i = 0; i < Math.Min(IdentifyDevice.ActiveSeries.Count, tChart1.Series.Count); i++)
                {
                    tChart1.Series[i].Active = IdentifyDevice.ActiveSeries[i];
                }
            }

            // Both calls rely on _nearestPoints and the series built in the background, so they
            // must follow ShowDialog.
            SetShowAnnotations(IdentifyDevice.ShowAnnotations);
            
            ShowLimits(IdentifyDevice.ShowLimits);

            // Combining the titles also runs RecreateAxes, which pins any COS axis to -1..1 and
            // gives it its labels.
            if (OnlyOneChart)
            {
                toolStripButtonConfigure.Visible = true;
                CombineAxesTitle();
            }

            // For calendar selections the bottom axis is pinned to From..To as OLE automation
            // dates, so an empty stretch of the period still takes up its share of the axis.
            // SelectedRadio.None keeps the automatic range taken from the data.
            if (IdentifyDevice.SelectedRadio != SelectedRadio.None)
            {
                tChart1.Axes.Bottom.AutomaticMinimum = false;
                tChart1.Axes.Bottom.AutomaticMaximum = false;
                tChart1.Axes.Bottom.Minimum = IdentifyDevice.From.ToOADate();
                tChart1.Axes.Bottom.Maximum = IdentifyDevice.To.ToOADate();
            }
        }

        /// <summary>
        /// Runs on the background worker started by InitializeChart, through PrepareChart. It
        /// builds the series tree and one FastLine per setting.
        /// </summary>
        protected virtual void AddSeries()
        {
            Tree.Clear();
            List<SeriesSetting> serieSettings = new List<SeriesSetting>();
            List<SeriesSetting> tmpSeriesSettings = new List<SeriesSetting>();

            // Regroups the settings. A Subnode setting is held back until the next WithSubnodes
            // setting, which is emitted first and followed by the held subnodes. A Root setting
            // discards any held subnodes. Subnodes still held at the end, and settings of any
            // other node type, are dropped. Example: Subnode A, Subnode B, WithSubnodes P, Root R
            // becomes P, A, B, R.
            foreach (var serieSetting in IdentifyDevice.Series)
            {
                // Every input setting is kept here, including those the regrouping drops, so
                // Previous, Next and Refresh can hand back the full list.
                _originalSeriesSettings.Add(serieSetting);

                switch (serieSetting.NodeType)
                {
                    case NODE_TYPE.Subnode:
                        {
                            tmpSeriesSettings.Add(serieSetting);
                            break;
                        }
                    case NODE_TYPE.WithSubnodes:
                        {
                            serieSettings.Add(serieSetting);
                            serieSettings.AddRange(tmpSeriesSettings);
                            tmpSeriesSettings.Clear();
                            break;
                        }
                    case NODE_TYPE.Root:
                        {
                            serieSettings.Add(serieSetting);
                            tmpSeriesSettings.Clear();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }

            // From here on IdentifyDevice.Series holds the regrouped list. The button handlers
            // restore _originalSeriesSettings before passing IdentifyDevice on.
            IdentifyDevice.Series = serieSettings;

            // Null settings are skipped, and only ChartTypes.LineGraph settings produce a tree
            // node or a series.
            foreach (var ss in IdentifyDevice.Series.Where(ss => ss != null))
            {
                switch (ss.ChartType)
                {
                    case ChartTypes.LineGraph:
                        {
                            SeriesSetting ss1 = ss;
                            // A top tree node is added once per distinct translated DataMember
                            // text, and only for Root or WithSubnodes settings. A Subnode setting
                            // relies on an earlier top node existing, because it is attached below
                            // to Tree[Tree.Count - 1].
                            if (!Tree.Cast<TreeNode>().Where(node => node.Text == Res.GetStringFromNode(IdentifyDevice.DeviceType, ss1.DataMember))
                                .Any())
                            {
                                if (ss.NodeType == NODE_TYPE.Root || ss.NodeType == NODE_TYPE.WithSubnodes)
                                {
                                    Tree.Add(new TreeNode(
                                        Res.GetStringFromNode(IdentifyDevice.DeviceType, ss1.DataMember))
                                    { Tag = -1 });
                                }
                            }

                            // A FastLine is created for every LineGraph setting, but only Root and
                            // Subnode settings reach tChart1.Series.Add below. A WithSubnodes
                            // setting contributes only its tree node.
                            FastLine serie = new FastLine();
                            serie.BeforeDrawValues += SerieBeforeDrawValues;
                            serie.AfterDrawValues += SerieAfterDrawValues;

                            // X comes from RECORD_DATETIME and Y from the setting's DataMember
                            // column of the first dataset table. The series colour is looked up by
                            // DataMember.
                            serie.DataSource = IdentifyDevice.Dataset.Tables[0];
                            serie.LinePen.Width = 2;
                            serie.XValues.DateTime = true;
                            serie.XValues.DataMember = "RECORD_DATETIME";
                            serie.YValues.DataMember = ss.DataMember;
                            serie.Title = ss.Legend;
                            serie.Color = SerieColors.GetColor(ss.DataMember);

                            switch (ss.NodeType)
                            {
                                case NODE_TYPE.Root:
                                case NODE_TYPE.Subnode:
                                    {
                                        // The column is divided in place, in the shared DataTable,
                                        // by the unit multiplier. For example, a multiplier of
                                        // 1000 turns 2500 into 2.5. Each cell is cast to float
                                        // before dividing, so the column must hold float values.
                                        int multiplier =
                                            (IdentifyDevice.DeviceType + ss.DataMember)
                                                .GetUnitForVariable(Res, false)
                                                .GetUnitMultiplier();
                                        for (int j = 0; j < IdentifyDevice.Dataset.Tables[0].Rows.Count; j++)
                                        {
                                            IdentifyDevice.Dataset.Tables[0].Rows[j][ss.DataMember] =
                                                (float)IdentifyDevice.Dataset.Tables[0]
                                                    .Rows[j][ss.DataMember] / multiplier;
                                        }

                                        if (OnlyOneChart)
                                        {
                                            // The unit is the text between '[' and ']' in
                                            // YAxisName, so 'Voltage [V]' gives 'V'. A name
                                            // without '[' makes Split(...)[1] throw; that ends the
                                            // background build, and LoadBgw_RunWorkerCompleted
                                            // reports the error.
                                            string axisName = ss.YAxisName.Split('[')[1].Replace("]", "");

                                            AllLabels.Add(axisName);

                                            LeftAxis.Add(axisName);
                                        }

                                        // The child node's Tag is the index this series will have
                                        // once it is added below.
                                        Tree[Tree.Count - 1].Nodes.Add(new TreeNode(serie.Title)
                                        { Tag = tChart1.Series.Count });
                                        try
                                        {
                                            // With exactly one custom axis (single mode) the
                                            // series goes on the standard left axis, whose title
                                            // becomes the full YAxisName. Otherwise GetCustomAxis
                                            // looks for the axis whose Tag equals YAxisName. If
                                            // none matches, it returns Custom.Count, the indexer
                                            // throws, and the catch puts the series on the left
                                            // axis.
                                            if (tChart1.Axes.Custom.Count == 1)
                                            {
                                                serie.VertAxis = VerticalAxis.Left;
                                                tChart1.Axes.Left.Title.Angle = 90;
                                                tChart1.Axes.Left.Title.Caption = ss.YAxisName;
                                            }
                                            else
                                            {
                                                serie.CustomVertAxis = tChart1.Axes.Custom[GetCustomAxis(ss.YAxisName)];
                                            }
                                        }
                                        catch
                                        {
                                            serie.VertAxis = VerticalAxis.Left;
                                        }
                                        finally
                                        {
                                            // COS_, POWER_FACTOR and ACTUAL_EFFECT series are
                                            // rebound to a new COS table whose values and labels
                                            // come from AddLabelsToTable. The key chosen here (1,
                                            // 2, 3, PowerFactor or ActualEffect) is what the
                                            // tooltip and statistics append to 'LabelL' to find
                                            // the label column. L1 to L3 are tested first, so a
                                            // member containing both a phase and a power-factor
                                            // name takes the phase key.
                                            if (ss.DataMember.Contains("COS_") ||
                                                ss.DataMember.Contains("POWER_FACTOR") ||
                                                ss.DataMember.Contains("ACTUAL_EFFECT"))
                                            {
                                                DataTable dataTable = AddLabelsToTable(IdentifyDevice.Dataset.Tables[0]);
                                                serie.DataSource = dataTable;
                                                if (ss.DataMember.Contains("L1"))
                                                {
                                                    serie.Tag = new SerieInfo("1", ss.DataMember, Res);
                                                }
                                                else if (ss.DataMember.Contains("L2"))
                                                {
                                                    serie.Tag = new SerieInfo("2", ss.DataMember, Res);
                                                }
                                                else if (ss.DataMember.Contains("L3"))
                                                {
                                                    serie.Tag = new SerieInfo("3", ss.DataMember, Res);
                                                }
                                                else
                                                {
                                                    if (ss.DataMember.Contains("POWER_FACTOR"))
                                                    {
                                                        serie.Tag = new SerieInfo("PowerFactor", ss.DataMember, Res);
                                                    }
                                                    else if (ss.DataMember.Contains("ACTUAL_EFFECT"))
                                                    {
                                                        serie.Tag = new SerieInfo("ActualEffect", ss.DataMember, Res);
                                                    }
                                                }

                                                // Both the standard left axis and the series' custom
                                                // axis, if it has one, are pinned to -1..1, the
                                                // range of the remapped values.
                                                tChart1.Axes.Left.AutomaticMinimum = false;
                                                tChart1.Axes.Left.AutomaticMaximum = false;
                                                tChart1.Axes.Left.Minimum = -1;
                                                tChart1.Axes.Left.Maximum = 1;
                                                if (serie.CustomVertAxis != null)
                                                {
                                                    serie.CustomVertAxis.AutomaticMinimum = false;
                                                    serie.CustomVertAxis.AutomaticMaximum = false;
                                                    serie.CustomVertAxis.Minimum = -1;
                                                    serie.CustomVertAxis.Maximum = 1;
                                                }
                                            }
                                            else
                                            {
                                                // Every other series gets a phase key from the L1,
                                                // L2 or L3 in its name, defaulting to 1, together
                                                // with DeviceType and DataMember.
                                                if (ss.DataMember.Contains("L1"))
                                                {
                                                    serie.Tag = new SerieInfo("1",
                                                        IdentifyDevice.DeviceType + ss.DataMember, Res);
                                                }
                                                else if (ss.DataMember.Contains("L2"))
                                                {
                                                    serie.Tag = new SerieInfo("2",
                                                        IdentifyDevice.DeviceType + ss.DataMember, Res);
                                                }
                                                else if (ss.DataMember.Contains("L3"))
                                                {
                                                    serie.Tag = new SerieInfo("3",
                                                        IdentifyDevice.DeviceType + ss.DataMember, Res);
                                                }
                                                else
                                                {
                                                    serie.Tag = new SerieInfo("1",
                                                        IdentifyDevice.DeviceType + ss.DataMember, Res);
                                                }
                                            }

                                            // Because the Add sits in finally, the series is added
                                            // even when the axis lookup above threw.
                                            tChart1.Series.Add(serie);
                                        }

                                        break;
                                    }
                            }

                            break;
                        }
                }

                // if all series are on the same vertical axis then allow zooming in both directions
                Axis ax = null;
                // Runs after each setting. The first pair of series found on different vertical
                // axes switches zoom to horizontal only, and nothing in this loop switches it back
                // to Both.
                foreach (Series tChart1Series in tChart1.Series)
                {
                    if (ax == null)
                    {
                        ax = tChart1Series.GetVertAxis;
                    }
                    else
                    {
                        if (ax != tChart1Series.GetVertAxis)
                        {
                            tChart1.Zoom.Direction = ZoomDirections.Horizontal;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the background worker started by InitializeChart. It builds the series
        /// (AddSeries), the nearest-point tools and the hover annotation. When there is data, it
        /// also builds the two statistics markers.
        /// </summary>
        private void PrepareChart()
        {
            AddSeries();

            // Runs after AddSeries, so that each series gets, at the same index, an interval
            // entry, a NearestPoint tool and a _wasShown flag. Every series goes into interval 0,
            // so the tooltip groups values by timestamp alone.
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                ChartBrush brush = new ChartBrush();
                Series serie = tChart1.Series[i];
                brush.Color = serie.Color;

                InsertInterval(0, i);

                ChartPen pen = new ChartPen(serie.Color);
                // DrawLine is off, so each tool only marks the nearest point with a dot in the
                // series colour. ShowHideAnnotation builds the tooltip text separately from each
                // tool's Point index.
                NearestPoint nearestPoint = new NearestPoint(serie)
                {
                    Brush = brush, Size = _pointSize, Pen = pen, Direction = NearestPointDirection.Both, DrawLine = false
                };
                nearestPoint.Change += NearestPointChanged;
                _nearestPoints.Add(nearestPoint);
                
                tChart1.Tools.Add(nearestPoint);
                
                _wasShown.Add(false);
            }
            
            // The tooltip starts inactive and is positioned later in pixels. TextFormat.Html lets
            // the <color> and <b> markup written by ShowHideAnnotation render.
            StyleAnnotation anno = new StyleAnnotation(tChart1.Chart);

            anno.Position = AnnotationPositions.LeftBottom;
            anno.Active = false;

            anno.Shape.Shadow.Visible = false;
            anno.Shape.Transparency = 15;
            anno.Shape.TextFormat = TextFormat.Html;
            anno.ClipText = false;

            _annotation = anno;

            // _hasValues becomes true as soon as any one series has a point.
            if (tChart1.Series.Count > 0)
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    if (tChart1.Series[i].XValues.Count > 0)
                    {
                        _hasValues = true;
                        break;
                    }
                }

                if (_hasValues)
                {
                    // _border1 starts at the third X of series 0 when it has more than two points,
                    // otherwise at its first. _border2 starts at the third X from the end when
                    // there are more than five points, otherwise at the last. Example with ten
                    // points: X[2] and X[7]. Both lines are dashed and draggable, are kept within
                    // the axis, and recompute the statistics on every drag step.
                    _border1 = new ColorLine(tChart1.Chart);
                    _border1.Active = false;
                    _border1.Pen.Color = Color.Black;
                    _border1.Pen.Width = 2;
                    _border1.Pen.Style = DashStyle.Dash;
                    _border1.Axis = tChart1.Axes.Bottom;
                    _border1.Draw3D = false;
                    _border1.DrawBehind = false;
                    _border1.AllowDrag = true;
                    _border1.DragRepaint = true;
                    _border1.Value = tChart1.Series[0].XValues.Count > 2
                        ? tChart1.Series[0].XValues[2]
                        : tChart1.Series[0].XValues[0];
                    _border1.NoLimitDrag = false;
                    _border1.DragLine += BorderDragLine;

                    _border2 = new ColorLine(tChart1.Chart);
                    _border2.Active = false;
                    _border2.Pen.Color = Color.Black;
                    _border2.Pen.Width = 2;
                    _border2.Pen.Style = DashStyle.Dash;
                    _border2.Axis = tChart1.Axes.Bottom;
                    _border2.Draw3D = false;
                    _border2.DrawBehind = false;
                    _border2.AllowDrag = true;
                    _border2.DragRepaint = true;
                    _border2.Value = tChart1.Series[0].XValues.Count > 5
                        ? tChart1.Series[0].XValues[tChart1.Series[0].XValues.Count - 3]
                        : tChart1.Series[0].XValues[tChart1.Series[0].XValues.Count - 1];
                    _border2.NoLimitDrag = false;
                    _border2.DragLine += BorderDragLine;

                    // The statistics box starts hidden; SetShowStatistics positions and shows it.
                    _statisticsInfo = new StyleAnnotation(tChart1.Chart);

                    _statisticsInfo.Active = false;

                    _statisticsInfo.Shape.Shadow.Visible = false;
                    _statisticsInfo.Shape.Transparency = 15;
                    _statisticsInfo.Shape.TextFormat = TextFormat.Html;
                }
            }
        }

        /// <summary>
        /// Called from GetAxesChartRect on every layout. In stacked mode, the chart rectangle
        /// height is split into equal bands after reserving one _spaceBetweenAxes gap per axis.
        /// Example: a height of 400 with three axes gives part = (400 - 69) / 3 = 110. The axes
        /// then span 23-133, 156-266 and 289-399 pixels from the top of the rectangle.
        /// </summary>
        private void RecalculateAxisPositions()
        {
            if (!OnlyOneChart)
            {
                var axisCount = tChart1.Axes.Custom.Count;
                var height = tChart1.Chart.ChartRect.Height;
                var topY = tChart1.Chart.ChartRect.Y;
                int part = axisCount == 0 ? height : (height - axisCount * _spaceBetweenAxes) / axisCount;
                int currentHeight = 0;
                var labelId = 0;
                
                foreach (Axis axis in tChart1.Axes.Custom)
                {
                    axis.StartEndPositionUnits = PositionUnits.Pixels;
                    SetAxisSettings(axis, currentHeight, part);

                    Axis labelAxis;
                    // With a single custom axis, the standard left axis gets the same band and
                    // supplies the title text.
                    if (axisCount == 1)
                    {
                        labelAxis = tChart1.Axes.Left;
                        SetAxisSettings(labelAxis, currentHeight, part);
                    }
                    else
                    {
                        labelAxis = axis;
                    }

                    // First pass only. A title such as 'Voltage [V]' splits on ' [' and ']' into
                    // 'Voltage', 'V' and ''. The axis keeps '[V]' as its title, and 'Voltage '
                    // goes into a new annotation. A title without the bracket pair stays
                    // unchanged, and the annotation gets the whole title.
                    if (!_alreadyPrinted)
                    {
                        var splitted = labelAxis.TitleOrName().Split(new[] { " [", "]" }, 3,
                            StringSplitOptions.None);
                        var mainAxisTitle = labelAxis.TitleOrName();
                        if (splitted.Length == 3)
                        {
                            mainAxisTitle = string.Join(" ", new[] { splitted[0], splitted[2] });
                            labelAxis.Title.Text = string.IsNullOrEmpty(splitted[1])
                                ? string.Empty
                                : string.Join("", new[] { "[", splitted[1], "]" });
                        }

                        var annotation = new Annotation(tChart1.Chart)
                        {
                            Text = mainAxisTitle
                        };
                        annotation.Shape.Shadow.Visible = false;
                        annotation.Shape.Transparent = true;
                        _axisAnnotations.Add(annotation);
                        labelId = _axisAnnotations.Count - 1;
                    }

                    // Every pass repositions this axis's annotation: its left edge sits three
                    // pixels left of where the bottom axis starts, and its bottom edge sits at the
                    // top of the axis band, inside the gap above it.
                    _axisAnnotations[labelId].Shape.Font.Size = tChart1.Axes.Bottom.Labels.Font.Size;
                    _axisAnnotations[labelId].PositionUnits = PositionUnits.Pixels;
                    _axisAnnotations[labelId].Left = tChart1.Axes.Bottom.IStartPos - 3;
                    _axisAnnotations[labelId].Top = currentHeight + _spaceBetweenAxes + topY -
                                                    _axisAnnotations[labelId].Bounds.Height;
                    labelId++;

                    // The next band starts after this axis's pixel end.
                    currentHeight = (int)axis.EndPosition;
                }

                _alreadyPrinted = true;
                
                tChart1.Axes.Bottom.Ticks.Style = DashStyle.Dash;
                tChart1.Axes.Bottom.Grid.Style = DashStyle.Dash;

                // Removing and re-adding each tool puts it after the axis annotations created
                // above in the chart's tool list.
                BringToolToFront(_statisticsInfo);
                BringToolToFront(_annotation);
            }

            // The tooltip font follows the bottom axis label size, but only when that size is
            // positive.
            if (tChart1.Axes.Bottom.Labels.Font.Size > 0)
            {
                _annotation.Shape.Font.Size = tChart1.Axes.Bottom.Labels.Font.Size;
            }
        }

        /// <summary>
        /// Places an axis in the pixel band that starts one gap below currentHeight and is part
        /// pixels long, and gives it the bottom axis fonts and dashed ticks and grid.
        /// </summary>
        private void SetAxisSettings(Axis axis, int currentHeight, int part)
        {
            axis.StartEndPositionUnits = PositionUnits.Pixels;
            axis.StartPosition = currentHeight + _spaceBetweenAxes;
            axis.EndPosition = axis.StartPosition + part;
            axis.MaximumRound = true;
            axis.MinimumRound = true;
            axis.Labels.Font = tChart1.Chart.Axes.Bottom.Labels.Font;
            axis.Title.Font = tChart1.Chart.Axes.Bottom.Title.Font;
            axis.Ticks.Style = DashStyle.Dash;
            axis.Grid.Style = DashStyle.Dash;
        }
        
        /// <summary>
        /// Returns the ISO 8601 week number. Monday to Wednesday are shifted three days forward, so
        /// that .NET's FirstFourDayWeek rule, which differs from ISO near year ends, yields the ISO
        /// week. Example: a Monday in late December whose Thursday falls in January becomes week 1
        /// rather than week 53.
        /// </summary>
        private static int GetIso8601WeekOfYear(DateTime time)
        {
            System.Globalization.Calendar cal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
            DayOfWeek day = cal.GetDayOfWeek(time);
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }

            return cal.GetWeekOfYear(time, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        private void NearestPointChanged(object sender, EventArgs eventArgs)
        {
        }

        /// <summary>
        /// Paints a filled dot centred on (x, y) for frozen points. The radius is _pointSize + 1,
        /// or, when the chart Tag holds export settings with ZoomAll, _pointSize times the zoom
        /// plus 1. For example, a zoom of 2 gives (int)(5 * 2) + 1 = 11 pixels. The fill brush
        /// comes from the pen that was just set to the colour.
        /// </summary>
        private void DrawNearestPoint(int x, int y, Color color)
        {
            tChart1.Graphics3D.Pen.Color = color;
            tChart1.Graphics3D.Pen.Style = DashStyle.Solid;
            

            GraphicsPath path = new GraphicsPath();
            var pointSize = _pointSize;
            if (tChart1.Tag != null && tChart1.Tag is Export.ExportSettings settings)
            {
                pointSize = settings.ZoomAll ? (int) (_pointSize * settings.Zoom) + 1 : _pointSize + 1;
            }
            else
            {
                pointSize = _pointSize + 1;
            }
            path.AddEllipse(x - pointSize, y - pointSize, pointSize * 2, pointSize * 2);
            tChart1.Graphics3D.FillRegion(tChart1.Graphics3D.Pen.DrawingPen.Brush, new Region(path));
        }
        
        /// <summary>
        /// Clips painting to the rectangle spanned by the series' own horizontal and vertical axes,
        /// so a line on a stacked custom axis cannot spill into a neighbouring band.
        /// SerieAfterDrawValues removes the clip once the series is drawn.
        /// </summary>
        protected void SerieBeforeDrawValues(object sender, Graphics3D g)
        {
            var series = sender as Series;
            var horizAxis = series.GetHorizAxis;
            var horizStartPos = horizAxis.IStartPos;
            var horizEndPos = horizAxis.IEndPos;
            var vertAxis = series.GetVertAxis;
            var vertStartPos = vertAxis.IStartPos;
            var vertEndPos = vertAxis.IEndPos;
            tChart1.Graphics3D.ClipRectangle(horizStartPos, vertStartPos, horizEndPos, vertEndPos);
        }

        protected void SerieAfterDrawValues(object sender, Graphics3D g)
        {
            tChart1.Graphics3D.ClearClipRegions();
        }
        
        /// <summary>
        /// Returns the index in tChart1.Axes.Custom of the first axis whose Tag string equals s, or
        /// Custom.Count when none matches. Before the first layout pass it also gives the matching
        /// axis a vertical title equal to its tag, if it has no title yet. Each Tag is cast to
        /// string, so every custom axis must carry a string Tag.
        /// </summary>
        protected int GetCustomAxis(string s)
        {
            var id = 0;

            foreach (Axis axis in tChart1.Axes.Custom)
            {
                string tag = (string)((TeeBase)axis).Tag;

                if (tag == s)
                {
                    if (string.IsNullOrEmpty(axis.Title.Caption) && !_alreadyPrinted)
                    {
                        axis.Title.Angle = 90;
                        axis.Title.Caption = tag;
                    }

                    break;
                }

                id++;
            }

            return id;
        }

        private void PanelChartSizeChanged(object sender, EventArgs e)
        {
        }

        private void ToolStripButtonEditorClick(object sender, EventArgs e)
        {
            Steema.TeeChart.Editors.Tools.ScrollPagerEditor tooleditor =
                new Steema.TeeChart.Editors.Tools.ScrollPagerEditor(tool);
            Steema.TeeChart.Editors.EditorUtils.ShowFormModal(tooleditor);
        }

        private void ToolBtnPreviewClick(object sender, EventArgs e)
        {
            tChart1.Printer.Preview();
        }
        
        private void ToolBtnExportClick(object sender, EventArgs e)
        {
            Export.ExportChart exportChart = new Export.ExportChart();
            exportChart.Export(Res, tChart1, _annotation, _nearestPoints);
        }
        
        private void ToolBtnCopyClick(object sender, EventArgs e)
        {
            tChart1.Export.Image.Bitmap.CopyToClipboard();
        }

        private void ToolBtnRotateClick(object sender, EventArgs e)
        {
            rotate1.Active = toolBtn_Rotate.Checked;
            if (toolBtn_Rotate.Checked)
            {
                Steema.TeeChart.Editors.Tools.ToolsEditor.ShowEditor(rotate1);
            }
        }

        private void ToolBtnRotateCheckedChanged(object sender, EventArgs e)
        {
        }

        private void ToolBtnEditorClick(object sender, EventArgs e)
        {
            Steema.TeeChart.Editor editor = new Editor(tChart1);

            editor.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10F);
            editor.Update();
            editor.ShowModal();
        }

        /// <summary>
        /// Saves what the user currently sees into IdentifyDevice and restores the unregrouped
        /// settings. AddSeries had replaced IdentifyDevice.Series with its regrouped list, so a
        /// handler rebuilding from IdentifyDevice starts again from the original input.
        /// </summary>
        private void ButtonPreviousClick(object sender, EventArgs e)
        {
            IdentifyDevice.ActiveSeries = CreatePrevNextActiveSeries();
            IdentifyDevice.ShowAnnotations = _annotationsChecked;
            IdentifyDevice.ShowLimits = _limitsChecked;
            IdentifyDevice.Series = _originalSeriesSettings;
            ButtonClicked?.Invoke(
                new PrevNextButtonEventArgs(PrevNextButton.Previous, IdentifyDevice));
        }

        /// <summary>
        /// Same state hand-over as ButtonPreviousClick, with PrevNextButton.Next.
        /// </summary>
        private void ButtonNextClick(object sender, EventArgs e)
        {
            IdentifyDevice.ActiveSeries = CreatePrevNextActiveSeries();
            IdentifyDevice.ShowAnnotations = _annotationsChecked;
            IdentifyDevice.ShowLimits = _limitsChecked;
            IdentifyDevice.Series = _originalSeriesSettings;
            ButtonClicked?.Invoke(
                new PrevNextButtonEventArgs(PrevNextButton.Next, IdentifyDevice));
        }

        /// <summary>
        /// Returns the Active flags in series order. When the chart has no series, the previously
        /// stored list is passed on unchanged, even if it is null.
        /// </summary>
        private List<bool> CreatePrevNextActiveSeries()
        {
            var activeSeries = tChart1.Series.Cast<Series>().Select(series => series.Active).ToList();
            if (activeSeries.Count == 0)
            {
                activeSeries = IdentifyDevice.ActiveSeries;
            }

            return activeSeries;
        }

        private void ToolStripButtonInfoTableClick(object sender, EventArgs e)
        {
            ShowInfoTable();
        }

        /// <summary>
        /// Before the axes are drawn, every axis that holds a COS series has its label items
        /// rebuilt for its current range.
        /// </summary>
        private void tChart1_BeforeDrawAxes(object sender, Graphics3D g)
        {
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                if (((DataTable)tChart1.Series[i].DataSource).TableName == CosTable)
                {
                    CreateCosFiLabelsOnAxis(tChart1.Series[i].GetVertAxis);
                }
            }
            
            var min = tChart1.Axes.Bottom.Minimum;
            var max = tChart1.Axes.Bottom.Maximum;

            DateTime minDate = DateTime.FromOADate(min);
            DateTime maxDate = DateTime.FromOADate(max);

            TimeSpan dif = maxDate - minDate;

            // The bottom label format depends on the visible span. Under 30 seconds it shows time
            // with milliseconds, under an hour seconds, and under 30 days hours and minutes, each
            // above the date; longer spans show the date alone. Example: a two-day zoom shows
            // 'HH:mm' above 'dd.MM.yyyy'.
            tChart1.Axes.Bottom.Labels.DateTimeFormat = "dd.MM.yyyy";

            if (dif.TotalSeconds < 30)
            {
                tChart1.Axes.Bottom.Labels.DateTimeFormat = "HH:mm:ss.fff\r\ndd.MM.yyyy";
            }
            else if (dif.TotalSeconds < 60 * 60) // hour
            {
                tChart1.Axes.Bottom.Labels.DateTimeFormat = "HH:mm:ss\r\ndd.MM.yyyy";
            }
            else if (dif.TotalSeconds < 60 * 60 * 6) // 6 hours
            {
                tChart1.Axes.Bottom.Labels.DateTimeFormat = "HH:mm\r\ndd.MM.yyyy";
            }
            else if (dif.TotalSeconds < 60 * 60 * 24) // 24 hours
            {
                tChart1.Axes.Bottom.Labels.DateTimeFormat = "HH:mm\r\ndd.MM.yyyy";
            }
            else if (dif.TotalSeconds < 60 * 60 * 24 * 30) // month
            {
                tChart1.Axes.Bottom.Labels.DateTimeFormat = "HH:mm\r\ndd.MM.yyyy";
            }
        }

        /// <summary>
        /// Passes RefreshClicked the same saved state that the Previous and Next buttons pass on.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            IdentifyDevice.ActiveSeries = CreatePrevNextActiveSeries();
            IdentifyDevice.ShowAnnotations = _annotationsChecked;
            IdentifyDevice.ShowLimits = _limitsChecked;
            IdentifyDevice.Series = _originalSeriesSettings;
            RefreshClicked?.Invoke(new RefreshResultsEventArgs(IdentifyDevice));
        }

        private void toolStripButtonConfigure_Click(object sender, EventArgs e)
        {
            var configure = new ChartConfigure
            {
                Res = Res
            };
            configure.I18N();
            configure.SetSeries(tChart1.Series, _nearestPoints, this);
            configure.ShowDialog();
        }

        private void toolStripButtonAnnotations_Click(object sender, EventArgs e)
        {
            SetShowAnnotations(!_annotationsChecked);
        }

        /// <summary>
        /// Applies the annotation toggle to the flag, the button and every nearest-point tool.
        /// While showing, ShowHideAnnotation runs once per tool with the cursor's screen X, which
        /// only has to differ from -1 to rebuild the tooltip. The tooltip stays inactive while it
        /// has no text, so switching annotations on before any hover shows nothing.
        /// </summary>
        private void SetShowAnnotations(bool show)
        {
            _annotationsChecked = show;
            toolStripButtonAnnotations.Checked = show;
            foreach (var nearestPoint in _nearestPoints)
            {
                nearestPoint.Active = show;
                if (show)
                {
                    ShowHideAnnotation(Cursor.Position.X);
                }
            }

            if (_annotation != null)
            {
                _annotation.Active = show && !string.IsNullOrEmpty(_annotation.Text);
            }
            tChart1.Refresh();
        }

        /// <summary>
        /// Builds the hover tooltip from the point each visible series' NearestPoint tool has
        /// picked. A series whose tool has no point (-1) is skipped. Values are grouped by interval
        /// and timestamp, and each group gets a TIME line followed by one line per series. Example:
        /// two series hit at the same time give three lines; hit at different times, they give two
        /// groups of two lines.
        /// </summary>
        private void ShowHideAnnotation(int xPosition)
        {
            if (xPosition != -1 && _annotationsChecked)
            {
                if (!_annotation.Active)
                {
                    _annotation.Active = true;
                }
                
                List<Tuple<int, DateTime, SerieValueInfo>> serieTooltips = new List<Tuple<int, DateTime, SerieValueInfo>>();
                for (var i = 0; i < tChart1.Series.Count; i++)
                {
                    var serie = tChart1.Series[i];

                    if (!serie.Active)
                        continue;

                    var index = _nearestPoints[i].Point;
                    if (index <= -1)
                        continue;

                    var x = serie.XValues[index];
                    var y = serie.YValues[index];

                    // A COS series shows the stored label text from its 'LabelL' column. Any other
                    // series shows its Y value with three decimals and the unit from its
                    // SerieInfo.
                    var isCos = ((DataTable)serie.DataSource).TableName == CosTable;
                    string unitOrLabel = "";
                    if (isCos)
                    {
                        unitOrLabel = (string)((DataTable)serie.DataSource).Rows[index]["LabelL" + ((SerieInfo)serie.Tag).ToString()];
                    }
                    else
                    {
                        unitOrLabel = ((SerieInfo)serie.Tag).Unit;
                    }

                    var serieValue = new SerieValueInfo
                        (isCos, serie.Color.ToArgb(), serie.Title, unitOrLabel, y);

                    // _intervalsForSeries[i] needs InsertInterval to have run for this index,
                    // which PrepareChart does for every series.
                    serieTooltips.Add(new Tuple<int, DateTime, SerieValueInfo>(_intervalsForSeries[i], DateTime.FromOADate(x),
                        serieValue));
                }

                var groups =
                    from t in serieTooltips
                    group t.Item3 by new {Item1 = t.Item1, Item2 = t.Item2};

                var text = new List<string>();

                foreach (var group in groups)
                {
                    text.Add(string.Format("{0} {1}", Res.GetString("TIME"), group.Key.Item2));

                    foreach (var item in group)
                    {
                        if (item.IsCosFi)
                        {
                            text.Add(string.Format("<color>{0}<color>● {1}:<b> {2}</b>",
                                item.ArgbColor, item.Title,
                                item.UnitOrLabel));
                        }
                        else
                        {
                            text.Add(string.Format("<color>{0}<color>● {1}:<b> {2:N3} {3}</b>",
                                item.ArgbColor, item.Title,
                                item.Value,
                                item.UnitOrLabel));
                        }
                    }
                }

                _annotation.Shape.Lines = text.ToArray();

                var mouseLocation = tChart1.PointToClient(Cursor.Position);

                // The tooltip is placed just below the cursor, offset by the cursor's actual
                // height plus 2 pixels.
                var cursorSize = MouseCursorHelper.CursorActualSize.GetActualSize();
                _annotation.Left = mouseLocation.X;
                _annotation.Top = mouseLocation.Y + cursorSize.Height + 2;
                
                // The position is then clamped into the chart rectangle, left and top edges first,
                // then right and bottom. A tooltip larger than the rectangle therefore ends up
                // aligned to its right and bottom edges. An exception during clamping is ignored
                // and leaves the position as it was when the exception occurred.
                try
                {
                    if (_annotation.Left<tChart1.Chart.ChartRect.Left)
                    {
                        _annotation.Left = tChart1.Chart.ChartRect.Left;
                    }

                    if (_annotation.Top < tChart1.Chart.ChartRect.Top)
                    {
                        _annotation.Top = tChart1.Chart.ChartRect.Top;
                    }
                    
                    if (_annotation.Left + _annotation.Width > tChart1.Chart.ChartRect.Left + tChart1.Chart.ChartRect.Width)
                    {
                        _annotation.Left = tChart1.Chart.ChartRect.Left + tChart1.Chart.ChartRect.Width - _annotation.Width;
                    }
                    
                    if (_annotation.Top + _annotation.Height > tChart1.Chart.ChartRect.Top + tChart1.Chart.ChartRect.Height)
                    {
                        _annotation.Top = tChart1.Chart.ChartRect.Top + tChart1.Chart.ChartRect.Height - _annotation.Height;
                    }
                }
                catch
                {
                }
                
            }
        }

        /// <summary>
        /// After each paint this aligns the axes. Unless annotations are frozen, it also makes each
        /// nearest-point tool follow both the annotation toggle and its own series' visibility.
        /// </summary>
        private void tChart1_AfterDraw(object sender, Graphics3D g)
        {
            AlignAxes(g);
            bool cos = false;
            for (var i = 0; i < tChart1.Series.Count; i++)
            {
                if (!_annotationsFreezed)
                {
                    if (_annotationsChecked && tChart1.Series[i].Active)
                    {
                        _nearestPoints[i].Active = true;
                    }
                    else
                    {
                        _nearestPoints[i].Active = false;
                    }
                }

                // The COS images are drawn only for the first COS series found in each paint.
                if (((DataTable)tChart1.Series[i].DataSource).TableName == CosTable && !cos)
                {
                    DrawCosFiLabels(tChart1.Series[i].GetVertAxis);
                    cos = true;
                }
            }
            
            if (_annotation != null)
            {
                // The tooltip stays hidden while it has no text, even when annotations are
                // switched on.
                _annotation.Active = _annotationsChecked && !string.IsNullOrEmpty(_annotation.Text); 
            }
            
            // While frozen, the points saved in _wasShown are painted by hand at their stored
            // positions; a tool that marked no point (-1) paints none.
            if (_annotationsFreezed)
            {
                for (var i = 0; i < _nearestPoints.Count; i++)
                {
                    if (_wasShown[i] && _nearestPoints[i].Point >= 0)
                    {
                        var point = _nearestPoints[i].Series[_nearestPoints[i].Point];
                        var x = _nearestPoints[i].GetHorizAxis.CalcPosValue(point.X);
                        var y = _nearestPoints[i].GetVertAxis.CalcPosValue(point.Y);

                        DrawNearestPoint(x, y, _nearestPoints[i].Brush.Color);
                    }
                }
            }
        }

        /// <summary>
        /// AlignAxes ends with its own Refresh, which triggers another paint and another AfterDraw.
        /// The flag makes that second call return at once, so every paint is followed by exactly
        /// one extra paint.
        /// </summary>
        private void AlignAxes(Graphics3D g)
        {
            if (_redrawAgain)
            {
                _redrawAgain = false;
                return;
            }

            _redrawAgain = true;

            // Stacked mode with several axes: the left margin is the widest axis label plus the
            // tallest title plus 6. An axis carrying a COS series counts as image width + 3
            // instead of its title height. Example: labels 30 pixels wide together with a COS axis
            // give 30 + 22 + 6 = 58 pixels.
            if (!OnlyOneChart)
            {
                var axesCount = tChart1.Axes.Custom.Count;
                if (axesCount > 1)
                {
                    var maxLabelWidth = int.MinValue;
                    var maxTitleHeight = 0;
                    foreach (Axis axis in tChart1.Axes.Custom)
                    {
                        var titleHeight = axis.Title.Height;
                        for (var i = 0; i < tChart1.Series.Count; i++)
                        {
                            if (axis == tChart1.Series[i].GetVertAxis &&
                                ((DataTable)tChart1.Series[i].DataSource).TableName == CosTable)
                            {
                                titleHeight = _imageWidth + 3;
                                break;
                            }
                        }
                        
                        maxLabelWidth = Math.Max(maxLabelWidth, axis.MaxLabelsWidth());
                        maxTitleHeight = Math.Max(maxTitleHeight, titleHeight);
                    }

                    if (maxLabelWidth > int.MinValue)
                    {
                        tChart1.Panel.MarginLeft = maxLabelWidth + maxTitleHeight + 6;
                    }
                } 
                else
                {
                    // With at most one custom axis, the margin is set to image width + 3 only when
                    // a COS series sits on the standard left axis; otherwise it keeps its current
                    // value.
                    for (var i = 0; i < tChart1.Series.Count; i++)
                    {
                        if (tChart1.Axes.Left == tChart1.Series[i].GetVertAxis &&
                            ((DataTable)tChart1.Series[i].DataSource).TableName == CosTable)
                        {
                            tChart1.Panel.MarginLeft = _imageWidth + 3;
                            break;
                        }
                    }
                }
            }

            // Reads the pixel rectangles of the left axis labels from the non-public 'labelPos'
            // field by reflection. It then adds one custom right-axis label at the vertical centre
            // of each, valued on the right axis scale, so the right labels line up with the left
            // ones. The new AxisLabels object only supplies the type for the field lookup; the
            // values are read from tChart1.Axes.Left.Labels.
            var axisLabels = new AxisLabels(tChart1.Axes.Left);
            var labelPosField = axisLabels.GetType()
                .GetField("labelPos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var labelPos = (System.Collections.ArrayList) labelPosField.GetValue(tChart1.Axes.Left.Labels);

            tChart1.Axes.Right.Labels.Items.Clear();

            int maxNumberWidth = 0;

            for (int i = 0; i < labelPos.Count; i++)
            {
                var rect = (Rectangle) labelPos[i];
                tChart1.Axes.Right.Labels.Items.Add(tChart1.Axes.Right.CalcPosPoint(rect.Y + rect.Height / 2));

                int width = g.MeasureString(tChart1.Axes.Right.Labels.Font,
                    tChart1.Axes.Right.Labels.Items[tChart1.Axes.Right.Labels.Items.Count - 1].Value.ToString(tChart1.Axes.Right.Labels.ValueFormat)).ToSize().Width;
                if (width > maxNumberWidth)
                {
                    maxNumberWidth = width;
                }
            }

            // The right label width is the widest formatted value plus 10 pixels, or 0 when the
            // left axis has no labels.
            if (labelPos.Count > 0)
            {
                tChart1.Axes.Right.Labels.CustomSize = maxNumberWidth + 10;
            }
            else
            {
                tChart1.Axes.Right.Labels.CustomSize = 0;
            }

            // The right grid takes the left grid's spacing so both sides match.
            tChart1.Axes.Right.Grid.DrawEvery = tChart1.Axes.Left.Grid.DrawEvery;

            tChart1.Refresh();
        }

        /// <summary>
        /// Sets the left and right captions from the collected units, then sets axis ranges and COS
        /// labels through RecreateAxes.
        /// </summary>
        public void CombineAxesTitle()
        {
            tChart1.Axes.Left.Title.Caption = CombineAxisTitle(true);
            tChart1.Axes.Right.Title.Caption = CombineAxisTitle(false);
            RecreateAxes();
        }

        private string CombineAxisTitle(bool isLeftAxis)
        {
            return CombineStrings(isLeftAxis ? LeftAxis : RightAxis);
        }

        /// <summary>
        /// Joins the distinct non-empty strings with ', '. Null or empty input gives an empty
        /// string. Example: V, V, A and '' give 'V, A'.
        /// </summary>
        private string CombineStrings(List<string> strings)
        {
            if (strings == null || !strings.Any())
            {
                return string.Empty;
            }
            
            var notEmpty = strings.Cast<string>().Where(s => !string.IsNullOrEmpty(s)).ToList();

            return string.Join(", ", notEmpty.Distinct());
        }

        /// <summary>
        /// Builds a table named CosTable with RECORD_DATETIME plus, for each power-factor column
        /// found in the source, the remapped value and a text label column. A value c &gt;= 0
        /// becomes 1 - c and c &lt; 0 becomes -1 - c, so a factor of exactly 1 sits at 0 and
        /// smaller factors move towards +1 or -1 according to their sign. The label keeps |c| as
        /// text in the current culture. Example: 0.95 maps to about 0.05 with label '0.95', and
        /// -0.9 maps to about -0.1 with label '0.9'.
        /// </summary>
        private DataTable AddLabelsToTable(DataTable table, bool isDistribution = false)
        {
            DataTable newTable = new DataTable(CosTable);

            newTable.Columns.Add("RECORD_DATETIME", typeof(DateTime));

            if (table.Columns.Contains("COS_L1"))
            {
                newTable.Columns.Add("COS_L1", typeof(float));
                newTable.Columns.Add("LabelL1", typeof(String));
            }

            if (table.Columns.Contains("COS_L2"))
            {
                newTable.Columns.Add("COS_L2", typeof(float));
                newTable.Columns.Add("LabelL2", typeof(String));
            }

            if (table.Columns.Contains("COS_L3"))
            {
                newTable.Columns.Add("COS_L3", typeof(float));
                newTable.Columns.Add("LabelL3", typeof(String));
            }

            if (table.Columns.Contains("POWER_FACTOR"))
            {
                newTable.Columns.Add("POWER_FACTOR", typeof(float));
                newTable.Columns.Add("LabelLPowerFactor", typeof(String));
            }

            if (table.Columns.Contains("ACTUAL_EFFECT"))
            {
                newTable.Columns.Add("ACTUAL_EFFECT", typeof(float));
                newTable.Columns.Add("LabelLActualEffect", typeof(String));
            }

            // Each row's values must follow the column order created above. Both use the same
            // Contains checks in the same order, so adding a column means changing both places.
            // Every source cell is cast to float, so a non-float or DBNull cell throws.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                List<Object> results = new List<object>();
                results.Add(table.Rows[i]["RECORD_DATETIME"]);

                if (table.Columns.Contains("COS_L1"))
                {
                    float value = 0;
                    string label = "1";
                    
                    // When the matching reactive column exists, only rows whose reactive value is
                    // positive (negative when isDistribution is set) are remapped; every other row
                    // gets value 0 and label '1'. Without that column, every row is remapped.
                    if (table.Columns.Contains("REACT_POWER_CONSUMPT_L1"))
                    {
                        if (isDistribution)
                        {
                            if ((float) table.Rows[i]["REACT_POWER_CONSUMPT_L1"] < 0)
                            {
                                value = ((float) table.Rows[i]["COS_L1"] < 0)
                                    ? -1 - (float) table.Rows[i]["COS_L1"]
                                    : 1 - (float) table.Rows[i]["COS_L1"];
                                label = Math.Abs((float) table.Rows[i]["COS_L1"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                        else
                        {
                            if ((float) table.Rows[i]["REACT_POWER_CONSUMPT_L1"] > 0)
                            {
                                value = ((float) table.Rows[i]["COS_L1"] < 0)
                                    ? -1 - (float) table.Rows[i]["COS_L1"]
                                    : 1 - (float) table.Rows[i]["COS_L1"];
                                label = Math.Abs((float) table.Rows[i]["COS_L1"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                    }
                    else
                    {
                        value = ((float) table.Rows[i]["COS_L1"] < 0)
                            ? -1 - (float) table.Rows[i]["COS_L1"]
                            : 1 - (float) table.Rows[i]["COS_L1"];
                        label = Math.Abs((float) table.Rows[i]["COS_L1"]).ToString();
                    }
                    
                    results.Add(value);
                    results.Add(label);
                }

                // L2 follows the same rules as L1, using its own columns.
                if (table.Columns.Contains("COS_L2"))
                {
                    float value = 0;
                    string label = "1";
                    if (table.Columns.Contains("REACT_POWER_CONSUMPT_L2"))
                    {
                        if (isDistribution)
                        {
                            if ((float) table.Rows[i]["REACT_POWER_CONSUMPT_L2"] < 0)
                            {
                                value = ((float) table.Rows[i]["COS_L2"] < 0)
                                    ? -1 - (float) table.Rows[i]["COS_L2"]
                                    : 1 - (float) table.Rows[i]["COS_L2"];
                                label = Math.Abs((float) table.Rows[i]["COS_L2"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                        else
                        {
                            if ((float) table.Rows[i]["REACT_POWER_CONSUMPT_L2"] > 0)
                            {
                                value = ((float) table.Rows[i]["COS_L2"] < 0)
                                    ? -1 - (float) table.Rows[i]["COS_L2"]
                                    : 1 - (float) table.Rows[i]["COS_L2"];
                                label = Math.Abs((float) table.Rows[i]["COS_L2"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                    }
                    else
                    {
                        value = ((float) table.Rows[i]["COS_L2"] < 0)
                            ? -1 - (float) table.Rows[i]["COS_L2"]
                            : 1 - (float) table.Rows[i]["COS_L2"];
                        label = Math.Abs((float) table.Rows[i]["COS_L2"]).ToString();
                    }

                    results.Add(value);
                    results.Add(label);
                }

                if (table.Columns.Contains("COS_L3"))
                {
                    float value = 0;
                    string label = "1";
                    if (table.Columns.Contains("REACT_POWER_CONSUMPT_L3"))
                    {
                        if (isDistribution)
                        {
                            if ((float) table.Rows[i]["REACT_POWER_CONSUMPT_L3"] < 0)
                            {
                                value = ((float) table.Rows[i]["COS_L3"] < 0)
                                    ? -1 - (float) table.Rows[i]["COS_L3"]
                                    : 1 - (float) table.Rows[i]["COS_L3"];
                                label = Math.Abs((float) table.Rows[i]["COS_L3"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                        else
                        {
                            if ((float) table.Rows[i]["REACT_POWER_CONSUMPT_L3"] > 0)
                            {
                                value = ((float) table.Rows[i]["COS_L3"] < 0)
                                    ? -1 - (float) table.Rows[i]["COS_L3"]
                                    : 1 - (float) table.Rows[i]["COS_L3"];
                                label = Math.Abs((float) table.Rows[i]["COS_L3"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                    }
                    else
                    {
                        value = ((float) table.Rows[i]["COS_L3"] < 0)
                            ? -1 - (float) table.Rows[i]["COS_L3"]
                            : 1 - (float) table.Rows[i]["COS_L3"];
                        label = Math.Abs((float) table.Rows[i]["COS_L3"]).ToString();
                    }

                    results.Add(value);
                    results.Add(label);
                }

                // POWER_FACTOR and ACTUAL_EFFECT both use TOTAL_REACTIVE_CONSUMPT as their
                // reactive column, with the same positive or negative rule as the phases.
                if (table.Columns.Contains("POWER_FACTOR"))
                {
                    float value = 0;
                    string label = "1";
                    if (table.Columns.Contains("TOTAL_REACTIVE_CONSUMPT"))
                    {
                        if (isDistribution)
                        {
                            if ((float) table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] < 0)
                            {
                                value = ((float) table.Rows[i]["POWER_FACTOR"] < 0)
                                    ? -1 - (float) table.Rows[i]["POWER_FACTOR"]
                                    : 1 - (float) table.Rows[i]["POWER_FACTOR"];
                                label = Math.Abs((float) table.Rows[i]["POWER_FACTOR"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                        else
                        {
                            if ((float) table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] > 0)
                            {
                                value = ((float) table.Rows[i]["POWER_FACTOR"] < 0)
                                    ? -1 - (float) table.Rows[i]["POWER_FACTOR"]
                                    : 1 - (float) table.Rows[i]["POWER_FACTOR"];
                                label = Math.Abs((float) table.Rows[i]["POWER_FACTOR"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                    }
                    else
                    {
                        value = ((float) table.Rows[i]["POWER_FACTOR"] < 0)
                            ? -1 - (float) table.Rows[i]["POWER_FACTOR"]
                            : 1 - (float) table.Rows[i]["POWER_FACTOR"];
                        label = Math.Abs((float) table.Rows[i]["POWER_FACTOR"]).ToString();
                    }

                    results.Add(value);
                    results.Add(label);
                }

                if (table.Columns.Contains("ACTUAL_EFFECT"))
                {
                    float value = 0;
                    string label = "1";
                    if (table.Columns.Contains("TOTAL_REACTIVE_CONSUMPT"))
                    {
                        if (isDistribution)
                        {
                            if ((float) table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] < 0)
                            {
                                value = ((float) table.Rows[i]["ACTUAL_EFFECT"] < 0)
                                    ? -1 - (float) table.Rows[i]["ACTUAL_EFFECT"]
                                    : 1 - (float) table.Rows[i]["ACTUAL_EFFECT"];
                                label = Math.Abs((float) table.Rows[i]["ACTUAL_EFFECT"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                        else
                        {
                            if ((float) table.Rows[i]["TOTAL_REACTIVE_CONSUMPT"] > 0)
                            {
                                value = ((float) table.Rows[i]["ACTUAL_EFFECT"] < 0)
                                    ? -1 - (float) table.Rows[i]["ACTUAL_EFFECT"]
                                    : 1 - (float) table.Rows[i]["ACTUAL_EFFECT"];
                                label = Math.Abs((float) table.Rows[i]["ACTUAL_EFFECT"]).ToString();
                            }
                            else
                            {
                                value = 0;
                                label = "1";
                            }
                        }
                    }
                    else
                    {
                        value = ((float) table.Rows[i]["ACTUAL_EFFECT"] < 0)
                            ? -1 - (float) table.Rows[i]["ACTUAL_EFFECT"]
                            : 1 - (float) table.Rows[i]["ACTUAL_EFFECT"];
                        label = Math.Abs((float) table.Rows[i]["ACTUAL_EFFECT"]).ToString();
                    }

                    results.Add(value);
                    results.Add(label);
                }

                newTable.Rows.Add(results.ToArray());
            }

            return newTable;
        }

        /// <summary>
        /// Walks the series in order. The axis of a COS series gets its label items and a range
        /// pinned to -1..1, and becomes lastAxis. The axis of any other series has its custom
        /// labels cleared and its automatic range restored, unless it is the axis of the most
        /// recent COS series. Example: a COS series followed by a voltage series on the same left
        /// axis leaves the COS labels and range in place.
        /// </summary>
        private void RecreateAxes()
        {
            Axis lastAxis = null;
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                if (((DataTable)tChart1.Series[i].DataSource).TableName == CosTable)
                {
                    CreateCosFiLabelsOnAxis(tChart1.Series[i].GetVertAxis);
                    tChart1.Series[i].GetVertAxis.AutomaticMinimum = false;
                    tChart1.Series[i].GetVertAxis.AutomaticMaximum = false;
                    tChart1.Series[i].GetVertAxis.Minimum = -1;
                    tChart1.Series[i].GetVertAxis.Maximum = 1;
                    lastAxis = tChart1.Series[i].GetVertAxis;
                }
                else
                {
                    if (lastAxis == null || lastAxis != tChart1.Series[i].GetVertAxis)
                    {
                        tChart1.Series[i].GetVertAxis.Labels.Items.Clear();
                        tChart1.Series[i].GetVertAxis.AutomaticMinimum = true;
                        tChart1.Series[i].GetVertAxis.AutomaticMaximum = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes custom labels that undo the AddLabelsToTable mapping: a position u &gt;= 0 is
        /// labelled 1 - u and a negative one 1 + u, so the middle reads 1 and the ends read 0. The
        /// step shrinks with the visible span: 0.1 by default, 0.01 under 0.5, 0.001 under 0.05 and
        /// 0.0001 under 0.005, each with matching decimals. Example: a span of 0.3 gives step 0.01
        /// with two decimals.
        /// </summary>
        private void CreateCosFiLabelsOnAxis(Axis axis)
        {
            axis.Labels.Items.Clear();

            var dif = Math.Abs(axis.Maximum - axis.Minimum);

            double step = 0.1d;
            int decimals = 1;
            if (dif < 0.005)
            {
                step = 0.0001d;
                decimals = 4;
            }
            else if (dif < 0.05)
            {
                step = 0.001d;
                decimals = 3;
            }
            else if (dif < 0.5)
            {
                step = 0.01d;
                decimals = 2;
            }

            // The rounded bounds are kept within -1..1, the range of the remapped values.
            var maximum = Math.Round(axis.Maximum, decimals);
            if (maximum > 1d)
            {
                maximum = 1d;
            }

            var minimum = Math.Round(axis.Minimum, decimals);
            if (minimum < -1d)
            {
                minimum = -1d;
            }

            // A range lying entirely on one side of zero is labelled from the minimum up to the
            // maximum.
            if (minimum >= 0)
            {
                for (var unit = minimum; unit <= maximum; unit += step)
                {
                    axis.Labels.Items.Add(unit, Math.Round(1 - unit, decimals).ToString());
                }
            }
            else if (maximum <= 0)
            {
                for (var unit = minimum; unit <= maximum; unit += step)
                {
                    axis.Labels.Items.Add(unit, Math.Round(1 + unit, decimals).ToString());
                }
            }
            else
            {
                // workaround for one special case (from -1 to 1)            
                if (Math.Abs(dif - 2d) < 0.000001)
                {
                    // For the full -1..1 range, the step is widened so the labels fit. The code
                    // counts how many label heights fit on the axis, makes the count odd,
                    // subtracts three and halves it for one side. Example: a length of 200 with a
                    // label height of 15 gives 13, then (13 - 3) / 2 = 5 and newStep = 1/6, so
                    // step becomes Math.Round(0.1667, 1) = 0.2.
                    var axisLength = axis.EndPosition - axis.StartPosition;
                    var labelHeight = Math.Ceiling(axis.Chart.Graphics3D.MeasureString(axis.Labels.Font, "0,1").Height);
                    int possibleItemCount = (int) Math.Floor(axisLength / labelHeight);
                    if (possibleItemCount % 2 == 0)
                    {
                        possibleItemCount--;
                    }

                    possibleItemCount = (possibleItemCount - 3) / 2;
                    var newStep = 1d / (possibleItemCount + 1);

                    step = Math.Round(Math.Max(step, newStep), decimals);
                }

                // A range spanning zero is labelled from 0 upwards, then at the exact maximum,
                // then from 0 downwards, then at the exact minimum, so both ends always get a
                // label. Zero is added by both loops when the range extends at least one step on
                // each side.
                for (var unit = (double) 0; unit <= maximum - step; unit += step)
                {
                    axis.Labels.Items.Add(unit, Math.Round(1 - unit, decimals).ToString());
                }

                axis.Labels.Items.Add(maximum, Math.Round(1 - maximum, decimals).ToString());

                for (var unit = (double) 0; unit >= minimum + step; unit -= step)
                {
                    axis.Labels.Items.Add(unit, Math.Round(1 + unit, decimals).ToString());
                }

                axis.Labels.Items.Add(minimum, Math.Round(1 + minimum, decimals).ToString());
            }
        }

        /// <summary>
        /// Draws _imageCap and _imageInd beside a COS axis, left of its labels: at the bottom axis
        /// start minus the widest label, 3 pixels and the image width. A range wholly at or below
        /// zero gets _imageCap centred on the axis, and one wholly at or above zero gets _imageInd.
        /// A range spanning zero gets _imageInd centred between the pixel rows of 0 and
        /// min(Maximum, 1), and _imageCap between 0 and max(Minimum, -1).
        /// </summary>
        private void DrawCosFiLabels(Axis axis)
        {
            var leftPosition = tChart1.Axes.Bottom.IStartPos - axis.MaxLabelsWidth() - 3 - _imageWidth;

            if (axis.Maximum <= 0)
            {
                var yPosition = (axis.IEndPos - axis.IStartPos) / 2 + axis.IStartPos - _imageCap.Height / 2;
                tChart1.Graphics3D.Draw(new Rectangle(leftPosition, yPosition, _imageCap.Width, _imageCap.Height),
                    _imageCap, true);
            }
            else if (axis.Minimum >= 0)
            {
                var yPosition = (axis.IEndPos - axis.IStartPos) / 2 + axis.IStartPos - _imageInd.Height / 2;
                tChart1.Graphics3D.Draw(new Rectangle(leftPosition, yPosition, _imageInd.Width, _imageInd.Height),
                    _imageInd, true);
            }
            else
            {
                // The pixel rows come from the first series on this axis. If there is none,
                // nothing is drawn.
                Series series = null;
                foreach (Series s in tChart1.Series)
                {
                    if (s.GetVertAxis == axis)
                    {
                        series = s;
                        break;
                    }
                }

                if (series == null)
                {
                    return;
                }

                var yPosition1 = (int)((series.CalcYPosValue(Math.Min(axis.Maximum, 1)) - series.CalcYPosValue(0)) / 2 +
                                 series.CalcYPosValue(0) - _imageInd.Height / 2);
                var yPosition2 = (int) ((series.CalcYPosValue(0) - series.CalcYPosValue(Math.Max(axis.Minimum,-1))) / 2 +
                                  series.CalcYPosValue(Math.Max(axis.Minimum,-1)) - _imageCap.Height / 2);

                tChart1.Graphics3D.Draw(new Rectangle(leftPosition, yPosition1, _imageInd.Width, _imageInd.Height),
                    _imageInd, true);
                tChart1.Graphics3D.Draw(new Rectangle(leftPosition, yPosition2, _imageCap.Width, _imageCap.Height),
                    _imageCap, true);
            }
        }

        /// <summary>
        /// Records a series index's interval and adds the index to that interval's list.
        /// Dictionary.Add throws for an index already recorded, so each series index can be
        /// inserted only once.
        /// </summary>
        private void InsertInterval(int interval, int index)
        {
            _intervalsForSeries.Add(index, interval);
            
            if (_intervalsIndexes.ContainsKey(interval))
            {
                _intervalsIndexes[interval].Add(index);
            }
            else
            {
                _intervalsIndexes.Add(interval, new List<int> { index });
            }
        }

        private void BorderDragLine(object sender, EventArgs e)
        {
            ShowHideStatistics();
        }

        /// <summary>
        /// Centres the statistics box horizontally between the two border values, converted to
        /// pixels through series 0. Example: borders at 100 and 300 pixels with a box 80 wide give
        /// Left = 200 - 40 = 160.
        /// </summary>
        private void SetInfoLeft(double b1, double b2)
        {
            var position = tChart1.Series[0].CalcXPosValue(b1) +
                           (tChart1.Series[0].CalcXPosValue(b2) - tChart1.Series[0].CalcXPosValue(b1)) / 2;
            _statisticsInfo.Left = position - _statisticsInfo.Width / 2;
        }

        private TimeSpan GetSelectedDuration(DateTime dt1, DateTime dt2)
        {
            return dt2 - dt1;
        }

        /// <summary>
        /// Collects the Y values whose X lies in [b1, b2], both ends included. If b1 exceeds b2
        /// nothing matches, which is why callers pass the borders in order.
        /// </summary>
        private List<double> GetSelectedValues(double b1, double b2, Series serie)
        {
            var results = new List<double>();

            for (int i = 0; i < serie.XValues.Count; i++)
            {
                if (b1 <= serie.XValues[i] && b2 >= serie.XValues[i])
                {
                    results.Add(serie.YValues[i]);
                }
            }

            return results;
        }
        
        /// <summary>
        /// Uses the same inclusive range test, but returns label strings, using the point index i
        /// as the row index into the COS table.
        /// </summary>
        private List<string> GetSelectedCos(double b1, double b2, Series serie)
        {
            var results = new List<string>();

            for (int i = 0; i < serie.XValues.Count; i++)
            {
                if (b1 <= serie.XValues[i] && b2 >= serie.XValues[i])
                {
                    results.Add((string) ((DataTable) serie.DataSource).Rows[i]["LabelL"+((SerieInfo) serie.Tag).ToString()]);                    
                }
            }

            return results;
        }

        private void toolStripButtonStatistics_Click(object sender, EventArgs e)
        {
            SetShowStatistics(!_statisticsChecked);
        }

        /// <summary>
        /// Does nothing until PrepareChart has found values, because the borders and the statistics
        /// box exist only then. The first time the box is shown it moves to the top of the chart
        /// rectangle. _statisticsChecked is set before ShowHideStatistics runs, because that method
        /// returns early while the flag is false.
        /// </summary>
        private void SetShowStatistics(bool show)
        {
            if (_hasValues)
            {
                if (!_statisticsAlreadyShown && show)
                {
                    _statisticsInfo.Top = tChart1.Chart.ChartRect.Top;
                    _statisticsAlreadyShown = true;
                }

                _border1.Active = show;
                _border2.Active = show;
                _statisticsChecked = show;
                toolStripButtonStatistics.Checked = show;
                ShowHideStatistics();
                _statisticsInfo.Active = show;
                tChart1.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the statistics text for the range between the two borders, whichever order they
        /// are in. The first line is the duration, followed by the minimum and maximum of each
        /// visible series. Numeric series use their Y values with three decimals and their unit.
        /// COS series use their label strings, compared as strings. An empty range shows 0 for
        /// both. It runs after border drags, zooms, toggles and right-button moves.
        /// </summary>
        private void ShowHideStatistics()
        {
            if (_statisticsChecked && _hasValues)
            {
                if (!_statisticsInfo.Active)
                {
                    _statisticsInfo.Active = true;
                }

                TimeSpan duration;
                var dt1 = DateTime.FromOADate(_border1.Value);
                var dt2 = DateTime.FromOADate(_border2.Value);
                if (_border1.Value < _border2.Value)
                {
                    duration = GetSelectedDuration(dt1, dt2);
                }
                else
                {
                    duration = GetSelectedDuration(dt2, dt1);
                }

                var text = new List<string>
                {
                    string.Format("{0}: {1}", Res.GetString("Duration"), duration.ToReadableString())
                };
                for (var i = 0; i < tChart1.Series.Count; i++)
                {
                    var serie = tChart1.Series[i];
                    if (serie.Active)
                    {
                        if (((DataTable) serie.DataSource).TableName == CosTable)
                        {
                            List<string> data;
                            if (_border1.Value < _border2.Value)
                            {
                                data = GetSelectedCos(_border1.Value, _border2.Value, serie);
                            }
                            else
                            {
                                data = GetSelectedCos(_border2.Value, _border1.Value, serie);
                            }
                        
                            var min = data.Any() ? data.Min() : "0";
                            var max = data.Any() ? data.Max() : "0";
                        
                            text.Add(string.Format(
                                "<color>{0}<color>● {1}: {2}:<b> {3}</b> {4}:<b> {5}</b>", serie.Color.ToArgb(),
                                serie.Title, Res.GetString("MIN"),
                                min,
                                Res.GetString("MAX"), max));
                        }
                        else
                        {
                            List<double> data;
                            if (_border1.Value < _border2.Value)
                            {
                                data = GetSelectedValues(_border1.Value, _border2.Value, serie);
                            }
                            else
                            {
                                data = GetSelectedValues(_border2.Value, _border1.Value, serie);
                            }
                        
                            var min = data.Any() ? data.Min().ToString("N3") : "0";
                            var max = data.Any() ? data.Max().ToString("N3") : "0";
                        
                            text.Add(string.Format(
                                "<color>{0}<color>● {1}: {2}:<b> {3} {4}</b> {5}:<b> {6} {7}</b>", serie.Color.ToArgb(),
                                serie.Title, Res.GetString("MIN"),
                                min, ((SerieInfo) serie.Tag).Unit,
                                Res.GetString("MAX"), max, ((SerieInfo) serie.Tag).Unit));
                        }
                    }
                }

                _statisticsInfo.Shape.Lines = text.ToArray();

                // The chart is repainted with the new lines before SetInfoLeft reads the box's
                // Width to centre it.
                tChart1.Refresh();

                if (_border1.Value < _border2.Value)
                {
                    SetInfoLeft(_border1.Value, _border2.Value);
                }
                else
                {
                    SetInfoLeft(_border2.Value, _border1.Value);
                }
            }
        }

        /// <summary>
        /// Does anything only once values exist, and then handles three cases. A left-button drag
        /// inside the statistics box moves the box vertically. A move with no button pressed ends
        /// any drag and, unless annotations are frozen, updates the tooltip. Any other button state
        /// either continues or ends a box drag, marks a left drag begun elsewhere as zooming, and
        /// recomputes the statistics on right-button moves.
        /// </summary>
        private void tChart1_MouseMove(object sender, MouseEventArgs e)
        {
            if (_hasValues)
            {
                if (e.Button == MouseButtons.Left && _statisticsChecked &&
                    e.X >= _statisticsInfo.Left &&
                    e.X <= _statisticsInfo.Left + _statisticsInfo.Width &&
                    e.Y >= _statisticsInfo.Top &&
                    e.Y <= _statisticsInfo.Top + _statisticsInfo.Height &&
                    !_zooming)
                {
                    // At drag start the mouse Y and box Top are stored, and chart zoom is switched
                    // off so the drag does not also draw a zoom rectangle. Example: with the box
                    // Top at 50, a press at Y 120 followed by a move to Y 150 gives Top 80. The
                    // result is clamped so the box stays inside the chart rectangle.
                    if (!_mouseOrigin.HasValue)
                    {
                        _mouseOrigin = e.Y;
                        _statOrigin = _statisticsInfo.Top;
                        tChart1.Zoom.Active = false;
                    }

                    var newValue = _statOrigin.Value + e.Y - _mouseOrigin.Value;
                    if (newValue < tChart1.Chart.ChartRect.Top)
                    {
                        newValue = tChart1.Chart.ChartRect.Top;
                    }
                    else if (newValue + _statisticsInfo.Height >
                             tChart1.Chart.ChartRect.Top + tChart1.Chart.ChartRect.Height)
                    {
                        newValue = tChart1.Chart.ChartRect.Top + tChart1.Chart.ChartRect.Height -
                                   _statisticsInfo.Height;
                    }

                    _statisticsInfo.Top = newValue;
                }
                else if (e.Button == MouseButtons.None)
                {
                    _zooming = false;
                    if (_mouseOrigin.HasValue)
                    {
                        _mouseOrigin = null;
                    }

                    if (_annotationsFreezed)
                    {
                        return;
                    }
                    ShowHideAnnotation(e.X);
                }
                else
                {
                    // The pointer may leave the box during a drag; the drag continues for as long
                    // as it was started and the left button stays held.
                    if (e.Button == MouseButtons.Left && _mouseOrigin.HasValue)
                    {
                        var newValue = _statOrigin.Value + e.Y - _mouseOrigin.Value;
                        if (newValue < tChart1.Chart.ChartRect.Top)
                        {
                            newValue = tChart1.Chart.ChartRect.Top;
                        }
                        else if (newValue + _statisticsInfo.Height >
                                 tChart1.Chart.ChartRect.Top + tChart1.Chart.ChartRect.Height)
                        {
                            newValue = tChart1.Chart.ChartRect.Top + tChart1.Chart.ChartRect.Height -
                                       _statisticsInfo.Height;
                        }

                        _statisticsInfo.Top = newValue;
                    }
                    else if (_mouseOrigin.HasValue)
                    {
                        _mouseOrigin = null;
                        _statOrigin = null;
                    }

                    // A left-button move with no box drag in progress counts as zooming. This
                    // stops the first branch from starting a drag when a zoom rectangle crosses
                    // the box.
                    if (e.Button == MouseButtons.Left && !_mouseOrigin.HasValue)
                    {
                        _zooming = true;
                    }
                    else if (e.Button != MouseButtons.Left)
                    {
                        _zooming = false;
                    }

                    if (e.Button == MouseButtons.Right)
                    {
                        ShowHideStatistics();
                    }
                }
            }
        }

        /// <summary>
        /// Zooming or undoing a zoom changes the axis scale, so the statistics text and its centred
        /// position are rebuilt.
        /// </summary>
        private void tChart1_UndoneZoom(object sender, EventArgs e)
        {
            ShowHideStatistics();
        }

        private void tChart1_Zoomed(object sender, EventArgs e)
        {
            ShowHideStatistics();
        }

        /// <summary>
        /// Applies the limits toggle, creating the limit lines through LimitsDrawing.DrawLimits
        /// only when the list is empty. When limits are shown, a line with MinMaxActive imposes its
        /// Minimum and Maximum on its axis, and a line value outside the axis's data extremes
        /// widens the axis to include it. Example: data up to 230 on an automatic axis with a limit
        /// at 250 sets Maximum to 250.
        /// </summary>
        private void ShowLimits(bool show)
        {
            _limitsChecked = show;
            toolStripButtonLimits.Checked = _limitsChecked;
            if (!_limitLines.Any())
            {
                _limitLines = Limits.LimitsDrawing.DrawLimits(tChart1);
            }

            for (int i = 0; i < _limitLines.Count; i++)
            {
                _limitLines[i].Active = _limitsChecked;
                if (_limitsChecked)
                {
                    if (_limitLines[i].MinMaxActive)
                    {
                        _limitLines[i].Axis.Minimum = (double)_limitLines[i].Minimum;
                        _limitLines[i].Axis.AutomaticMinimum = false;
                        _limitLines[i].Axis.Maximum = (double)_limitLines[i].Maximum;
                        _limitLines[i].Axis.AutomaticMaximum = false;
                    }

                    // A value below the data minimum lowers the axis minimum only when the axis is
                    // automatic or its current minimum is still above the value. The maximum side
                    // works the same way.
                    if (_limitLines[i].Value < _limitLines[i].Axis.MinYValue)
                    {
                        if (_limitLines[i].Axis.AutomaticMinimum ||
                            (!_limitLines[i].Axis.AutomaticMinimum && _limitLines[i].Value < _limitLines[i].Axis.Minimum))
                        {
                            _limitLines[i].Axis.Minimum = _limitLines[i].Value;
                            _limitLines[i].Axis.AutomaticMinimum = false;
                        }
                    }
                    else if (_limitLines[i].Value > _limitLines[i].Axis.MaxYValue)
                    {
                        if (_limitLines[i].Axis.AutomaticMaximum ||
                            (!_limitLines[i].Axis.AutomaticMaximum && _limitLines[i].Value > _limitLines[i].Axis.Maximum))
                        {
                            _limitLines[i].Axis.Maximum = _limitLines[i].Value;
                            _limitLines[i].Axis.AutomaticMaximum = false;
                        }
                    }
                }
                else
                {
                    _limitLines[i].Axis.AutomaticMinimum = true;
                    _limitLines[i].Axis.AutomaticMaximum = true;
                }
            }

            // Hiding limits sets the affected axes back to automatic range above and empties the
            // list, so the next ShowLimits(true) builds the lines again.
            if (!show)
            {
                _limitLines.Clear();
            }
        }

        private void toolStripButtonLimits_Click(object sender, EventArgs e)
        {
            ShowLimits(!_limitsChecked);
        }

        /// <summary>
        /// Each active limit line is refreshed before the series are painted, on every redraw.
        /// </summary>
        private void tChart1_BeforeDrawSeries(object sender, Graphics3D g)
        {
            foreach (var limit in _limitLines)
            {
                if (limit.Active)
                {
                    limit.Refresh();
                }
            }
        }

        /// <summary>
        /// Removing and re-adding moves a tool to the end of tChart1.Tools. A null tool, such as
        /// the statistics box when there are no values, is skipped.
        /// </summary>
        private void BringToolToFront(Tool tool)
        {
            if (tool == null)
                return;
            
            tChart1.Tools.Remove(tool);
            tChart1.Tools.Add(tool);
        }

        /// <summary>
        /// The chart requests the axes rectangle during every layout, so the stacked axis bands and
        /// title annotations are recomputed for the current size.
        /// </summary>
        private void tChart1_GetAxesChartRect(object sender, GetAxesChartRectEventArgs e)
        {
            RecalculateAxisPositions();
        }
    }
}
