using System;
using System.Resources;
using WeifenLuo.WinFormsUI.Docking;

namespace cs_torviTo
{
    /// <summary>
    /// The date panel: the range of the values to load, or, while the energies tab of the device
    /// panel is chosen, the period of the energies.
    /// </summary>
    public partial class FrmDateTime : DockContent
    {
        public ResourceManager Res { get; set; }

        private bool _isEnergyVisible;

        public FrmDateTime(ResourceManager res)
        {
            InitializeComponent();
            Res = res;
            I18N();
        }

        /// <summary>
        /// Shows the energy period instead of the range of the values.
        /// </summary>
        public bool IsEnergyVisible
        {
            get { return _isEnergyVisible; }
            set
            {
                _isEnergyVisible = value;
                uC_EnergySqlDateTimeRange1.Visible = value;
                uC_SqlDateTimeRange1.Visible = !value;
            }
        }

        public void I18N()
        {
            Text = Res.GetString("INTERVAL_HEAD");
            uC_SqlDateTimeRange1.Res = Res;
            uC_SqlDateTimeRange1.i18n();
            uC_EnergySqlDateTimeRange1.Res = Res;
            uC_EnergySqlDateTimeRange1.i18n();
        }

        /// <summary>
        /// Shows a span (a profile's) as the free interval of the values and as the energy period.
        /// </summary>
        public void SetValuesDateTime(DateTime from, DateTime to)
        {
            uC_SqlDateTimeRange1.radioButtonInterval.Checked = true;
            uC_SqlDateTimeRange1.SetData(from, to);
            uC_EnergySqlDateTimeRange1.SetData(from, to);
        }
    }
}
