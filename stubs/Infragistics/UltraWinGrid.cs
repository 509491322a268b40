// Stands in for Infragistics' UltraGrid as BralaTia and AlreRex call it: a DataGridView shows the first band of
// the bound UltraDataSource; rows and cells read and write the data source's DataTables, so a hidden
// grid or a child band works without the view. Print() prints every band's rows through a PrintDocument,
// a band wider than the margins shrunk to them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { ResizeAllColumns }

    public enum Scrollbars { Both, Horizontal, Vertical }

    public enum SelectType { None, Single }

    public enum Activation { AllowEdit, NoEdit, Disabled }

    public enum SortIndicator { Disabled }

    public enum UltraGridAction { ExitEditMode, EnterEditMode, AboveCell, BelowCell, PrevCell, NextCell }

    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }

        public UltraGridRow Row { get; private set; }
    }

    public class UltraGrid : Control, ISupportInitialize
    {
        internal readonly GridView View = new GridView();
        private readonly UltraGridLayout layout;
        private readonly Dictionary<Tuple<DataRow, int>, Appearance> cellAppearances = new Dictionary<Tuple<DataRow, int>, Appearance>();
        private object dataSource;
        private bool initializing;
        private bool adding;
        private DataRow active;

        public event EventHandler BeforeRowActivate;
        public event EventHandler AfterRowActivate;
        public event EventHandler AfterCellActivate;
        public event DoubleClickRowEventHandler DoubleClickRow;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            View.Grid = this;
            View.Dock = DockStyle.Fill;
            View.AutoGenerateColumns = false;
            View.AllowUserToAddRows = false;
            View.CurrentCellChanged += View_CurrentCellChanged;
            View.CellFormatting += View_CellFormatting;
            View.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && DoubleClickRow != null) DoubleClickRow(this, new DoubleClickRowEventArgs(ActiveRow)); };
            View.MouseClick += (s, e) => OnMouseClick(e);
            Controls.Add(View);
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (!initializing) Bind(); }
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }

        public RowsCollection Rows { get { return new RowsCollection(this, layout.Bands.Root, null); } }

        public UltraGridRow ActiveRow
        {
            get
            {
                if (active == null || active.RowState == DataRowState.Detached) return null;
                int index = DataBandOf(layout.Bands.Root).RowsOf(null).IndexOf(active);
                // Only a first-band row can be active here, because the view shows that band
                // alone; in Infragistics a child-band row can also be the active row.
                return index < 0 ? null : new UltraGridRow(this, layout.Bands.Root, active, index);
            }
        }

        public void BeginInit() { initializing = true; }

        public void EndInit() { initializing = false; Bind(); }

        public void PerformAction(UltraGridAction action, bool shift, bool control)
        {
            DataGridViewCell cell = View.CurrentCell;
            switch (action)
            {
                case UltraGridAction.ExitEditMode: View.EndEdit(); return;
                case UltraGridAction.EnterEditMode: View.BeginEdit(true); return;
            }
            if (cell == null) return;
            int row = cell.RowIndex, col = cell.ColumnIndex;
            switch (action)
            {
                case UltraGridAction.AboveCell: row--; break;
                case UltraGridAction.BelowCell: row++; break;
                case UltraGridAction.PrevCell:
                case UltraGridAction.NextCell:
                    int step = action == UltraGridAction.NextCell ? 1 : -1;
                    // Walks across the row and on into the next (or previous) one, passing over disabled columns.
                    do
                    {
                        col += step;
                        if (col >= View.Columns.Count) { col = 0; row++; }
                        if (col < 0) { col = View.Columns.Count - 1; row--; }
                    } while (row >= 0 && row < View.Rows.Count && ColumnOf(col).CellActivation == Activation.Disabled);
                    break;
            }
            if (row >= 0 && row < View.Rows.Count) View.CurrentCell = View[col, row];
        }

        /// <summary>Prints each row of the first band followed by its child bands' rows, one line per row.</summary>
        public void Print()
        {
            List<PrintLine> lines = new List<PrintLine>();
            AddPrintLines(lines, layout.Bands.Root, null, 0);
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = Name;
                document.PrintPage += (s, e) =>
                {
                    // Mono places text in points whatever the page unit, so the page is drawn in points
                    // (the margins are in hundredths of an inch).
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    RectangleF margin = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
                    float y = margin.Top;
                    float height = Font.GetHeight(e.Graphics);
                    while (next < lines.Count && (y + height <= margin.Bottom || y == margin.Top))
                    {
                        lines[next].Draw(e.Graphics, Font, margin.Left, margin.Right, y, height);
                        y += height;
                        next++;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
            }
        }

        private void AddPrintLines(List<PrintLine> lines, UltraGridBand band, DataRow parent, float indent)
        {
            UltraDataBand data = DataBandOf(band);
            IList<DataRow> rows = data.RowsOf(parent);
            if (rows.Count == 0) return;
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            foreach (UltraGridColumn column in band.Columns.Items)
                if (data.Table.Columns.Contains(column.Key)) columns.Add(column);
            List<UltraGridBand> children = layout.Bands.ChildrenOf(band);
            lines.Add(new PrintLine(indent, columns, null, true));
            foreach (DataRow row in rows)
            {
                lines.Add(new PrintLine(indent, columns, row, false));
                foreach (UltraGridBand child in children) AddPrintLines(lines, child, row, indent + 30);
            }
        }

        private class PrintLine
        {
            private readonly float indent;
            private readonly List<UltraGridColumn> columns;
            private readonly DataRow row;
            private readonly bool header;

            public PrintLine(float indent, List<UltraGridColumn> columns, DataRow row, bool header)
            {
                this.indent = indent; this.columns = columns; this.row = row; this.header = header;
            }

            public void Draw(Graphics g, Font font, float left, float right, float y, float height)
            {
                // A line wider than the margins is shrunk to them, its columns and text alike.
                float x = left + indent, scale = Math.Min(1, (right - x) / columns.Sum(c => c.Width));
                using (Font plain = new Font(font.FontFamily, font.Size * scale, font.Style, font.Unit), bold = new Font(plain, FontStyle.Bold))
                    foreach (UltraGridColumn column in columns)
                    {
                        Font use = header ? bold : plain;
                        string text = header ? column.Key : Convert.ToString(row[column.Key]);
                        // Text is placed by point (Mono's printing drops text drawn into a rectangle),
                        // cut to the column's width and aligned within it.
                        float columnWidth = column.Width * scale, width = g.MeasureString(text, use).Width;
                        while (text.Length > 0 && width > columnWidth)
                        {
                            text = text.Substring(0, text.Length - 1);
                            width = g.MeasureString(text, use).Width;
                        }
                        HAlign align = header ? HAlign.Left : column.CellAppearance.TextHAlign;
                        float offset = align == HAlign.Right ? columnWidth - width : align == HAlign.Center ? (columnWidth - width) / 2 : 0;
                        g.DrawString(text, use, Brushes.Black, x + offset, y);
                        x += columnWidth;
                    }
            }
        }

        internal class GridView : DataGridView
        {
            internal UltraGrid Grid;

            /// <summary>
            /// Every key, in a cell's editor too, goes to the grid's KeyDown first; a key the handler marks
            /// handled goes no further. Enter only ends the edit: the grid does not move on Enter.
            /// </summary>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                KeyEventArgs e = new KeyEventArgs(keyData);
                Grid.OnKeyDown(e);
                if (e.Handled) return true;
                if ((keyData & Keys.KeyCode) == Keys.Enter)
                {
                    EndEdit();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        internal UltraGridColumn ColumnOf(int viewColumn)
        {
            foreach (UltraGridColumn column in layout.Bands.Root.Columns.Items)
                if (column.ViewColumn == View.Columns[viewColumn]) return column;
            return null;
        }

        internal UltraDataBand DataBandOf(UltraGridBand band)
        {
            UltraDataSource source = (UltraDataSource)dataSource;
            if (band.ParentIndex < 0) return source.Band;
            return DataBandOf(layout.Bands[band.ParentIndex]).ChildBands.Items.Find(c => c.Key == band.Key);
        }

        internal void AddNew(UltraGridBand band)
        {
            adding = true;
            try
            {
                // A child band's new row goes under the active row of the first band.
                DataRow row = DataBandOf(band).AddRow(band.ParentIndex < 0 ? null : active);
                if (band.ParentIndex < 0)
                {
                    // The new row becomes the active one; only the row activation events are raised.
                    Activate(row);
                    int index = DataBandOf(band).RowsOf(null).IndexOf(row);
                    if (index < View.Rows.Count && View.Columns.Count > 0)
                    {
                        int col = 0;
                        while (col < View.Columns.Count - 1 && ColumnOf(col).CellActivation == Activation.Disabled) col++;
                        View.CurrentCell = View[col, index];
                    }
                }
            }
            finally
            {
                adding = false;
            }
        }

        internal Appearance AppearanceOf(DataRow row, int column)
        {
            Tuple<DataRow, int> key = Tuple.Create(row, column);
            Appearance appearance;
            if (!cellAppearances.TryGetValue(key, out appearance))
            {
                appearance = new Appearance();
                appearance.Changed += (s, e) => View.Invalidate();
                cellAppearances[key] = appearance;
            }
            return appearance;
        }

        private void Activate(DataRow row)
        {
            if (row == active) return;
            if (BeforeRowActivate != null) BeforeRowActivate(this, EventArgs.Empty);
            active = row;
            if (AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty);
        }

        private void View_CurrentCellChanged(object sender, EventArgs e)
        {
            if (View.CurrentCell == null) return;
            DataRowView item = View.Rows[View.CurrentCell.RowIndex].DataBoundItem as DataRowView;
            if (item != null) Activate(item.Row);
            if (!adding && AfterCellActivate != null) AfterCellActivate(this, EventArgs.Empty);
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataRowView item = View.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (item == null) return;
            int column = item.Row.Table.Columns.IndexOf(View.Columns[e.ColumnIndex].DataPropertyName);
            Appearance appearance;
            if (cellAppearances.TryGetValue(Tuple.Create(item.Row, column), out appearance)) appearance.ApplyColors(e.CellStyle);
        }

        private void Bind()
        {
            UltraDataSource source = dataSource as UltraDataSource;
            if (source == null || layout.Bands.Root == null) return;
            DataTable table = source.Band.Table;
            View.Columns.Clear();
            List<UltraGridColumn> shown = new List<UltraGridColumn>();
            foreach (UltraGridColumn column in layout.Bands.Root.Columns.Items)
            {
                // A column that names a child band has no field of its own; child bands are not shown.
                if (!table.Columns.Contains(column.Key)) continue;
                DataGridViewTextBoxColumn view = new DataGridViewTextBoxColumn { Name = column.Key, HeaderText = column.Key, DataPropertyName = column.Key };
                View.Columns.Add(view);
                column.Attach(view);
                shown.Add(column);
            }
            // Visible positions are read only here, while binding, so a VisiblePosition set later
            // does not reorder the view; in Infragistics, setting it moves the column.
            shown.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            for (int i = 0; i < shown.Count; i++) shown[i].ViewColumn.DisplayIndex = i;
            View.AllowUserToDeleteRows = source.AllowDelete;
            View.DataSource = table;
        }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private readonly BandsCollection bands;
        private readonly UltraGridOverride @override;
        private readonly ColScrollRegionsCollection colScrollRegions = new ColScrollRegionsCollection();
        private AutoFitStyle autoFitStyle;
        private Scrollbars scrollbars = Scrollbars.Both;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            bands = new BandsCollection(grid);
            @override = new UltraGridOverride(grid);
            MaxColScrollRegions = 1;
            MaxRowScrollRegions = 1;
        }

        public AutoFitStyle AutoFitStyle
        {
            get { return autoFitStyle; }
            set { autoFitStyle = value; grid.View.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; }
        }

        public Scrollbars Scrollbars
        {
            get { return scrollbars; }
            set
            {
                scrollbars = value;
                grid.View.ScrollBars = value == Scrollbars.Horizontal ? ScrollBars.Horizontal
                    : value == Scrollbars.Vertical ? ScrollBars.Vertical : ScrollBars.Both;
            }
        }

        /// <summary>The grid shows one scrolling region each way; these only keep the numbers set.</summary>
        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public ColScrollRegionsCollection ColScrollRegions { get { return colScrollRegions; } }

        public BandsCollection BandsSerializer { get { return bands; } }

        public BandsCollection Bands { get { return bands; } }

        public UltraGridOverride Override { get { return @override; } }
    }

    public class UltraGridOverride
    {
        private readonly UltraGrid grid;
        private SelectType selectTypeRow;

        internal UltraGridOverride(UltraGrid grid) { this.grid = grid; }

        /// <summary>
        /// SelectTypeCol is only stored and nothing reaches the view, whereas Infragistics uses it
        /// to control column selection.
        /// </summary>
        public SelectType SelectTypeCol { get; set; }

        public SelectType SelectTypeRow
        {
            get { return selectTypeRow; }
            // Whatever value is set, the view still lets one row be selected at a time; in
            // Infragistics, SelectType.None stops rows from being selected.
            set { selectTypeRow = value; grid.View.MultiSelect = false; }
        }
    }

    public class ColScrollRegion
    {
        public ColScrollRegion(int extent) { Extent = extent; }

        public int Extent { get; private set; }
    }

    public class ColScrollRegionsCollection
    {
        private readonly List<ColScrollRegion> items = new List<ColScrollRegion>();

        /// <summary>
        /// Regions are only kept in a list and the view gets no extra column scroll region; in
        /// Infragistics, an added region splits the grid.
        /// </summary>
        public void Add(ColScrollRegion region) { items.Add(region); }
    }

    public class BandsCollection
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridBand> items = new List<UltraGridBand>();

        internal BandsCollection(UltraGrid grid) { this.grid = grid; }

        public UltraGridBand this[int index] { get { return items[index]; } }

        public void Add(UltraGridBand band)
        {
            band.Grid = grid;
            items.Add(band);
        }

        internal UltraGridBand Root { get { return items.Find(b => b.ParentIndex < 0); } }

        internal List<UltraGridBand> ChildrenOf(UltraGridBand band)
        {
            int index = items.IndexOf(band);
            return items.FindAll(b => b.ParentIndex == index);
        }
    }

    public class UltraGridBand
    {
        private readonly ColumnsCollection columns = new ColumnsCollection();

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
        }

        public string Key { get; private set; }

        public ColumnsCollection Columns { get { return columns; } }

        internal int ParentIndex { get; private set; }

        internal UltraGrid Grid { get; set; }

        /// <summary>Appends a row to the band's data and makes it the active row.</summary>
        public void AddNew() { Grid.AddNew(this); }
    }

    public class ColumnsCollection
    {
        internal readonly List<UltraGridColumn> Items = new List<UltraGridColumn>();

        public UltraGridColumn this[int index] { get { return Items[index]; } }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns) Items.Add(column);
        }
    }

    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        private readonly Appearance cellAppearance = new Appearance();
        private int width = 100;
        private Activation cellActivation = Activation.AllowEdit;
        private SortIndicator? sortIndicator;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader();
            cellAppearance.Changed += (s, e) => Apply();
        }

        public string Key { get; private set; }

        public ColumnHeader Header { get; private set; }

        public int Width { get { return width; } set { width = value; Apply(); } }

        public Activation CellActivation { get { return cellActivation; } set { cellActivation = value; Apply(); } }

        public Appearance CellAppearance { get { return cellAppearance; } }

        public SortIndicator SortIndicator
        {
            // An unset indicator reads Disabled here, since that is the enum's only member, even
            // though sorting stays on; Infragistics reads SortIndicator.Default for a column where
            // none was set.
            get { return sortIndicator.GetValueOrDefault(); }
            set { sortIndicator = value; Apply(); }
        }

        internal DataGridViewColumn ViewColumn { get; private set; }

        internal void Attach(DataGridViewColumn column)
        {
            ViewColumn = column;
            Apply();
        }

        private void Apply()
        {
            if (ViewColumn == null) return;
            ViewColumn.Width = width;
            // With AutoFitStyle the columns share the grid's width in proportion to their widths.
            ViewColumn.FillWeight = width;
            // NoEdit and Disabled both only make the column read-only, so a Disabled cell can
            // still be clicked and activated; in Infragistics, Disabled cells cannot be activated
            // and are drawn disabled.
            ViewColumn.ReadOnly = cellActivation != Activation.AllowEdit;
            ViewColumn.DefaultCellStyle.Alignment = cellAppearance.Alignment;
            if (sortIndicator == SortIndicator.Disabled) ViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }

    public class RowsCollection
    {
        private readonly UltraGrid grid;
        private readonly UltraGridBand band;
        private readonly DataRow parent;

        internal RowsCollection(UltraGrid grid, UltraGridBand band, DataRow parent)
        {
            this.grid = grid; this.band = band; this.parent = parent;
        }

        public int Count { get { return grid.DataBandOf(band).RowsOf(parent).Count; } }

        public UltraGridRow this[int index]
        {
            get { return new UltraGridRow(grid, band, grid.DataBandOf(band).RowsOf(parent)[index], index); }
        }

        public UltraGridBand Band { get { return band; } }

        /// <summary>The view shows the first band only, so there are no child rows on screen to expand.</summary>
        public void ExpandAll(bool recursive) { }

        /// <summary>
        /// Collapsing does nothing here either; in Infragistics it collapses the rows' child rows.
        /// </summary>
        public void CollapseAll(bool recursive) { }
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly UltraGridBand band;
        private readonly DataRow row;

        internal UltraGridRow(UltraGrid grid, UltraGridBand band, DataRow row, int index)
        {
            this.grid = grid; this.band = band; this.row = row; Index = index;
        }

        public int Index { get; private set; }

        public CellsCollection Cells { get { return new CellsCollection(grid, grid.DataBandOf(band), row); } }

        public ChildBandsCollection ChildBands { get { return new ChildBandsCollection(grid, band, row); } }

        public bool Selected
        {
            // For a child-band row the getter gives false and the setter is ignored, because only
            // first-band rows are in the view; Infragistics selects child-band rows too.
            get { return band.ParentIndex < 0 && Index < grid.View.Rows.Count && grid.View.Rows[Index].Selected; }
            set { if (band.ParentIndex < 0 && Index < grid.View.Rows.Count) grid.View.Rows[Index].Selected = value; }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGrid grid;
        private readonly UltraDataBand band;
        private readonly DataRow row;

        internal CellsCollection(UltraGrid grid, UltraDataBand band, DataRow row)
        {
            this.grid = grid; this.band = band; this.row = row;
        }

        public UltraGridCell this[int index] { get { return new UltraGridCell(grid, row, band.Columns.Items[index].Key, row.Table.Columns.IndexOf(band.Columns.Items[index].Key)); } }
    }

    public class UltraGridCell
    {
        private readonly UltraGrid grid;
        private readonly DataRow row;
        private readonly string key;
        private readonly int column;

        internal UltraGridCell(UltraGrid grid, DataRow row, string key, int column)
        {
            this.grid = grid; this.row = row; this.key = key; this.column = column;
        }

        /// <summary>The cell's text as stored; null for a cell never given a value.</summary>
        public object Value
        {
            get { object value = row[key]; return value is DBNull ? null : value; }
            set { row[key] = value ?? DBNull.Value; }
        }

        public Appearance Appearance { get { return grid.AppearanceOf(row, column); } }
    }

    public class ChildBandsCollection
    {
        private readonly UltraGrid grid;
        private readonly UltraGridBand band;
        private readonly DataRow row;

        internal ChildBandsCollection(UltraGrid grid, UltraGridBand band, DataRow row)
        {
            this.grid = grid; this.band = band; this.row = row;
        }

        public UltraGridChildBand this[int index]
        {
            get { return new UltraGridChildBand(grid, grid.DisplayLayout.Bands.ChildrenOf(band)[index], row); }
        }
    }

    public class UltraGridChildBand
    {
        private readonly UltraGrid grid;
        private readonly UltraGridBand band;
        private readonly DataRow parent;

        internal UltraGridChildBand(UltraGrid grid, UltraGridBand band, DataRow parent)
        {
            this.grid = grid; this.band = band; this.parent = parent;
        }

        public UltraGridBand Band { get { return band; } }

        public RowsCollection Rows { get { return new RowsCollection(grid, band, parent); } }
    }
}
