using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Edits the communication channels (DataTableComm) of a copy of the server's configuration:
    /// a row per channel (COM port, USB converter or TCP address with its protocol and
    /// timeouts; TYPE_COMM and PROTOCOL are the numbers of their enums).
    /// </summary>
    public partial class frmEditComm : Form
    {
        private PMSdsServer _dataSetServer;

        public frmEditComm()
        {
            InitializeComponent();
        }

        public MyResourceManager RES { get; set; }

        /// <summary>
        /// The configuration edited; changes are counted from the moment it is set.
        /// </summary>
        public PMSdsServer DataSetServer
        {
            get { return _dataSetServer; }
            set
            {
                _dataSetServer = value;
                _dataSetServer.AcceptChanges();
            }
        }

        /// <summary>
        /// True after OK when a channel was added, changed or removed.
        /// </summary>
        public bool IsCommSetupChanged { get; private set; }

        private void frmEditComm_Load(object sender, EventArgs e)
        {
            Text = RES.GetString("FormMain_MENUITEMSETCOMMUNICATION");
            Utilities.FillGridRows(dataGridViewComm, _dataSetServer.DataTableComm);
        }

        /// <summary>
        /// A new channel gets the next free ID and, where nothing was chosen, a COM port with
        /// RTU in use and its ping box as shown (unticked); a new row left empty is dropped.
        /// </summary>
        private void CompleteNewRows()
        {
            var table = _dataSetServer.DataTableComm;
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added).ToList())
            {
                if (row.ItemArray.All(v => v == DBNull.Value))
                {
                    table.Rows.Remove(row);
                    continue;
                }
                if (row["ID"] == DBNull.Value)
                    row["ID"] = table.Rows.Cast<DataRow>().Where(r => r["ID"] != DBNull.Value).Select(r => (int)r["ID"]).DefaultIfEmpty(0).Max() + 1;
                if (row["USE"] == DBNull.Value)
                    row["USE"] = true;
                if (row["TYPE_COMM"] == DBNull.Value)
                    row["TYPE_COMM"] = (int)TYPE_COMM.COM_PORT;
                if (row["PROTOCOL"] == DBNull.Value)
                    row["PROTOCOL"] = (int)TYPE_PROTOCOL.RTU;
                if (row["PORT_TCP_WITH_PING"] == DBNull.Value)
                    row["PORT_TCP_WITH_PING"] = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            dataGridViewComm.EndEdit();
            if (!Utilities.SaveGridRows(dataGridViewComm, _dataSetServer.DataTableComm))
                return;
            CompleteNewRows();
            IsCommSetupChanged = _dataSetServer.DataTableComm.GetChanges() != null;
            DialogResult = DialogResult.OK;
        }
    }
}
