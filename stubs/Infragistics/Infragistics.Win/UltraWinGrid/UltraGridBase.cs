// Stand-in for the Infragistics control library: what the grid, drop-down and combo share - binding to a DataSet or DataTable, bands, rows and cells.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Binds a DataSet, DataTable or DataView, builds one band for the table and one for each child
    /// relation below it, and reuses bands the designer added when their keys match the relation
    /// names. Root rows come from the bound view and are rebuilt only while rowsDirty is set, and
    /// child rows are built when a parent asks for them. Both are cached per DataRow, and
    /// InitializeRow fires for each newly made row. Change events from the view and from child
    /// tables raise DataVersion. BeginInit and EndInit hold binding back until the outermost
    /// EndInit.
    /// </summary>
    public abstract class UltraGridBase : Control, ISupportInitialize
    {
        private readonly UltraGridLayout layout;
        private readonly RowsCollection rows;
        private readonly List<UltraGridBand> designerBands = new List<UltraGridBand>();
        private readonly Dictionary<UltraGridBand, Dictionary<DataRow, UltraGridRow>> rowCache = new Dictionary<UltraGridBand, Dictionary<DataRow, UltraGridRow>>();
        private readonly HashSet<UltraGridRow> initializing = new HashSet<UltraGridRow>();
        private readonly List<DataTable> hookedTables = new List<DataTable>();
        private object dataSource;
        private string dataMember = string.Empty;
        private int initDepth;
        private DataView rootView;
        private bool rowsDirty;
        private Dictionary<string, string> displayTexts;
        private int displayTextsVersion = -1;

        protected UltraGridBase()
        {
            layout = new UltraGridLayout(this);
            rows = new RowsCollection(this, null, null);
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;

        /// <summary>The bound DataSet, DataTable or DataView, handed back as it was given.</summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (initDepth == 0)
                    Bind();
            }
        }

        /// <summary>The table of a bound DataSet; empty means its first table.</summary>
        public string DataMember
        {
            get { return dataMember; }
            set
            {
                dataMember = value ?? string.Empty;
                if (initDepth == 0 && dataSource != null)
                    Bind();
            }
        }

        public UltraGridLayout DisplayLayout
        {
            get { return layout; }
        }

        /// <summary>The rows of the first band, in sorted order.</summary>
        public RowsCollection Rows
        {
            get { return rows; }
        }

        /// <summary>Rebinds to the data source, rebuilding bands and rows.</summary>
        public void DataBind()
        {
            Bind();
        }

        public void BeginInit()
        {
            initDepth++;
        }

        public void EndInit()
        {
            if (initDepth > 0 && --initDepth == 0 && dataSource != null)
                Bind();
        }

        /// <summary>Changes every time the bound rows change; child row lists rebuild when it moves.</summary>
        internal int DataVersion { get; private set; }

        internal UltraGridBand RootBand
        {
            get { return layout.Bands.Count > 0 ? layout.Bands[0] : null; }
        }

        // ---- binding ----

        private void Bind()
        {
            Unhook();
            DataTable table = null;
            rootView = null;
            ITypedList schemaOnly = null;

            object source = dataSource;
            if (source is DataSet)
            {
                DataSet set = (DataSet)source;
                if (!string.IsNullOrEmpty(dataMember) && set.Tables.Contains(dataMember))
                    table = set.Tables[dataMember];
                else if (set.Tables.Count > 0)
                    table = set.Tables[0];
            }
            else if (source is DataTable)
                table = (DataTable)source;
            else if (source is DataView)
                rootView = (DataView)source;
            else if (source is IListSource)
            {
                object list = ((IListSource)source).GetList();
                if (list is DataView)
                    rootView = (DataView)list;
                else
                    schemaOnly = list as ITypedList;
            }
            else
                schemaOnly = source as ITypedList;

            if (table != null)
                rootView = table.DefaultView;
            if (rootView != null)
                table = rootView.Table;

            BuildBands(table, schemaOnly);

            if (rootView != null)
            {
                rootView.ListChanged += RootListChanged;
                foreach (UltraGridBand band in layout.Bands.ToList())
                    if (band.ParentBand != null && band.Table != null && !hookedTables.Contains(band.Table))
                    {
                        band.Table.RowChanged += ChildTableChanged;
                        band.Table.RowDeleted += ChildTableChanged;
                        band.Table.TableCleared += ChildTableCleared;
                        hookedTables.Add(band.Table);
                    }
            }

            InitializeLayoutEventHandler handler = InitializeLayout;
            if (handler != null)
                handler(this, new InitializeLayoutEventArgs());

            rowsDirty = true;
            EnsureRows();
            OnLayoutChanged();
        }

        private void Unhook()
        {
            if (rootView != null)
                rootView.ListChanged -= RootListChanged;
            foreach (DataTable table in hookedTables)
            {
                table.RowChanged -= ChildTableChanged;
                table.RowDeleted -= ChildTableChanged;
                table.TableCleared -= ChildTableCleared;
            }
            hookedTables.Clear();
        }

        private void BuildBands(DataTable table, ITypedList schemaOnly)
        {
            UltraGridBand root = designerBands.FirstOrDefault(b => b.ParentIndex < 0) ?? RootBand;
            if (root == null)
                root = new UltraGridBand(table != null ? table.TableName : "Band 0", -1);
            List<UltraGridBand> ordered = new List<UltraGridBand>();
            root.Table = table;
            root.ParentBand = null;
            root.Relation = null;
            ordered.Add(root);
            if (table != null)
                AddChildBands(root, ordered);

            List<UltraGridBand> previous = layout.Bands.ToList().ToList();
            layout.Bands.Clear();
            foreach (UltraGridBand band in ordered)
                layout.AddBand(band);
            foreach (UltraGridBand band in previous.Where(b => !ordered.Contains(b)))
                rowCache.Remove(band);

            foreach (UltraGridBand band in ordered)
            {
                foreach (UltraGridColumn column in band.Columns)
                    column.DataColumn = null;
                if (band.Table != null)
                {
                    foreach (DataColumn dataColumn in band.Table.Columns)
                    {
                        UltraGridColumn column = band.Columns.Find(dataColumn.ColumnName);
                        if (column == null)
                        {
                            column = new UltraGridColumn(dataColumn.ColumnName);
                            band.Columns.Add(column);
                        }
                        column.DataColumn = dataColumn;
                    }
                }
                else if (schemaOnly != null && band == root)
                {
                    foreach (PropertyDescriptor property in schemaOnly.GetItemProperties(null))
                        if (band.Columns.Find(property.Name) == null)
                        {
                            UltraGridColumn column = new UltraGridColumn(property.Name, 0);
                            column.DataType = property.PropertyType;
                            band.Columns.Add(column);
                        }
                }
            }
        }

        private void AddChildBands(UltraGridBand parent, List<UltraGridBand> ordered)
        {
            foreach (DataRelation relation in parent.Table.ChildRelations)
            {
                if (ordered.Any(b => b.Relation == relation))
                    continue;
                UltraGridBand band = designerBands.FirstOrDefault(b => b.ParentIndex >= 0 && string.Equals(b.Key, relation.RelationName, StringComparison.OrdinalIgnoreCase) && !ordered.Contains(b))
                    ?? layout.Bands.ToList().FirstOrDefault(b => b.Relation == relation || (b != parent && b.ParentBand != null && b.Key == relation.RelationName && !ordered.Contains(b)))
                    ?? new UltraGridBand(relation.RelationName, parent.Index);
                band.ParentBand = parent;
                band.Relation = relation;
                band.Table = relation.ChildTable;
                ordered.Add(band);
                AddChildBands(band, ordered);
            }
        }

        internal void OnDesignerBandAdded()
        {
            UltraGridBand band = layout.Bands[layout.Bands.Count - 1];
            designerBands.Add(band);
            if (dataSource != null && initDepth == 0)
                Bind();
            else if (band.ParentIndex < 0 && layout.Bands.Count > 1)
            {
                // Before binding, the designer's root band replaces any band made earlier.
                List<UltraGridBand> keep = layout.Bands.ToList().Where(b => designerBands.Contains(b)).ToList();
                layout.Bands.Clear();
                foreach (UltraGridBand b in keep)
                    layout.AddBand(b);
            }
        }

        private void RootListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && !rowsDirty && e.NewIndex >= 0 && e.NewIndex < rootView.Count)
            {
                UltraGridRow row;
                Dictionary<DataRow, UltraGridRow> cache = CacheOf(RootBand);
                if (cache.TryGetValue(rootView[e.NewIndex].Row, out row))
                {
                    FireInitializeRow(row);
                    OnRowsChanged();
                    return;
                }
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
            {
                Bind();
                return;
            }
            rowsDirty = true;
            DataVersion++;
            OnRowsChanged();
        }

        private void ChildTableChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change && !rowsDirty)
            {
                OnRowsChanged();
                return;
            }
            DataVersion++;
            OnRowsChanged();
        }

        private void ChildTableCleared(object sender, DataTableClearEventArgs e)
        {
            DataVersion++;
            OnRowsChanged();
        }

        private Dictionary<DataRow, UltraGridRow> CacheOf(UltraGridBand band)
        {
            Dictionary<DataRow, UltraGridRow> cache;
            if (!rowCache.TryGetValue(band, out cache))
                rowCache[band] = cache = new Dictionary<DataRow, UltraGridRow>();
            return cache;
        }

        /// <summary>Builds the first band's rows from the bound view when they are out of date.</summary>
        internal void EnsureRows()
        {
            if (!rowsDirty)
                return;
            rowsDirty = false;
            DataVersion++;
            List<UltraGridRow> list = new List<UltraGridRow>();
            List<UltraGridRow> fresh = new List<UltraGridRow>();
            UltraGridBand root = RootBand;
            if (rootView != null && root != null)
            {
                Dictionary<DataRow, UltraGridRow> cache = CacheOf(root);
                Dictionary<DataRow, UltraGridRow> kept = new Dictionary<DataRow, UltraGridRow>();
                foreach (DataRowView view in rootView)
                {
                    UltraGridRow row;
                    if (!cache.TryGetValue(view.Row, out row))
                    {
                        row = new UltraGridRow(root, view.Row, null);
                        fresh.Add(row);
                    }
                    kept[view.Row] = row;
                    list.Add(row);
                }
                rowCache[root] = kept;
                list = root.Sort(list);
            }
            rows.Set(list);
            foreach (UltraGridRow row in fresh)
                FireInitializeRow(row);
            OnRowsRebuilt();
        }

        internal List<UltraGridRow> ChildRowsOf(UltraGridRow parent, UltraGridBand band)
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            if (parent.DataRow == null || band.Relation == null || parent.DataRow.RowState == DataRowState.Deleted || parent.DataRow.RowState == DataRowState.Detached)
                return list;
            Dictionary<DataRow, UltraGridRow> cache = CacheOf(band);
            List<UltraGridRow> fresh = new List<UltraGridRow>();
            foreach (DataRow dataRow in parent.DataRow.GetChildRows(band.Relation))
            {
                UltraGridRow row;
                if (!cache.TryGetValue(dataRow, out row))
                {
                    cache[dataRow] = row = new UltraGridRow(band, dataRow, parent);
                    fresh.Add(row);
                }
                list.Add(row);
            }
            list = band.Sort(list);
            for (int i = 0; i < list.Count; i++)
                list[i].Index = i;
            foreach (UltraGridRow row in fresh)
                FireInitializeRow(row);
            return list;
        }

        internal void FireInitializeRow(UltraGridRow row)
        {
            if (initializing.Contains(row))
                return;
            initializing.Add(row);
            try
            {
                InitializeRowEventHandler handler = InitializeRow;
                if (handler != null)
                    handler(this, new InitializeRowEventArgs(row));
            }
            finally
            {
                initializing.Remove(row);
            }
        }

        // ---- hooks for the visible grid ----

        /// <summary>Writes a cell's value; the grid raises its update events around it.</summary>
        internal virtual void SetCellValue(UltraGridCell cell, object value)
        {
            cell.StoredValue = value;
            OnRowsChanged();
        }

        internal virtual string EditingTextOf(UltraGridCell cell) { return null; }
        internal virtual void ActivateCell(UltraGridCell cell) { }
        internal virtual void CancelEdit(UltraGridCell cell) { }
        internal virtual void CommitEdit() { }
        internal virtual void OnLayoutChanged() { }
        internal virtual void OnRowsChanged() { }
        internal virtual void OnRowsRebuilt() { OnRowsChanged(); }
        internal virtual void OnRowsShownChanged() { OnRowsChanged(); }
        internal virtual object CellAtPoint(Point point) { return null; }

        internal virtual int VisibleIndexOf(UltraGridRow row)
        {
            EnsureRows();
            int index = 0;
            foreach (UltraGridRow r in rows.List)
            {
                if (r == row)
                    return r.Hidden || r.IsFilteredOut ? -1 : index;
                if (!r.Hidden && !r.IsFilteredOut)
                    index++;
            }
            return -1;
        }

        internal virtual void OnSortChanged(UltraGridBand band)
        {
            if (band == RootBand)
            {
                EnsureRows();
                rows.Set(band.Sort(rows.List));
            }
            DataVersion++;
            OnRowsChanged();
        }

        internal virtual void OnFilterChanged(UltraGridBand band, UltraGridColumn column)
        {
            OnRowsShownChanged();
        }

        /// <summary>A drop-down control of the same form, by name.</summary>
        internal UltraGridBase FindSibling(string name)
        {
            Control top = this;
            while (top.Parent != null)
                top = top.Parent;
            return FindControl(top, name);
        }

        private static UltraGridBase FindControl(Control parent, string name)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is UltraGridBase && control.Name == name)
                    return (UltraGridBase)control;
                UltraGridBase found = FindControl(control, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        // ---- the drop-down role: items with a value and a text ----

        internal virtual string ValueMemberKey { get { return null; } }
        internal virtual string DisplayMemberKey { get { return null; } }

        /// <summary>The items a drop-down offers: value from ValueMember, text from DisplayMember.</summary>
        internal List<KeyValuePair<object, string>> Items()
        {
            List<KeyValuePair<object, string>> items = new List<KeyValuePair<object, string>>();
            UltraGridBand band = RootBand;
            if (band == null || band.Columns.Count == 0)
                return items;
            UltraGridColumn display = band.Columns.Find(DisplayMemberKey ?? string.Empty);
            UltraGridColumn value = band.Columns.Find(ValueMemberKey ?? string.Empty) ?? display ?? band.Columns[0];
            display = display ?? value;
            foreach (UltraGridRow row in rows)
                items.Add(new KeyValuePair<object, string>(row.Cells.Get(value).Value, row.Cells.Get(display).Text));
            return items;
        }

        internal void InvalidateItems()
        {
            displayTexts = null;
        }

        internal string DisplayTextFor(object value)
        {
            if (displayTexts == null || displayTextsVersion != DataVersion)
            {
                displayTexts = new Dictionary<string, string>();
                foreach (KeyValuePair<object, string> item in Items())
                {
                    string key = Convert.ToString(item.Key).Trim();
                    if (!displayTexts.ContainsKey(key))
                        displayTexts[key] = item.Value;
                }
                displayTextsVersion = DataVersion;
            }
            string text;
            return displayTexts.TryGetValue(Convert.ToString(value).Trim(), out text) ? text : null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Unhook();
            base.Dispose(disposing);
        }
    }
}
