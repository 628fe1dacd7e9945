/*
 * Asks whether to continue importing when some selected forms have not been marked as reviewed,
 * and offers a check box to stop asking. Execute returns true at once when the
 * AutomaticallyImportNotReviewed setting is set; otherwise it shows the fixed message modally and
 * returns true only on OK. This setting is separate from the one the selected-forms import dialog
 * uses, so each question can be turned off on its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Intuit.Applications.TIP;

namespace Intuit.Applications.TIPUI.Dialogs
{
    public class ConfirmImportNotReviewedDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private RichTextBox tbMessage1;
        private Button btnCancel;
        private Button btnConfirm;
        private Button btnHelp;
        private CheckBox cbAutomatically;

        public ConfirmImportNotReviewedDialog()
        {
            InitializeComponent();

            LayoutDialog();
        }

        private void LayoutDialog()
        {
            Product product = Configuration.Instance.Product;
        }

        internal static bool Execute(HelpEventHandler onHelpClick)
        {
            if (Intuit.Applications.TIPUI.Properties.Settings.Default.AutomaticallyImportNotReviewed)
            {
                return true;
            }

            using (ConfirmImportNotReviewedDialog dialog = new ConfirmImportNotReviewedDialog())
            {
                dialog.OnHelpClick = onHelpClick;

                return (dialog.ShowDialog() == DialogResult.OK);
            }
        }

        private HelpEventHandler OnHelpClick { get; set; }


        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (OnHelpClick != null)
            {
                OnHelpClick(new HelpEventArgs(HelpLink.MoreHelp));
            }
        }

        private void cbAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is written on every toggle, so the value in force is whatever the box
            // showed when the dialog closed, whichever button closed it.
            Intuit.Applications.TIPUI.Properties.Settings.Default.AutomaticallyImportNotReviewed = this.cbAutomatically.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbMessage1 = new RichTextBox();
            this.btnCancel = new Button();
            this.btnConfirm = new Button();
            this.btnHelp = new Button();
            this.cbAutomatically = new CheckBox();
            this.SuspendLayout();
            // 
            // tbMessage1
            // 
            this.tbMessage1.BackColor = SystemColors.Control;
            this.tbMessage1.BorderStyle = BorderStyle.None;
            this.tbMessage1.Dock = DockStyle.Top;
            this.tbMessage1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbMessage1.Location = new Point(16, 16);
            this.tbMessage1.Name = "tbMessage1";
            this.tbMessage1.ReadOnly = true;
            this.tbMessage1.ScrollBars = RichTextBoxScrollBars.None;
            this.tbMessage1.Size = new Size(421, 46);
            this.tbMessage1.TabIndex = 18;
            this.tbMessage1.Text = "One or more forms selected for importing have not been marked as reviewed. Do you want to continue?\n";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(370, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnConfirm.DialogResult = DialogResult.OK;
            this.btnConfirm.Location = new Point(277, 106);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(75, 23);
            this.btnConfirm.TabIndex = 15;
            this.btnConfirm.Text = "Continue";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnHelp.Location = new Point(12, 106);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // cbAutomatically
            // 
            this.cbAutomatically.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cbAutomatically.AutoSize = true;
            this.cbAutomatically.Location = new Point(12, 73);
            this.cbAutomatically.Name = "cbAutomatically";
            this.cbAutomatically.Size = new Size(136, 17);
            this.cbAutomatically.TabIndex = 21;
            this.cbAutomatically.Text = "Don't ask me this again";
            this.cbAutomatically.UseVisualStyleBackColor = true;
            this.cbAutomatically.CheckedChanged += new EventHandler(this.cbAutomatically_CheckedChanged);
            // 
            // ConfirmImportNotReviewedDialog
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(453, 135);
            this.ControlBox = false;
            this.Controls.Add(this.cbAutomatically);
            this.Controls.Add(this.tbMessage1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ConfirmImportNotReviewedDialog";
            this.Padding = new Padding(16, 16, 16, 8);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Confirm Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
