using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Edits the device list (DataTableDevices) of a copy of the server's configuration: type,
    /// place, in use, channel and RS-485 address of each device. A new device gets a GUID of its
    /// own (20 characters, the key of its tables).
    /// </summary>
    public partial class frmEditDevice : Form
    {
        private readonly PMSdsServer _ds;

        public frmEditDevice(ref PMSdsServer ds)
        {
            InitializeComponent();
            _ds = ds;
        }

        public MyResourceManager Res { get; set; }
        public AbstractRemoteServer Srv { get; set; }

        private void frmEditDevice_Load(object sender, EventArgs e)
        {
            Text = Res.GetString("FormMain_MENUITEMEDITDEVICE");
            columnTypeDevice.Items.AddRange(Enum.GetNames(typeof(TYPE_DEVICE)));
            columnKeyidDtcomm.Items.AddRange(_ds.DataTableComm.Rows.Cast<DataRow>().Select(r => r["ID"]).ToArray());
            Utilities.FillGridRows(dataGridViewDevices, _ds.DataTableDevices);
        }

        /// <summary>
        /// A new device gets its GUID and, where nothing was chosen, the first type, the first
        /// channel, RS-485 address 1 and in use; a new row left empty is dropped.
        /// </summary>
        private void CompleteNewRows()
        {
            var table = _ds.DataTableDevices;
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToList())
            {
                if (row.ItemArray.All(v => v == DBNull.Value))
                {
                    table.Rows.Remove(row);
                    continue;
                }
                if (row["GUID"] == DBNull.Value)
                    row["GUID"] = Guid.NewGuid().ToString("N").Substring(0, 20).ToUpperInvariant();
                if (row["TYPE_DEVICE"] == DBNull.Value)
                    row["TYPE_DEVICE"] = TYPE_DEVICE.PLA33.ToString();
                if (row["USE_DEVICE"] == DBNull.Value)
                    row["USE_DEVICE"] = true;
                if (row["IDRS485"] == DBNull.Value)
                    row["IDRS485"] = (byte)1;
                if (row["KEYID_DTCOMM"] == DBNull.Value && _ds.DataTableComm.Rows.Count > 0)
                    row["KEYID_DTCOMM"] = _ds.DataTableComm.Rows[0]["ID"];
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            dataGridViewDevices.EndEdit();
            if (!Utilities.SaveGridRows(dataGridViewDevices, _ds.DataTableDevices))
                return;
            CompleteNewRows();
            DialogResult = DialogResult.OK;
        }
    }
}
