/*
 * Builds a data set of four device tables whose float value columns are taken from each device's
 * SQL block lists at construction time, so the columns follow those lists rather than being fixed
 * here. Each table class creates its own typed row through NewRowFromBuilder, and the shared
 * MeasureRow base gives every row typed ID and RECORD_DATETIME properties. Every other value is
 * read and written through the row indexer by column name. The table names set in the table
 * constructors are also the keys the accessor properties look up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PMS
{
    /// <summary>
    /// Typed data set of one database record of a Modbus device (PLA33, ICR, GCR, FCR). The
    /// server fills one row of the device's table with the values it read and stores the set as
    /// XML without schema; the viewer reads the values back by column name.
    /// </summary>
    public class PMSdsDeviceMeasure : DataSet
    {
        public PMSdsDeviceMeasure()
        {
            // DataSetName becomes the root element name when the set is written as XML, so
            // changing it changes the stored documents.
            DataSetName = "PMSdsDeviceMeasure";
            Namespace = "http://tempuri.org/PMSdsDeviceMeasure.xsd";
            Tables.Add(new PLA33DataTable());
            Tables.Add(new ICRDataTable());
            Tables.Add(new GCRDataTable());
            Tables.Add(new FCRDataTable());
        }

        /// <summary>
        /// The key "PLA33" must equal the TableName set in PLA33DataTable; otherwise the lookup
        /// yields null and the cast returns null.
        /// </summary>
        public PLA33DataTable PLA33
        {
            get { return (PLA33DataTable)Tables["PLA33"]; }
        }

        public ICRDataTable ICR
        {
            get { return (ICRDataTable)Tables["ICR"]; }
        }

        public GCRDataTable GCR
        {
            get { return (GCRDataTable)Tables["GCR"]; }
        }

        public FCRDataTable FCR
        {
            get { return (FCRDataTable)Tables["FCR"]; }
        }

        /// <summary>
        /// ID, RECORD_DATETIME and one column per value name of the device's SQL blocks. The server
        /// fills the values by the names its block lists give, choosing the list by firmware
        /// version, so the table takes the names of all the lists.
        /// </summary>
        private static void AddColumns(DataTable table, IEnumerable<string> valueNames)
        {
            // These two columns are added first, so a value name equal to either of them is
            // skipped by the Contains check below instead of being added twice.
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("RECORD_DATETIME", typeof(DateTime));
            // Names that repeat across blocks or versions give one column, because
            // DataColumnCollection.Add throws on a duplicate name; for example, a name in both GCR
            // lists is added once.
            foreach (string name in valueNames)
            {
                // An empty name only holds the place of an unused register pair.
                if (name != "" && !table.Columns.Contains(name))
                    table.Columns.Add(name, typeof(float));
            }
        }

        public class PLA33DataTable : TypedTableBase<PLA33Row>
        {
            public PLA33DataTable()
            {
                TableName = "PLA33";
                // SelectMany flattens each block's ListConstText into one sequence of names, in
                // block order.
                AddColumns(this, PLA33values.SQLvalueList().SelectMany(block => block.ListConstText));
            }

            public PLA33Row NewPLA33Row()
            {
                // The cast holds because the table builds every row through NewRowFromBuilder,
                // which returns a PLA33Row.
                return (PLA33Row)NewRow();
            }

            public void AddPLA33Row(PLA33Row row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PLA33Row(builder);
            }

            /// <summary>
            /// GetRowType must name the same class that NewRowFromBuilder creates.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(PLA33Row);
            }
        }

        public class ICRDataTable : TypedTableBase<ICRRow>
        {
            public ICRDataTable()
            {
                TableName = "ICR";
                AddColumns(this, ICRvalues.SQLvalueList().SelectMany(block => block.ListConstText));
            }

            public ICRRow NewICRRow()
            {
                return (ICRRow)NewRow();
            }

            public void AddICRRow(ICRRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ICRRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ICRRow);
            }
        }

        public class GCRDataTable : TypedTableBase<GCRRow>
        {
            public GCRDataTable()
            {
                TableName = "GCR";
                // The GCR columns are the union of both list versions, so one table fits records
                // from either firmware.
                AddColumns(this, GCRvalues.SqlValueList().Concat(GCRvalues.SqlValueList_V10())
                    .SelectMany(block => block.ListConstText));
            }

            public GCRRow NewGCRRow()
            {
                return (GCRRow)NewRow();
            }

            public void AddGCRRow(GCRRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GCRRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(GCRRow);
            }
        }

        public class FCRDataTable : TypedTableBase<FCRRow>
        {
            public FCRDataTable()
            {
                TableName = "FCR";
                // The FCR columns are the union of the V6, V7 and V8 lists.
                AddColumns(this, FCR_values.SQLvalueList_V6().Concat(FCR_values.SQLvalueList_V7())
                    .Concat(FCR_values.SQLvalueList_V8()).SelectMany(block => block.ListConstText));
            }

            public FCRRow NewFCRRow()
            {
                return (FCRRow)NewRow();
            }

            public void AddFCRRow(FCRRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FCRRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FCRRow);
            }
        }

        /// <summary>
        /// The columns every record has; the values are set by name.
        /// </summary>
        public abstract class MeasureRow : DataRow
        {
            /// <summary>
            /// Protected, so rows are created only by the subclasses.
            /// </summary>
            protected MeasureRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int ID
            {
                // If ID holds DBNull, for example on a row that has not been filled, the unboxing
                // cast throws InvalidCastException.
                get { return (int)this["ID"]; }
                set { this["ID"] = value; }
            }

            public DateTime RECORD_DATETIME
            {
                // RECORD_DATETIME throws the same way when it has not been set.
                get { return (DateTime)this["RECORD_DATETIME"]; }
                set { this["RECORD_DATETIME"] = value; }
            }
        }

        public class PLA33Row : MeasureRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly gets a PLA33Row only
            /// through NewPLA33Row.
            /// </summary>
            internal PLA33Row(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class ICRRow : MeasureRow
        {
            internal ICRRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class GCRRow : MeasureRow
        {
            internal GCRRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class FCRRow : MeasureRow
        {
            internal FCRRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }
}
