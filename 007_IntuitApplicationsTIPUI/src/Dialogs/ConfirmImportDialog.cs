/*
 * Asks the user to confirm importing the selected forms and offers a check box to skip the
 * question from then on. Execute first reads the AutomaticallyImport user setting. When it is set,
 * Execute returns true without building or showing the form; otherwise it shows the dialog modally
 * and returns whether it closed with OK. Checking or clearing the box writes the setting at once,
 * so the next Execute call sees the new value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Intuit.Applications.TIP;

namespace Intuit.Applications.TIPUI.Dialogs
{
    public class ConfirmImportDialog : Form
    {
        /// <summary>
        /// Here {0} takes the product name and {1} takes the location phrase, which is the reverse
        /// of the order the decline dialog uses.
        /// </summary>
        public const string CONFIMR_IMPORT_1 = "This will import the data from the selected forms into {0}. You can access the source files anytime later {1}.";
        public const string CONFIMR_IMPORT_1_LACERTE = "from the client list";
        public const string CONFIMR_IMPORT_1_PROSERIES = "by accessing the client from Home Base";

        private System.ComponentModel.IContainer components;
        private RichTextBox tbMessage1;
        private Button btnCancel;
        private Button btnConfirm;
        private Button btnHelp;
        private CheckBox cbAutomatically;

        public ConfirmImportDialog()
        {
            InitializeComponent();

            LayoutDialog();
        }

        private void LayoutDialog()
        {
            Product product = Configuration.Instance.Product;

            if (product == Product.Lacerte)
            {
                this.tbMessage1.Text = String.Format(CONFIMR_IMPORT_1, product.ToString(), CONFIMR_IMPORT_1_LACERTE);
            }
            else
            {
                this.tbMessage1.Text = String.Format(CONFIMR_IMPORT_1, product.ToString(), CONFIMR_IMPORT_1_PROSERIES);
            }

        }

        internal static bool Execute(HelpEventHandler onHelpClick)
        {
            if (Intuit.Applications.TIPUI.Properties.Settings.Default.AutomaticallyImport)
            {
                return true;
            }

            using (ConfirmImportDialog dialog = new ConfirmImportDialog())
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
            // The value is written as soon as the box toggles, not when a button is pressed.
            // Checking the box and then pressing Cancel still makes the next Execute return true
            // without asking.
            Intuit.Applications.TIPUI.Properties.Settings.Default.AutomaticallyImport = this.cbAutomatically.Checked;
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
            this.tbMessage1.Size = new Size(421, 100);
            this.tbMessage1.TabIndex = 18;
            this.tbMessage1.Text = "<Set in LayoutDialog>";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(370, 148);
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
            this.btnConfirm.Location = new Point(277, 148);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(75, 23);
            this.btnConfirm.TabIndex = 15;
            this.btnConfirm.Text = "Continue";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnHelp.Location = new Point(12, 148);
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
            this.cbAutomatically.Location = new Point(12, 115);
            this.cbAutomatically.Name = "cbAutomatically";
            this.cbAutomatically.Size = new Size(136, 17);
            this.cbAutomatically.TabIndex = 21;
            this.cbAutomatically.Text = "Don't ask me this again";
            this.cbAutomatically.UseVisualStyleBackColor = true;
            this.cbAutomatically.CheckedChanged += new EventHandler(this.cbAutomatically_CheckedChanged);
            // 
            // ConfirmImportDialog
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(453, 177);
            this.ControlBox = false;
            this.Controls.Add(this.cbAutomatically);
            this.Controls.Add(this.tbMessage1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ConfirmImportDialog";
            this.Padding = new Padding(16, 16, 16, 8);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Confirm Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
