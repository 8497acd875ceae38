using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using PMS;

namespace cs_torviTo.Export
{
    /// <summary>
    /// Chooses the devices whose same quantity is compared with the selected device's (PUE), and
    /// whether the comparison is shown as a graph or a table.
    /// </summary>
    public partial class FormPueSelect : Form
    {
        private readonly List<IdentifyDevice> _devices = new List<IdentifyDevice>();

        /// <param name="devices">Device rows (GUID, TYPE_DEVICE, LOCATE) of the device panel.</param>
        /// <param name="guid">The selected device, which is not offered.</param>
        public FormPueSelect(ResourceManager res, DataTable devices, string guid)
        {
            InitializeComponent();
            Text = res.GetString("PUE");
            radioButtonGraph.Text = res.GetString("DATAGRAF");
            radioButtonTable.Text = res.GetString("DATATABLE");
            buttonOk.Text = res.GetString("BUTTONOK");
            buttonCancel.Text = res.GetString("BUTTONCANCEL");
            foreach (DataRow row in devices.Rows.Cast<DataRow>().Where(row => (string)row["GUID"] != guid))
            {
                // No profile is chosen for a companion (ProfileId -1), so, as SinksSql does for -1,
                // its rows of the range are read without the profile filter.
                var device = new IdentifyDevice((string)row["GUID"], (TYPE_DEVICE)Enum.Parse(typeof(TYPE_DEVICE), (string)row["TYPE_DEVICE"]), row["LOCATE"] as string ?? string.Empty) { SupportsProfiles = false };
                _devices.Add(device);
                checkedListBoxDevices.Items.Add(device);
            }
        }

        /// <summary>
        /// The devices checked, in the order of the list.
        /// </summary>
        public List<IdentifyDevice> SelectedList
        {
            get { return checkedListBoxDevices.CheckedIndices.Cast<int>().Select(index => _devices[index]).ToList(); }
        }

        public ChartTypes ShowType
        {
            get { return radioButtonTable.Checked ? ChartTypes.PueTable : ChartTypes.PueGraph; }
        }
    }
}
