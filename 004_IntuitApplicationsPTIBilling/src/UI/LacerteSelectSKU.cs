/*
 * The Lacerte twin of ProSeriesSelectSKU: four radio buttons for the plans (unlimited, 150 and 50
 * returns, pay per return) with their prices, the choice read through four read-only properties.
 * The Load handler checks pay-per-return, so exactly one property is true once loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.Applications.PTIBilling.UI
{
    /// <summary>
    /// None of the four buttons is checked before the Load handler runs, so until then every
    /// Selected property reads false. All four sit in this control's own Controls, so they form one
    /// group and checking one unchecks the others.
    /// </summary>
    public class LacerteSelectSKU : UserControl
    {
        private RadioButton rbLacerteUnlimitedReturns;
        private RadioButton rbLacerteBundle150;
        private RadioButton rbLacerteBundle50;
        private RadioButton rbLacertePayPerReturn;

        public LacerteSelectSKU()
        {
            this.InitializeComponent();
        }

        public bool LacerteUnlimitedSelected
        {
            get { return this.rbLacerteUnlimitedReturns.Checked; }
        }

        public bool Lacerte150BundleSelected
        {
            get { return this.rbLacerteBundle150.Checked; }
        }

        public bool Lacerte50BundleSelected
        {
            get { return this.rbLacerteBundle50.Checked; }
        }

        public bool LacertePPRSelected
        {
            get { return this.rbLacertePayPerReturn.Checked; }
        }

        /// <summary>
        /// Pay Per Return is the plan the user sees selected first.
        /// </summary>
        private void LacerteSelectSKU_Load(object sender, EventArgs e)
        {
            this.rbLacertePayPerReturn.Checked = true;
        }

        /// <summary>
        /// Builds one plan row at vertical offset top: the button at x 27 and its price at x 540 in
        /// 18-point type. When priceDetail is given, an 8.25-point line goes 31 pixels lower at x
        /// 502. The button is returned so the caller can keep it in its field.
        /// </summary>
        private RadioButton AddPlan(string name, string text, int top, string price, string priceDetail)
        {
            Font large = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            RadioButton plan = new RadioButton();
            plan.AutoSize = true;
            plan.Font = large;
            plan.Location = new Point(27, top);
            plan.Name = name;
            plan.TabStop = true;
            plan.Text = text;
            plan.UseVisualStyleBackColor = true;
            this.Controls.Add(plan);

            Label priceLabel = new Label();
            priceLabel.AutoSize = true;
            priceLabel.Font = large;
            priceLabel.Location = new Point(540, top);
            priceLabel.Text = price;
            priceLabel.TextAlign = ContentAlignment.TopRight;
            this.Controls.Add(priceLabel);

            // Unlimited and Pay Per Return pass null, so they get no per-return line.
            if (priceDetail != null)
            {
                Label detail = new Label();
                detail.AutoSize = true;
                detail.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                detail.Location = new Point(502, top + 31);
                detail.Text = priceDetail;
                this.Controls.Add(detail);
            }
            return plan;
        }

        /// <summary>
        /// Rows run top to bottom at 58, 107, 159 and 213, so the 50-return bundle sits above the
        /// 150-return one. The detail strings match the prices: 399 / 50 = 7.98 and 999 / 150 =
        /// 6.66.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label intro = new Label();
            intro.AutoSize = true;
            intro.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            intro.Location = new Point(23, 5);
            intro.Text = "With ProLine Tax Import, your tax software imports more, so you can input\r\nless. " +
                "Pick the right plan for you:";
            this.Controls.Add(intro);

            this.rbLacerteUnlimitedReturns = AddPlan("rbLacerteUnlimitedReturns", "Unlimited Returns", 58, "$1,499", null);
            this.rbLacerteBundle50 = AddPlan("rbLacerteBundle50", "50 Returns", 107, "$399", "($7.98 PER RETURN)");
            this.rbLacerteBundle150 = AddPlan("rbLacerteBundle150", "150 Returns", 159, "$999", "($6.66 PER RETURN)");
            this.rbLacertePayPerReturn = AddPlan("rbLacertePayPerReturn", "Pay Per Return", 213, "$9.99", null);

            Label taxes = new Label();
            taxes.AutoSize = true;
            taxes.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            taxes.Location = new Point(23, 249);
            taxes.Text = "All prices shown above do not include sales tax or other applicable local taxes.";
            this.Controls.Add(taxes);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "LacerteSelectSKU";
            this.Size = new Size(640, 324);
            this.Load += new EventHandler(this.LacerteSelectSKU_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
