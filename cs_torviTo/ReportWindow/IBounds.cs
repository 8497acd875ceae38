/*
 * Contract for chart bounds settings backed by a BoundsDataTable, offering copying, a modal
 * dialog, bulk update and serialization.
 */
using System.Windows.Forms;

namespace cs_torviTo.ReportWindow
{
    public interface IBounds
    {
        ReportDataSet.BoundsDataTable Table { get; }
        double Interval { get; }
        int DataSource { get; }
        string NameValue { get; }
        string Units { get; }
        string BindText { get; }
        bool Stairs { get; }

        IBounds DeepCopy();
        DialogResult ShowDialog();
        /// <summary>
        /// Parameters follow the order of the read-only properties above, so all six values are set
        /// in one call.
        /// </summary>
        void SetNewChartBounds(double interval, int dataSource, string nameValue, string units, string bindText, bool stairs);
        SerializableChartBound GetSerializable();
    }
}
