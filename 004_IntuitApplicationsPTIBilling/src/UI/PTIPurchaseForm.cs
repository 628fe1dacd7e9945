/*
 * Runs a multi-step card purchase wizard inside one form: pick an offering, enter card details,
 * review them, then see a success or failure page. The tab control's header strip is clipped away,
 * so the code moves between pages only by setting SelectedIndex. The Continue button drives each
 * step through ProcessNextButtonClick. Per-field Validated handlers record errors in an
 * ErrorProvider, which is checked before the entry page can be left. The entered details go into
 * one shared CreditCardInformation, which the presenter's Purchase call reads on a
 * BackgroundWorker while a modal wait dialog blocks the form. Card details chosen for saving are
 * staged on review, but written to the billing file only after a successful purchase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PTIBilling;
using System.ComponentModel;
namespace Intuit.Applications.PTIBilling.UI
{
    internal class PTIPurchaseForm : Form
    {
        /// <summary>
        /// Messages that ValidatePaymentEntry attaches to a field through
        /// enterPaymentErrorProvider; any non-empty message counts as an error in ErrorsDetected.
        /// </summary>
        private const string c_CardHolderNameError = "Enter a valid Card Holder's Name.";
        private const string c_CardTypeError = "Enter a valid Credit Card Type.";
        /// <summary>
        /// The {0} placeholder is filled with the card type as shown in cmbCardType, with spaces in
        /// place of underscores.
        /// </summary>
        private const string c_CreditCardNumberError = "Enter a valid {0} Card Number.";
        private const string c_MonthExpError = "Enter a valid Expiration Month.";
        private const string c_YearExpError = "Enter a valid Expiration Year.";
        private const string c_ExpDateError = "Enter a valid Expiration Date.";
        private const string c_SecurityCodeError = "The Security Code entered is invalid.";
        private const string c_BillingZipCodeError = "The Billing Zip Code entered is invalid.";
        private const string c_Delete_CCData_Message = "Are you sure you want to permanently delete this information?";
        /// <summary>
        /// Shown in labelAVSFailureMessage by DisplayFailure, chosen by the failure reason in the
        /// order response.
        /// </summary>
        private const string c_AVSIssuerFailure_Message = "The credit card information you have provided cannot be processed.  Please verify the information you have input and resubmit or try a different credit card.";
        private const string c_AVSZipCodeFailure_Message = "The billing zip code you have provided does not match the billing zip code on file with the credit card issuer.  Please verify the billing zip code and resubmit.";
        private const string c_CVVCodeFailure_Message = "The credit card security code you have provided does not match the security code on file with the credit card issuer.  Please verify the security code and resubmit.";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage ConfirmInformation;
        private System.Windows.Forms.TabPage EnterPaymentInformation;
        private System.Windows.Forms.TextBox txtSecurityCode;
        private System.Windows.Forms.Label labelSecurityCode;
        private System.Windows.Forms.ComboBox cmbExpYear;
        private System.Windows.Forms.ComboBox cmbExpMonth;
        private System.Windows.Forms.Label labelExpDate;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelCreditCardNumber;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Label labelCardType;
        private System.Windows.Forms.TextBox txtCreditCardNumber;
        private System.Windows.Forms.Panel panelEnterPaymentInfo;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TabPage tabSelectPurchaseOptions;
        private System.Windows.Forms.TabControl tcBillingPanels;
        private System.Windows.Forms.TabPage tbVerifyCCInfo;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblCCNumber;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAuthorizationMessage;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pbHeader;
        private System.Windows.Forms.Label lblPlanName;
        private System.Windows.Forms.Label lblPlanHeader;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnEditPaymentInfo;
        private System.Windows.Forms.Label lblSecurityCode;
        private System.Windows.Forms.Label lblChargeAmount;
        private System.Windows.Forms.Label lblConfirmCC;
        private System.Windows.Forms.Label lblPlanPurchased;
        private System.Windows.Forms.Label lblConfirmPurchased;
        private System.Windows.Forms.Label lblConfirmHeader;
        private System.Windows.Forms.Label lblCCName;
        private System.Windows.Forms.ErrorProvider enterPaymentErrorProvider;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkboxSaveInfo;
        private System.Windows.Forms.TextBox txtBillingZipCode;
        private System.Windows.Forms.Label labelBillingZipCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBillingZipCode;
        private System.Windows.Forms.Label labelAVSFailureMessage;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lblCompleteFailure;
        private System.Windows.Forms.Label lblFailueHeader;

        /// <summary>
        /// Selects which of the two SKU selection controls InitializeTabControl places on the first
        /// page, and which one SetOfferingSelected reads.
        /// </summary>
        private ProductType m_ProductType;
        private PUPresenter m_presenter = null;
        /// <summary>
        /// The single card record shared by every step: CollectBillingInformation fills it from the
        /// controls, the review page displays it, SaveBillingInformation stages it for the file,
        /// and PurchaseWorker_DoWork passes it to the presenter.
        /// </summary>
        private CreditCardInformation m_CCInfo = null;
        /// <summary>
        /// Set by SetOfferingSelected when the first page is left; then read by SetPlanName, by the
        /// purchase call on the worker thread and by DisplayPurchaseSuccess.
        /// </summary>
        private CustomerOffering m_Offering;
        private LacerteSelectSKU m_LacerteSelectSKU = null;
	    private ProSeriesSelectSKU m_ProSeriesSelectSKU = null;
        /// <summary>
        /// When false and the pay-per-return offering is chosen, the form records success and
        /// closes without asking for card details.
        /// </summary>
        private bool m_collectPaymentInfo = true;
        /// <summary>
        /// Passed to the purchase call, and appended to the purchased plan text for the
        /// pay-per-return offering.
        /// </summary>
        private string m_FullName = string.Empty;
        /// <summary>
        /// Holds the IsDataLoaded flag that decides whether saved data is read again, wiped on
        /// failure or deleted when the save box is cleared.
        /// </summary>
        private BillingFileOps m_BillingFile = null;
        /// <summary>
        /// Holds staged card data between the review step and the file write after a successful
        /// purchase.
        /// </summary>
        private CreditCardDataOps m_CreditCardData = null;

        #region constructor and destructor
        /// <summary>
        /// Stores the inputs and creates the card record and file helpers before
        /// InitializeComponent, so they exist before any designer-wired handler can run. Only
        /// presenter is checked for null.
        /// </summary>
        public PTIPurchaseForm(PUPresenter presenter, ProductType productType, bool collectPaymentInfo, string fullName)
        {
            if (presenter == null)
                throw new ArgumentNullException("presenter");
            m_FullName = fullName;
            m_presenter = presenter;
            m_ProductType = productType;
            m_CCInfo = new CreditCardInformation();
            m_collectPaymentInfo = collectPaymentInfo;
            m_BillingFile = new BillingFileOps();
            m_CreditCardData = new CreditCardDataOps();
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls. The tab pages are added to tcBillingPanels in this order: options,
        /// payment entry, review, confirmation, failure. That order, not each page's TabIndex, sets
        /// the SelectedIndex values the wizard switches between. The expiration years are computed
        /// here, once, from the clock at construction time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTIPurchaseForm));
            this.ConfirmInformation = new System.Windows.Forms.TabPage();
            this.lblChargeAmount = new System.Windows.Forms.Label();
            this.lblConfirmCC = new System.Windows.Forms.Label();
            this.lblPlanPurchased = new System.Windows.Forms.Label();
            this.lblConfirmPurchased = new System.Windows.Forms.Label();
            this.lblConfirmHeader = new System.Windows.Forms.Label();
            this.EnterPaymentInformation = new System.Windows.Forms.TabPage();
            this.panelEnterPaymentInfo = new System.Windows.Forms.Panel();
            this.labelAVSFailureMessage = new System.Windows.Forms.Label();
            this.txtBillingZipCode = new System.Windows.Forms.TextBox();
            this.labelBillingZipCode = new System.Windows.Forms.Label();
            this.checkboxSaveInfo = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSecurityCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.labelSecurityCode = new System.Windows.Forms.Label();
            this.labelCreditCardNumber = new System.Windows.Forms.Label();
            this.cmbExpYear = new System.Windows.Forms.ComboBox();
            this.txtCreditCardNumber = new System.Windows.Forms.TextBox();
            this.labelCardType = new System.Windows.Forms.Label();
            this.cmbExpMonth = new System.Windows.Forms.ComboBox();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.labelExpDate = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.tabSelectPurchaseOptions = new System.Windows.Forms.TabPage();
            this.btnNext = new System.Windows.Forms.Button();
            this.tcBillingPanels = new System.Windows.Forms.TabControl();
            this.tbVerifyCCInfo = new System.Windows.Forms.TabPage();
            this.lblBillingZipCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCCName = new System.Windows.Forms.Label();
            this.lblSecurityCode = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblCCNumber = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblCompleteFailure = new System.Windows.Forms.Label();
            this.lblFailueHeader = new System.Windows.Forms.Label();
            this.lblAuthorizationMessage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.lblPlanHeader = new System.Windows.Forms.Label();
            this.lblPlanName = new System.Windows.Forms.Label();
            this.btnEditPaymentInfo = new System.Windows.Forms.Button();
            this.enterPaymentErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ConfirmInformation.SuspendLayout();
            this.EnterPaymentInformation.SuspendLayout();
            this.panelEnterPaymentInfo.SuspendLayout();
            this.tcBillingPanels.SuspendLayout();
            this.tbVerifyCCInfo.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterPaymentErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfirmInformation
            // 
            this.ConfirmInformation.BackColor = System.Drawing.SystemColors.Control;
            this.ConfirmInformation.Controls.Add(this.lblChargeAmount);
            this.ConfirmInformation.Controls.Add(this.lblConfirmCC);
            this.ConfirmInformation.Controls.Add(this.lblPlanPurchased);
            this.ConfirmInformation.Controls.Add(this.lblConfirmPurchased);
            this.ConfirmInformation.Controls.Add(this.lblConfirmHeader);
            this.ConfirmInformation.Location = new System.Drawing.Point(4, 22);
            this.ConfirmInformation.Name = "ConfirmInformation";
            this.ConfirmInformation.Padding = new System.Windows.Forms.Padding(3);
            this.ConfirmInformation.Size = new System.Drawing.Size(640, 301);
            this.ConfirmInformation.TabIndex = 3;
            this.ConfirmInformation.Text = "ConfirmInformation";
            // 
            // lblChargeAmount
            // 
            this.lblChargeAmount.AutoSize = true;
            this.lblChargeAmount.Location = new System.Drawing.Point(188, 184);
            this.lblChargeAmount.Name = "lblChargeAmount";
            this.lblChargeAmount.Size = new System.Drawing.Size(87, 13);
            this.lblChargeAmount.TabIndex = 36;
            this.lblChargeAmount.Text = "lblChargeAmount";
            // 
            // lblConfirmCC
            // 
            this.lblConfirmCC.AutoSize = true;
            this.lblConfirmCC.Location = new System.Drawing.Point(8, 184);
            this.lblConfirmCC.Name = "lblConfirmCC";
            this.lblConfirmCC.Size = new System.Drawing.Size(174, 13);
            this.lblConfirmCC.TabIndex = 35;
            this.lblConfirmCC.Text = "Your credit card has been charged ";
            // 
            // lblPlanPurchased
            // 
            this.lblPlanPurchased.AutoSize = true;
            this.lblPlanPurchased.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanPurchased.Location = new System.Drawing.Point(164, 97);
            this.lblPlanPurchased.Name = "lblPlanPurchased";
            this.lblPlanPurchased.Size = new System.Drawing.Size(245, 20);
            this.lblPlanPurchased.TabIndex = 34;
            this.lblPlanPurchased.Text = " ProLine Tax Import Unlimited";
            // 
            // lblConfirmPurchased
            // 
            this.lblConfirmPurchased.AutoSize = true;
            this.lblConfirmPurchased.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmPurchased.Location = new System.Drawing.Point(7, 97);
            this.lblConfirmPurchased.Name = "lblConfirmPurchased";
            this.lblConfirmPurchased.Size = new System.Drawing.Size(159, 20);
            this.lblConfirmPurchased.TabIndex = 33;
            this.lblConfirmPurchased.Text = "You have purchased:";
            // 
            // lblConfirmHeader
            // 
            this.lblConfirmHeader.AutoSize = true;
            this.lblConfirmHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmHeader.Location = new System.Drawing.Point(6, 27);
            this.lblConfirmHeader.Name = "lblConfirmHeader";
            this.lblConfirmHeader.Size = new System.Drawing.Size(549, 25);
            this.lblConfirmHeader.TabIndex = 32;
            this.lblConfirmHeader.Text = "Thank you for your Purchase of ProLine Tax Import";
            // 
            // EnterPaymentInformation
            // 
            this.EnterPaymentInformation.BackColor = System.Drawing.SystemColors.Control;
            this.EnterPaymentInformation.Controls.Add(this.panelEnterPaymentInfo);
            this.EnterPaymentInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EnterPaymentInformation.Location = new System.Drawing.Point(4, 22);
            this.EnterPaymentInformation.Name = "EnterPaymentInformation";
            this.EnterPaymentInformation.Padding = new System.Windows.Forms.Padding(3);
            this.EnterPaymentInformation.Size = new System.Drawing.Size(640, 301);
            this.EnterPaymentInformation.TabIndex = 2;
            this.EnterPaymentInformation.Text = "EnterPaymentInformation";
            // 
            // panelEnterPaymentInfo
            // 
            this.panelEnterPaymentInfo.BackColor = System.Drawing.SystemColors.Control;
            this.panelEnterPaymentInfo.Controls.Add(this.labelAVSFailureMessage);
            this.panelEnterPaymentInfo.Controls.Add(this.txtBillingZipCode);
            this.panelEnterPaymentInfo.Controls.Add(this.labelBillingZipCode);
            this.panelEnterPaymentInfo.Controls.Add(this.checkboxSaveInfo);
            this.panelEnterPaymentInfo.Controls.Add(this.label1);
            this.panelEnterPaymentInfo.Controls.Add(this.txtSecurityCode);
            this.panelEnterPaymentInfo.Controls.Add(this.txtName);
            this.panelEnterPaymentInfo.Controls.Add(this.labelSecurityCode);
            this.panelEnterPaymentInfo.Controls.Add(this.labelCreditCardNumber);
            this.panelEnterPaymentInfo.Controls.Add(this.cmbExpYear);
            this.panelEnterPaymentInfo.Controls.Add(this.txtCreditCardNumber);
            this.panelEnterPaymentInfo.Controls.Add(this.labelCardType);
            this.panelEnterPaymentInfo.Controls.Add(this.cmbExpMonth);
            this.panelEnterPaymentInfo.Controls.Add(this.cmbCardType);
            this.panelEnterPaymentInfo.Controls.Add(this.labelExpDate);
            this.panelEnterPaymentInfo.Controls.Add(this.labelName);
            this.panelEnterPaymentInfo.Location = new System.Drawing.Point(2, 2);
            this.panelEnterPaymentInfo.Name = "panelEnterPaymentInfo";
            this.panelEnterPaymentInfo.Size = new System.Drawing.Size(632, 347);
            this.panelEnterPaymentInfo.TabIndex = 7;
            // 
            // labelAVSFailureMessage
            // 
            this.labelAVSFailureMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAVSFailureMessage.ForeColor = System.Drawing.Color.Red;
            this.labelAVSFailureMessage.Location = new System.Drawing.Point(4, 244);
            this.labelAVSFailureMessage.Name = "labelAVSFailureMessage";
            this.labelAVSFailureMessage.Size = new System.Drawing.Size(623, 52);
            this.labelAVSFailureMessage.TabIndex = 27;
            this.labelAVSFailureMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBillingZipCode
            // 
            this.txtBillingZipCode.Location = new System.Drawing.Point(240, 174);
            this.txtBillingZipCode.MaxLength = 10;
            this.txtBillingZipCode.Name = "txtBillingZipCode";
            this.txtBillingZipCode.Size = new System.Drawing.Size(100, 22);
            this.txtBillingZipCode.TabIndex = 6;
            this.txtBillingZipCode.WordWrap = false;
            this.txtBillingZipCode.Validated += new System.EventHandler(this.txtBillingZipCode_Validated);
            // 
            // labelBillingZipCode
            // 
            this.labelBillingZipCode.AutoSize = true;
            this.labelBillingZipCode.Location = new System.Drawing.Point(132, 177);
            this.labelBillingZipCode.Name = "labelBillingZipCode";
            this.labelBillingZipCode.Size = new System.Drawing.Size(102, 16);
            this.labelBillingZipCode.TabIndex = 26;
            this.labelBillingZipCode.Text = "Billing Zip Code";
            // 
            // checkboxSaveInfo
            // 
            this.checkboxSaveInfo.AutoSize = true;
            this.checkboxSaveInfo.Location = new System.Drawing.Point(240, 216);
            this.checkboxSaveInfo.Name = "checkboxSaveInfo";
            this.checkboxSaveInfo.Size = new System.Drawing.Size(269, 20);
            this.checkboxSaveInfo.TabIndex = 25;
            this.checkboxSaveInfo.Text = "Save this information for future purchases";
            this.checkboxSaveInfo.UseVisualStyleBackColor = true;
            this.checkboxSaveInfo.CheckedChanged += new System.EventHandler(this.checkboxSaveInfo_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(314, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "/";
            // 
            // txtSecurityCode
            // 
            this.txtSecurityCode.Location = new System.Drawing.Point(240, 144);
            this.txtSecurityCode.MaxLength = 4;
            this.txtSecurityCode.Name = "txtSecurityCode";
            this.txtSecurityCode.Size = new System.Drawing.Size(135, 22);
            this.txtSecurityCode.TabIndex = 5;
            this.txtSecurityCode.Validated += new System.EventHandler(this.txtSecurityCode_Validated);
            // 
            // txtName
            // 
            this.txtName.ForeColor = System.Drawing.Color.Black;
            this.txtName.Location = new System.Drawing.Point(240, 28);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(231, 22);
            this.txtName.TabIndex = 0;
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // labelSecurityCode
            // 
            this.labelSecurityCode.AutoSize = true;
            this.labelSecurityCode.Location = new System.Drawing.Point(142, 147);
            this.labelSecurityCode.Name = "labelSecurityCode";
            this.labelSecurityCode.Size = new System.Drawing.Size(92, 16);
            this.labelSecurityCode.TabIndex = 11;
            this.labelSecurityCode.Text = "Security Code";
            // 
            // labelCreditCardNumber
            // 
            this.labelCreditCardNumber.AutoSize = true;
            this.labelCreditCardNumber.Location = new System.Drawing.Point(108, 89);
            this.labelCreditCardNumber.Name = "labelCreditCardNumber";
            this.labelCreditCardNumber.Size = new System.Drawing.Size(126, 16);
            this.labelCreditCardNumber.TabIndex = 1;
            this.labelCreditCardNumber.Text = "Credit Card Number";
            // 
            // cmbExpYear
            // 
            this.cmbExpYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpYear.FormattingEnabled = true;
            this.cmbExpYear.Items.AddRange(ExpirationYears(10));
            this.cmbExpYear.Location = new System.Drawing.Point(330, 114);
            this.cmbExpYear.Name = "cmbExpYear";
            this.cmbExpYear.Size = new System.Drawing.Size(90, 24);
            this.cmbExpYear.TabIndex = 4;
            this.cmbExpYear.Validated += new System.EventHandler(this.cmbExpYear_Validated);
            // 
            // txtCreditCardNumber
            // 
            this.txtCreditCardNumber.Location = new System.Drawing.Point(240, 86);
            this.txtCreditCardNumber.MaxLength = 16;
            this.txtCreditCardNumber.Name = "txtCreditCardNumber";
            this.txtCreditCardNumber.Size = new System.Drawing.Size(231, 22);
            this.txtCreditCardNumber.TabIndex = 2;
            this.txtCreditCardNumber.Validated += new System.EventHandler(this.txtCreditCardNumber_Validated);
            // 
            // labelCardType
            // 
            this.labelCardType.AutoSize = true;
            this.labelCardType.Location = new System.Drawing.Point(162, 61);
            this.labelCardType.Name = "labelCardType";
            this.labelCardType.Size = new System.Drawing.Size(72, 16);
            this.labelCardType.TabIndex = 0;
            this.labelCardType.Text = "Card Type";
            // 
            // cmbExpMonth
            // 
            this.cmbExpMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpMonth.FormattingEnabled = true;
            this.cmbExpMonth.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.cmbExpMonth.Location = new System.Drawing.Point(240, 114);
            this.cmbExpMonth.Name = "cmbExpMonth";
            this.cmbExpMonth.Size = new System.Drawing.Size(69, 24);
            this.cmbExpMonth.TabIndex = 3;
            this.cmbExpMonth.Validated += new System.EventHandler(this.cmbExpMonth_Validated);
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Location = new System.Drawing.Point(240, 56);
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(231, 24);
            this.cmbCardType.TabIndex = 1;
            this.cmbCardType.Validated += new System.EventHandler(this.cmbCardType_Validated);
            // 
            // labelExpDate
            // 
            this.labelExpDate.AutoSize = true;
            this.labelExpDate.Location = new System.Drawing.Point(135, 116);
            this.labelExpDate.Name = "labelExpDate";
            this.labelExpDate.Size = new System.Drawing.Size(99, 16);
            this.labelExpDate.TabIndex = 7;
            this.labelExpDate.Text = "Expiration Date";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(16, 31);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(218, 16);
            this.labelName.TabIndex = 6;
            this.labelName.Text = "Name (as it appears on credit card)";
            // 
            // tabSelectPurchaseOptions
            // 
            this.tabSelectPurchaseOptions.BackColor = System.Drawing.SystemColors.Control;
            this.tabSelectPurchaseOptions.Location = new System.Drawing.Point(4, 22);
            this.tabSelectPurchaseOptions.Name = "tabSelectPurchaseOptions";
            this.tabSelectPurchaseOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabSelectPurchaseOptions.Size = new System.Drawing.Size(640, 301);
            this.tabSelectPurchaseOptions.TabIndex = 0;
            this.tabSelectPurchaseOptions.Text = "PurchaseOptions";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(117)))));
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(495, 422);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(150, 34);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "Continue";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // tcBillingPanels
            // 
            this.tcBillingPanels.Controls.Add(this.tabSelectPurchaseOptions);
            this.tcBillingPanels.Controls.Add(this.EnterPaymentInformation);
            this.tcBillingPanels.Controls.Add(this.tbVerifyCCInfo);
            this.tcBillingPanels.Controls.Add(this.ConfirmInformation);
            this.tcBillingPanels.Controls.Add(this.tabPage1);
            this.tcBillingPanels.Location = new System.Drawing.Point(12, 76);
            this.tcBillingPanels.Name = "tcBillingPanels";
            this.tcBillingPanels.SelectedIndex = 0;
            this.tcBillingPanels.Size = new System.Drawing.Size(648, 327);
            this.tcBillingPanels.TabIndex = 0;
            // 
            // tbVerifyCCInfo
            // 
            this.tbVerifyCCInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tbVerifyCCInfo.Controls.Add(this.lblBillingZipCode);
            this.tbVerifyCCInfo.Controls.Add(this.label3);
            this.tbVerifyCCInfo.Controls.Add(this.lblCCName);
            this.tbVerifyCCInfo.Controls.Add(this.lblSecurityCode);
            this.tbVerifyCCInfo.Controls.Add(this.label15);
            this.tbVerifyCCInfo.Controls.Add(this.lblCCNumber);
            this.tbVerifyCCInfo.Controls.Add(this.label14);
            this.tbVerifyCCInfo.Controls.Add(this.label4);
            this.tbVerifyCCInfo.Controls.Add(this.lblName);
            this.tbVerifyCCInfo.Controls.Add(this.label11);
            this.tbVerifyCCInfo.Controls.Add(this.label7);
            this.tbVerifyCCInfo.Controls.Add(this.lblExpDate);
            this.tbVerifyCCInfo.Location = new System.Drawing.Point(4, 22);
            this.tbVerifyCCInfo.Name = "tbVerifyCCInfo";
            this.tbVerifyCCInfo.Size = new System.Drawing.Size(640, 301);
            this.tbVerifyCCInfo.TabIndex = 4;
            this.tbVerifyCCInfo.Text = "VerifyCCInfo";
            // 
            // lblBillingZipCode
            // 
            this.lblBillingZipCode.AutoSize = true;
            this.lblBillingZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillingZipCode.Location = new System.Drawing.Point(289, 193);
            this.lblBillingZipCode.Name = "lblBillingZipCode";
            this.lblBillingZipCode.Size = new System.Drawing.Size(127, 16);
            this.lblBillingZipCode.TabIndex = 30;
            this.lblBillingZipCode.Text = "lblBillingZipCode";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(154, 193);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 16);
            this.label3.TabIndex = 29;
            this.label3.Text = "Billing Zip Code";
            // 
            // lblCCName
            // 
            this.lblCCName.AutoSize = true;
            this.lblCCName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCCName.Location = new System.Drawing.Point(289, 75);
            this.lblCCName.Name = "lblCCName";
            this.lblCCName.Size = new System.Drawing.Size(86, 16);
            this.lblCCName.TabIndex = 28;
            this.lblCCName.Text = "lblCCName";
            // 
            // lblSecurityCode
            // 
            this.lblSecurityCode.AutoSize = true;
            this.lblSecurityCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityCode.Location = new System.Drawing.Point(289, 163);
            this.lblSecurityCode.Name = "lblSecurityCode";
            this.lblSecurityCode.Size = new System.Drawing.Size(118, 16);
            this.lblSecurityCode.TabIndex = 27;
            this.lblSecurityCode.Text = "lblSecurityCode";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(38, 47);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(218, 16);
            this.label15.TabIndex = 21;
            this.label15.Text = "Name (as it appears on credit card)";
            // 
            // lblCCNumber
            // 
            this.lblCCNumber.AutoSize = true;
            this.lblCCNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCCNumber.Location = new System.Drawing.Point(289, 105);
            this.lblCCNumber.Name = "lblCCNumber";
            this.lblCCNumber.Size = new System.Drawing.Size(99, 16);
            this.lblCCNumber.TabIndex = 1;
            this.lblCCNumber.Text = "lblCCNumber";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(184, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 16);
            this.label14.TabIndex = 22;
            this.label14.Text = "Card Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(164, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 16);
            this.label4.TabIndex = 25;
            this.label4.Text = "Security Code";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(289, 47);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(66, 16);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "lblName";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(130, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 16);
            this.label11.TabIndex = 23;
            this.label11.Text = "Credit Card Number";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(157, 133);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 16);
            this.label7.TabIndex = 24;
            this.label7.Text = "Expiration Date";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(289, 133);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(84, 16);
            this.lblExpDate.TabIndex = 2;
            this.lblExpDate.Text = "lblExpDate";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.lblCompleteFailure);
            this.tabPage1.Controls.Add(this.lblFailueHeader);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(640, 301);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "Failure";
            // 
            // lblCompleteFailure
            // 
            this.lblCompleteFailure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleteFailure.ForeColor = System.Drawing.Color.Red;
            this.lblCompleteFailure.Location = new System.Drawing.Point(10, 54);
            this.lblCompleteFailure.Name = "lblCompleteFailure";
            this.lblCompleteFailure.Size = new System.Drawing.Size(623, 52);
            this.lblCompleteFailure.TabIndex = 34;
            this.lblCompleteFailure.Text = "Failure text";
            this.lblCompleteFailure.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblFailueHeader
            // 
            this.lblFailueHeader.AutoSize = true;
            this.lblFailueHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFailueHeader.Location = new System.Drawing.Point(36, 18);
            this.lblFailueHeader.Name = "lblFailueHeader";
            this.lblFailueHeader.Size = new System.Drawing.Size(518, 25);
            this.lblFailueHeader.TabIndex = 33;
            this.lblFailueHeader.Text = "An Error Occured during Credit Card Processing";
            // 
            // lblAuthorizationMessage
            // 
            this.lblAuthorizationMessage.AutoSize = true;
            this.lblAuthorizationMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthorizationMessage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAuthorizationMessage.Location = new System.Drawing.Point(368, 406);
            this.lblAuthorizationMessage.Name = "lblAuthorizationMessage";
            this.lblAuthorizationMessage.Size = new System.Drawing.Size(281, 13);
            this.lblAuthorizationMessage.TabIndex = 17;
            this.lblAuthorizationMessage.Text = "NOTE: Payment authorization may take up to 60 seconds.";
            this.lblAuthorizationMessage.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(414, 422);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 34);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbHeader
            // 
            this.pbHeader.Image = ((System.Drawing.Image)(resources.GetObject("pbHeader.Image")));
            this.pbHeader.Location = new System.Drawing.Point(12, 14);
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(242, 56);
            this.pbHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbHeader.TabIndex = 24;
            this.pbHeader.TabStop = false;
            this.pbHeader.Visible = false;
            // 
            // lblPlanHeader
            // 
            this.lblPlanHeader.AutoSize = true;
            this.lblPlanHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanHeader.Location = new System.Drawing.Point(276, 47);
            this.lblPlanHeader.Name = "lblPlanHeader";
            this.lblPlanHeader.Size = new System.Drawing.Size(90, 13);
            this.lblPlanHeader.TabIndex = 25;
            this.lblPlanHeader.Text = "Selected Plan:";
            this.lblPlanHeader.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblPlanHeader.Visible = false;
            // 
            // lblPlanName
            // 
            this.lblPlanName.AutoSize = true;
            this.lblPlanName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanName.Location = new System.Drawing.Point(368, 47);
            this.lblPlanName.Name = "lblPlanName";
            this.lblPlanName.Size = new System.Drawing.Size(66, 13);
            this.lblPlanName.TabIndex = 26;
            this.lblPlanName.Text = "lblPlanName";
            this.lblPlanName.Visible = false;
            // 
            // btnEditPaymentInfo
            // 
            this.btnEditPaymentInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditPaymentInfo.Location = new System.Drawing.Point(16, 422);
            this.btnEditPaymentInfo.Name = "btnEditPaymentInfo";
            this.btnEditPaymentInfo.Size = new System.Drawing.Size(253, 34);
            this.btnEditPaymentInfo.TabIndex = 30;
            this.btnEditPaymentInfo.Text = "Edit Payment Information";
            this.btnEditPaymentInfo.UseVisualStyleBackColor = true;
            this.btnEditPaymentInfo.Visible = false;
            this.btnEditPaymentInfo.Click += new System.EventHandler(this.btnEditPaymentInfo_Click);
            // 
            // enterPaymentErrorProvider
            // 
            this.enterPaymentErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.enterPaymentErrorProvider.ContainerControl = this;
            // 
            // PTIPurchaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 468);
            this.Controls.Add(this.lblPlanName);
            this.Controls.Add(this.lblPlanHeader);
            this.Controls.Add(this.btnEditPaymentInfo);
            this.Controls.Add(this.lblAuthorizationMessage);
            this.Controls.Add(this.pbHeader);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.tcBillingPanels);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PTIPurchaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MainPTIBillingFormUsingTab";
            this.Load += new System.EventHandler(this.MainPTIBillingFormUsingTab_Load);
            this.ConfirmInformation.ResumeLayout(false);
            this.ConfirmInformation.PerformLayout();
            this.EnterPaymentInformation.ResumeLayout(false);
            this.panelEnterPaymentInfo.ResumeLayout(false);
            this.panelEnterPaymentInfo.PerformLayout();
            this.tcBillingPanels.ResumeLayout(false);
            this.tbVerifyCCInfo.ResumeLayout(false);
            this.tbVerifyCCInfo.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterPaymentErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Runs after the handle exists, so the tab-header clipping in InitializeTabControl uses
        /// the final ItemSize.
        /// </summary>
        private void MainPTIBillingFormUsingTab_Load(object sender, EventArgs e)
        {
            //select the autovalidation for the tab control to work correctly.
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            // With EnableAllowFocusChange, a failed field never traps focus. Errors only show
            // through the ErrorProvider and stop the Continue step.
            InitializeMainForm();
        }

        #region initializing Mainform logic
        /// <summary>
        /// The card types must be loaded before anything reads cmbCardType.SelectedItem, because
        /// GetSelectedItemAsCardType and the validators assume a selection exists.
        /// </summary>
        private void InitializeMainForm()
        {
            InitializeTabControl();
            LoadCreditCardTypes();
            SetFormHeaderName();
            ShowNormalHeader(true);
        }

        /// <summary>
        /// Enum.GetValues returns members in value order, so item positions match the enum's
        /// numeric values only when those run 0, 1, 2 and so on. PopulateBillingFields and
        /// PopulateBillingFieldsWithFileData rely on this when they cast a card type to an index.
        /// </summary>
        private void LoadCreditCardTypes()
        {
            foreach(global::PTIBilling.CCType type in Enum.GetValues(typeof(global::PTIBilling.CCType)))
            {
                // Underscores become spaces for display; GetSelectedItemAsCardType turns them back
                // before Enum.Parse, so the display text must round-trip exactly.
                this.cmbCardType.Items.Add(type.ToString().Replace('_',' '));
            }
            // A first item is always selected, so the card type check in IsCardTypeNumberValid
            // fails only if the enum has no members.
            cmbCardType.SelectedIndex = 0;
        }
        #endregion

        private void SetFormHeaderName()
        {
            this.Text = "Proline Tax Import";
        }
        /// <summary>
        /// Shifts the tab control up by the header height h and makes it h taller, so the page area
        /// keeps its place. It then clips painting to the page rectangle, which hides the header
        /// row. With the designer values, Top 76 becomes 76−h, Height 327 becomes 327+h, and the
        /// region is (4, 22, 640, 301+h).
        /// </summary>
        private void InitializeTabControl()
        {
            //this tricky part of this is to handle the way the tabPage is displayed inside
            //the tabControl...the control does not offer a full fledged support for hiding the headers 
            //hence this trick
            tcBillingPanels.Top = tcBillingPanels.Top - tcBillingPanels.ItemSize.Height;   //move the bar up
            // Without this growth, moving the control up would cut h pixels off the bottom of
            // every page.
            tcBillingPanels.Height = tcBillingPanels.Height + tcBillingPanels.ItemSize.Height; //grow the bar in size to compensate
            //apply a region to tell the control to paint only a certain portion of the entire display.
            tcBillingPanels.Region = new System.Drawing.Region(new System.Drawing.RectangleF(
                    tabSelectPurchaseOptions.Left, tabSelectPurchaseOptions.Top, tabSelectPurchaseOptions.Width, tabSelectPurchaseOptions.Height + tcBillingPanels.ItemSize.Height));
            // Only one SKU control is created. The other field stays null, and the matching
            // *OfferingSelected method must not be called for the other product type.
            if (m_ProductType == ProductType.Lacerte)
            {
                m_LacerteSelectSKU = new LacerteSelectSKU();
                this.tcBillingPanels.TabPages["tabSelectPurchaseOptions"].Controls.Add(m_LacerteSelectSKU);
            }
            else
            {
                m_ProSeriesSelectSKU = new ProSeriesSelectSKU();
                this.tcBillingPanels.TabPages["tabSelectPurchaseOptions"].Controls.Add(m_ProSeriesSelectSKU);
            }                
        }
        #region Main form event handlers
        private void btnNext_Click(object sender, EventArgs e)
        {
            ProcessNextButtonClick();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
        #endregion

        /// <summary>
        /// Uses the current page to decide the next step. This relies on the TabButtonType values
        /// matching the order in which the pages were added to tcBillingPanels.
        /// </summary>
        private void ProcessNextButtonClick()
        {
            switch (tcBillingPanels.SelectedIndex)
            {
                case (int)TabButtonType.TabButtonType_SelectOptions: //show first screen for collecting pertinent information
                    DisplayPaymentCollectionScreen(false);
                    break;
                case (int)TabButtonType.TabButtonType_EnterCCInfo:
                    // Fires every Validated handler on the form, so fields the user never visited
                    // are checked too and get their error marks.
                    ValidateChildren();   //validate all input boxes
                    if (ErrorsDetected()) //if there are errors, refuse to leave this screen
                        break;
                    // Reached only when no entry field carries an error, so
                    // CollectBillingInformation can rely on both expiry combos having a selection.
                    DisplayVerifyCCInfoScreen();
                    break;
                case (int)TabButtonType.TabButtonType_VerifyCCInfo:
                    DisplayPaymentConfirmationScreen();
                    break;
                case (int)TabButtonType.TabButtonType_PurchaseDone:
                    CloseForm();
                    break;
            }
        }

        /// <summary>
        /// Turns off auto-validation first, so closing does not run the Validated handlers of the
        /// focused field and flag errors as the form goes away.
        /// </summary>
        private void CloseForm()
        {
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.Close();
        }

        private void SetFormCaption(string caption)
        {
            this.Text = "ProLine Tax Import | " + caption;
        }

        /// <summary>
        /// Switches to the review page, then copies the fields into m_CCInfo. It stages or wipes
        /// the saved data according to the checkbox; nothing is written to disk at this point. The
        /// card number and security code are shown in full on the review labels.
        /// </summary>
        private void DisplayVerifyCCInfoScreen()
        {
            //make sure previous failure message is erased
            labelAVSFailureMessage.Text = string.Empty;
            tcBillingPanels.SelectedIndex = (int)TabButtonType.TabButtonType_VerifyCCInfo;
            CollectBillingInformation();    //read contents of Panel into ds

            SaveBillingInformation();

            SetNextButtonText("Buy Now");
            ShowEditPaymentInfoButton(true);
            ShowAuthorizationMessage(true);
            //set the data from ds onto the display
            lblName.Text = m_CCInfo.Name;
            lblCCName.Text = m_CCInfo.CreditCardType.ToString();
            lblCCNumber.Text = m_CCInfo.CCNumber;
            lblExpDate.Text = m_CCInfo.ExpMonth + "/" + m_CCInfo.ExpYear;
            lblSecurityCode.Text = m_CCInfo.SecurityCode;
            lblBillingZipCode.Text = m_CCInfo.BillingZipCode;
            SetFormCaption("Step 2: Review Payment Information");
        }

        #region logic for controlling visibility on the main form based on screen displayed
        private void SetBackButtonText(string buttonText)
        {
            btnClose.Text = buttonText;
        }

        private void SetNextButtonText(string buttonText)
        {
            btnNext.Text = buttonText;
        }

        private void ShowBackButton(bool show)
        {
            btnClose.Visible = show;
        }

        private void ShowNextButton(bool show)
        {
            btnNext.Visible = show;
        }

        private void ShowNormalHeader(bool show)
        {
            pbHeader.Visible = show;
        }

        private void ShowHeaderLabels(bool show)
        {
            lblPlanHeader.Visible = show;
            lblPlanName.Visible = show;
        }

        private void ShowEditPaymentInfoButton(bool show)
        {
            btnEditPaymentInfo.Visible = show;
        }

        private void ShowAuthorizationMessage(bool show)
        {
            lblAuthorizationMessage.Visible = show;
        }
        #endregion
        /// <summary>
        /// Checks the options in a fixed order and returns the first that is selected. If none is
        /// selected it throws, which stops DisplayPaymentCollectionScreen before the entry page is
        /// shown.
        /// </summary>
        private CustomerOffering LacerteOfferingSelected()
        {
            //The logic for each offering just assumes they are mutually exclusive
            if (m_LacerteSelectSKU.LacerteUnlimitedSelected)
                return CustomerOffering.Unlimited;
            else if (m_LacerteSelectSKU.Lacerte150BundleSelected)
                return CustomerOffering.Bundle150;
             else if (m_LacerteSelectSKU.Lacerte50BundleSelected)
                return CustomerOffering.Bundle50;
             else if (m_LacerteSelectSKU.LacertePPRSelected)
                return CustomerOffering.PPC;
             else
                throw new Exception("Invalid Customer Offering Selected");
        }
        /// <summary>
        /// Same fixed-order check for the other product's SKU control. This one offers a 100-return
        /// bundle where the other offers 150.
        /// </summary>
        private CustomerOffering ProSeriesOfferingSelected()
        {
            if (m_ProSeriesSelectSKU.ProSeriesUnlimitedSelected)
                return CustomerOffering.Unlimited;
            else if (m_ProSeriesSelectSKU.ProSeriesBundle100Selected)
                return CustomerOffering.Bundle100;
            else if (m_ProSeriesSelectSKU.ProSeriesBundle50Selected)
                return CustomerOffering.Bundle50;
            else if (m_ProSeriesSelectSKU.ProSeriesPPRSelected)
                return CustomerOffering.PPC;
            else
                throw new Exception("Invalid Customer Offering Selected");
        }

        /// <summary>
        /// Must run before SetPlanName and before any purchase, since both read m_Offering. For
        /// pay-per-return with no payment collection, it marks the order successful and closes the
        /// form instead of going to card entry.
        /// </summary>
        private void SetOfferingSelected()
        {
            if (m_ProductType == ProductType.Lacerte)
                m_Offering = LacerteOfferingSelected();
            else
                m_Offering = ProSeriesOfferingSelected();

            if (m_Offering == CustomerOffering.PPC && !m_collectPaymentInfo)
            {
                MessageBox.Show("We will ask for your credit card information later, " +
                "just before we import data into your client’s return","Payment Information");
                m_presenter.OrderResponse.Success = true;
                CloseForm();
            }
        }
        /// <summary>
        /// Any offering not listed here leaves lblPlanName with its previous text.
        /// DisplayPurchaseSuccess builds the purchased plan text from this label.
        /// </summary>
        private void SetPlanName()
        {
            switch (m_Offering)
            {
                case CustomerOffering.Unlimited:
                    this.lblPlanName.Text = "Unlimited Returns";
                    break;
                case CustomerOffering.PPC:
                    this.lblPlanName.Text = "Pay Per Return";
                    break;
                case CustomerOffering.Bundle50:
                    this.lblPlanName.Text = "Bundle 50 Returns";
                    break;
                case CustomerOffering.Bundle100:
                    this.lblPlanName.Text = "Bundle 100 Returns";
                    break;
                case CustomerOffering.Bundle150:
                    this.lblPlanName.Text = "Bundle 150 Returns";
                    break;
                default:
                    break;
            }        
        }

        #region main panel display logic for different screens
        /// <summary>
        /// Shared by the first Continue, by Edit Payment Information and by the failure path. Saved
        /// file data is loaded only while the billing file is not marked as loaded, so coming back
        /// to this page does not overwrite edits. populateFields refills the controls from
        /// m_CCInfo.
        /// </summary>
        private void DisplayPaymentCollectionScreen(bool populateFields)
        {
            SetOfferingSelected();
            SetPlanName();

            if (LoadBillingDataFromFile())
            {
                PopulateBillingFieldsWithFileData();
            }

            if (populateFields)
            {
                PopulateBillingFields();
            }
            ShowEditPaymentInfoButton(false);
            ShowAuthorizationMessage(false);
            ShowHeaderLabels(true);
            ShowBackButton(true);
            ShowNextButton(true);
            SetBackButtonText("Cancel");
            SetNextButtonText("Continue");
            // Setting SelectedIndex is the only page change, since the clipped header gives the
            // user no tabs to click.
            this.tcBillingPanels.SelectedIndex = (int)TabButtonType.TabButtonType_EnterCCInfo;
            SetFormCaption("Step 1: Payment Information");
        }

        private void DisplayPurchaseOptionsScreen()
        {
            tcBillingPanels.SelectedIndex = (int)TabButtonType.TabButtonType_SelectOptions;
            SetBackButtonText("Cancel");
            SetNextButtonText("Continue");
        }

        /// <summary>
        /// Collects the fields again so any change since the review page is included. It then runs
        /// the purchase on a worker thread while ShowDialog blocks here. ShowDialog returns once
        /// the worker shuts the wait dialog down.
        /// </summary>
        private void DisplayPaymentConfirmationScreen()
        {
            CollectBillingInformation();
            //disable the form before the call to avoid user being able to pout the mouse over the controls
            this.Enabled = false;
            try
            {
                PleaseWaitDialog waitDialog = new PleaseWaitDialog();
                waitDialog.SetMessage("Processing Payment...");
                BackgroundWorker purchaseWorker = new BackgroundWorker();
                purchaseWorker.DoWork += new DoWorkEventHandler(PurchaseWorker_DoWork);
                purchaseWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(PurchaseWorker_RunWorkerCompleted);
                // The wait dialog is passed as the worker argument so DoWork can close it from the
                // background thread.
                purchaseWorker.RunWorkerAsync(waitDialog);
                waitDialog.ShowDialog(this);
            }
            finally
            {
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. An exception from Purchase arrives here as
        /// e.Error and ends the form through HandleException. A failure with reason Unknown and no
        /// Code goes to the dead-end failure page. Every other failure goes back to the entry page
        /// with a message.
        /// </summary>
        void PurchaseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleException(e.Error);
                return;
            }
            if (m_presenter.OrderResponse.Success)
            {
                DisplayPurchaseSuccess();
            }
            else
            {
                switch (m_presenter.OrderResponse.Reason)
                {
                    case Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown:
                        if (String.IsNullOrEmpty(m_presenter.OrderResponse.Code))
                        {
                            DisplayCompleteFailure(m_presenter.OrderResponse);
                        }
                        else
                        {
                            DisplayFailure(m_presenter.OrderResponse);
                        }
                        break;
                    default:
                        DisplayFailure(m_presenter.OrderResponse);
                        break;
                }
            }
        }

        /// <summary>
        /// The finally block closes the wait dialog whether Purchase succeeds or throws. Otherwise
        /// ShowDialog in DisplayPaymentConfirmationScreen would never return. Invoke marshals
        /// Shutdown onto the dialog's UI thread.
        /// </summary>
        void PurchaseWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                m_presenter.Purchase(m_Offering, m_CCInfo, m_FullName);
            }
            finally
            {
                PleaseWaitDialog waitDialog = (PleaseWaitDialog)e.Argument;
                waitDialog.Invoke(new MethodInvoker(waitDialog.Shutdown));
            }
        }

        /// <summary>
        /// A final page: Continue is hidden and only Cancel remains, so the user cannot retry from
        /// here.
        /// </summary>
        private void DisplayCompleteFailure(OrderResponse orderResponse)
        {
            tcBillingPanels.SelectedIndex = (int)TabButtonType.TabButtonType_CompleteFailure;
            ShowNextButton(false);
            ShowAuthorizationMessage(false);
            ShowBackButton(true);
            ShowEditPaymentInfoButton(false);
            SetBackButtonText("Cancel");
            lblCompleteFailure.Text = orderResponse.Message;
            SetFormCaption("Purchase Unsuccessful");

        }

        /// <summary>
        /// Shows the receipt, then writes the staged card data to the billing file. Saving happens
        /// only after a successful charge, and only if SaveBillingInformation left data staged. The
        /// charge line is the presenter's price for m_Offering followed by the tax note.
        /// </summary>
        private void DisplayPurchaseSuccess()
        {
            tcBillingPanels.SelectedIndex = (int)TabButtonType.TabButtonType_PurchaseDone;
            SetNextButtonText("Close");
            ShowBackButton(false);
            ShowEditPaymentInfoButton(false);
            ShowAuthorizationMessage(false);
            ShowHeaderLabels(false);
            lblConfirmHeader.Text = "Thank you for your Purchase of ProLine Tax Import";
            lblConfirmPurchased.Text = "You have purchased:";
            lblConfirmCC.Visible = true;
            lblPlanPurchased.Visible = true;
            lblChargeAmount.Visible = true;
            lblConfirmCC.Text = "Your credit card has been charged:";

            lblPlanPurchased.Text = @"ProLine Tax Import " + this.lblPlanName.Text;
            if (m_Offering == CustomerOffering.PPC)
            {
                lblPlanPurchased.Text = lblPlanPurchased.Text + " for " + m_FullName;
            }
            lblChargeAmount.Text = " $" + m_presenter.GetPriceByOffering(m_Offering).ToString();
            lblChargeAmount.Text = lblChargeAmount.Text + " + applicable taxes";
            SetFormCaption("Purchase Successful");
            SaveBillingDataToFile();
        }
        private void MakeNavigationButtonsVisible(bool visible)
        {
            btnClose.Visible = visible;
            btnNext.Visible = visible;
        }
        #endregion
        /// <summary>
        /// ExpMonth and ExpYear are the combo strings themselves, for example "03" and a four-digit
        /// year, so the review page shows them as MM/yyyy.
        /// </summary>
        private void CollectBillingInformation()
        {
            m_CCInfo.Name = txtName.Text;
            m_CCInfo.CreditCardType = GetSelectedItemAsCardType();
            m_CCInfo.CCNumber = this.txtCreditCardNumber.Text;
            m_CCInfo.ExpMonth = cmbExpMonth.SelectedItem.ToString();
            m_CCInfo.ExpYear = cmbExpYear.SelectedItem.ToString();
            m_CCInfo.SecurityCode = this.txtSecurityCode.Text;
            m_CCInfo.BillingZipCode = this.txtBillingZipCode.Text;
        }
	
        /// <summary>
        /// Restores the text fields and card type from m_CCInfo. The card type is restored by
        /// casting the enum to an index, which depends on LoadCreditCardTypes adding items in enum
        /// value order.
        /// </summary>
        private void PopulateBillingFields()
        {
            txtName.Text = m_CCInfo.Name;
            cmbCardType.SelectedIndex = (int)m_CCInfo.CreditCardType;
            cmbExpMonth.Items.IndexOf(m_CCInfo.ExpMonth);
            cmbExpYear.Items.IndexOf(m_CCInfo.ExpYear);
            txtSecurityCode.Text = m_CCInfo.SecurityCode;
            txtBillingZipCode.Text = m_CCInfo.BillingZipCode;
            if (m_CreditCardData.HasData())
            {
                checkboxSaveInfo.Checked = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
        /// <summary>
        /// Needs a number of at least 16 characters. A 16-digit number becomes twelve '#'
        /// characters followed by its last four digits.
        /// </summary>
        private string MaskCreditCardNumber()
        {
            return @"############" + m_CCInfo.CCNumber.Substring(12,4);  //show last 4 digits
        }

        /// <summary>
        /// Shows one generic message whatever the exception was. It sets the order's reason to
        /// Unknown so the caller can see the purchase did not go through, then closes.
        /// </summary>
        private void HandleException(Exception ex)
        {
            MessageBox.Show("We were unable to process your credit card. Please check your information and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            m_presenter.OrderResponse.Reason = Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown;
            CloseForm();
        }

        /// <summary>
        /// Goes back to card entry with the fields refilled from m_CCInfo. The rest of the wizard
        /// then repeats from the entry step.
        /// </summary>
        private void btnEditPaymentInfo_Click(object sender, EventArgs e)
        {
            DisplayPaymentCollectionScreen(true);
        }

        #region validation logic for Payment collection screen

        /// <summary>
        /// Only checks that something was typed. Any non-empty name passes.
        /// </summary>
        private bool IsNameValid(out string errorMessage)
        {
            if (String.IsNullOrEmpty(txtName.Text))
            {
                errorMessage = c_CardHolderNameError;
                return false;
            }
            errorMessage = String.Empty;
            return true;
        }
        private bool IsCardTypeNumberValid(out string errorMessage)
        {
            if (cmbCardType.SelectedIndex < 0)
            {
                errorMessage = c_CardTypeError;
                return false;
            }
            errorMessage = String.Empty;
            return true;
        }

        /// <summary>
        /// CreditCardValidator decides validity from both the selected type and the digits, so a
        /// change of type can turn a valid number invalid. That is why cmbCardType_Validated checks
        /// the number again.
        /// </summary>
        private bool IsCreditCardNumberValid(out string errorMessage)
        {
            global::PTIBilling.CCType type = GetSelectedItemAsCardType();
            if (!CreditCardValidator.ValidateCardNumber(type, txtCreditCardNumber.Text))
            {
                errorMessage = String.Format(c_CreditCardNumberError, cmbCardType.SelectedItem);
                return false;
            }
            errorMessage = String.Empty;
            return true;
        }

        private bool IsBillingZipCodeValid(out string errorMessage)
        {
            if (String.IsNullOrEmpty(txtBillingZipCode.Text))
            {
                errorMessage = c_BillingZipCodeError;
                return false;
            }
            errorMessage = String.Empty;
            return true;
        }

        /// <summary>
        /// Reverses the display change made in LoadCreditCardTypes. Enum.Parse throws if the text
        /// does not match an enum member name exactly.
        /// </summary>
        private global::PTIBilling.CCType GetSelectedItemAsCardType()
        {
            string selectedItemAsString = this.cmbCardType.SelectedItem as string;
            selectedItemAsString = selectedItemAsString.Replace(' ', '_');
            global::PTIBilling.CCType selectedItemAsCCType = (global::PTIBilling.CCType)Enum.Parse(typeof(global::PTIBilling.CCType), selectedItemAsString);
            return selectedItemAsCCType;
        }

        private bool IsExpMonthValid(out string errorMessage)
        {
            if (cmbExpMonth.SelectedItem == null)
            {
                errorMessage = c_MonthExpError;
                return false;
            }
            errorMessage = String.Empty;
            return true;
        }

        private bool IsExpYearValid(out string errorMessage)
        {
            if (cmbExpYear.SelectedItem == null)
            {
                errorMessage = c_YearExpError;
                return false;
            }
            
            errorMessage = String.Empty;
            return true;
        }
        /// <summary>
        /// Only call this when both combos have a selection; a null month or year makes ParseExact
        /// throw. For example, month "03" plus a four-digit year parses to the 1st of March of that
        /// year at midnight. Adding a month gives the 1st of April, so the date is accepted up to
        /// the end of March 31 and rejected from April 1 on.
        /// </summary>
        private bool IsExpDateValid(out string errorMessage)
        {
            DateTime inputDate;
            DateTime todaysDate;
            string strExpDate;
            string expYear = cmbExpYear.SelectedItem as string;
            string expMonth = cmbExpMonth.SelectedItem as string;
            strExpDate = expMonth + expYear;
            inputDate = DateTime.ParseExact(strExpDate, @"MMyyyy", null);
            todaysDate = DateTime.Now;
            // A card is valid through the last day of its expiration month.
            if (DateTime.Compare(inputDate.AddMonths(1), todaysDate) <= 0)
            {
                errorMessage = c_ExpDateError;
                return false;
            }
            errorMessage = String.Empty;
            return true;
        }

        /// <summary>
        /// The expiration years offered: this year and the ones after it.
        /// </summary>
        private static object[] ExpirationYears(int count)
        {
            // The array has exactly count entries. With count 10, it holds the current year as a
            // string first, then each of the following nine years in order.
            object[] years = new object[count];
            for (int i = 0; i < count; i++)
            {
                years[i] = (DateTime.Now.Year + i).ToString();
            }
            return years;
        }

        /// <summary>
        /// Accepts only 3 or 4 characters, all digits; the text box's MaxLength of 4 sets the upper
        /// bound. For example, "12" fails the length check and "12a" fails the digit check at index
        /// 2.
        /// </summary>
        private bool IsSecurityCodeValid(out string errorMessage)
        {
            if (String.IsNullOrEmpty(txtSecurityCode.Text))
            {
                errorMessage = c_SecurityCodeError;
                return false;
            }
            else if (txtSecurityCode.Text.Length < 3)
            {
                errorMessage = c_SecurityCodeError;
                return false;
            }
            for (int i = 0; i < txtSecurityCode.Text.Length; ++i)
            {
                if (!Char.IsDigit(txtSecurityCode.Text, i))
                {
                    errorMessage = c_SecurityCodeError;
                    return false;
                }
            }
            errorMessage = String.Empty;
            return true;
        }

        /// <summary>
        /// Only the entry panel's controls are checked, so errors must be set on controls inside
        /// panelEnterPaymentInfo to block the Continue step.
        /// </summary>
        private bool ErrorsDetected()
        {
            // A copy: under Mono, asking the ErrorProvider about a control adds its icon control
            // to the panel, so walking the live collection would never end.
            Control[] controls = new Control[panelEnterPaymentInfo.Controls.Count];
            panelEnterPaymentInfo.Controls.CopyTo(controls, 0);
            foreach (Control c in controls)
            {
                string error = enterPaymentErrorProvider.GetError(c);
                if (!String.IsNullOrEmpty(error))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Fits all the Is*Valid methods. Each returns false together with a message, or true
        /// together with an empty string.
        /// </summary>
        private delegate bool EntryValidationDelegate(out string msg);
        /// <summary>
        /// Keeps the field's error mark and its label color together. A failure sets the message
        /// and turns the label red; a success clears the message and restores the default color.
        /// The return value lets the expiry handlers skip the combined date check when a single
        /// field fails.
        /// </summary>
        private bool ValidatePaymentEntry(EntryValidationDelegate validationDelegate, Control entryEdit, Label entryLabel)
        {
            string error = String.Empty;
            if (!validationDelegate(out error))
            {
                if (String.IsNullOrEmpty(error))
                    throw new ArgumentNullException(error,"Error message cannot be empty");
                enterPaymentErrorProvider.SetError(entryEdit, error);
                entryLabel.ForeColor = Color.Red;
                return false;
            }
            enterPaymentErrorProvider.SetError(entryEdit, String.Empty);
            entryLabel.ForeColor = Control.DefaultForeColor;
            return true;
        }
        
        private void txtName_Validated(object sender, EventArgs e)
        {
            ValidatePaymentEntry(new EntryValidationDelegate(IsNameValid), txtName, labelName);
        }

        /// <summary>
        /// The number is checked again only when some text is present, so choosing a type before
        /// typing a number does not mark the empty number field.
        /// </summary>
        private void cmbCardType_Validated(object sender, EventArgs e)
        {
            ValidatePaymentEntry(new EntryValidationDelegate(IsCardTypeNumberValid), cmbCardType, labelCardType);
            if (!String.IsNullOrEmpty(txtCreditCardNumber.Text))
            {
                ValidatePaymentEntry(new EntryValidationDelegate(IsCreditCardNumberValid), txtCreditCardNumber,
                    labelCreditCardNumber);
            }
        }

        private void txtCreditCardNumber_Validated(object sender, EventArgs e)
        {
            ValidatePaymentEntry(new EntryValidationDelegate(IsCreditCardNumberValid), txtCreditCardNumber,
                labelCreditCardNumber);
        }

        private void txtSecurityCode_Validated(object sender, EventArgs e)
        {
            ValidatePaymentEntry(new EntryValidationDelegate(IsSecurityCodeValid), txtSecurityCode, labelSecurityCode);
        }
        private void txtBillingZipCode_Validated(object sender, EventArgs e)
        {
            ValidatePaymentEntry(new EntryValidationDelegate(IsBillingZipCodeValid), txtBillingZipCode, labelBillingZipCode);
        }
        /// <summary>
        /// Month and year share labelExpDate. The combined date error is always placed on
        /// cmbExpYear, so either handler can set it or clear it.
        /// </summary>
        private void cmbExpMonth_Validated(object sender, EventArgs e)
        {
            //validate expirationdate month and year together
            if (ValidatePaymentEntry(new EntryValidationDelegate(IsExpMonthValid), cmbExpMonth, labelExpDate))
            {
                //only check month/year together if expyear has been selected
                if (cmbExpYear.SelectedItem != null)
                {
                    //check the expiration month and year to see if it is in the future
                    ValidatePaymentEntry(new EntryValidationDelegate(IsExpDateValid), cmbExpYear, labelExpDate);
                }
            }
        }

        /// <summary>
        /// Mirrors cmbExpMonth_Validated: the combined date check runs only after this field passes
        /// and the other combo has a selection.
        /// </summary>
        private void cmbExpYear_Validated(object sender, EventArgs e)
        {
            if (ValidatePaymentEntry(new EntryValidationDelegate(IsExpYearValid), cmbExpYear, labelExpDate))
            {
                //only check month/year together if expmonth has been selected
                if (cmbExpMonth.SelectedItem != null)
                {
                    //check the expiration month and year to see if it is in the future
                    ValidatePaymentEntry(new EntryValidationDelegate(IsExpDateValid), cmbExpYear, labelExpDate);
                }
            }
        }
        #endregion

        #region Billing file operations  
        /// <summary>
        /// Returns true only when the billing file is not yet marked as loaded and ReadBillingData
        /// reports success. Any false result leaves the entry fields as they are.
        /// </summary>
        private bool LoadBillingDataFromFile()
        {
            // Only load the data once
            if (m_BillingFile.IsDataLoaded)
            {
                return false;
            }
                       
            if (!m_CreditCardData.ReadBillingData(m_BillingFile))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Restores the combos by looking up the saved strings, so a saved year no longer in the
        /// list gives index -1 and leaves that combo with no selection. It also ticks the save box,
        /// which does not prompt because the box ends up checked.
        /// </summary>
        private void PopulateBillingFieldsWithFileData()
        {
            txtName.Text = m_CreditCardData.GetName();
            txtCreditCardNumber.Text = m_CreditCardData.GetCCNumber();
            cmbCardType.SelectedIndex = (int)m_CreditCardData.GetCardType();
            cmbExpMonth.SelectedIndex  = cmbExpMonth.Items.IndexOf(m_CreditCardData.GetExpMonth());
            cmbExpYear.SelectedIndex = cmbExpYear.Items.IndexOf(m_CreditCardData.GetExpYear());
            txtSecurityCode.Text = m_CreditCardData.GetSecurityCode();
            txtBillingZipCode.Text = m_CreditCardData.GetBillingZipCode();
            checkboxSaveInfo.Checked = true;
        }
        // Pushes the data to the m_CreditCardData Data Operations object for eventual write to the data file
        private void SaveBillingInformation()
        {
            if (!this.checkboxSaveInfo.Checked)
            {
                m_CreditCardData.WipeData();
                return;
            }

            // A failed stage keeps earlier data unless the file had been loaded. In that case all
            // data is wiped so the file is not later rewritten with the old card.
            if (!m_CreditCardData.AddUpdateData(m_CCInfo))
            {
                // If data was not valid or we could not save the data, but there WAS data in the file take the action of wiping all 
                // data to ensure that stale credit card info is not lurking in the file
                if (m_BillingFile.IsDataLoaded)
                {
                    m_CreditCardData.WipeData();
                    return;
                }
            }
        }
        /// <summary>
        /// Writes only when something is staged. When the box was cleared at review time, WipeData
        /// left nothing to write, so the file is not rewritten.
        /// </summary>
        private void SaveBillingDataToFile()
        {
            // If there is no data to write, we are done
            if (!m_CreditCardData.HasData())
            {
                return;
            }
            m_CreditCardData.WriteBillingData(m_BillingFile);
        }
        #endregion
	    
        /// <summary>
        /// Asks before deleting only when saved data came from the file. If the user declines, the
        /// box is checked again; that fires this handler a second time, but with Checked true it
        /// does nothing.
        /// </summary>
        private void checkboxSaveInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (checkboxSaveInfo.Checked == false && m_BillingFile.IsDataLoaded)
            {
                if (MessageBox.Show(c_Delete_CCData_Message, 
                                    "Warning", 
                                    MessageBoxButtons.YesNo, 
                                    MessageBoxIcon.Warning).Equals(DialogResult.Yes))
                {
                    m_CreditCardData.WipeData();     // Blank all the fields
                    m_BillingFile.DeleteDataFile();  // Delete the data file
                    // Clearing the flag lets LoadBillingDataFromFile try the file again, and keeps
                    // SaveBillingInformation from wiping data for a file that no longer exists.
                    m_BillingFile.IsDataLoaded = false;
                }
                else
                {
                    // User has decided not to delete, so re-check the box.
                    checkboxSaveInfo.Checked = true;
                }
            }
        }

        private void DisplayFailure(OrderResponse orderResponse)
        {
            // Rebuilds the entry page from m_CCInfo first, then sets the message and moves focus
            // to the field most tied to the failure reason. A reason not listed here throws.
            DisplayPaymentCollectionScreen(true);
            switch (orderResponse.Reason)
            {
                case Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.AVSIssuer:
                    labelAVSFailureMessage.Text = c_AVSIssuerFailure_Message;
                    txtName.Focus();
                    break;
                case Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.AVSZipCode:
                    labelAVSFailureMessage.Text = c_AVSZipCodeFailure_Message;
                    txtBillingZipCode.Focus();
                    break;
                case Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.CVVSecurityCode:
                    labelAVSFailureMessage.Text = c_CVVCodeFailure_Message;
                    txtSecurityCode.Focus();
                    break;
                case Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.InvalidData:
                case Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.PaymentNotAuthorized:
                case Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown:
                    labelAVSFailureMessage.Text = orderResponse.Message;
                    txtName.Focus();
                    break;
                default:
                    throw new Exception("Unexpected Order Response: " + orderResponse.ToString());
            }
        }
    }
}
