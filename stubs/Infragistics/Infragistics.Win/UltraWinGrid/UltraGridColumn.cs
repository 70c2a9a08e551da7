// Stand-in for the Infragistics control library: a grid column, bound to a data column or unbound.
using System;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Holds a grid column's key, its display settings and the DataColumn it is bound to, if any.
    /// Most setters report a layout change to the owning band, and a new sort indicator is passed
    /// to that band. Cell text is looked up in a linked drop-down's items first, then the column's
    /// format is applied. The header's caption falls back to the data column's caption, then to the
    /// key.
    /// </summary>
    public class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private bool hidden;
        private int width = 100;
        private string format;
        private ColumnStyle style;
        private Activation cellActivation;
        private SortIndicator sortIndicator;
        private Appearance cellAppearance;

        public UltraGridColumn(string key) : this(key, -1, null, -1, SortIndicator.None, false) { }

        public UltraGridColumn(string key, int unboundIndex) : this(key, unboundIndex, null, -1, SortIndicator.None, false) { }

        public UltraGridColumn(string key, int unboundIndex, string valueListKey) : this(key, unboundIndex, valueListKey, -1, SortIndicator.None, false) { }

        /// <param name="unboundIndex">-1 for a column the data supplies; 0 or more for a column that may stand without data.</param>
        /// <param name="valueListKey">Name of the drop-down control whose items the cells offer.</param>
        public UltraGridColumn(string key, int unboundIndex, string valueListKey, int sortIndex, SortIndicator sortIndicator, bool groupBy)
        {
            Key = key;
            MayBeUnbound = unboundIndex >= 0;
            ValueListKey = valueListKey;
            InitialSortIndex = sortIndex;
            this.sortIndicator = sortIndicator;
            header = new ColumnHeader(this);
        }

        public string Key { get; private set; }
        public int Index { get; internal set; }
        internal UltraGridBand Band { get; set; }
        internal bool MayBeUnbound { get; set; }
        internal string ValueListKey { get; set; }
        internal int InitialSortIndex { get; private set; }
        /// <summary>The data column the cells read and write; null for an unbound column.</summary>
        internal DataColumn DataColumn { get; set; }

        /// <summary>A column is shown when the data holds it, or when it is an unbound column.</summary>
        internal bool IsShown
        {
            get { return DataColumn != null || MayBeUnbound || Band == null || Band.Table == null; }
        }

        public ColumnHeader Header
        {
            get { return header; }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public string Format
        {
            get { return format; }
            set { format = value; Changed(); }
        }

        public ColumnStyle Style
        {
            get { return style; }
            set { style = value; Changed(); }
        }

        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; Changed(); }
        }

        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set
            {
                if (sortIndicator == value)
                    return;
                sortIndicator = value;
                if (Band != null)
                    Band.SortIndicatorChanged(this);
            }
        }

        public Appearance CellAppearance
        {
            get { return cellAppearance ?? (cellAppearance = new Appearance()); }
            set { cellAppearance = value; Changed(); }
        }

        public Appearance CellButtonAppearance { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public bool AutoEdit { get; set; }
        public DefaultableBoolean AutoSizeEdit { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public int MaxLength { get; set; }
        public string NullText { get; set; }
        public bool ProportionalResize { get; set; }
        public bool TabStop { get; set; } = true;

        private Type dataType;

        public Type DataType
        {
            get { return dataType ?? (DataColumn != null ? DataColumn.DataType : typeof(string)); }
            set { dataType = value; }
        }

        private object editorComponent;

        /// <summary>A drop-down control (UltraCombo or UltraDropDown) whose items the cells offer.</summary>
        public object EditorComponent
        {
            get { return editorComponent; }
            set { editorComponent = value; Changed(); }
        }

        /// <summary>True for a column that stands for a child relation; this grid lists none.</summary>
        public bool IsChaptered
        {
            get { return false; }
        }

        internal void Changed()
        {
            if (Band != null)
                Band.LayoutChanged();
        }

        /// <summary>The drop-down whose items this column offers, from EditorComponent or the designer's value-list key.</summary>
        internal UltraGridBase ValueSource
        {
            get
            {
                UltraGridBase source = editorComponent as UltraGridBase;
                if (source == null && !string.IsNullOrEmpty(ValueListKey) && Band != null && Band.Grid != null)
                {
                    if (valueListSource == null || valueListSource.IsDisposed)
                        valueListSource = Band.Grid.FindSibling(ValueListKey);
                    source = valueListSource;
                }
                return source;
            }
        }

        private UltraGridBase valueListSource;

        /// <summary>Text of a value as the cells show it: through the drop-down's items, then the format.</summary>
        internal string FormatValue(object value)
        {
            if (value == null || value is DBNull)
                return NullText ?? string.Empty;
            UltraGridBase source = ValueSource;
            if (source != null)
            {
                string text = source.DisplayTextFor(value);
                if (text != null)
                    return text;
            }
            if (!string.IsNullOrEmpty(format) && value is IFormattable)
                return ((IFormattable)value).ToString(format, null);
            return value.ToString();
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int visiblePosition = -1;
        private bool isFixed;

        internal ColumnHeader(UltraGridColumn column)
        {
            this.column = column;
        }

        public UltraGridColumn Column
        {
            get { return column; }
        }

        public string Caption
        {
            get
            {
                if (caption != null)
                    return caption;
                return column.DataColumn != null ? column.DataColumn.Caption : column.Key;
            }
            set { caption = value; column.Changed(); }
        }

        public int VisiblePosition
        {
            get { return visiblePosition; }
            set { visiblePosition = value; column.Changed(); }
        }

        public bool Fixed
        {
            get { return isFixed; }
            set { isFixed = value; column.Changed(); }
        }

        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public Appearance Appearance { get; set; }
    }
}
