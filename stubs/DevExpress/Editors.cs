/*
 * Stand-in for the DevExpress in-cell editor descriptions (repository items, masks, editor
 * buttons): only the members the import-preview window sets and reads. The grid stand-in turns
 * a check item into a check box cell and applies a text item's casing and length to the cell
 * editor; masks and buttons are kept as set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Glyph, Combo, Close, Right, Left, Up, Down, Ellipsis, Delete }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public new void AddRange(IEnumerable<EditorButton> buttons) { base.AddRange(buttons); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool SaveLiteral { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;

    public class RepositoryItem : Component, ISupportInitialize
    {
        public bool AutoHeight { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public event EventHandler EditValueChanged;
        public int EditValueChangedDelay { get; set; }
        /// <summary>Values written for a checked and an unchecked box; null means a plain bool.</summary>
        public object ValueChecked { get; set; }
        public object ValueUnchecked { get; set; }

        internal void RaiseEditValueChanged(object sender)
        {
            if (EditValueChanged != null) { EditValueChanged(sender, EventArgs.Empty); }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties _Mask = new MaskProperties();
        public MaskProperties Mask { get { return _Mask; } }
        public CharacterCasing CharacterCasing { get; set; }
        public int MaxLength { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection _Buttons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return _Buttons; } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly RepositoryItemTimeEdit _VistaTimeProperties = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get { return _VistaTimeProperties; } }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }
    }
}
