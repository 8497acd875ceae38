// Replacement of the TeeChart library's value list (no package registry serves it): the X or Y values
// of a series, read from the column DataMember of the series' DataSource table. Date-time values are
// kept as OLE automation dates; empty cells as NaN.
using System;
using System.Data;

namespace Steema.TeeChart.Styles
{
    public class ValueList
    {
        private readonly Series _series;
        private string _dataMember;
        private double[] _values = new double[0];

        internal ValueList(Series series)
        {
            _series = series;
        }

        /// <summary>The column of the series' DataSource the values come from.</summary>
        public string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value; _series.DataChanged(); }
        }

        /// <summary>True when the values are dates and times.</summary>
        public bool DateTime { get; set; }

        public int Count
        {
            get { _series.CheckLoaded(); return _values.Length; }
        }

        public double this[int index]
        {
            get { _series.CheckLoaded(); return _values[index]; }
        }

        /// <summary>All the values.</summary>
        internal double[] Values
        {
            get { _series.CheckLoaded(); return _values; }
        }

        /// <summary>Reads the values from the table's column (its row numbers without a column).</summary>
        internal void Load(DataTable table)
        {
            var values = new double[table == null ? 0 : table.Rows.Count];
            int column = table == null || string.IsNullOrEmpty(DataMember) ? -1 : table.Columns.IndexOf(DataMember);
            for (int i = 0; i < values.Length; i++)
            {
                if (column < 0)
                {
                    values[i] = i;
                    continue;
                }
                var cell = table.Rows[i][column];
                values[i] = cell == DBNull.Value || cell == null ? double.NaN
                    : cell is System.DateTime ? ((System.DateTime)cell).ToOADate() : Convert.ToDouble(cell);
            }
            _values = values;
        }
    }
}
