/*
 * Stand-in for the DevExpress utility types (appearances, tool tips, option enums) that the
 * import-preview window uses: only the called members, on plain WinForms and System.Drawing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum EditorShowMode { Default, MouseDown, MouseUp, Click }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>Colours and font of one painted element.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions _Options = new AppearanceOptions();
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return _Options; } }

        /// <summary>Draws the text left-aligned and vertically centred in the bounds.</summary>
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            var color = ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;
            var format = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(cache.Graphics, text ?? string.Empty, Font ?? Control.DefaultFont, bounds, color, format);
        }
    }

    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; private set; }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }
        public object Object { get; private set; }
        public string Text { get; private set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }
        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Asks its handlers what to show for the pointer position of a control and shows that text
    /// in a plain tool tip; the same key keeps the tip, another key replaces it, none hides it.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _ToolTip = new ToolTip();
        private object _ShownKey;

        public ToolTipController(IContainer container)
        {
            if (container != null) { container.Add(this); }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void ProcessMouseMove(Control control, Point position)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            if (GetActiveObjectInfo != null) { GetActiveObjectInfo(this, args); }
            if (args.Info == null)
            {
                if (_ShownKey != null) { _ToolTip.Hide(control); _ShownKey = null; }
                return;
            }
            if (Equals(args.Info.Object, _ShownKey)) { return; }
            _ShownKey = args.Info.Object;
            _ToolTip.Show(args.Info.Text, control, position.X + 12, position.Y + 16);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { _ToolTip.Dispose(); }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
