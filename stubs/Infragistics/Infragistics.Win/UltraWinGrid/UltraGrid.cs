// Stand-in for the Infragistics control library: the data grid, shown through a WinForms DataGridView in virtual mode.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The library's grid draws bands as a hierarchy, each with its own headers and expansion
    /// indicators. This stub instead lists the rows of all bands in one flat DataGridView under a
    /// single header row, and styles each column slot from the first band that has a column there.
    /// Child rows appear only while their parent row is expanded, and the view offers no indicator
    /// for expanding them.
    /// </summary>
    public class UltraGrid : UltraGridBase
    {
        private readonly DataGridView view;
        private readonly Label caption;
        private readonly Selected selected = new Selected();
        private List<UltraGridRow> shownRows = new List<UltraGridRow>();
        private List<UltraGridColumn> slotTemplates = new List<UltraGridColumn>();
        private string columnSignature;
        private readonly ComboBox dropDown;
        private UltraGridCell dropDownCell;
        private bool rebuilding;
        private bool displayPending;
        private UltraGridRow activeRow;
        private UltraGridCell activeCell;
        private UltraGridCell enteredCell;
        private Control editingControl;

        public UltraGrid()
        {
            caption = new Label { Dock = DockStyle.Top, Visible = false, TextAlign = ContentAlignment.MiddleCenter, Height = 20, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
            view = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.RowHeaderSelect,
                MultiSelect = true,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                RowHeadersWidth = 24,
                ShowCellToolTips = true,
                BackgroundColor = SystemColors.Window,
            };
            view.RowTemplate.Height = 20;
            dropDown = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            dropDown.SelectionChangeCommitted += DropDownCommitted;
            dropDown.DropDownClosed += (s, e) => BeginInvoke((MethodInvoker)HideDropDown);
            dropDown.Leave += (s, e) => HideDropDown();
            view.Controls.Add(dropDown);
            Controls.Add(view);
            Controls.Add(caption);

            view.CellValueNeeded += ViewCellValueNeeded;
            view.CellValuePushed += ViewCellValuePushed;
            view.CellFormatting += ViewCellFormatting;
            view.CellPainting += ViewCellPainting;
            view.CellToolTipTextNeeded += ViewCellToolTipTextNeeded;
            view.CellBeginEdit += ViewCellBeginEdit;
            view.CellEndEdit += ViewCellEndEdit;
            view.EditingControlShowing += ViewEditingControlShowing;
            view.CurrentCellDirtyStateChanged += ViewCurrentCellDirtyStateChanged;
            view.CellClick += ViewCellClick;
            view.CellContentClick += (s, e) => CommitCheckBox();
            view.CellEnter += ViewCellEnter;
            view.CellLeave += ViewCellLeave;
            view.SelectionChanged += ViewSelectionChanged;
            view.ColumnHeaderMouseClick += ViewColumnHeaderMouseClick;
            view.ColumnWidthChanged += ViewColumnWidthChanged;
            view.Scroll += ViewScroll;
            view.DataError += (s, e) => { e.ThrowException = false; e.Cancel = true; };
            view.KeyDown += ViewKeyDown;

            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.MouseDown += (s, e) => OnMouseDown(Translate(e));
            view.MouseUp += (s, e) => OnMouseUp(Translate(e));
            view.MouseWheel += (s, e) => OnMouseWheel(Translate(e));
            view.KeyUp += (s, e) =>
            {
                if (e.KeyCode == Keys.Space)
                    CommitCheckBox();
                OnKeyUp(e);
            };
        }

        public event CellEventHandler AfterCellUpdate;
        public event EventHandler AfterEnterEditMode;
        public event EventHandler AfterRowActivate;
        public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
        public event RowScrollRegionEventHandler AfterRowRegionScroll;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BandEventHandler AfterSortChange;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event CancelEventHandler BeforeCellDeactivate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event CellEventHandler CellChange;
        public event CellEventHandler ClickCellButton;

        /// <summary>
        /// Kept but never read in this stub; in the library it decides when cell edits are written
        /// to the data source.
        /// </summary>
        public UpdateMode UpdateMode { get; set; }

        public Selected Selected
        {
            get { return selected; }
        }

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                SetActiveRow(value);
                if (value != null && (activeCell == null || activeCell.Row != value))
                    activeCell = null;
                ShowCurrent();
            }
        }

        public UltraGridCell ActiveCell
        {
            get { return activeCell; }
            set
            {
                activeCell = value;
                if (value != null)
                    SetActiveRow(value.Row);
                ShowCurrent();
            }
        }

        /// <summary>Ends editing of the current cell and writes it to the data.</summary>
        public void UpdateData()
        {
            CommitEdit();
            foreach (UltraGridRow row in Rows)
                if (row.DataRow != null && row.DataRow.HasVersion(DataRowVersion.Proposed))
                    row.DataRow.EndEdit();
        }

        /// <summary>
        /// Handles only ExitEditMode, EnterEditMode and DeleteRows and returns false for every
        /// other action, whereas the library carries out many more, such as moving to the next or
        /// previous row or cell.
        /// </summary>
        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.ExitEditMode:
                    if (!view.IsCurrentCellInEditMode)
                        return false;
                    return view.EndEdit();
                case UltraGridAction.EnterEditMode:
                    ShowCurrent();
                    return view.CurrentCell != null && view.BeginEdit(true);
                case UltraGridAction.DeleteRows:
                    return DeleteSelectedRows();
            }
            return false;
        }

        /// <summary>Shows the given document in a print preview; its pages hold the grid's visible columns and rows.</summary>
        public void PrintPreview(UltraGridLayout layout, PrintDocument document)
        {
            // The layout argument is not used here; the library prints with that layout's
            // settings, while this stub draws each band's display columns as plain text in fixed
            // fonts.
            GridPrinter printer = new GridPrinter(this);
            document.BeginPrint += printer.BeginPrint;
            document.PrintPage += printer.PrintPage;
            try
            {
                using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                {
                    dialog.Document = document;
                    dialog.Width = 800;
                    dialog.Height = 600;
                    dialog.ShowDialog(FindForm());
                }
            }
            finally
            {
                document.BeginPrint -= printer.BeginPrint;
                document.PrintPage -= printer.PrintPage;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                caption.Text = value;
                caption.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public override void Refresh()
        {
            if (IsHandleCreated)
                RebuildDisplay();
            base.Refresh();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RebuildDisplay();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            view.Font = Font;
        }

        // ---- rows the grid shows ----

        /// <summary>Rows in display order: not hidden, not filtered out (unless filtering only colours), children of expanded rows after them.</summary>
        internal List<UltraGridRow> ShownRows(bool allChildren)
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            AddShown(Rows.List, list, allChildren);
            return list;
        }

        private static void AddShown(IEnumerable<UltraGridRow> rows, List<UltraGridRow> list, bool allChildren)
        {
            foreach (UltraGridRow row in rows)
            {
                if (row.Hidden || row.IsFilteredOut && row.Band.FilterAction == RowFilterAction.HideFilteredOutRows)
                    continue;
                list.Add(row);
                if (row.Expanded || allChildren)
                    for (int i = 0; i < row.ChildBands.Count; i++)
                        AddShown(row.ChildBands[i].Rows.List, list, allChildren);
            }
        }

        internal override int VisibleIndexOf(UltraGridRow row)
        {
            return ShownRows(false).IndexOf(row);
        }

        internal override void OnLayoutChanged()
        {
            ScheduleDisplay();
        }

        internal override void OnRowsChanged()
        {
            ScheduleDisplay();
        }

        internal override void OnRowsRebuilt()
        {
            List<UltraGridRow> all = Rows.List;
            if (activeRow != null && activeRow.ParentRow == null && !all.Contains(activeRow))
            {
                activeRow = null;
                activeCell = null;
            }
            // Like a grid that follows its data source's position, the first row is active once rows are bound.
            if (activeRow == null && all.Count > 0)
                SetActiveRow(all[0]);
            selected.Rows.Set(selected.Rows.List.Where(r => r.ParentRow != null || all.Contains(r)));
            ScheduleDisplay();
        }

        internal override void OnFilterChanged(UltraGridBand band, UltraGridColumn column)
        {
            base.OnFilterChanged(band, column);
            if (column != null)
            {
                AfterRowFilterChangedEventHandler handler = AfterRowFilterChanged;
                if (handler != null)
                    handler(this, new AfterRowFilterChangedEventArgs());
            }
        }

        private void ScheduleDisplay()
        {
            if (!IsHandleCreated || displayPending)
                return;
            displayPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                displayPending = false;
                RebuildDisplay();
            });
        }

        private List<UltraGridColumn> SlotColumns(UltraGridBand band)
        {
            return band.DisplayColumns;
        }

        private UltraGridColumn ColumnAt(UltraGridRow row, int slot)
        {
            List<UltraGridColumn> columns = SlotColumns(row.Band);
            return slot >= 0 && slot < columns.Count ? columns[slot] : null;
        }

        private UltraGridCell CellAt(int rowIndex, int slot)
        {
            if (rowIndex < 0 || rowIndex >= shownRows.Count)
                return null;
            UltraGridRow row = shownRows[rowIndex];
            UltraGridColumn column = ColumnAt(row, slot);
            return column == null ? null : row.Cells.Get(column);
        }

        private void RebuildDisplay()
        {
            if (rebuilding || IsDisposed)
                return;
            rebuilding = true;
            try
            {
                List<UltraGridRow> rowsNow = ShownRows(false);
                UltraGridBand root = RootBand;
                List<UltraGridBand> bandsNow = rowsNow.Select(r => r.Band).Distinct().ToList();
                if (root != null && !bandsNow.Contains(root))
                    bandsNow.Insert(0, root);
                int slots = bandsNow.Count == 0 ? 0 : bandsNow.Max(b => SlotColumns(b).Count);
                // Each view column takes its look from the first band (in display order) that has a column there.
                List<UltraGridColumn> rootColumns = Enumerable.Range(0, slots)
                    .Select(i => bandsNow.Select(b => SlotColumns(b)).Where(c => c.Count > i).Select(c => c[i]).First()).ToList();
                string signature = string.Join("|", Enumerable.Range(0, slots).Select(i => SlotSignature(i < rootColumns.Count ? rootColumns[i] : null)));
                for (int i = 0; i < slots && i < rootColumns.Count && i < view.ColumnCount; i++)
                    view.Columns[i].HeaderCell.SortGlyphDirection = rootColumns[i].SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                        : rootColumns[i].SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                if (signature == columnSignature && rowsNow.SequenceEqual(shownRows) && view.RowCount == rowsNow.Count)
                {
                    view.Invalidate();
                    return;
                }

                if (view.IsCurrentCellInEditMode)
                    view.EndEdit();
                int first = view.FirstDisplayedScrollingRowIndex;
                UltraGridRow firstRow = first >= 0 && first < shownRows.Count ? shownRows[first] : null;
                shownRows = rowsNow;
                slotTemplates = rootColumns;
                HideDropDown();
                view.CurrentCell = null;
                view.RowCount = 0;
                if (signature != columnSignature)
                {
                    columnSignature = signature;
                    view.Columns.Clear();
                    for (int i = 0; i < slots; i++)
                        view.Columns.Add(MakeViewColumn(i < rootColumns.Count ? rootColumns[i] : null));
                    for (int i = 0; i < slots && i < rootColumns.Count; i++)
                        view.Columns[i].HeaderCell.SortGlyphDirection = rootColumns[i].SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                            : rootColumns[i].SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                }
                view.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                view.RowCount = shownRows.Count;
                for (int r = 0; r < shownRows.Count; r++)
                    if (selected.Rows.List.Contains(shownRows[r]))
                        view.Rows[r].Selected = true;
                int firstIndex = firstRow == null ? -1 : shownRows.IndexOf(firstRow);
                if (firstIndex >= 0)
                    view.FirstDisplayedScrollingRowIndex = firstIndex;
                ShowCurrent();
                view.Invalidate();
            }
            catch (InvalidOperationException)
            {
                // The view refuses a change while it is painting or editing; the next refresh catches up.
                columnSignature = null;
            }
            finally
            {
                rebuilding = false;
            }
        }

        private static string SlotSignature(UltraGridColumn column)
        {
            if (column == null)
                return "-";
            return column.Key + "/" + column.Header.Caption + "/" + column.Width + "/" + column.Style + "/" + column.CellActivation + "/" + (column.ValueSource != null) + "/" + column.Format;
        }

        private DataGridViewColumn MakeViewColumn(UltraGridColumn column)
        {
            DataGridViewColumn viewColumn;
            ColumnStyle style = column == null ? ColumnStyle.Default : column.Style;
            if (style == ColumnStyle.CheckBox || column != null && column.DataType == typeof(bool) && style == ColumnStyle.Default)
                viewColumn = new DataGridViewCheckBoxColumn { ThreeState = false };
            else if (style == ColumnStyle.Button)
                viewColumn = new DataGridViewButtonColumn();
            else
                viewColumn = new DataGridViewTextBoxColumn();
            viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            if (column != null)
            {
                viewColumn.Name = column.Key;
                viewColumn.HeaderText = column.Header.Caption;
                viewColumn.Width = Math.Max(column.Width, 5);
                viewColumn.ReadOnly = column.CellActivation != Activation.AllowEdit || !column.Band.UpdateAllowed || column.ValueSource != null
                    || column.DataColumn != null && column.DataColumn.ReadOnly;
                if (column.CellAppearance.TextHAlign == HAlign.Right)
                    viewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else if (column.CellAppearance.TextHAlign == HAlign.Center)
                    viewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            return viewColumn;
        }

        // ---- virtual mode ----

        private void ViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            object value = cell.StoredValue;
            DataGridViewColumn viewColumn = view.Columns[e.ColumnIndex];
            if (viewColumn is DataGridViewCheckBoxColumn)
                e.Value = ToBool(value);
            else if (viewColumn is DataGridViewButtonColumn)
                e.Value = cell.Text;
            else
                e.Value = value is DBNull ? null : value;
        }

        private void ViewCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            object value = e.Value;
            DataGridViewColumn viewColumn = view.Columns[e.ColumnIndex];
            if (viewColumn is DataGridViewCheckBoxColumn && cell.Column.DataType == typeof(string))
                value = ToBool(value) ? "True" : "False";
            try
            {
                SetCellValue(cell, ConvertTo(value, cell.Column.DataType));
            }
            catch (Exception ex) when (ex is ArgumentException || ex is DataException || ex is InvalidCastException || ex is FormatException)
            {
                MessageBox.Show(FindForm(), ex.Message, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static bool ToBool(object value)
        {
            if (value is bool)
                return (bool)value;
            if (value is CheckState)
                return (CheckState)value == CheckState.Checked;
            string text = Convert.ToString(value).Trim();
            bool result;
            if (bool.TryParse(text, out result))
                return result;
            return text == "1" || text == "-1";
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (type == null || type.IsInstanceOfType(value))
                return value;
            string text = value as string;
            if (text != null && text.Trim().Length == 0 && type != typeof(string))
                return DBNull.Value;
            try
            {
                return Convert.ChangeType(value, type);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return value;
            }
        }

        /// <summary>Writes a cell's value, with BeforeCellUpdate (which may cancel) and AfterCellUpdate around it.</summary>
        internal override void SetCellValue(UltraGridCell cell, object value)
        {
            object current = cell.StoredValue;
            object stored = value ?? DBNull.Value;
            if (Equals(current, stored))
                return;
            BeforeCellUpdateEventHandler before = BeforeCellUpdate;
            if (before != null)
            {
                BeforeCellUpdateEventArgs args = new BeforeCellUpdateEventArgs(cell);
                before(this, args);
                if (args.Cancel)
                {
                    view.Invalidate();
                    return;
                }
            }
            cell.StoredValue = value;
            if (cell.Column.DataColumn == null)
                OnRowsChanged();
            CellEventHandler after = AfterCellUpdate;
            if (after != null)
                after(this, new CellEventArgs(cell));
        }

        private void ViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            DataGridViewColumn viewColumn = view.Columns[e.ColumnIndex];
            if (viewColumn is DataGridViewTextBoxColumn && (!(e.Value is string) || cell.Column.ValueSource != null))
            {
                e.Value = cell.Column.FormatValue(cell.StoredValue);
                e.FormattingApplied = true;
            }
            UltraGridRow row = cell.Row;
            Apply(e.CellStyle, row.Band.Layout.Override.RowAppearance);
            if (row.HasAppearance)
            {
                Apply(e.CellStyle, row.Appearance);
                Apply(e.CellStyle, row.CellAppearance);
            }
            Apply(e.CellStyle, cell.Column.CellAppearance);
            if (cell.HasAppearance)
                Apply(e.CellStyle, cell.Appearance);
            if (viewColumn is DataGridViewButtonColumn && cell.HasButtonAppearance)
                Apply(e.CellStyle, cell.ButtonAppearance);
            if (row.IsFilteredOut)
                e.CellStyle.ForeColor = SystemColors.GrayText;
        }

        private void Apply(DataGridViewCellStyle style, Appearance appearance)
        {
            if (appearance == null)
                return;
            if (!appearance.BackColor.IsEmpty)
                style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty)
                style.ForeColor = appearance.ForeColor;
            if (appearance.TextHAlign == HAlign.Right)
                style.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (appearance.TextHAlign == HAlign.Center)
                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (appearance.TextHAlign == HAlign.Left)
                style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (appearance.HasFont)
                style.Font = new Font(style.Font ?? view.Font, appearance.FontData.Style);
        }

        /// <summary>Edit-button cells get a small button at their right edge, drop-down cells an arrow.</summary>
        private void ViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // A row of a band with fewer columns than the view leaves the rest blank.
                e.PaintBackground(e.ClipBounds, false);
                e.Handled = true;
                return;
            }
            bool list = cell != null && cell.Column.ValueSource != null;
            if (cell == null || cell.Column.Style != ColumnStyle.EditButton && !list)
                return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle button = new Rectangle(e.CellBounds.Right - 18, e.CellBounds.Top + 2, 16, e.CellBounds.Height - 5);
            if (list)
                ControlPaint.DrawComboButton(e.Graphics, button, ButtonState.Flat);
            else
            {
                ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, "...", view.Font, button, SystemColors.ControlText);
            }
            e.Handled = true;
        }

        // ---- drop-down cells: the list of a value source shown over the cell ----

        private class ListItem
        {
            public object Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        private void ShowDropDown(UltraGridCell cell, int rowIndex, int columnIndex)
        {
            if (cell.Activation != Activation.AllowEdit || !cell.Band.UpdateAllowed)
                return;
            dropDownCell = cell;
            dropDown.Items.Clear();
            string current = Convert.ToString(cell.StoredValue).Trim();
            foreach (KeyValuePair<object, string> item in cell.Column.ValueSource.Items())
            {
                int index = dropDown.Items.Add(new ListItem { Value = item.Key, Text = item.Value });
                if (Convert.ToString(item.Key).Trim() == current)
                    dropDown.SelectedIndex = index;
            }
            dropDown.Bounds = view.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            dropDown.Visible = true;
            dropDown.Focus();
            dropDown.DroppedDown = true;
        }

        private void DropDownCommitted(object sender, EventArgs e)
        {
            UltraGridCell cell = dropDownCell;
            ListItem item = dropDown.SelectedItem as ListItem;
            if (cell == null || item == null)
                return;
            CellEventHandler change = CellChange;
            if (change != null)
                change(this, new CellEventArgs(cell));
            SetCellValue(cell, item.Value);
            HideDropDown();
        }

        private void HideDropDown()
        {
            dropDownCell = null;
            if (dropDown.Visible)
            {
                dropDown.Visible = false;
                view.Invalidate();
            }
        }

        private void ViewCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null && !string.IsNullOrEmpty(cell.ToolTipText))
                e.ToolTipText = cell.ToolTipText;
        }

        // ---- editing ----

        private void ViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || cell.Activation != Activation.AllowEdit || !cell.Band.UpdateAllowed || cell.Column.Style == ColumnStyle.Button)
            {
                e.Cancel = true;
                return;
            }
            EventHandler handler = AfterEnterEditMode;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void ViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            UnhookEditingControl();
            editingControl = e.Control ?? view.EditingControl;
            if (editingControl == null || view.CurrentCell == null)
                return;
            editingControl.TextChanged += EditingTextChanged;
            ComboBox combo = editingControl as ComboBox;
            if (combo != null)
                combo.SelectedIndexChanged += EditingTextChanged;
            TextBox box = editingControl as TextBox;
            UltraGridCell cell = CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
            if (box != null && cell != null)
                box.MaxLength = cell.Column.MaxLength > 0 ? cell.Column.MaxLength : 32767;
        }

        private void UnhookEditingControl()
        {
            if (editingControl == null)
                return;
            editingControl.TextChanged -= EditingTextChanged;
            ComboBox combo = editingControl as ComboBox;
            if (combo != null)
                combo.SelectedIndexChanged -= EditingTextChanged;
            editingControl = null;
        }

        private void EditingTextChanged(object sender, EventArgs e)
        {
            RaiseCellChange();
        }

        private void ViewCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!view.IsCurrentCellDirty || view.CurrentCell == null)
                return;
            // A toggled check box is written to the data at once here. In the library the cell
            // stays in edit mode, and its value reaches the data only when the cell is left or
            // edit mode is exited.
            if (view.CurrentCell is DataGridViewCheckBoxCell)
            {
                RaiseCellChange();
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
                view.EndEdit();
            }
        }

        /// <summary>A toggled check box is written at once (some runtimes report no dirty state for it).</summary>
        private void CommitCheckBox()
        {
            if (!(view.CurrentCell is DataGridViewCheckBoxCell) || !view.IsCurrentCellInEditMode)
                return;
            UltraGridCell cell = CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
            if (cell == null || ToBool(view.CurrentCell.EditedFormattedValue) == ToBool(cell.StoredValue))
                return;
            RaiseCellChange();
            view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            view.EndEdit();
        }

        private void RaiseCellChange()
        {
            if (view.CurrentCell == null)
                return;
            UltraGridCell cell = CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
            CellEventHandler handler = CellChange;
            if (cell != null && handler != null)
                handler(this, new CellEventArgs(cell));
        }

        private void ViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UnhookEditingControl();
        }

        internal override string EditingTextOf(UltraGridCell cell)
        {
            if (view.CurrentCell == null || !view.IsCurrentCellInEditMode && !view.IsCurrentCellDirty)
                return null;
            if (CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex) != cell)
                return null;
            object edited = view.CurrentCell.EditedFormattedValue;
            if (view.CurrentCell is DataGridViewCheckBoxCell)
                return ToBool(edited) ? "True" : "False";
            return Convert.ToString(edited);
        }

        internal override void CommitEdit()
        {
            if (view.IsCurrentCellInEditMode || view.IsCurrentCellDirty)
            {
                view.CommitEdit(DataGridViewDataErrorContexts.Commit);
                view.EndEdit();
            }
        }

        internal override void CancelEdit(UltraGridCell cell)
        {
            if (view.CurrentCell != null && CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex) == cell && view.IsCurrentCellInEditMode)
                view.CancelEdit();
        }

        internal override void ActivateCell(UltraGridCell cell)
        {
            ActiveCell = cell;
        }

        // ---- activation and selection ----

        private void SetActiveRow(UltraGridRow row)
        {
            if (activeRow == row)
                return;
            activeRow = row;
            EventHandler handler = AfterRowActivate;
            if (handler != null && row != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>Moves the view's current cell to the active cell or row.</summary>
        private void ShowCurrent()
        {
            if (!IsHandleCreated || activeRow == null)
                return;
            int rowIndex = shownRows.IndexOf(activeRow);
            if (rowIndex < 0 || rowIndex >= view.RowCount || view.ColumnCount == 0)
                return;
            int slot = activeCell != null ? SlotColumns(activeRow.Band).IndexOf(activeCell.Column) : 0;
            if (slot < 0 || slot >= view.ColumnCount)
                slot = 0;
            bool wasRebuilding = rebuilding;
            rebuilding = true;
            try
            {
                view.CurrentCell = view.Rows[rowIndex].Cells[slot];
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                rebuilding = wasRebuilding;
            }
        }

        private void ViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (rebuilding)
                return;
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            enteredCell = cell;
            if (cell == null || cell == activeCell)
                return;
            if (cell.Activation == Activation.Disabled)
                return;
            CancelableCellEventHandler handler = BeforeCellActivate;
            if (handler != null)
            {
                CancelableCellEventArgs args = new CancelableCellEventArgs(cell);
                handler(this, args);
                if (args.Cancel)
                    return;
            }
            activeCell = cell;
            SetActiveRow(cell.Row);
        }

        private void ViewCellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (rebuilding || activeCell == null)
                return;
            // A Cancel set by a handler is never read here; in the library a cancelled
            // BeforeCellDeactivate keeps the current cell active.
            CancelEventHandler handler = BeforeCellDeactivate;
            if (handler != null)
                handler(this, new CancelEventArgs());
        }

        private void ViewSelectionChanged(object sender, EventArgs e)
        {
            if (rebuilding)
                return;
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (DataGridViewRow viewRow in view.SelectedRows)
                if (viewRow.Index >= 0 && viewRow.Index < shownRows.Count)
                    rows.Add(shownRows[viewRow.Index]);
            rows.Sort((a, b) => shownRows.IndexOf(a).CompareTo(shownRows.IndexOf(b)));
            selected.Rows.Set(rows);
            AfterSelectChangeEventHandler handler = AfterSelectChange;
            if (handler != null)
                handler(this, new AfterSelectChangeEventArgs());
        }

        private void ViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            // A click on the view's current cell raises no CellEnter; it still activates the cell.
            if (cell != activeCell && cell != enteredCell)
                ViewCellEnter(sender, e);
            enteredCell = null;
            if (cell.Column.ValueSource != null)
            {
                ShowDropDown(cell, e.RowIndex, e.ColumnIndex);
                return;
            }
            bool isButton = cell.Column.Style == ColumnStyle.Button;
            if (cell.Column.Style == ColumnStyle.EditButton)
            {
                Rectangle bounds = view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                Point at = view.PointToClient(Cursor.Position);
                isButton = at.X >= bounds.Right - 18;
            }
            if (isButton && cell.Activation != Activation.Disabled)
            {
                CellEventHandler handler = ClickCellButton;
                if (handler != null)
                    handler(this, new CellEventArgs(cell));
            }
        }

        private void ViewKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if ((e.KeyCode == Keys.F4 || e.KeyCode == Keys.Down && e.Alt) && view.CurrentCell != null)
            {
                UltraGridCell cell = CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
                if (cell != null && cell.Column.ValueSource != null)
                {
                    ShowDropDown(cell, view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex);
                    e.Handled = true;
                    return;
                }
            }
            if (e.KeyCode == Keys.Delete && !view.IsCurrentCellInEditMode && selected.Rows.Count > 0)
            {
                DeleteSelectedRows();
                e.Handled = true;
            }
        }

        private bool DeleteSelectedRows()
        {
            CommitEdit();
            UltraGridRow[] rows = selected.Rows.List.ToArray();
            if (rows.Length == 0 || !rows[0].Band.DeleteAllowed)
                return false;
            BeforeRowsDeletedEventHandler handler = BeforeRowsDeleted;
            BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs();
            if (handler != null)
            {
                handler(this, args);
                if (args.Cancel)
                    return false;
            }
            if (args.DisplayPromptMsg && MessageBox.Show(FindForm(),
                    "You have selected " + rows.Length + " row(s) for deletion.\nChoose Yes to delete the row(s) or No to exit.",
                    "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            foreach (UltraGridRow row in rows)
                if (row.DataRow != null && row.DataRow.RowState != DataRowState.Deleted && row.DataRow.RowState != DataRowState.Detached)
                    row.DataRow.Delete();
            selected.Rows.Set(new UltraGridRow[0]);
            if (activeRow != null && rows.Contains(activeRow))
            {
                activeRow = null;
                activeCell = null;
            }
            OnRowsChanged();
            return true;
        }

        // ---- sorting, filtering, sizing, scrolling ----

        private void ViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= slotTemplates.Count)
                return;
            UltraGridColumn column = slotTemplates[e.ColumnIndex];
            UltraGridBand band = column.Band;
            // Filtering opens here from a right click on a column header and offers one of the
            // column's distinct cell texts at a time. The library opens its filter list from a
            // filter icon in the header and also accepts conditions.
            if (e.Button == MouseButtons.Right && band.FilteringAllowed(column))
            {
                ShowFilterMenu(band, column, e.ColumnIndex);
                return;
            }
            HeaderClickAction action = band.HeaderClickAction;
            if (e.Button != MouseButtons.Left || action != HeaderClickAction.SortSingle && action != HeaderClickAction.SortMulti)
                return;
            if (column.SortIndicator == SortIndicator.Disabled)
                return;
            SortIndicator next = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            bool keepOthers = action == HeaderClickAction.SortMulti && (ModifierKeys & Keys.Control) != 0;
            if (!keepOthers)
                foreach (UltraGridColumn other in band.SortedColumns.ToList())
                    if (other != column)
                        other.SortIndicator = SortIndicator.None;
            column.SortIndicator = next;
            BandEventHandler handler = AfterSortChange;
            if (handler != null)
                handler(this, new BandEventArgs(band));
        }

        private void ShowFilterMenu(UltraGridBand band, UltraGridColumn column, int slot)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            string current = band.ColumnFilters[column];
            ToolStripMenuItem all = new ToolStripMenuItem("(All)") { Checked = current == null };
            all.Click += (s, e) => band.ColumnFilters.SetFilter(column, null);
            menu.Items.Add(all);
            foreach (string text in Rows.List.Select(r => r.Cells.Get(column).Text.Trim()).Distinct().OrderBy(t => t))
            {
                string value = text;
                ToolStripMenuItem item = new ToolStripMenuItem(value.Length == 0 ? "(Blanks)" : value) { Checked = value == current };
                item.Click += (s, e) => band.ColumnFilters.SetFilter(column, value);
                menu.Items.Add(item);
            }
            Rectangle header = view.GetCellDisplayRectangle(slot, -1, false);
            menu.Show(view, new Point(header.Left, header.Bottom));
        }

        private void ViewColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (rebuilding)
                return;
            UltraGridColumn column = e.Column.Index < slotTemplates.Count ? slotTemplates[e.Column.Index] : null;
            if (column != null)
            {
                rebuilding = true;
                column.Width = e.Column.Width;
                columnSignature = null;
                rebuilding = false;
            }
        }

        private void ViewScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
                return;
            int first = view.FirstDisplayedScrollingRowIndex;
            RowScrollRegionEventHandler handler = AfterRowRegionScroll;
            if (handler != null && first >= 0 && first < shownRows.Count)
                handler(this, new RowScrollRegionEventArgs(new RowScrollRegion(shownRows[first])));
        }

        // ---- hit testing and mouse ----

        internal override object CellAtPoint(Point point)
        {
            Point at = new Point(point.X - view.Left, point.Y - view.Top);
            DataGridView.HitTestInfo hit = view.HitTest(at.X, at.Y);
            if (hit.Type != DataGridViewHitTestType.Cell)
                return null;
            return CellAt(hit.RowIndex, hit.ColumnIndex);
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);
        }

        /// <summary>Draws the grid's visible columns and rows onto printed pages.</summary>
        private class GridPrinter
        {
            private readonly UltraGrid grid;
            private List<UltraGridRow> rows;
            private int next;

            public GridPrinter(UltraGrid grid)
            {
                this.grid = grid;
            }

            public void BeginPrint(object sender, PrintEventArgs e)
            {
                grid.CommitEdit();
                rows = grid.ShownRows(false);
                next = 0;
            }

            public void PrintPage(object sender, PrintPageEventArgs e)
            {
                if (rows == null)
                    BeginPrint(sender, new PrintEventArgs());
                Rectangle area = e.MarginBounds;
                using (Font font = new Font("Arial", 8f))
                using (Font bold = new Font("Arial", 8f, FontStyle.Bold))
                {
                    float lineHeight = font.GetHeight(e.Graphics) + 4;
                    float y = area.Top;
                    if (!string.IsNullOrEmpty(grid.Text))
                    {
                        e.Graphics.DrawString(grid.Text, bold, Brushes.Black, area.Left, y);
                        y += lineHeight * 1.5f;
                    }
                    UltraGridBand headerBand = null;
                    while (next < rows.Count)
                    {
                        UltraGridRow row = rows[next];
                        List<UltraGridColumn> columns = row.Band.DisplayColumns.Where(c => c.Style != ColumnStyle.Button).ToList();
                        float indent = 12 * Depth(row.Band);
                        float total = Math.Max(1, columns.Sum(c => c.Width));
                        float scale = Math.Min(1f, (area.Width - indent) / total);
                        bool header = headerBand != row.Band;
                        if (y + lineHeight * (header ? 2 : 1) > area.Bottom && y > area.Top)
                            break;
                        float x = area.Left + indent;
                        if (header)
                        {
                            foreach (UltraGridColumn column in columns)
                            {
                                RectangleF box = new RectangleF(x, y, column.Width * scale, lineHeight);
                                e.Graphics.FillRectangle(Brushes.LightGray, box);
                                e.Graphics.DrawString(column.Header.Caption, bold, Brushes.Black, box, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                                x += box.Width;
                            }
                            y += lineHeight;
                            x = area.Left + indent;
                            headerBand = row.Band;
                        }
                        foreach (UltraGridColumn column in columns)
                        {
                            RectangleF box = new RectangleF(x, y, column.Width * scale, lineHeight);
                            StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                            if (column.CellAppearance.TextHAlign == HAlign.Right)
                                format.Alignment = StringAlignment.Far;
                            else if (column.CellAppearance.TextHAlign == HAlign.Center)
                                format.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(row.Cells.Get(column).Text, font, Brushes.Black, box, format);
                            e.Graphics.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
                            x += box.Width;
                        }
                        y += lineHeight;
                        next++;
                    }
                }
                e.HasMorePages = next < rows.Count;
                if (!e.HasMorePages)
                    rows = null;
            }

            private static int Depth(UltraGridBand band)
            {
                int depth = 0;
                for (UltraGridBand b = band.ParentBand; b != null; b = b.ParentBand)
                    depth++;
                return depth;
            }
        }
    }
}
