/*
 * Stand-in for the DevExpress GridView and its hit-test and view-info types: only the members the
 * import-preview window calls, on the plain WinForms DataGridView of the GridControl stand-in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates a DevExpress grid view on the WinForms DataGridView that the attached GridControl
    /// supplies, rather than painting a grid of its own. Attach must come first, because it takes
    /// the DataGridView and hooks its events, and Bind does nothing without it. Bind then builds
    /// one DataGridView column per GridColumn in VisibleIndex order, adds one row per list item and
    /// copies values in through FillValues. Edits flow back through Grid_CellValueChanged into the
    /// row object via GridColumn.SetValue. The shared _Filling flag keeps the cell and focus events
    /// quiet while values are being filled.
    /// </summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            EvenRow = new AppearanceObject(); FixedLine = new AppearanceObject(); FocusedRow = new AppearanceObject();
            HeaderPanel = new AppearanceObject(); HideSelectionRow = new AppearanceObject(); SelectedRow = new AppearanceObject();
            FocusedCell = new AppearanceObject(); HorzLine = new AppearanceObject(); RowSeparator = new AppearanceObject();
            VertLine = new AppearanceObject();
        }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject FixedLine { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
        public AppearanceObject VertLine { get; private set; }
    }

    public class GridOptionsView
    {
        public GridOptionsView() { ShowGroupPanel = true; ShowIndicator = true; ShowVertLines = true; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowVertLines { get; set; }
    }

    public class GridOptionsBehavior
    {
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item)
        {
            RowHandle = rowHandle; Column = column; RepositoryItem = item;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>
    /// Rows are the items of the data source; a row handle is the item's index. Cells hold copies
    /// of the row values, refreshed by RefreshData; an edit is written back into the row object.
    /// </summary>
    public class GridView : ColumnView
    {
        public const int InvalidRowHandle = int.MinValue;

        private readonly GridViewInfo fViewInfo;
        private readonly GridViewAppearances _Appearance = new GridViewAppearances();
        private readonly GridColumnCollection _Columns = new GridColumnCollection();
        private readonly GridOptionsView _OptionsView = new GridOptionsView();
        private readonly GridOptionsBehavior _OptionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsNavigation _OptionsNavigation = new GridOptionsNavigation();
        private IList _Rows;
        private int _FocusedRowHandle = InvalidRowHandle;
        private bool _Filling;
        private DataGridView _Grid;

        public GridView()
        {
            fViewInfo = new GridViewInfo(this);
            RowHeight = -1;
        }

        /// <summary>
        /// ActiveFilterEnabled, FixedLineWidth, RowSeparatorHeight and ShowButtonMode are stored
        /// but never read in this stub, so unlike DevExpress they change nothing. The same holds
        /// for ShowGroupPanel, EnableAppearanceOddRow, EnterMoveNextColumn and the FixedLine,
        /// HorzLine, VertLine, RowSeparator, FocusedCell, SelectedRow and HideSelectionRow
        /// appearances.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; }
        public GridViewAppearances Appearance { get { return _Appearance; } }
        public GridColumnCollection Columns { get { return _Columns; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsView OptionsView { get { return _OptionsView; } }
        public GridOptionsBehavior OptionsBehavior { get { return _OptionsBehavior; } }
        public GridOptionsNavigation OptionsNavigation { get { return _OptionsNavigation; } }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public int FixedLineWidth { get; set; }
        public int RowHeight { get; set; }
        public int RowSeparatorHeight { get; set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>Raised with the pointer in GridControl coordinates.</summary>
        public event MouseEventHandler MouseMove;

        internal DataGridView Grid { get { return _Grid; } }

        public int RowCount { get { return _Rows == null ? 0 : _Rows.Count; } }
        public int FocusedRowHandle { get { return _FocusedRowHandle; } }

        public GridColumn FocusedColumn
        {
            get { return (_Grid != null && _Grid.CurrentCell != null) ? _Grid.Columns[_Grid.CurrentCell.ColumnIndex].Tag as GridColumn : null; }
            set
            {
                if (_Grid == null || value == null || value.GridViewColumn == null || !value.GridViewColumn.Visible || !IsValidRow(_FocusedRowHandle)) { return; }
                _Grid.CurrentCell = _Grid[value.GridViewColumn.Index, _FocusedRowHandle];
            }
        }

        public object GetRow(int rowHandle)
        {
            return IsValidRow(rowHandle) ? _Rows[rowHandle] : null;
        }

        public void MoveFirst() { FocusRow(0); }
        public void MoveNext() { FocusRow(_FocusedRowHandle + 1); }
        public void MovePrev() { FocusRow(_FocusedRowHandle - 1); }

        /// <summary>Reads every row again into the cells and repaints; focus stays where it is.</summary>
        public void RefreshData()
        {
            if (_Grid == null || _Rows == null) { return; }
            FillValues();
            _Grid.Invalidate();
        }

        public void PostEditor()
        {
            if (_Grid != null && _Grid.IsCurrentCellDirty) { _Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); }
        }

        public void CloseEditor()
        {
            if (_Grid == null) { return; }
            PostEditor();
            _Grid.EndEdit();
        }

        public void ShowEditor()
        {
            if (_Grid != null && _Grid.CurrentCell != null && !_Grid.CurrentCell.ReadOnly) { _Grid.BeginEdit(true); }
        }

        /// <summary>Point in GridControl coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { RowHandle = InvalidRowHandle };
            if (_Grid == null) { return info; }
            var hit = _Grid.HitTest(point.X - _Grid.Left, point.Y - _Grid.Top);
            info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            // Only three hit kinds exist here: a header cell gives Column, a data cell gives
            // RowCell, and anything else gives None. The row indicator and empty space therefore
            // come out as None, where DevExpress reports finer GridHitTest values.
            info.HitTest = info.InRowCell ? GridHitTest.RowCell :
                hit.Type == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column : GridHitTest.None;
            if (hit.ColumnIndex >= 0) { info.Column = _Grid.Columns[hit.ColumnIndex].Tag as GridColumn; }
            if (hit.RowIndex >= 0) { info.RowHandle = hit.RowIndex; }
            return info;
        }

        internal override void Attach(GridControl control)
        {
            if (_Grid != null) { return; }
            GridControl = control;
            control.MainView = this;
            _Grid = control.Grid;
            _Grid.VirtualMode = false;
            _Grid.CellValueChanged += Grid_CellValueChanged;
            _Grid.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
            _Grid.CurrentCellChanged += Grid_CurrentCellChanged;
            _Grid.CellPainting += Grid_CellPainting;
            _Grid.MouseMove += Grid_MouseMove;
            _Grid.EditingControlShowing += Grid_EditingControlShowing;
            _Grid.DataError += (s, e) => { e.ThrowException = false; };
        }

        internal override void Bind(object dataSource)
        {
            if (_Grid == null) { return; }
            _Filling = true;
            try
            {
                _Grid.Rows.Clear();
                _Grid.Columns.Clear();
                _Rows = dataSource as IList ?? (dataSource is IEnumerable ? ((IEnumerable)dataSource).Cast<object>().ToList() : null);
                _FocusedRowHandle = InvalidRowHandle;
                ApplyAppearance();
                object first = RowCount > 0 ? _Rows[0] : null;
                foreach (var column in _Columns.OrderBy(c => c.VisibleIndex))
                {
                    _Grid.Columns.Add(CreateGridColumn(column, first));
                }
                if (RowCount == 0) { return; }
                _Grid.Rows.Add(RowCount);
                CreateRowEditors();
                FillValues();
            }
            finally
            {
                _Filling = false;
            }
            FocusRow(0);
        }

        private DataGridViewColumn CreateGridColumn(GridColumn column, object first)
        {
            Type type = column.GetValueType(first);
            DataGridViewColumn result = (column.ColumnEdit is RepositoryItemCheckEdit || type == typeof(bool))
                ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                : new DataGridViewTextBoxColumn();
            result.Name = column.Name;
            result.HeaderText = column.Caption;
            result.Width = column.Width > 0 ? column.Width : 75;
            result.MinimumWidth = Math.Max(2, column.MinWidth);
            result.Visible = column.Visible;
            // Columns are never sortable in this stub, whereas DevExpress lets users sort by
            // clicking a header by default. This is why a row handle here can stay equal to the
            // list index.
            result.SortMode = DataGridViewColumnSortMode.NotSortable;
            result.Resizable = column.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
            result.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || !column.IsWritable(first);
            if (column.AppearanceCell.Options.UseForeColor) { result.DefaultCellStyle.ForeColor = column.AppearanceCell.ForeColor; }
            result.Tag = column;
            column.GridViewColumn = result;
            return result;
        }

        private void ApplyAppearance()
        {
            _Grid.RowHeadersVisible = _OptionsView.ShowIndicator;
            _Grid.CellBorderStyle = _OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal;
            _Grid.BorderStyle = BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            _Grid.SelectionMode = FocusRectStyle == DrawFocusRectStyle.RowFocus ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            _Grid.EditMode = _OptionsBehavior.EditorShowMode == EditorShowMode.MouseDown ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
            if (RowHeight > 0) { _Grid.RowTemplate.Height = RowHeight; }
            if (_Appearance.HeaderPanel.Options.UseBackColor || _Appearance.HeaderPanel.Options.UseFont)
            {
                _Grid.EnableHeadersVisualStyles = false;
                if (_Appearance.HeaderPanel.Options.UseBackColor) { _Grid.ColumnHeadersDefaultCellStyle.BackColor = _Appearance.HeaderPanel.BackColor; }
                if (_Appearance.HeaderPanel.Options.UseFont) { _Grid.ColumnHeadersDefaultCellStyle.Font = _Appearance.HeaderPanel.Font; }
            }
            if (_OptionsView.EnableAppearanceEvenRow && _Appearance.EvenRow.Options.UseBackColor)
            {
                _Grid.RowsDefaultCellStyle.BackColor = _Appearance.EvenRow.BackColor;
                _Grid.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Window;
            }
            if (_Appearance.FocusedRow.Options.UseBackColor) { _Grid.DefaultCellStyle.SelectionBackColor = _Appearance.FocusedRow.BackColor; }
            _Grid.DefaultCellStyle.SelectionForeColor = _Appearance.FocusedRow.Options.UseForeColor && !_Appearance.FocusedRow.ForeColor.IsEmpty
                ? _Appearance.FocusedRow.ForeColor : SystemColors.ControlText;
            _Grid.RowsDefaultCellStyle.SelectionBackColor = _Grid.DefaultCellStyle.SelectionBackColor;
            _Grid.RowsDefaultCellStyle.SelectionForeColor = _Grid.DefaultCellStyle.SelectionForeColor;
        }

        /// <summary>
        /// Asks CustomRowCellEditForEditing for each editable cell's editor: a check item with its
        /// own checked and unchecked values makes that cell a check box, a text item is kept for
        /// the cell's text editor.
        /// </summary>
        private void CreateRowEditors()
        {
            // The event is raised only here, once per editable cell during Bind, so a handler's
            // later change of mind is never asked again. DevExpress raises
            // CustomRowCellEditForEditing each time an in-place editor is about to open.
            if (CustomRowCellEditForEditing == null) { return; }
            foreach (var column in _Columns.Where(c => c.GridViewColumn != null && !c.GridViewColumn.ReadOnly))
            {
                for (int row = 0; row < RowCount; row++)
                {
                    var args = new CustomRowCellEditEventArgs(row, column, column.ColumnEdit);
                    CustomRowCellEditForEditing(this, args);
                    var check = args.RepositoryItem as RepositoryItemCheckEdit;
                    if (check != null && !(column.GridViewColumn is DataGridViewCheckBoxColumn))
                    {
                        _Grid.Rows[row].Cells[column.GridViewColumn.Index] = new DataGridViewCheckBoxCell { Tag = check };
                    }
                    else
                    {
                        _Grid.Rows[row].Cells[column.GridViewColumn.Index].Tag = args.RepositoryItem;
                    }
                }
            }
        }

        private void FillValues()
        {
            bool filling = _Filling;
            _Filling = true;
            try
            {
                for (int row = 0; row < RowCount && row < _Grid.RowCount; row++)
                {
                    foreach (var column in _Columns.Where(c => c.GridViewColumn != null))
                    {
                        var cell = _Grid.Rows[row].Cells[column.GridViewColumn.Index];
                        bool editing = cell == _Grid.CurrentCell && _Grid.IsCurrentCellInEditMode;
                        if (editing && _Grid.IsCurrentCellDirty) { continue; }
                        object value = column.GetValue(_Rows[row]);
                        if (cell is DataGridViewCheckBoxCell)
                        {
                            var check = (cell.Tag ?? column.ColumnEdit) as RepositoryItemCheckEdit;
                            value = (check != null && check.ValueChecked != null)
                                ? Equals(Convert.ToString(value), Convert.ToString(check.ValueChecked))
                                : (value is bool && (bool)value);
                        }
                        else if (value != null)
                        {
                            value = value.ToString();
                        }
                        if (!Equals(cell.Value, value))
                        {
                            cell.Value = value;
                            if (editing && _Grid.EditingControl != null) { _Grid.RefreshEdit(); }
                        }
                    }
                }
            }
            finally
            {
                _Filling = filling;
            }
        }

        private bool IsValidRow(int rowHandle)
        {
            return _Rows != null && rowHandle >= 0 && rowHandle < _Rows.Count;
        }

        private void FocusRow(int rowHandle)
        {
            if (_Grid == null || RowCount == 0) { return; }
            rowHandle = Math.Max(0, Math.Min(RowCount - 1, rowHandle));
            var column = (_Grid.CurrentCell != null && _Grid.Columns[_Grid.CurrentCell.ColumnIndex].Visible)
                ? _Grid.Columns[_Grid.CurrentCell.ColumnIndex]
                : _Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
            if (column != null && rowHandle < _Grid.RowCount)
            {
                _Grid.CurrentCell = _Grid[column.Index, rowHandle];
            }
            ChangeFocusedRow(rowHandle);
        }

        private void ChangeFocusedRow(int rowHandle)
        {
            if (rowHandle == _FocusedRowHandle) { return; }
            int previous = _FocusedRowHandle;
            _FocusedRowHandle = rowHandle;
            if (FocusedRowChanged != null) { FocusedRowChanged(this, new FocusedRowChangedEventArgs(previous, rowHandle)); }
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_Filling || _Grid.CurrentCell == null) { return; }
            ChangeFocusedRow(_Grid.CurrentCell.RowIndex);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_Filling || e.RowIndex < 0 || e.ColumnIndex < 0 || !IsValidRow(e.RowIndex)) { return; }
            var column = _Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) { return; }
            var cell = _Grid[e.ColumnIndex, e.RowIndex];
            object value = cell.Value;
            var check = (cell.Tag ?? column.ColumnEdit) as RepositoryItemCheckEdit;
            if (cell is DataGridViewCheckBoxCell && check != null && check.ValueChecked != null)
            {
                value = (value is bool && (bool)value) ? check.ValueChecked : check.ValueUnchecked;
            }
            column.SetValue(_Rows[e.RowIndex], value);
            if (CellValueChanged != null) { CellValueChanged(this, new CellValueChangedEventArgs(e.RowIndex, column, value)); }
        }

        /// <summary>A check box click is an edit of its own: the item hears it, then it is committed.</summary>
        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var cell = _Grid.CurrentCell;
            if (!_Grid.IsCurrentCellDirty || !(cell is DataGridViewCheckBoxCell)) { return; }
            var column = _Grid.Columns[cell.ColumnIndex].Tag as GridColumn;
            var check = (cell.Tag ?? (column == null ? null : column.ColumnEdit)) as RepositoryItemCheckEdit;
            if (check != null) { check.RaiseEditValueChanged(this); }
            PostEditor();
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || CustomDrawCell == null) { return; }
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var appearance = new AppearanceObject
            {
                BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                Font = e.CellStyle.Font
            };
            var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, e.RowIndex,
                _Grid.Columns[e.ColumnIndex].Tag as GridColumn, appearance, Convert.ToString(e.FormattedValue));
            using (var brush = new SolidBrush(appearance.BackColor)) { e.Graphics.FillRectangle(brush, e.CellBounds); }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            CustomDrawCell(this, args);
            if (!args.Handled) { e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground); }
            e.Handled = true;
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            var point = new Point(e.X + _Grid.Left, e.Y + _Grid.Top);
            if (MouseMove != null) { MouseMove(GridControl, new MouseEventArgs(e.Button, e.Clicks, point.X, point.Y, e.Delta)); }
            if (GridControl.ToolTipController != null) { GridControl.ToolTipController.ProcessMouseMove(GridControl, point); }
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var textBox = e.Control as TextBox;
            if (textBox == null || _Grid.CurrentCell == null) { return; }
            var item = _Grid.CurrentCell.Tag as RepositoryItemTextEdit;
            textBox.CharacterCasing = item == null ? CharacterCasing.Normal : item.CharacterCasing;
            // A MaxLength of zero or less falls back to the TextBox default of 32767, which caps
            // the text. In DevExpress, a MaxLength of zero means no limit.
            textBox.MaxLength = (item == null || item.MaxLength <= 0) ? 32767 : item.MaxLength;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, Column }

    public class GridHitInfo
    {
        public bool InRowCell { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
    }

    public class GridCellInfo
    {
        internal GridCellInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; private set; }
    }

    /// <summary>Layout of a view's cells; bounds are in GridControl coordinates.</summary>
    public class GridViewInfo
    {
        private readonly DevExpress.XtraGrid.Views.Grid.GridView _View;

        internal GridViewInfo(DevExpress.XtraGrid.Views.Grid.GridView view) { _View = view; }

        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            var grid = _View.Grid;
            if (grid == null || column == null || column.GridViewColumn == null || rowHandle < 0 || rowHandle >= grid.RowCount)
            {
                return new GridCellInfo(Rectangle.Empty);
            }
            var bounds = grid.GetCellDisplayRectangle(column.GridViewColumn.Index, rowHandle, false);
            bounds.Offset(grid.Left, grid.Top);
            return new GridCellInfo(bounds);
        }
    }
}
