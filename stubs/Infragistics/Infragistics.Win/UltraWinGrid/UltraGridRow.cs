// Stand-in for the Infragistics control library: rows, cells and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        private CellsCollection cells;
        private ChildBandsCollection childBands;
        private Appearance appearance;
        private Appearance cellAppearance;
        private bool hidden;

        internal UltraGridRow(UltraGridBand band, DataRow dataRow, UltraGridRow parentRow)
        {
            Band = band;
            DataRow = dataRow;
            ParentRow = parentRow;
        }

        public UltraGridBand Band { get; private set; }
        internal DataRow DataRow { get; private set; }
        internal UltraGridRow ParentRow { get; private set; }
        internal bool Expanded { get; set; }
        internal readonly Dictionary<UltraGridColumn, object> UnboundValues = new Dictionary<UltraGridColumn, object>();

        internal UltraGridBase Grid
        {
            get { return Band.Grid; }
        }

        public CellsCollection Cells
        {
            get { return cells ?? (cells = new CellsCollection(this)); }
        }

        public ChildBandsCollection ChildBands
        {
            get { return childBands ?? (childBands = new ChildBandsCollection(this)); }
        }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
        }

        public Appearance CellAppearance
        {
            get { return cellAppearance ?? (cellAppearance = new Appearance()); }
        }

        internal bool HasAppearance
        {
            get { return appearance != null || cellAppearance != null; }
        }

        public bool Hidden
        {
            get { return hidden; }
            set
            {
                if (hidden == value)
                    return;
                hidden = value;
                if (Grid != null)
                    Grid.OnRowsShownChanged();
            }
        }

        /// <summary>Position of the row in the rows collection that holds it (sorted order).</summary>
        public int Index { get; internal set; } = -1;

        /// <summary>Position of the row among the rows the grid shows; -1 when not shown.</summary>
        public int VisibleIndex
        {
            get { return Grid == null ? -1 : Grid.VisibleIndexOf(this); }
        }

        /// <summary>True when a column filter of the band rejects this row.</summary>
        public bool IsFilteredOut
        {
            get { return !Band.ColumnFilters.Passes(this); }
        }

        public bool HasChild()
        {
            for (int i = 0; i < ChildBands.Count; i++)
                if (ChildBands[i].Rows.Count > 0)
                    return true;
            return false;
        }

        /// <summary>Commits the row's pending edit to its data row.</summary>
        public bool Update()
        {
            if (Grid != null)
                Grid.CommitEdit();
            if (DataRow != null && DataRow.HasVersion(DataRowVersion.Proposed))
                DataRow.EndEdit();
            return true;
        }
    }

    public class RowsCollection : IEnumerable
    {
        private readonly UltraGridBase grid;
        private readonly UltraGridRow parentRow;
        private readonly UltraGridBand band;
        private List<UltraGridRow> rows = new List<UltraGridRow>();
        private int version = -1;

        internal RowsCollection(UltraGridBase grid, UltraGridBand band, UltraGridRow parentRow)
        {
            this.grid = grid;
            this.band = band;
            this.parentRow = parentRow;
        }

        internal UltraGridBand Band
        {
            get { return band; }
        }

        internal List<UltraGridRow> List
        {
            get
            {
                if (parentRow == null)
                    grid.EnsureRows();
                else if (version != grid.DataVersion)
                {
                    version = grid.DataVersion;
                    Set(grid.ChildRowsOf(parentRow, band));
                }
                return rows;
            }
        }

        internal void Set(List<UltraGridRow> list)
        {
            rows = list;
            for (int i = 0; i < rows.Count; i++)
                rows[i].Index = i;
        }

        public int Count
        {
            get { return List.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return List[index]; }
        }

        /// <summary>Expands every row so its child rows show; with recursive, their children too.</summary>
        public void ExpandAll(bool recursive)
        {
            foreach (UltraGridRow row in List)
            {
                row.Expanded = true;
                if (recursive)
                    for (int i = 0; i < row.ChildBands.Count; i++)
                        row.ChildBands[i].Rows.ExpandAll(true);
            }
            grid.OnRowsShownChanged();
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToList().GetEnumerator();
        }
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridRow parentRow, UltraGridBand band)
        {
            Band = band;
            Rows = new RowsCollection(parentRow.Grid, band, parentRow);
        }

        public UltraGridBand Band { get; private set; }
        public RowsCollection Rows { get; private set; }
    }

    public class ChildBandsCollection
    {
        private readonly List<UltraGridChildBand> childBands = new List<UltraGridChildBand>();

        internal ChildBandsCollection(UltraGridRow row)
        {
            if (row.Band.Layout == null)
                return;
            foreach (UltraGridBand band in row.Band.Layout.Bands.ToList())
                if (band.ParentBand == row.Band)
                    childBands.Add(new UltraGridChildBand(row, band));
        }

        public int Count
        {
            get { return childBands.Count; }
        }

        public UltraGridChildBand this[int index]
        {
            get { return childBands[index]; }
        }
    }

    public class CellsCollection : IEnumerable
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public UltraGridCell this[int index]
        {
            get { return Get(row.Band.Columns[index]); }
        }

        public UltraGridCell this[string key]
        {
            get { return Get(row.Band.Columns[key]); }
        }

        internal UltraGridCell Get(UltraGridColumn column)
        {
            UltraGridCell cell;
            if (!cells.TryGetValue(column, out cell))
                cells[column] = cell = new UltraGridCell(row, column);
            return cell;
        }

        public IEnumerator GetEnumerator()
        {
            return row.Band.Columns.Cast<UltraGridColumn>().Select(Get).ToList().GetEnumerator();
        }
    }

    public class UltraGridCell
    {
        private Appearance appearance;
        private Appearance buttonAppearance;
        private Activation? activation;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }

        public UltraGridBand Band
        {
            get { return Row.Band; }
        }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
        }

        public Appearance ButtonAppearance
        {
            get { return buttonAppearance ?? (buttonAppearance = new Appearance()); }
        }

        internal bool HasAppearance
        {
            get { return appearance != null; }
        }

        internal bool HasButtonAppearance
        {
            get { return buttonAppearance != null; }
        }

        public string ToolTipText { get; set; }

        /// <summary>The cell's own activation; the column's unless set.</summary>
        public Activation Activation
        {
            get { return activation ?? Column.CellActivation; }
            set { activation = value; }
        }

        /// <summary>The value in the bound data row, or the unbound cell's own value.</summary>
        public object Value
        {
            get { return StoredValue; }
            set { Row.Grid.SetCellValue(this, value); }
        }

        internal object StoredValue
        {
            get
            {
                if (Column.DataColumn != null && Row.DataRow != null && Row.DataRow.Table == Column.DataColumn.Table)
                {
                    DataRow dataRow = Row.DataRow;
                    if (dataRow.RowState == DataRowState.Deleted || dataRow.RowState == DataRowState.Detached && !dataRow.HasVersion(DataRowVersion.Default))
                        return DBNull.Value;
                    return dataRow[Column.DataColumn];
                }
                object value;
                return Row.UnboundValues.TryGetValue(Column, out value) ? value : DBNull.Value;
            }
            set
            {
                if (Column.DataColumn != null && Row.DataRow != null && Row.DataRow.Table == Column.DataColumn.Table)
                {
                    object stored = value ?? DBNull.Value;
                    if (stored is string && ((string)stored).Length == 0 && Column.DataColumn.DataType != typeof(string))
                        stored = DBNull.Value;
                    Row.DataRow[Column.DataColumn] = stored;
                }
                else
                    Row.UnboundValues[Column] = value ?? DBNull.Value;
            }
        }

        /// <summary>The text shown: the editor's text while the cell is being edited, else the formatted value.</summary>
        public string Text
        {
            get
            {
                string editing = Row.Grid.EditingTextOf(this);
                return editing ?? Column.FormatValue(StoredValue);
            }
        }

        public bool Activate()
        {
            Row.Grid.ActivateCell(this);
            return true;
        }

        /// <summary>Drops the edit in progress in this cell.</summary>
        public void CancelUpdate()
        {
            Row.Grid.CancelEdit(this);
        }
    }

    public class Selected
    {
        private readonly SelectedRowsCollection rows = new SelectedRowsCollection();

        public SelectedRowsCollection Rows
        {
            get { return rows; }
        }
    }

    public class SelectedRowsCollection
    {
        private List<UltraGridRow> rows = new List<UltraGridRow>();

        public int Count
        {
            get { return rows.Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return rows[index]; }
        }

        internal void Set(IEnumerable<UltraGridRow> selected)
        {
            rows = selected.ToList();
        }

        internal List<UltraGridRow> List
        {
            get { return rows; }
        }
    }
}
