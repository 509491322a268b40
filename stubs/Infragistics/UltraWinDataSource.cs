// Stands in for Infragistics' UltraDataSource as BralaTia and AlreRex call it: each band keeps its rows in a
// DataTable (columns hold text, as the callers read every cell back through Convert); a child band's
// rows carry their parent row in a hidden column.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band = new UltraDataBand("Band 0");

        public UltraDataSource(IContainer container)
        {
            if (container != null) container.Add(this);
            AllowDelete = true;
        }

        public bool AllowDelete { get; set; }

        public UltraDataBand Band { get { return band; } }

        public UltraDataRowsCollection Rows { get { return new UltraDataRowsCollection(band); } }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class UltraDataRowsCollection
    {
        private readonly UltraDataBand band;

        internal UltraDataRowsCollection(UltraDataBand band) { this.band = band; }

        /// <summary>Removes every row of the band and of its child bands.</summary>
        public void Clear()
        {
            band.Clear();
        }
    }

    public class UltraDataBand
    {
        internal const string ParentColumn = "\u0001parent";

        internal readonly DataTable Table = new DataTable();
        private readonly UltraDataColumnsCollection columns;
        private readonly UltraDataBandsCollection childBands;

        public UltraDataBand(string key)
        {
            Key = key;
            columns = new UltraDataColumnsCollection(this);
            childBands = new UltraDataBandsCollection(this);
        }

        public string Key
        {
            get { return Table.TableName; }
            set { Table.TableName = value; }
        }

        public UltraDataColumnsCollection Columns { get { return columns; } }

        public UltraDataBandsCollection ChildBands { get { return childBands; } }

        internal UltraDataBand ParentBand { get; set; }

        internal void Clear()
        {
            foreach (UltraDataBand child in childBands.Items) child.Clear();
            Table.Rows.Clear();
        }

        /// <summary>Appends an empty row (under parent, for a child band) and returns it.</summary>
        internal DataRow AddRow(DataRow parent)
        {
            DataRow row = Table.NewRow();
            if (ParentBand != null) row[ParentColumn] = parent;
            Table.Rows.Add(row);
            return row;
        }

        /// <summary>The band's rows in their order: all rows of the root band, a parent's rows of a child band.</summary>
        internal IList<DataRow> RowsOf(DataRow parent)
        {
            List<DataRow> rows = new List<DataRow>();
            if (ParentBand == null)
            {
                foreach (DataRowView view in Table.DefaultView) rows.Add(view.Row);
            }
            else
            {
                foreach (DataRowView view in Table.DefaultView)
                    if (ReferenceEquals(view.Row[ParentColumn], parent)) rows.Add(view.Row);
            }
            return rows;
        }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }

        public string Key { get; private set; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly UltraDataBand band;
        internal readonly List<UltraDataColumn> Items = new List<UltraDataColumn>();

        internal UltraDataColumnsCollection(UltraDataBand band) { this.band = band; }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
            {
                Items.Add(column);
                band.Table.Columns.Add(column.Key, typeof(string));
            }
        }
    }

    public class UltraDataBandsCollection
    {
        private readonly UltraDataBand band;
        internal readonly List<UltraDataBand> Items = new List<UltraDataBand>();

        internal UltraDataBandsCollection(UltraDataBand band) { this.band = band; }

        public void AddRange(object[] bands)
        {
            foreach (UltraDataBand child in bands)
            {
                child.ParentBand = band;
                child.Table.Columns.Add(UltraDataBand.ParentColumn, typeof(object));
                Items.Add(child);
            }
        }
    }
}
