/*
 * Asks the user to confirm reverting to the original spreadsheet file, and Execute returns true
 * only when the dialog closes with OK. The message text is not set in code.
 * ComponentResourceManager loads it from the form's embedded resources under the key
 * tbMessage1.Text, so changes to the wording belong in the resource file. Help passes a MoreHelp
 * request to the handler given to Execute, if there is one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Intuit.Applications.TIP;

namespace Intuit.Applications.TIPUI.Dialogs
{
    public class ConfirmReverExcelDialog : Form
    {
        private IContainer components;
        private RichTextBox tbMessage1;
        private Button btnCancel;
        private Button btnConfirm;
        private Button btnHelp;

        public ConfirmReverExcelDialog()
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
            using (ConfirmReverExcelDialog dialog = new ConfirmReverExcelDialog())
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfirmReverExcelDialog));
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
            this.tbMessage1.Size = new Size(421, 88);
            this.tbMessage1.TabIndex = 18;
            this.tbMessage1.Text = resources.GetString("tbMessage1.Text");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(370, 103);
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
            this.btnConfirm.Location = new Point(277, 103);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(75, 23);
            this.btnConfirm.TabIndex = 15;
            this.btnConfirm.Text = "Continue";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnHelp.Location = new Point(12, 103);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // ConfirmReverExcelDialog
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(453, 132);
            this.ControlBox = false;
            this.Controls.Add(this.tbMessage1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ConfirmReverExcelDialog";
            this.Padding = new Padding(16, 16, 16, 8);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Confirm Revert to Original Excel File";
            this.ResumeLayout(false);
        }
    }
}
