/*
 * Lets a user pick one of four plans with radio buttons and reports the choice through four
 * read-only boolean properties. All four buttons sit directly on this control, so checking one
 * unchecks the others. The Load handler checks pay-per-return, so exactly one property is true
 * once the control has loaded. The prices and wording shown are literal label texts set in
 * InitializeComponent, so changing a displayed price means editing those strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.Applications.PTIBilling.UI
{
    public class ProSeriesSelectSKU : UserControl
    {
        System.ComponentModel.IContainer components;
        private Label lblUnlimitedReturnsPrice;
        private RadioButton rbPSUnlimitedReturns;
        private Label lblBundle2PriceDetail;
        private Label lblBundle2Price;
        private RadioButton rbPSBundle100;
        private Label lblBundle1PriceDetail;
        private Label lblBundle1Price;
        private RadioButton rbPSBundle50;
        private Label lblPayPerReturn;
        private RadioButton rbPSPayPerReturn;
        private Label label2;
        private Label label4;

        public ProSeriesSelectSKU()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Before Load runs, no button has been checked, so all four of these properties return
        /// false.
        /// </summary>
        public bool ProSeriesUnlimitedSelected
        {
            get
            {
                return this.rbPSUnlimitedReturns.Checked;
            }
        }

        public bool ProSeriesBundle100Selected
        {
            get
            {
                return this.rbPSBundle100.Checked;
            }
        }

        public bool ProSeriesBundle50Selected
        {
            get
            {
                return this.rbPSBundle50.Checked;
            }
        }

        public bool ProSeriesPPRSelected
        {
            get
            {
                return this.rbPSPayPerReturn.Checked;
            }
        }

        private void ProSeriesSelectSKU_Load(object sender, EventArgs e)
        {
            // Pay-per-return is the preselected plan, so a caller that reads the properties
            // without any user input gets ProSeriesPPRSelected true.
            this.rbPSPayPerReturn.Checked = true;        
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUnlimitedReturnsPrice = new System.Windows.Forms.Label();
            this.rbPSUnlimitedReturns = new System.Windows.Forms.RadioButton();
            this.lblBundle2PriceDetail = new System.Windows.Forms.Label();
            this.lblBundle2Price = new System.Windows.Forms.Label();
            this.rbPSBundle100 = new System.Windows.Forms.RadioButton();
            this.lblBundle1PriceDetail = new System.Windows.Forms.Label();
            this.lblBundle1Price = new System.Windows.Forms.Label();
            this.rbPSBundle50 = new System.Windows.Forms.RadioButton();
            this.lblPayPerReturn = new System.Windows.Forms.Label();
            this.rbPSPayPerReturn = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUnlimitedReturnsPrice
            // 
            this.lblUnlimitedReturnsPrice.AutoSize = true;
            this.lblUnlimitedReturnsPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnlimitedReturnsPrice.Location = new System.Drawing.Point(551, 58);
            this.lblUnlimitedReturnsPrice.Name = "lblUnlimitedReturnsPrice";
            this.lblUnlimitedReturnsPrice.Size = new System.Drawing.Size(65, 29);
            this.lblUnlimitedReturnsPrice.TabIndex = 36;
            this.lblUnlimitedReturnsPrice.Text = "$999";
            this.lblUnlimitedReturnsPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbPSUnlimitedReturns
            // 
            this.rbPSUnlimitedReturns.AutoSize = true;
            this.rbPSUnlimitedReturns.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPSUnlimitedReturns.Location = new System.Drawing.Point(27, 58);
            this.rbPSUnlimitedReturns.Name = "rbPSUnlimitedReturns";
            this.rbPSUnlimitedReturns.Size = new System.Drawing.Size(222, 33);
            this.rbPSUnlimitedReturns.TabIndex = 35;
            this.rbPSUnlimitedReturns.TabStop = true;
            this.rbPSUnlimitedReturns.Text = "Unlimited Returns";
            this.rbPSUnlimitedReturns.UseVisualStyleBackColor = true;
            // 
            // lblBundle2PriceDetail
            // 
            this.lblBundle2PriceDetail.AutoSize = true;
            this.lblBundle2PriceDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBundle2PriceDetail.Location = new System.Drawing.Point(502, 190);
            this.lblBundle2PriceDetail.Name = "lblBundle2PriceDetail";
            this.lblBundle2PriceDetail.Size = new System.Drawing.Size(114, 13);
            this.lblBundle2PriceDetail.TabIndex = 34;
            this.lblBundle2PriceDetail.Text = "($4.99 PER RETURN)";
            // 
            // lblBundle2Price
            // 
            this.lblBundle2Price.AutoSize = true;
            this.lblBundle2Price.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBundle2Price.Location = new System.Drawing.Point(551, 161);
            this.lblBundle2Price.Name = "lblBundle2Price";
            this.lblBundle2Price.Size = new System.Drawing.Size(65, 29);
            this.lblBundle2Price.TabIndex = 33;
            this.lblBundle2Price.Text = "$499\r\n";
            this.lblBundle2Price.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbPSBundle100
            // 
            this.rbPSBundle100.AutoSize = true;
            this.rbPSBundle100.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPSBundle100.Location = new System.Drawing.Point(27, 159);
            this.rbPSBundle100.Name = "rbPSBundle100";
            this.rbPSBundle100.Size = new System.Drawing.Size(159, 33);
            this.rbPSBundle100.TabIndex = 32;
            this.rbPSBundle100.TabStop = true;
            this.rbPSBundle100.Text = "100 Returns";
            this.rbPSBundle100.UseVisualStyleBackColor = true;
            // 
            // lblBundle1PriceDetail
            // 
            this.lblBundle1PriceDetail.AutoSize = true;
            this.lblBundle1PriceDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBundle1PriceDetail.Location = new System.Drawing.Point(502, 138);
            this.lblBundle1PriceDetail.Name = "lblBundle1PriceDetail";
            this.lblBundle1PriceDetail.Size = new System.Drawing.Size(114, 13);
            this.lblBundle1PriceDetail.TabIndex = 31;
            this.lblBundle1PriceDetail.Text = "($5.98 PER RETURN)";
            // 
            // lblBundle1Price
            // 
            this.lblBundle1Price.AutoSize = true;
            this.lblBundle1Price.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBundle1Price.Location = new System.Drawing.Point(551, 109);
            this.lblBundle1Price.Name = "lblBundle1Price";
            this.lblBundle1Price.Size = new System.Drawing.Size(65, 29);
            this.lblBundle1Price.TabIndex = 30;
            this.lblBundle1Price.Text = "$299\r\n";
            this.lblBundle1Price.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbPSBundle50
            // 
            this.rbPSBundle50.AutoSize = true;
            this.rbPSBundle50.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPSBundle50.Location = new System.Drawing.Point(27, 107);
            this.rbPSBundle50.Name = "rbPSBundle50";
            this.rbPSBundle50.Size = new System.Drawing.Size(146, 33);
            this.rbPSBundle50.TabIndex = 29;
            this.rbPSBundle50.TabStop = true;
            this.rbPSBundle50.Text = "50 Returns";
            this.rbPSBundle50.UseVisualStyleBackColor = true;
            // 
            // lblPayPerReturn
            // 
            this.lblPayPerReturn.AutoSize = true;
            this.lblPayPerReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPayPerReturn.Location = new System.Drawing.Point(545, 215);
            this.lblPayPerReturn.Name = "lblPayPerReturn";
            this.lblPayPerReturn.Size = new System.Drawing.Size(71, 29);
            this.lblPayPerReturn.TabIndex = 28;
            this.lblPayPerReturn.Text = "$8.99";
            this.lblPayPerReturn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbPSPayPerReturn
            // 
            this.rbPSPayPerReturn.AutoSize = true;
            this.rbPSPayPerReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPSPayPerReturn.Location = new System.Drawing.Point(27, 213);
            this.rbPSPayPerReturn.Name = "rbPSPayPerReturn";
            this.rbPSPayPerReturn.Size = new System.Drawing.Size(192, 33);
            this.rbPSPayPerReturn.TabIndex = 27;
            this.rbPSPayPerReturn.TabStop = true;
            this.rbPSPayPerReturn.Text = "Pay Per Return";
            this.rbPSPayPerReturn.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(23, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(525, 40);
            this.label2.TabIndex = 37;
            this.label2.Text = "With ProLine Tax Import, your tax software imports more, so you can input\r\nless. " +
                "Pick the right plan for you:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(23, 249);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(558, 80);
            this.label4.TabIndex = 38;
            this.label4.Text = "All prices shown above do not include sales tax or other applicable local taxes." +
                " \r\nIf you have any questions, please call us at 1-800-555-0100 to speak with\r\non" +
                "e of our sales consultants.\r\n\r\n";
            // 
            // ProSeriesSelectSKU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblUnlimitedReturnsPrice);
            this.Controls.Add(this.rbPSUnlimitedReturns);
            this.Controls.Add(this.lblBundle2PriceDetail);
            this.Controls.Add(this.lblBundle2Price);
            this.Controls.Add(this.rbPSBundle100);
            this.Controls.Add(this.lblBundle1PriceDetail);
            this.Controls.Add(this.lblBundle1Price);
            this.Controls.Add(this.rbPSBundle50);
            this.Controls.Add(this.lblPayPerReturn);
            this.Controls.Add(this.rbPSPayPerReturn);
            this.Name = "ProSeriesSelectSKU";
            this.Size = new System.Drawing.Size(640, 324);
            this.Load += new System.EventHandler(this.ProSeriesSelectSKU_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }
}
