using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PMS
{
    /// <summary>
    /// Helpers of the client's and the viewer's device lists and of the service password.
    /// </summary>
    public static partial class Utilities
    {
        /// <summary>
        /// The service password of a new installation: none.
        /// </summary>
        public static readonly byte[] PredefinedPassword = new byte[0];

        /// <summary>
        /// Text colour of a device that is not in use.
        /// </summary>
        public static readonly Color DisabledDeviceForeColor = SystemColors.GrayText;

        /// <summary>
        /// The service mode asks for the password unless it was removed or none is set.
        /// </summary>
        public static bool CheckIfPasswordIsRequired(bool isPasswordRemoved, byte[] password)
        {
            return !isPasswordRemoved && password != null && password.Length > 0;
        }

        /// <summary>
        /// True for the devices of the first generation (PLA33, FCR, GCR, ICR, read over Modbus);
        /// false for the PLA44, PLA34 and PLA404 (files over FTP or USB).
        /// </summary>
        public static bool DeviceTypeIsNotG2(TYPE_DEVICE typeDevice)
        {
            return typeDevice != TYPE_DEVICE.PLA44 && typeDevice != TYPE_DEVICE.PLA34 && typeDevice != TYPE_DEVICE.PLA404;
        }

        /// <summary>
        /// A node per device row: text "TYPE LOCATE", Tag the GUID, grey when the device is not in
        /// use. With onlyUsedDevices the devices not in use are left out. A device of
        /// historyDevices (GUID, end of its data) gets "(intervalTo date)" after its text.
        /// </summary>
        public static List<TreeNode> GetNodes(DataRowCollection rows, bool onlyUsedDevices, string intervalTo, Dictionary<string, DateTime> historyDevices)
        {
            var nodes = new List<TreeNode>();
            foreach (DataRow row in rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                bool used = row["USE_DEVICE"] is bool && (bool)row["USE_DEVICE"];
                if (onlyUsedDevices && !used)
                    continue;
                string guid = (string)row["GUID"];
                string text = row["TYPE_DEVICE"] + " " + (row["LOCATE"] as string ?? string.Empty);
                DateTime to;
                if (historyDevices != null && historyDevices.TryGetValue(guid, out to))
                    text += " (" + intervalTo + " " + to.ToShortDateString() + ")";
                var node = new TreeNode(text) { Tag = guid };
                if (!used)
                    node.ForeColor = DisabledDeviceForeColor;
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// True when the device is plugged in over USB as a portable (MTP) device.
        /// </summary>
        public static bool CheckIfUsbIsConnected(MyDevice device)
        {
            return !string.IsNullOrEmpty(GetMyDeviceWpdId(device));
        }

        /// <summary>
        /// WPD id of the device by the serial number of its version; empty when it is not plugged
        /// in or its version is not known yet.
        /// </summary>
        public static string GetMyDeviceWpdId(MyDevice device)
        {
            return device == null || device.VERSION_DEVICE == null ? string.Empty : GetMyDeviceWpdId(device.VERSION_DEVICE.SerialNumber);
        }

        /// <summary>
        /// Fills a grid of the client's edit dialogs with rows of its own, each with the table row
        /// it shows as its Tag, for SaveGridRows to write back: bound to the table, Mono's grid
        /// loses or mixes up a new row.
        /// </summary>
        public static void FillGridRows(DataGridView grid, DataTable table)
        {
            foreach (DataRow row in table.Rows)
                grid.Rows[grid.Rows.Add(grid.Columns.Cast<DataGridViewColumn>().Select(c => row[c.DataPropertyName]).ToArray())].Tag = row;
        }

        /// <summary>
        /// Writes the grid back into the table: rows removed from the grid are deleted, changed
        /// values set, new rows added (and kept as their grid row's Tag). A value the table does
        /// not take is shown in a message and false returned, the grid left as it was typed.
        /// </summary>
        public static bool SaveGridRows(DataGridView grid, DataTable table)
        {
            var gridRows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => !gridRows.Any(g => g.Tag == r)).ToList())
                row.Delete();
            try
            {
                foreach (DataGridViewRow gridRow in gridRows)
                {
                    DataRow row = (DataRow)gridRow.Tag ?? table.NewRow();
                    foreach (DataGridViewCell cell in gridRow.Cells)
                        if (!row[cell.OwningColumn.DataPropertyName].Equals(cell.Value ?? DBNull.Value))
                            row[cell.OwningColumn.DataPropertyName] = cell.Value ?? DBNull.Value;
                    if (row.RowState == DataRowState.Detached)
                    {
                        table.Rows.Add(row);
                        gridRow.Tag = row;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(grid.FindForm(), ex.Message, grid.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
