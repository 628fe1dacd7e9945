/*
 * Asks the user to confirm declining an import, which removes the request and deletes its
 * extracted data. The message is built in the constructor. InitializeComponent puts placeholder
 * text in the box, and LayoutDialog, which must run after it, replaces that text with
 * CONFIMR_DELETE_1 filled in for the configured product. Execute shows the form modally and
 * reports whether the user confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Intuit.Applications.TIP;

namespace Intuit.Applications.TIPUI.Dialogs
{
    public class ConfirmDeclineImportDialog : Form
    {
        /// <summary>
        /// In this format string, {0} takes a phrase saying where the source files can still be
        /// reached, and {1} takes the product name from Product.ToString().
        /// </summary>
        public const string CONFIMR_DELETE_1 = "This will completely remove this import request from Tax Import and delete all data extracted from the scanned source documents PDF. You can still access the source files {0}, but to import data for this client into {1} you will need to resubmit a scanned source documents PDF Intuit.\n\nAre you sure you want to do this?";
        public const string CONFIMR_DELETE_1_LACERTE = "from the client list";
        public const string CONFIMR_DELETE_1_PROSERIES = "by accessing the client from Home Base";

        private System.ComponentModel.IContainer components;
        private RichTextBox tbMessage1;
        private Button btnCancel;
        private Button btnConfirm;
        private Button btnHelp;

        public ConfirmDeclineImportDialog()
        {
            InitializeComponent();

            LayoutDialog();
        }

        private void LayoutDialog()
        {
            Product product = Configuration.Instance.Product;

            // Only one product value selects the first location phrase. Every other value falls
            // through to the second.
            if (product == Product.Lacerte)
            {
                this.tbMessage1.Text = String.Format(CONFIMR_DELETE_1, CONFIMR_DELETE_1_LACERTE, product.ToString());
            }
            else
            {
                this.tbMessage1.Text = String.Format(CONFIMR_DELETE_1, CONFIMR_DELETE_1_PROSERIES, product.ToString());
            }

        }

        /// <summary>
        /// Returns true only for OK, which the confirm button sets and which Enter triggers as the
        /// AcceptButton.
        /// </summary>
        internal static bool Execute(HelpEventHandler onHelpClick)
        {
            using (ConfirmDeclineImportDialog dialog = new ConfirmDeclineImportDialog())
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
            this.tbMessage1.Size = new Size(421, 135);
            this.tbMessage1.TabIndex = 18;
            this.tbMessage1.Text = "Set in LayoutDialog\n";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(370, 169);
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
            this.btnConfirm.Location = new Point(182, 169);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(170, 23);
            this.btnConfirm.TabIndex = 15;
            this.btnConfirm.Text = "Decline Import and Delete Data";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnHelp.Location = new Point(12, 169);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // ConfirmDeclineImportDialog
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(453, 198);
            this.ControlBox = false;
            this.Controls.Add(this.tbMessage1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ConfirmDeclineImportDialog";
            this.Padding = new Padding(16, 16, 16, 8);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Confirm Decline Import";
            this.ResumeLayout(false);
        }
    }
}
