/*
 * Asks whether to keep the issuer and payer changes the user typed before the window moves on.
 * Execute shows the form modally and returns true only when it closes with OK; Help passes a
 * MoreHelp request to the handler given to Execute, if there is one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.Applications.TIPUI.Dialogs
{
    public class ConfirmSaveFormDataDialog : Form
    {
        private Label lblMessage;
        private Button btnCancel;
        private Button btnConfirm;
        private Button btnHelp;

        public ConfirmSaveFormDataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Save or Enter closes the dialog with OK, and Cancel or Esc closes it with Cancel. With
        /// no control box there is no title-bar close. The using block disposes the form once
        /// ShowDialog returns.
        /// </summary>
        internal static bool Execute(HelpEventHandler onHelpClick)
        {
            using (ConfirmSaveFormDataDialog dialog = new ConfirmSaveFormDataDialog())
            {
                dialog.OnHelpClick = onHelpClick;

                return (dialog.ShowDialog() == DialogResult.OK);
            }
        }

        private HelpEventHandler OnHelpClick { get; set; }

        /// <summary>
        /// Help has no DialogResult, so the dialog stays open after the handler runs. With no
        /// handler the click does nothing.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (OnHelpClick != null)
            {
                OnHelpClick(new HelpEventArgs(HelpLink.MoreHelp));
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnCancel = new Button();
            this.btnConfirm = new Button();
            this.btnHelp = new Button();
            this.SuspendLayout();
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 10F);
            this.lblMessage.Location = new Point(16, 16);
            this.lblMessage.Size = new Size(421, 60);
            this.lblMessage.Text = "You have changed the issuer of this form.\n\nDo you want to save these changes?";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(370, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnConfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnConfirm.DialogResult = DialogResult.OK;
            this.btnConfirm.Location = new Point(277, 88);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(75, 23);
            this.btnConfirm.Text = "Save";
            this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnHelp.Location = new Point(12, 88);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.AcceptButton = this.btnConfirm;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(453, 117);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ConfirmSaveFormDataDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save Issuer Changes";
            this.ResumeLayout(false);
        }
    }
}
