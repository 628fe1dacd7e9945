/*
 * Stand-in for the DevExpress grid (GridControl, GridView, GridColumn and their event and hit-test
 * types): only the members the import-preview window calls, on a plain WinForms DataGridView. The
 * view copies the rows of its data source into the grid, writes edits back into the row objects,
 * raises the focus, value, custom-draw and mouse events the window handles, and answers hit tests
 * and cell bounds in GridControl coordinates.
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
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Controls
{
    /// <summary>
    /// A GridControl is a panel that holds one filled DataGridView. Setting DataSource passes it to
    /// the main view, and the view connects itself to the control when it is assigned. Columns read
    /// and write row values through property descriptors, searching the row's interfaces as well,
    /// and convert assigned values to the property type. Unbound columns compute their text from a
    /// small expression form.
    /// </summary>
    public class GridControlNavigator
    {
        public ToolTipController ToolTipController { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    public class BaseViewCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) { base.AddRange(views); }
    }

    /// <summary>The control that hosts a view; its data grid fills the client area inside Padding.</summary>
    public class GridControl : Panel, ISupportInitialize
    {
        private BaseView _MainView;
        private object _DataSource;
        private readonly BaseViewCollection _ViewCollection = new BaseViewCollection();
        private readonly GridControlNavigator _EmbeddedNavigator = new GridControlNavigator();
        private readonly RepositoryItemCollection _RepositoryItems = new RepositoryItemCollection();

        internal readonly InnerGrid Grid;

        public GridControl()
        {
            Grid = new InnerGrid(this) { Dock = DockStyle.Fill };
            Controls.Add(Grid);
        }

        public BaseView MainView
        {
            get { return _MainView; }
            set { _MainView = value; if (value != null && value.GridControl != this) { value.Attach(this); } }
        }

        public BaseViewCollection ViewCollection { get { return _ViewCollection; } }
        public GridControlNavigator EmbeddedNavigator { get { return _EmbeddedNavigator; } }
        public RepositoryItemCollection RepositoryItems { get { return _RepositoryItems; } }
        public ToolTipController ToolTipController { get; set; }

        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                if (_MainView != null) { _MainView.Bind(value); }
            }
        }

        public event KeyEventHandler EditorKeyDown;

        internal bool RaiseEditorKeyDown(KeyEventArgs e)
        {
            if (EditorKeyDown == null) { return false; }
            EditorKeyDown(this, e);
            return true;
        }

        public BaseView GetViewAt(Point point)
        {
            return ClientRectangle.Contains(point) ? _MainView : null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The data grid inside a GridControl; Enter in an open editor goes to EditorKeyDown.</summary>
    internal class InnerGrid : DataGridView
    {
        private readonly GridControl _Owner;

        public InnerGrid(GridControl owner)
        {
            _Owner = owner;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            ShowCellToolTips = false;
            BackgroundColor = SystemColors.Window;
            MultiSelect = false;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only Return pressed in an open cell editor reaches EditorKeyDown here, and the key
            // is consumed whenever a handler is attached. DevExpress raises EditorKeyDown for keys
            // pressed in any in-place editor.
            if (IsCurrentCellInEditMode && (keyData & Keys.KeyCode) == Keys.Return &&
                _Owner.RaiseEditorKeyDown(new KeyEventArgs(keyData)))
            {
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = true; AllowFocus = true; AllowMove = true; AllowSize = true; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; }
    }

    /// <summary>One column: a property of the row objects, or an unbound expression over them.</summary>
    public class GridColumn : Component
    {
        private string _Caption;
        private bool _Visible;
        private readonly OptionsColumn _OptionsColumn = new OptionsColumn();
        private readonly OptionsColumnFilter _OptionsFilter = new OptionsColumnFilter();
        private readonly AppearanceObject _AppearanceCell = new AppearanceObject();
        private readonly AppearanceObject _AppearanceHeader = new AppearanceObject();

        internal DataGridViewColumn GridViewColumn;

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; if (GridViewColumn != null) { GridViewColumn.HeaderText = value; } }
        }

        public bool Visible
        {
            get { return _Visible; }
            // Visible and VisibleIndex are separate values here; in DevExpress, a VisibleIndex of
            // -1 hides a column and a non-negative VisibleIndex shows it.
            set { _Visible = value; if (GridViewColumn != null) { GridViewColumn.Visible = value; } }
        }

        public string FieldName { get; set; }
        public string Name { get; set; }
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public string UnboundExpression { get; set; }
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get { return _OptionsColumn; } }
        public OptionsColumnFilter OptionsFilter { get { return _OptionsFilter; } }
        public AppearanceObject AppearanceCell { get { return _AppearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return _AppearanceHeader; } }

        internal bool IsUnbound
        {
            get { return UnboundType != DevExpress.Data.UnboundColumnType.Bound && !string.IsNullOrEmpty(UnboundExpression); }
        }

        internal object GetValue(object row)
        {
            if (row == null) { return null; }
            if (IsUnbound) { return Evaluate(row); }
            var property = FindProperty(row, FieldName);
            return property == null ? null : property.GetValue(row);
        }

        internal void SetValue(object row, object value)
        {
            var property = FindProperty(row, FieldName);
            if (property == null || property.IsReadOnly) { return; }
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                value = Convert.ChangeType(value, property.PropertyType);
            }
            property.SetValue(row, value);
        }

        internal Type GetValueType(object row)
        {
            if (IsUnbound || row == null) { return typeof(string); }
            var property = FindProperty(row, FieldName);
            return property == null ? null : property.PropertyType;
        }

        internal bool IsWritable(object row)
        {
            if (IsUnbound || row == null) { return false; }
            var property = FindProperty(row, FieldName);
            return property != null && !property.IsReadOnly;
        }

        /// <summary>
        /// Joins the terms of an expression such as "[A] + Char(32) + 'x'": a bracketed name is
        /// the row's property, Char(n) the character n, a quoted text itself.
        /// </summary>
        private string Evaluate(object row)
        {
            var result = new System.Text.StringBuilder();
            // Only terms joined by +, each a bracketed field, Char(n) or a quoted text, are
            // evaluated, and any other term throws. DevExpress evaluates its full expression
            // language, with operators and functions, for unbound columns.
            foreach (var raw in UnboundExpression.Split('+'))
            {
                var term = raw.Trim();
                if (term.StartsWith("[") && term.EndsWith("]"))
                {
                    var property = FindProperty(row, term.Substring(1, term.Length - 2));
                    var value = property == null ? null : property.GetValue(row);
                    result.Append(value);
                }
                else if (term.StartsWith("Char(", StringComparison.OrdinalIgnoreCase) && term.EndsWith(")"))
                {
                    result.Append((char)int.Parse(term.Substring(5, term.Length - 6)));
                }
                else if (term.Length >= 2 && term.StartsWith("'") && term.EndsWith("'"))
                {
                    result.Append(term.Substring(1, term.Length - 2));
                }
                else
                {
                    throw new NotSupportedException("Unsupported expression term: " + term);
                }
            }
            return result.ToString();
        }

        private static PropertyDescriptor FindProperty(object row, string name)
        {
            if (string.IsNullOrEmpty(name)) { return null; }
            var property = TypeDescriptor.GetProperties(row).Find(name, false);
            if (property != null) { return property; }
            foreach (var type in row.GetType().GetInterfaces())
            {
                property = TypeDescriptor.GetProperties(type).Find(name, false);
                if (property != null) { return property; }
            }
            return null;
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public new void AddRange(IEnumerable<GridColumn> columns) { base.AddRange(columns); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        internal abstract void Attach(GridControl control);
        internal abstract void Bind(object dataSource);
    }

    public abstract class ColumnView : BaseView { }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column,
            AppearanceObject appearance, string displayText)
        {
            Graphics = graphics; Cache = new GraphicsCache(graphics); Bounds = bounds; RowHandle = rowHandle;
            Column = column; Appearance = appearance; DisplayText = displayText;
        }
        public Graphics Graphics { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string DisplayText { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle; Column = column; Value = value;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
