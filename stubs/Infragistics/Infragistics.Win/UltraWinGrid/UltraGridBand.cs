// Stand-in for the Infragistics control library: a band (one level of rows) and its column collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;
        private readonly SortedColumnsCollection sortedColumns = new SortedColumnsCollection();
        private readonly ColumnFiltersCollection columnFilters;
        private readonly UltraGridOverride bandOverride = new UltraGridOverride();
        private readonly UltraGridCardSettings cardSettings = new UltraGridCardSettings();

        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
            columns = new ColumnsCollection(this);
            columnFilters = new ColumnFiltersCollection(this);
        }

        /// <summary>
        /// Internal here, while the library's UltraGridBand exposes Key publicly, so code outside
        /// this assembly can't read a band's key.
        /// </summary>
        internal string Key { get; set; }
        public int Index { get; internal set; }
        internal int ParentIndex { get; set; }
        internal UltraGridLayout Layout { get; set; }
        internal UltraGridBand ParentBand { get; set; }
        /// <summary>The relation from the parent band's table, for child bands.</summary>
        internal DataRelation Relation { get; set; }
        internal DataTable Table { get; set; }

        public ColumnsCollection Columns
        {
            get { return columns; }
        }

        public SortedColumnsCollection SortedColumns
        {
            get { return sortedColumns; }
        }

        public ColumnFiltersCollection ColumnFilters
        {
            get { return columnFilters; }
        }

        public UltraGridOverride Override
        {
            get { return bandOverride; }
        }

        public UltraGridCardSettings CardSettings
        {
            get { return cardSettings; }
        }

        public string AddButtonCaption { get; set; }
        public bool AutoPreviewEnabled { get; set; }
        public string AutoPreviewField { get; set; }
        public bool CardView { get; set; }
        public int Indentation { get; set; }
        public string SummaryFooterCaption { get; set; }

        /// <summary>Visible columns in header order.</summary>
        internal List<UltraGridColumn> DisplayColumns
        {
            get
            {
                return columns.Cast<UltraGridColumn>()
                    .Where(c => !c.Hidden && c.IsShown)
                    .OrderBy(c => c.Header.VisiblePosition).ThenBy(c => c.Index)
                    .ToList();
            }
        }

        internal UltraGridBase Grid
        {
            get { return Layout == null ? null : Layout.Grid; }
        }

        internal void LayoutChanged()
        {
            if (Layout != null)
                Layout.LayoutChanged();
        }

        internal void SortIndicatorChanged(UltraGridColumn column)
        {
            bool sorted = column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending;
            if (sorted && !sortedColumns.Contains(column))
                sortedColumns.Add(column);
            else if (!sorted)
                sortedColumns.Remove(column);
            if (Grid != null)
                Grid.OnSortChanged(this);
        }

        /// <summary>Sorts rows of this band by its sorted columns (stable).</summary>
        internal List<UltraGridRow> Sort(List<UltraGridRow> rows)
        {
            if (sortedColumns.Count == 0)
                return rows;
            List<UltraGridColumn> keys = sortedColumns.ToList();
            List<int> order = Enumerable.Range(0, rows.Count).ToList();
            order.Sort((a, b) =>
            {
                foreach (UltraGridColumn column in keys)
                {
                    int c = CompareValues(rows[a].Cells[column.Key].Value, rows[b].Cells[column.Key].Value);
                    if (c != 0)
                        return column.SortIndicator == SortIndicator.Descending ? -c : c;
                }
                return a.CompareTo(b);
            });
            return order.Select(i => rows[i]).ToList();
        }

        internal static int CompareValues(object a, object b)
        {
            bool aNull = a == null || a is DBNull;
            bool bNull = b == null || b is DBNull;
            if (aNull || bNull)
                return aNull == bNull ? 0 : (aNull ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            decimal da, db;
            if (decimal.TryParse(a.ToString(), out da) && decimal.TryParse(b.ToString(), out db))
                return da.CompareTo(db);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        internal bool FilteringAllowed(UltraGridColumn column)
        {
            if (column.AllowRowFiltering != DefaultableBoolean.Default)
                return column.AllowRowFiltering == DefaultableBoolean.True;
            if (bandOverride.AllowRowFiltering != DefaultableBoolean.Default)
                return bandOverride.AllowRowFiltering == DefaultableBoolean.True;
            return Layout != null && Layout.Override.AllowRowFiltering == DefaultableBoolean.True;
        }

        internal RowFilterAction FilterAction
        {
            get
            {
                if (bandOverride.RowFilterAction != RowFilterAction.Default)
                    return bandOverride.RowFilterAction;
                return Layout != null && Layout.Override.RowFilterAction == RowFilterAction.AppearancesOnly
                    ? RowFilterAction.AppearancesOnly : RowFilterAction.HideFilteredOutRows;
            }
        }

        internal HeaderClickAction HeaderClickAction
        {
            get
            {
                if (bandOverride.HeaderClickAction != HeaderClickAction.Default)
                    return bandOverride.HeaderClickAction;
                return Layout == null ? HeaderClickAction.Default : Layout.Override.HeaderClickAction;
            }
        }

        internal bool UpdateAllowed
        {
            get
            {
                DefaultableBoolean allow = bandOverride.AllowUpdate != DefaultableBoolean.Default
                    ? bandOverride.AllowUpdate
                    : (Layout == null ? DefaultableBoolean.Default : Layout.Override.AllowUpdate);
                return allow != DefaultableBoolean.False;
            }
        }

        internal bool DeleteAllowed
        {
            get
            {
                DefaultableBoolean allow = bandOverride.AllowDelete != DefaultableBoolean.Default
                    ? bandOverride.AllowDelete
                    : (Layout == null ? DefaultableBoolean.Default : Layout.Override.AllowDelete);
                return allow != DefaultableBoolean.False;
            }
        }
    }

    public class ColumnsCollection : IEnumerable
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public UltraGridColumn this[int index]
        {
            get { return columns[index]; }
        }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = Find(key);
                if (column == null)
                    throw new ArgumentException("No column has the key '" + key + "'.", "key");
                return column;
            }
        }

        public void AddRange(object[] items)
        {
            foreach (UltraGridColumn column in items)
                Add(column);
            // Designer columns that carry a sort take it in their sort order.
            foreach (UltraGridColumn column in items.Cast<UltraGridColumn>().Where(c => c.InitialSortIndex >= 0).OrderBy(c => c.InitialSortIndex))
                if (column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending)
                    band.SortedColumns.Add(column);
            band.LayoutChanged();
        }

        internal UltraGridColumn Find(string key)
        {
            foreach (UltraGridColumn column in columns)
                if (string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase))
                    return column;
            return null;
        }

        internal void Add(UltraGridColumn column)
        {
            column.Band = band;
            column.Index = columns.Count;
            if (column.Header.VisiblePosition < 0)
                column.Header.VisiblePosition = columns.Count == 0 ? 0 : columns.Max(c => c.Header.VisiblePosition) + 1;
            columns.Add(column);
        }

        public IEnumerator GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }

    /// <summary>
    /// Only Count and the indexer are public here; the library's SortedColumns also has a public
    /// Add taking a descending flag, plus Remove and Clear, so code can't change the sort through
    /// this collection.
    /// </summary>
    public class SortedColumnsCollection
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        public int Count
        {
            get { return columns.Count; }
        }

        public UltraGridColumn this[int index]
        {
            get { return columns[index]; }
        }

        internal bool Contains(UltraGridColumn column) { return columns.Contains(column); }
        internal void Add(UltraGridColumn column) { if (!columns.Contains(column)) columns.Add(column); }
        internal void Remove(UltraGridColumn column) { columns.Remove(column); }
        internal void Clear() { columns.Clear(); }

        internal List<UltraGridColumn> ToList() { return columns.ToList(); }
    }

    /// <summary>The row filters of a band: a column's filter keeps rows whose cell text equals the chosen text.</summary>
    public class ColumnFiltersCollection
    {
        private readonly UltraGridBand band;
        private readonly Dictionary<UltraGridColumn, string> filters = new Dictionary<UltraGridColumn, string>();

        internal ColumnFiltersCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public void ClearAllFilters()
        {
            if (filters.Count == 0)
                return;
            filters.Clear();
            if (band.Grid != null)
                band.Grid.OnFilterChanged(band, null);
        }

        internal string this[UltraGridColumn column]
        {
            get
            {
                string text;
                return filters.TryGetValue(column, out text) ? text : null;
            }
        }

        /// <summary>
        /// Filters are set only through this internal method, and a column holds one text to match;
        /// the library exposes each column's ColumnFilter with a list of filter conditions.
        /// </summary>
        internal void SetFilter(UltraGridColumn column, string text)
        {
            if (text == null)
                filters.Remove(column);
            else
                filters[column] = text;
            if (band.Grid != null)
                band.Grid.OnFilterChanged(band, column);
        }

        /// <summary>
        /// Every filter must match, by case-insensitive equality of trimmed cell text; the
        /// library's conditions also offer other operators, such as contains or less than, and can
        /// be joined with Or.
        /// </summary>
        internal bool Passes(UltraGridRow row)
        {
            foreach (KeyValuePair<UltraGridColumn, string> filter in filters)
                if (!string.Equals(row.Cells[filter.Key.Key].Text.Trim(), filter.Value.Trim(), StringComparison.CurrentCultureIgnoreCase))
                    return false;
            return true;
        }
    }
}
