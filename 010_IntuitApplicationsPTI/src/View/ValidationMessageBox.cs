/*
 * Warns about a document that may not scan well and lets the user submit it anyway (OK) or go
 * back (Cancel).
 */
using System.Windows.Forms;

namespace Intuit.Applications.PTI.View
{
    public static class ValidationMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }
    }
}
