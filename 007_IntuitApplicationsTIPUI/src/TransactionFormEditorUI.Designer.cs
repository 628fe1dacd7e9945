namespace Intuit.Applications.TIPUI
{
  partial class TransactionFormEditorUI
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnOpenExcel = new System.Windows.Forms.Button();
      this.lblInstruction1 = new System.Windows.Forms.Label();
      this.lblRevertExcel = new System.Windows.Forms.Label();
      this.lnkRevert = new System.Windows.Forms.LinkLabel();
      this.pnlBorder = new System.Windows.Forms.Panel();
      this.pnlLastSaved = new System.Windows.Forms.Panel();
      this.lblSaveIndicator = new System.Windows.Forms.Label();
      this.lblInstruction3 = new System.Windows.Forms.Label();
      this.lblInstruction2 = new System.Windows.Forms.Label();
      this.lblHeader = new System.Windows.Forms.Label();
      this.lblFIDODescription = new System.Windows.Forms.Label();
      this.lnkLearnMore = new System.Windows.Forms.LinkLabel();
      this.pbFIDOIPD = new System.Windows.Forms.PictureBox();
      this.pnlBorder.SuspendLayout();
      this.pnlLastSaved.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbFIDOIPD)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOpenExcel
      // 
      this.btnOpenExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOpenExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOpenExcel.Location = new System.Drawing.Point(199, 98);
      this.btnOpenExcel.Name = "btnOpenExcel";
      this.btnOpenExcel.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
      this.btnOpenExcel.Size = new System.Drawing.Size(242, 34);
      this.btnOpenExcel.TabIndex = 0;
      this.btnOpenExcel.Text = "Open 1099-B Data File in Excel";
      this.btnOpenExcel.UseVisualStyleBackColor = true;
      this.btnOpenExcel.Click += new System.EventHandler(this.btnOpenExcel_Click);
      // 
      // lblInstruction1
      // 
      this.lblInstruction1.AutoSize = true;
      this.lblInstruction1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblInstruction1.Location = new System.Drawing.Point(24, 37);
      this.lblInstruction1.Name = "lblInstruction1";
      this.lblInstruction1.Size = new System.Drawing.Size(415, 15);
      this.lblInstruction1.TabIndex = 11;
      this.lblInstruction1.Text = "1.  Open the Excel file containing all of the 1099-B data extracted for Import.";
      // 
      // lblRevertExcel
      // 
      this.lblRevertExcel.AutoSize = true;
      this.lblRevertExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblRevertExcel.Location = new System.Drawing.Point(8, 20);
      this.lblRevertExcel.Name = "lblRevertExcel";
      this.lblRevertExcel.Size = new System.Drawing.Size(258, 17);
      this.lblRevertExcel.TabIndex = 4;
      this.lblRevertExcel.Text = "Make a mistake and need to start over?";
      // 
      // lnkRevert
      // 
      this.lnkRevert.AutoSize = true;
      this.lnkRevert.Location = new System.Drawing.Point(272, 22);
      this.lnkRevert.Name = "lnkRevert";
      this.lnkRevert.Size = new System.Drawing.Size(156, 13);
      this.lnkRevert.TabIndex = 7;
      this.lnkRevert.TabStop = true;
      this.lnkRevert.Text = "Revert to original Excel data file";
      this.lnkRevert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRevert_LinkClicked);
      // 
      // pnlBorder
      // 
      this.pnlBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnlBorder.Controls.Add(this.pnlLastSaved);
      this.pnlBorder.Controls.Add(this.lblInstruction3);
      this.pnlBorder.Controls.Add(this.lblInstruction2);
      this.pnlBorder.Controls.Add(this.lblHeader);
      this.pnlBorder.Controls.Add(this.lblInstruction1);
      this.pnlBorder.Controls.Add(this.btnOpenExcel);
      this.pnlBorder.Location = new System.Drawing.Point(5, 11);
      this.pnlBorder.Name = "pnlBorder";
      this.pnlBorder.Size = new System.Drawing.Size(642, 199);
      this.pnlBorder.TabIndex = 8;
      // 
      // pnlLastSaved
      // 
      this.pnlLastSaved.BackColor = System.Drawing.Color.Yellow;
      this.pnlLastSaved.Controls.Add(this.lblSaveIndicator);
      this.pnlLastSaved.Controls.Add(this.lblRevertExcel);
      this.pnlLastSaved.Controls.Add(this.lnkRevert);
      this.pnlLastSaved.Location = new System.Drawing.Point(28, 138);
      this.pnlLastSaved.Name = "pnlLastSaved";
      this.pnlLastSaved.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
      this.pnlLastSaved.Size = new System.Drawing.Size(584, 45);
      this.pnlLastSaved.TabIndex = 14;
      this.pnlLastSaved.Visible = false;
      // 
      // lblSaveIndicator
      // 
      this.lblSaveIndicator.BackColor = System.Drawing.Color.Yellow;
      this.lblSaveIndicator.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblSaveIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSaveIndicator.Location = new System.Drawing.Point(8, 0);
      this.lblSaveIndicator.Name = "lblSaveIndicator";
      this.lblSaveIndicator.Size = new System.Drawing.Size(576, 13);
      this.lblSaveIndicator.TabIndex = 9;
      this.lblSaveIndicator.Text = "The 1099-B spreadsheet for this client was last saved on {0}";
      this.lblSaveIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblInstruction3
      // 
      this.lblInstruction3.AutoSize = true;
      this.lblInstruction3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblInstruction3.Location = new System.Drawing.Point(24, 71);
      this.lblInstruction3.Name = "lblInstruction3";
      this.lblInstruction3.Size = new System.Drawing.Size(497, 15);
      this.lblInstruction3.TabIndex = 13;
      this.lblInstruction3.Text = "3.  Return to this window and check the \"Form Reviewed\" checkboxes for all 1099-B" +
          " forms.";
      // 
      // lblInstruction2
      // 
      this.lblInstruction2.AutoSize = true;
      this.lblInstruction2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblInstruction2.Location = new System.Drawing.Point(24, 54);
      this.lblInstruction2.Name = "lblInstruction2";
      this.lblInstruction2.Size = new System.Drawing.Size(496, 15);
      this.lblInstruction2.TabIndex = 12;
      this.lblInstruction2.Text = "2.  Review and edit the worksheet for each 1099-B form, then save the file and cl" +
          "ose Excel.";
      // 
      // lblHeader
      // 
      this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHeader.Location = new System.Drawing.Point(0, 0);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(640, 27);
      this.lblHeader.TabIndex = 10;
      this.lblHeader.Text = "How to Review 1099-B Data:";
      this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblFIDODescription
      // 
      this.lblFIDODescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblFIDODescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblFIDODescription.Location = new System.Drawing.Point(208, 216);
      this.lblFIDODescription.Name = "lblFIDODescription";
      this.lblFIDODescription.Size = new System.Drawing.Size(435, 34);
      this.lblFIDODescription.TabIndex = 8;
      this.lblFIDODescription.Text = "You can save time importing 1099-B data with Intuit Tax Form Dropoff.  This lets" +
          " your clients send 1099-B and W-2 data directly from financial institutions to {" +
          "0}.";
      this.lblFIDODescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lnkLearnMore
      // 
      this.lnkLearnMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lnkLearnMore.AutoSize = true;
      this.lnkLearnMore.Location = new System.Drawing.Point(208, 250);
      this.lnkLearnMore.Name = "lnkLearnMore";
      this.lnkLearnMore.Size = new System.Drawing.Size(61, 13);
      this.lnkLearnMore.TabIndex = 9;
      this.lnkLearnMore.TabStop = true;
      this.lnkLearnMore.Text = "Learn More";
      this.lnkLearnMore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lnkLearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLearnMore_LinkClicked);
      // 
      // pbFIDOIPD
      // 
      this.pbFIDOIPD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.pbFIDOIPD.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.pbFIDOIPD.Image = global::Intuit.Applications.TIPUI.Properties.Resources.TaxFormDropoff;
      this.pbFIDOIPD.Location = new System.Drawing.Point(11, 216);
      this.pbFIDOIPD.Name = "pbFIDOIPD";
      this.pbFIDOIPD.Size = new System.Drawing.Size(195, 47);
      this.pbFIDOIPD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pbFIDOIPD.TabIndex = 5;
      this.pbFIDOIPD.TabStop = false;
      // 
      // TransactionFormEditorUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lnkLearnMore);
      this.Controls.Add(this.pnlBorder);
      this.Controls.Add(this.lblFIDODescription);
      this.Controls.Add(this.pbFIDOIPD);
      this.Name = "TransactionFormEditorUI";
      this.Padding = new System.Windows.Forms.Padding(8);
      this.Size = new System.Drawing.Size(658, 274);
      this.Load += new System.EventHandler(this.TransactionFormEditorUI_Load);
      this.Resize += new System.EventHandler(this.TransactionFormEditorUI_Resize);
      this.pnlBorder.ResumeLayout(false);
      this.pnlBorder.PerformLayout();
      this.pnlLastSaved.ResumeLayout(false);
      this.pnlLastSaved.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbFIDOIPD)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btnOpenExcel;
    private System.Windows.Forms.Label lblInstruction1;
    private System.Windows.Forms.Label lblRevertExcel;
    private System.Windows.Forms.PictureBox pbFIDOIPD;
    private System.Windows.Forms.LinkLabel lnkRevert;
    private System.Windows.Forms.Panel pnlBorder;
    private System.Windows.Forms.Label lblFIDODescription;
    private System.Windows.Forms.Label lblSaveIndicator;
    private System.Windows.Forms.LinkLabel lnkLearnMore;
    private System.Windows.Forms.Label lblHeader;
    private System.Windows.Forms.Label lblInstruction3;
    private System.Windows.Forms.Label lblInstruction2;
    private System.Windows.Forms.Panel pnlLastSaved;
  }
}
