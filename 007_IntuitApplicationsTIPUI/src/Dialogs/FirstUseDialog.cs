/*
 * Tells a first-time user how the review works. Execute shows it once: the FirstUseShown user
 * setting is set when it closes, and later calls return at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.Applications.TIPUI.Dialogs
{
    public class FirstUseDialog : Form
    {
        private Label lblMessage;
        private Button btnConfirm;

        public FirstUseDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter and Esc both go to the OK button. The setting is set after ShowDialog returns,
        /// however the dialog was closed, so any later call returns at the first check.
        /// </summary>
        internal static void Execute()
        {
            if (Intuit.Applications.TIPUI.Properties.Settings.Default.FirstUseShown)
            {
                return;
            }

            using (FirstUseDialog dialog = new FirstUseDialog())
            {
                dialog.ShowDialog();
            }

            Intuit.Applications.TIPUI.Properties.Settings.Default.FirstUseShown = true;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnConfirm = new Button();
            this.SuspendLayout();
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 10F);
            this.lblMessage.Location = new Point(16, 16);
            this.lblMessage.Size = new Size(421, 100);
            this.lblMessage.Text = "Review each form on the left: check its values against the scan, link it to last year's form, " +
                "and mark it reviewed. Then import the selected forms, or save your changes and come back later.";
            this.btnConfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnConfirm.DialogResult = DialogResult.OK;
            this.btnConfirm.Location = new Point(370, 128);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(75, 23);
            this.btnConfirm.Text = "OK";
            this.AcceptButton = this.btnConfirm;
            this.CancelButton = this.btnConfirm;
            this.ClientSize = new Size(453, 157);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstUseDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = UIConst.PRODUCT_NAME;
            this.ResumeLayout(false);
        }
    }
}
