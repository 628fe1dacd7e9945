namespace Intuit.Applications.TIPUI
{
	partial class MainUI
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUI));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.GridCtrlSourceDocumentList = new DevExpress.XtraGrid.GridControl();
            this.GridViewSourceDocumentList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumnImport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnForm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnReviewedDocument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlSourceDocuments = new System.Windows.Forms.Panel();
            this.pnlSourceDocumentListContainer = new System.Windows.Forms.Panel();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.lnkLabelDeclineImportJob = new System.Windows.Forms.LinkLabel();
            this.lnkLabelCloseWithoutSaving = new System.Windows.Forms.LinkLabel();
            this.lnkMoreHelp = new System.Windows.Forms.LinkLabel();
            this.pnlEditorBackGround = new System.Windows.Forms.Panel();
            this.pnlpnlEditorForeGround = new System.Windows.Forms.Panel();
            this.pnlEditorPane = new System.Windows.Forms.Panel();
            this.pnlEditorGridPane = new System.Windows.Forms.Panel();
            this.pnlEditorFooter = new System.Windows.Forms.Panel();
            this.lnkGiveFeedback = new System.Windows.Forms.LinkLabel();
            this.lblFormNumber = new System.Windows.Forms.Label();
            this.lblFormNavigation = new System.Windows.Forms.Label();
            this.btnNextForm = new System.Windows.Forms.Button();
            this.btnPrevForm = new System.Windows.Forms.Button();
            this.pnlEditorHeader = new System.Windows.Forms.Panel();
            this.pnlPriorYearFormMatch = new System.Windows.Forms.Panel();
            this.cbPriorYearFormMatch = new System.Windows.Forms.ComboBox();
            this.pnlAppliesTo = new System.Windows.Forms.Panel();
            this.rbSpouse = new System.Windows.Forms.RadioButton();
            this.rbTaxpayer = new System.Windows.Forms.RadioButton();
            this.lnkHelpDuplicateForms = new System.Windows.Forms.LinkLabel();
            this.lblIssuerID = new System.Windows.Forms.Label();
            this.lnkEditSaveIssuer = new System.Windows.Forms.LinkLabel();
            this.lnkViewFormInPDF = new System.Windows.Forms.LinkLabel();
            this.chkBoxFormReviewed = new System.Windows.Forms.CheckBox();
            this.pictureBoxPDFViewForm = new System.Windows.Forms.PictureBox();
            this.tbIssuerID = new System.Windows.Forms.TextBox();
            this.tbIssuerName = new System.Windows.Forms.TextBox();
            this.lblDocumentID = new System.Windows.Forms.Label();
            this.lblAppliesTo = new System.Windows.Forms.Label();
            this.lblPriorYearFormMatch = new System.Windows.Forms.Label();
            this.lblForm = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridCtrlSourceDocumentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewSourceDocumentList)).BeginInit();
            this.pnlSourceDocuments.SuspendLayout();
            this.pnlSourceDocumentListContainer.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            this.pnlEditorBackGround.SuspendLayout();
            this.pnlpnlEditorForeGround.SuspendLayout();
            this.pnlEditorPane.SuspendLayout();
            this.pnlEditorFooter.SuspendLayout();
            this.pnlEditorHeader.SuspendLayout();
            this.pnlPriorYearFormMatch.SuspendLayout();
            this.pnlAppliesTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPDFViewForm)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(12, 40);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(251, 27);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save Changes and Close";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnImport
            // 
            this.btnImport.AutoSize = true;
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(12, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(251, 28);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "Import Selected Forms";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // GridCtrlSourceDocumentList
            // 
            this.GridCtrlSourceDocumentList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GridCtrlSourceDocumentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridCtrlSourceDocumentList.Location = new System.Drawing.Point(0, 0);
            this.GridCtrlSourceDocumentList.MainView = this.GridViewSourceDocumentList;
            this.GridCtrlSourceDocumentList.Name = "GridCtrlSourceDocumentList";
            this.GridCtrlSourceDocumentList.Size = new System.Drawing.Size(288, 414);
            this.GridCtrlSourceDocumentList.TabIndex = 1;
            this.GridCtrlSourceDocumentList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewSourceDocumentList});
            // 
            // GridViewSourceDocumentList
            // 
            this.GridViewSourceDocumentList.ActiveFilterEnabled = false;
            this.GridViewSourceDocumentList.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GridViewSourceDocumentList.Appearance.EvenRow.Options.UseBackColor = true;
            this.GridViewSourceDocumentList.Appearance.FixedLine.ForeColor = System.Drawing.Color.Silver;
            this.GridViewSourceDocumentList.Appearance.FixedLine.Options.UseForeColor = true;
            this.GridViewSourceDocumentList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(160)))), ((int)(((byte)(249)))));
            this.GridViewSourceDocumentList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.GridViewSourceDocumentList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.GridViewSourceDocumentList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.GridViewSourceDocumentList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GridViewSourceDocumentList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewSourceDocumentList.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.GridViewSourceDocumentList.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewSourceDocumentList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(160)))), ((int)(((byte)(249)))));
            this.GridViewSourceDocumentList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.GridViewSourceDocumentList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(160)))), ((int)(((byte)(249)))));
            this.GridViewSourceDocumentList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.GridViewSourceDocumentList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumnImport,
            this.GridColumnForm,
            this.GridColumnReviewedDocument});
            this.GridViewSourceDocumentList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.GridViewSourceDocumentList.GridControl = this.GridCtrlSourceDocumentList;
            this.GridViewSourceDocumentList.Name = "GridViewSourceDocumentList";
            this.GridViewSourceDocumentList.OptionsView.EnableAppearanceEvenRow = true;
            this.GridViewSourceDocumentList.OptionsView.EnableAppearanceOddRow = true;
            this.GridViewSourceDocumentList.OptionsView.ShowGroupPanel = false;
            this.GridViewSourceDocumentList.OptionsView.ShowIndicator = false;
            this.GridViewSourceDocumentList.OptionsView.ShowVertLines = false;
            this.GridViewSourceDocumentList.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.GridViewSourceDocumentList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewSourceDocumentList_CustomDrawCell);
            this.GridViewSourceDocumentList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridViewSourceDocumentList_FocusedRowChanged);
            // 
            // GridColumnImport
            // 
            this.GridColumnImport.Caption = "Import";
            this.GridColumnImport.FieldName = "ImportDocument";
            this.GridColumnImport.MinWidth = 10;
            this.GridColumnImport.Name = "GridColumnImport";
            this.GridColumnImport.OptionsColumn.AllowMove = false;
            this.GridColumnImport.OptionsColumn.AllowSize = false;
            this.GridColumnImport.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnImport.OptionsFilter.AllowFilter = false;
            this.GridColumnImport.Visible = true;
            this.GridColumnImport.VisibleIndex = 0;
            this.GridColumnImport.Width = 60;
            // 
            // GridColumnForm
            // 
            this.GridColumnForm.Caption = "Form";
            this.GridColumnForm.FieldName = "Form";
            this.GridColumnForm.Name = "GridColumnForm";
            this.GridColumnForm.OptionsColumn.AllowEdit = false;
            this.GridColumnForm.OptionsColumn.AllowFocus = false;
            this.GridColumnForm.OptionsColumn.AllowMove = false;
            this.GridColumnForm.OptionsColumn.AllowSize = false;
            this.GridColumnForm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnForm.OptionsColumn.ReadOnly = true;
            this.GridColumnForm.OptionsFilter.AllowFilter = false;
            this.GridColumnForm.UnboundExpression = "[DocumentID] + Char(32)+Char(44)+Char(32) +  [IssuerName]";
            this.GridColumnForm.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.GridColumnForm.Visible = true;
            this.GridColumnForm.VisibleIndex = 1;
            this.GridColumnForm.Width = 160;
            // 
            // GridColumnReviewedDocument
            // 
            this.GridColumnReviewedDocument.Caption = "Reviewed";
            this.GridColumnReviewedDocument.FieldName = "ReviewedDocument";
            this.GridColumnReviewedDocument.MinWidth = 10;
            this.GridColumnReviewedDocument.Name = "GridColumnReviewedDocument";
            this.GridColumnReviewedDocument.OptionsColumn.AllowEdit = false;
            this.GridColumnReviewedDocument.OptionsColumn.AllowFocus = false;
            this.GridColumnReviewedDocument.OptionsColumn.AllowMove = false;
            this.GridColumnReviewedDocument.OptionsColumn.AllowSize = false;
            this.GridColumnReviewedDocument.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnReviewedDocument.OptionsFilter.AllowFilter = false;
            this.GridColumnReviewedDocument.Visible = true;
            this.GridColumnReviewedDocument.VisibleIndex = 2;
            this.GridColumnReviewedDocument.Width = 66;
            // 
            // pnlSourceDocuments
            // 
            this.pnlSourceDocuments.Controls.Add(this.pnlSourceDocumentListContainer);
            this.pnlSourceDocuments.Controls.Add(this.pnlHelp);
            this.pnlSourceDocuments.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSourceDocuments.Location = new System.Drawing.Point(0, 0);
            this.pnlSourceDocuments.Name = "pnlSourceDocuments";
            this.pnlSourceDocuments.Size = new System.Drawing.Size(288, 514);
            this.pnlSourceDocuments.TabIndex = 2;
            // 
            // pnlSourceDocumentListContainer
            // 
            this.pnlSourceDocumentListContainer.Controls.Add(this.GridCtrlSourceDocumentList);
            this.pnlSourceDocumentListContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSourceDocumentListContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlSourceDocumentListContainer.Name = "pnlSourceDocumentListContainer";
            this.pnlSourceDocumentListContainer.Size = new System.Drawing.Size(288, 414);
            this.pnlSourceDocumentListContainer.TabIndex = 3;
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.lnkLabelDeclineImportJob);
            this.pnlHelp.Controls.Add(this.lnkLabelCloseWithoutSaving);
            this.pnlHelp.Controls.Add(this.btnImport);
            this.pnlHelp.Controls.Add(this.btnSave);
            this.pnlHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHelp.Location = new System.Drawing.Point(0, 414);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(288, 100);
            this.pnlHelp.TabIndex = 2;
            // 
            // lnkLabelDeclineImportJob
            // 
            this.lnkLabelDeclineImportJob.AutoSize = true;
            this.lnkLabelDeclineImportJob.Location = new System.Drawing.Point(12, 76);
            this.lnkLabelDeclineImportJob.Name = "lnkLabelDeclineImportJob";
            this.lnkLabelDeclineImportJob.Size = new System.Drawing.Size(75, 13);
            this.lnkLabelDeclineImportJob.TabIndex = 3;
            this.lnkLabelDeclineImportJob.TabStop = true;
            this.lnkLabelDeclineImportJob.Text = "Decline Import";
            this.lnkLabelDeclineImportJob.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLabelDeclineImportJob_LinkClicked);
            // 
            // lnkLabelCloseWithoutSaving
            // 
            this.lnkLabelCloseWithoutSaving.AutoSize = true;
            this.lnkLabelCloseWithoutSaving.Location = new System.Drawing.Point(155, 74);
            this.lnkLabelCloseWithoutSaving.Name = "lnkLabelCloseWithoutSaving";
            this.lnkLabelCloseWithoutSaving.Size = new System.Drawing.Size(109, 13);
            this.lnkLabelCloseWithoutSaving.TabIndex = 2;
            this.lnkLabelCloseWithoutSaving.TabStop = true;
            this.lnkLabelCloseWithoutSaving.Text = "Close Without Saving";
            this.lnkLabelCloseWithoutSaving.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLabelCloseWithoutSaving_LinkClicked);
            // 
            // lnkMoreHelp
            // 
            this.lnkMoreHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkMoreHelp.AutoSize = true;
            this.lnkMoreHelp.Image = global::Intuit.Applications.TIPUI.Properties.Resources.QuestionMark;
            this.lnkMoreHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkMoreHelp.Location = new System.Drawing.Point(636, 64);
            this.lnkMoreHelp.Name = "lnkMoreHelp";
            this.lnkMoreHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lnkMoreHelp.Size = new System.Drawing.Size(74, 13);
            this.lnkMoreHelp.TabIndex = 0;
            this.lnkMoreHelp.TabStop = true;
            this.lnkMoreHelp.Text = "      More Help";
            this.lnkMoreHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkMoreHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMoreHelp_LinkClicked);
            // 
            // pnlEditorBackGround
            // 
            this.pnlEditorBackGround.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(160)))), ((int)(((byte)(249)))));
            this.pnlEditorBackGround.Controls.Add(this.pnlpnlEditorForeGround);
            this.pnlEditorBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditorBackGround.Location = new System.Drawing.Point(288, 0);
            this.pnlEditorBackGround.Name = "pnlEditorBackGround";
            this.pnlEditorBackGround.Padding = new System.Windows.Forms.Padding(10);
            this.pnlEditorBackGround.Size = new System.Drawing.Size(750, 514);
            this.pnlEditorBackGround.TabIndex = 3;
            // 
            // pnlpnlEditorForeGround
            // 
            this.pnlpnlEditorForeGround.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlpnlEditorForeGround.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlpnlEditorForeGround.Controls.Add(this.pnlEditorPane);
            this.pnlpnlEditorForeGround.Controls.Add(this.pnlEditorHeader);
            this.pnlpnlEditorForeGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlpnlEditorForeGround.Location = new System.Drawing.Point(10, 10);
            this.pnlpnlEditorForeGround.Name = "pnlpnlEditorForeGround";
            this.pnlpnlEditorForeGround.Padding = new System.Windows.Forms.Padding(5);
            this.pnlpnlEditorForeGround.Size = new System.Drawing.Size(730, 494);
            this.pnlpnlEditorForeGround.TabIndex = 0;
            // 
            // pnlEditorPane
            // 
            this.pnlEditorPane.BackColor = System.Drawing.Color.White;
            this.pnlEditorPane.Controls.Add(this.pnlEditorGridPane);
            this.pnlEditorPane.Controls.Add(this.pnlEditorFooter);
            this.pnlEditorPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditorPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEditorPane.Location = new System.Drawing.Point(5, 161);
            this.pnlEditorPane.Name = "pnlEditorPane";
            this.pnlEditorPane.Size = new System.Drawing.Size(718, 326);
            this.pnlEditorPane.TabIndex = 1;
            // 
            // pnlEditorGridPane
            // 
            this.pnlEditorGridPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditorGridPane.Location = new System.Drawing.Point(0, 0);
            this.pnlEditorGridPane.Name = "pnlEditorGridPane";
            this.pnlEditorGridPane.Size = new System.Drawing.Size(718, 274);
            this.pnlEditorGridPane.TabIndex = 1;
            // 
            // pnlEditorFooter
            // 
            this.pnlEditorFooter.BackColor = System.Drawing.Color.White;
            this.pnlEditorFooter.Controls.Add(this.lnkGiveFeedback);
            this.pnlEditorFooter.Controls.Add(this.lblFormNumber);
            this.pnlEditorFooter.Controls.Add(this.lblFormNavigation);
            this.pnlEditorFooter.Controls.Add(this.btnNextForm);
            this.pnlEditorFooter.Controls.Add(this.btnPrevForm);
            this.pnlEditorFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEditorFooter.Location = new System.Drawing.Point(0, 274);
            this.pnlEditorFooter.Name = "pnlEditorFooter";
            this.pnlEditorFooter.Size = new System.Drawing.Size(718, 52);
            this.pnlEditorFooter.TabIndex = 0;
            this.pnlEditorFooter.Resize += new System.EventHandler(this.pnlEditorFooter_Resize);
            // 
            // lnkGiveFeedback
            // 
            this.lnkGiveFeedback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkGiveFeedback.AutoSize = true;
            this.lnkGiveFeedback.Location = new System.Drawing.Point(630, 18);
            this.lnkGiveFeedback.Name = "lnkGiveFeedback";
            this.lnkGiveFeedback.Size = new System.Drawing.Size(80, 13);
            this.lnkGiveFeedback.TabIndex = 7;
            this.lnkGiveFeedback.TabStop = true;
            this.lnkGiveFeedback.Text = "Give Feedback";
            this.lnkGiveFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkGiveFeedback_LinkClicked);
            // 
            // lblFormNumber
            // 
            this.lblFormNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFormNumber.AutoSize = true;
            this.lblFormNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormNumber.Location = new System.Drawing.Point(302, 27);
            this.lblFormNumber.Name = "lblFormNumber";
            this.lblFormNumber.Size = new System.Drawing.Size(40, 13);
            this.lblFormNumber.TabIndex = 0;
            this.lblFormNumber.Text = "1 of 6";
            this.lblFormNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFormNavigation
            // 
            this.lblFormNavigation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFormNavigation.AutoSize = true;
            this.lblFormNavigation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormNavigation.Location = new System.Drawing.Point(306, 10);
            this.lblFormNavigation.Name = "lblFormNavigation";
            this.lblFormNavigation.Size = new System.Drawing.Size(34, 13);
            this.lblFormNavigation.TabIndex = 0;
            this.lblFormNavigation.Text = "Form";
            this.lblFormNavigation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNextForm
            // 
            this.btnNextForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNextForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextForm.Location = new System.Drawing.Point(355, 9);
            this.btnNextForm.Name = "btnNextForm";
            this.btnNextForm.Size = new System.Drawing.Size(33, 30);
            this.btnNextForm.TabIndex = 0;
            this.btnNextForm.TabStop = false;
            this.btnNextForm.Text = ">";
            this.btnNextForm.UseVisualStyleBackColor = true;
            this.btnNextForm.Click += new System.EventHandler(this.btnFormNext_Click);
            // 
            // btnPrevForm
            // 
            this.btnPrevForm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrevForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevForm.Location = new System.Drawing.Point(267, 9);
            this.btnPrevForm.Name = "btnPrevForm";
            this.btnPrevForm.Size = new System.Drawing.Size(33, 30);
            this.btnPrevForm.TabIndex = 0;
            this.btnPrevForm.TabStop = false;
            this.btnPrevForm.Text = "<";
            this.btnPrevForm.UseVisualStyleBackColor = true;
            this.btnPrevForm.Click += new System.EventHandler(this.btnPrevForm_Click);
            // 
            // pnlEditorHeader
            // 
            this.pnlEditorHeader.BackColor = System.Drawing.Color.White;
            this.pnlEditorHeader.Controls.Add(this.pnlPriorYearFormMatch);
            this.pnlEditorHeader.Controls.Add(this.pnlAppliesTo);
            this.pnlEditorHeader.Controls.Add(this.lnkMoreHelp);
            this.pnlEditorHeader.Controls.Add(this.lnkHelpDuplicateForms);
            this.pnlEditorHeader.Controls.Add(this.lblIssuerID);
            this.pnlEditorHeader.Controls.Add(this.lnkEditSaveIssuer);
            this.pnlEditorHeader.Controls.Add(this.lnkViewFormInPDF);
            this.pnlEditorHeader.Controls.Add(this.chkBoxFormReviewed);
            this.pnlEditorHeader.Controls.Add(this.pictureBoxPDFViewForm);
            this.pnlEditorHeader.Controls.Add(this.tbIssuerID);
            this.pnlEditorHeader.Controls.Add(this.tbIssuerName);
            this.pnlEditorHeader.Controls.Add(this.lblDocumentID);
            this.pnlEditorHeader.Controls.Add(this.lblAppliesTo);
            this.pnlEditorHeader.Controls.Add(this.lblPriorYearFormMatch);
            this.pnlEditorHeader.Controls.Add(this.lblForm);
            this.pnlEditorHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEditorHeader.Location = new System.Drawing.Point(5, 5);
            this.pnlEditorHeader.Name = "pnlEditorHeader";
            this.pnlEditorHeader.Size = new System.Drawing.Size(718, 156);
            this.pnlEditorHeader.TabIndex = 0;
            this.pnlEditorHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlEditorHeader_Paint);
            // 
            // pnlPriorYearFormMatch
            // 
            this.pnlPriorYearFormMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPriorYearFormMatch.Controls.Add(this.cbPriorYearFormMatch);
            this.pnlPriorYearFormMatch.Location = new System.Drawing.Point(459, 3);
            this.pnlPriorYearFormMatch.Name = "pnlPriorYearFormMatch";
            this.pnlPriorYearFormMatch.Size = new System.Drawing.Size(251, 27);
            this.pnlPriorYearFormMatch.TabIndex = 15;
            this.pnlPriorYearFormMatch.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPriorYearFormMatch_Paint);
            // 
            // cbPriorYearFormMatch
            // 
            this.cbPriorYearFormMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPriorYearFormMatch.BackColor = System.Drawing.SystemColors.Window;
            this.cbPriorYearFormMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriorYearFormMatch.FormattingEnabled = true;
            this.cbPriorYearFormMatch.Location = new System.Drawing.Point(3, 3);
            this.cbPriorYearFormMatch.Name = "cbPriorYearFormMatch";
            this.cbPriorYearFormMatch.Size = new System.Drawing.Size(245, 21);
            this.cbPriorYearFormMatch.TabIndex = 6;
            this.cbPriorYearFormMatch.SelectionChangeCommitted += new System.EventHandler(this.cbPriorYearFormMatch_SelectionChangeCommitted);
            // 
            // pnlAppliesTo
            // 
            this.pnlAppliesTo.Controls.Add(this.rbSpouse);
            this.pnlAppliesTo.Controls.Add(this.rbTaxpayer);
            this.pnlAppliesTo.Location = new System.Drawing.Point(81, 78);
            this.pnlAppliesTo.Name = "pnlAppliesTo";
            this.pnlAppliesTo.Size = new System.Drawing.Size(142, 21);
            this.pnlAppliesTo.TabIndex = 14;
            // 
            // rbSpouse
            // 
            this.rbSpouse.AutoSize = true;
            this.rbSpouse.Enabled = false;
            this.rbSpouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSpouse.Location = new System.Drawing.Point(77, 2);
            this.rbSpouse.Name = "rbSpouse";
            this.rbSpouse.Size = new System.Drawing.Size(60, 17);
            this.rbSpouse.TabIndex = 4;
            this.rbSpouse.TabStop = true;
            this.rbSpouse.Text = "Spouse";
            this.rbSpouse.UseVisualStyleBackColor = true;
            // 
            // rbTaxpayer
            // 
            this.rbTaxpayer.AutoSize = true;
            this.rbTaxpayer.Enabled = false;
            this.rbTaxpayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbTaxpayer.Location = new System.Drawing.Point(3, 2);
            this.rbTaxpayer.Name = "rbTaxpayer";
            this.rbTaxpayer.Size = new System.Drawing.Size(68, 17);
            this.rbTaxpayer.TabIndex = 3;
            this.rbTaxpayer.TabStop = true;
            this.rbTaxpayer.Text = "Taxpayer";
            this.rbTaxpayer.UseVisualStyleBackColor = true;
            // 
            // lnkHelpDuplicateForms
            // 
            this.lnkHelpDuplicateForms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkHelpDuplicateForms.AutoSize = true;
            this.lnkHelpDuplicateForms.Location = new System.Drawing.Point(642, 33);
            this.lnkHelpDuplicateForms.Name = "lnkHelpDuplicateForms";
            this.lnkHelpDuplicateForms.Size = new System.Drawing.Size(68, 13);
            this.lnkHelpDuplicateForms.TabIndex = 0;
            this.lnkHelpDuplicateForms.TabStop = true;
            this.lnkHelpDuplicateForms.Text = "What is this?";
            this.lnkHelpDuplicateForms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkHelpDuplicateForms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelpDuplicateForms_LinkClicked);
            // 
            // lblIssuerID
            // 
            this.lblIssuerID.AutoSize = true;
            this.lblIssuerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIssuerID.Location = new System.Drawing.Point(7, 55);
            this.lblIssuerID.Name = "lblIssuerID";
            this.lblIssuerID.Size = new System.Drawing.Size(49, 13);
            this.lblIssuerID.TabIndex = 12;
            this.lblIssuerID.Text = "Fed ID:";
            // 
            // lnkEditSaveIssuer
            // 
            this.lnkEditSaveIssuer.AutoSize = true;
            this.lnkEditSaveIssuer.Location = new System.Drawing.Point(78, 105);
            this.lnkEditSaveIssuer.Name = "lnkEditSaveIssuer";
            this.lnkEditSaveIssuer.Size = new System.Drawing.Size(25, 13);
            this.lnkEditSaveIssuer.TabIndex = 0;
            this.lnkEditSaveIssuer.TabStop = true;
            this.lnkEditSaveIssuer.Text = "Edit";
            this.lnkEditSaveIssuer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEditSaveIssuer_LinkClicked);
            // 
            // lnkViewFormInPDF
            // 
            this.lnkViewFormInPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkViewFormInPDF.AutoSize = true;
            this.lnkViewFormInPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkViewFormInPDF.Location = new System.Drawing.Point(603, 128);
            this.lnkViewFormInPDF.Name = "lnkViewFormInPDF";
            this.lnkViewFormInPDF.Size = new System.Drawing.Size(91, 13);
            this.lnkViewFormInPDF.TabIndex = 0;
            this.lnkViewFormInPDF.TabStop = true;
            this.lnkViewFormInPDF.Text = "View Form in PDF";
            this.lnkViewFormInPDF.Click += new System.EventHandler(this.lnkViewFormInPDF_Click);
            // 
            // chkBoxFormReviewed
            // 
            this.chkBoxFormReviewed.AutoSize = true;
            this.chkBoxFormReviewed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxFormReviewed.Location = new System.Drawing.Point(30, 122);
            this.chkBoxFormReviewed.Name = "chkBoxFormReviewed";
            this.chkBoxFormReviewed.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkBoxFormReviewed.Size = new System.Drawing.Size(151, 24);
            this.chkBoxFormReviewed.TabIndex = 5;
            this.chkBoxFormReviewed.TabStop = false;
            this.chkBoxFormReviewed.Text = "Form Reviewed";
            this.chkBoxFormReviewed.UseVisualStyleBackColor = true;
            this.chkBoxFormReviewed.Click += new System.EventHandler(this.chkBoxFormReviewed_Click);
            // 
            // pictureBoxPDFViewForm
            // 
            this.pictureBoxPDFViewForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxPDFViewForm.Image = global::Intuit.Applications.TIPUI.Properties.Resources.PDFIcon;
            this.pictureBoxPDFViewForm.Location = new System.Drawing.Point(573, 122);
            this.pictureBoxPDFViewForm.Name = "pictureBoxPDFViewForm";
            this.pictureBoxPDFViewForm.Size = new System.Drawing.Size(24, 27);
            this.pictureBoxPDFViewForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPDFViewForm.TabIndex = 0;
            this.pictureBoxPDFViewForm.TabStop = false;
            this.pictureBoxPDFViewForm.Click += new System.EventHandler(this.pictureBoxPDFViewForm_Click);
            // 
            // tbIssuerID
            // 
            this.tbIssuerID.BackColor = System.Drawing.Color.White;
            this.tbIssuerID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIssuerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIssuerID.Location = new System.Drawing.Point(81, 53);
            this.tbIssuerID.Name = "tbIssuerID";
            this.tbIssuerID.Size = new System.Drawing.Size(147, 16);
            this.tbIssuerID.TabIndex = 2;
            this.tbIssuerID.TabStop = false;
            this.tbIssuerID.Text = "Federal ID";
            // 
            // tbIssuerName
            // 
            this.tbIssuerName.BackColor = System.Drawing.Color.White;
            this.tbIssuerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbIssuerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIssuerName.Location = new System.Drawing.Point(81, 27);
            this.tbIssuerName.Name = "tbIssuerName";
            this.tbIssuerName.Size = new System.Drawing.Size(249, 16);
            this.tbIssuerName.TabIndex = 1;
            this.tbIssuerName.TabStop = false;
            this.tbIssuerName.Text = "Issuer name";
            // 
            // lblDocumentID
            // 
            this.lblDocumentID.AutoSize = true;
            this.lblDocumentID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumentID.Location = new System.Drawing.Point(78, 4);
            this.lblDocumentID.Name = "lblDocumentID";
            this.lblDocumentID.Size = new System.Drawing.Size(100, 17);
            this.lblDocumentID.TabIndex = 0;
            this.lblDocumentID.Text = "Document ID";
            // 
            // lblAppliesTo
            // 
            this.lblAppliesTo.AutoSize = true;
            this.lblAppliesTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppliesTo.Location = new System.Drawing.Point(7, 82);
            this.lblAppliesTo.Name = "lblAppliesTo";
            this.lblAppliesTo.Size = new System.Drawing.Size(67, 13);
            this.lblAppliesTo.TabIndex = 7;
            this.lblAppliesTo.Text = "Applies to:";
            this.lblAppliesTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPriorYearFormMatch
            // 
            this.lblPriorYearFormMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPriorYearFormMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriorYearFormMatch.Location = new System.Drawing.Point(330, 8);
            this.lblPriorYearFormMatch.Name = "lblPriorYearFormMatch";
            this.lblPriorYearFormMatch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPriorYearFormMatch.Size = new System.Drawing.Size(129, 13);
            this.lblPriorYearFormMatch.TabIndex = 0;
            this.lblPriorYearFormMatch.Text = "PriorYear Form Match";
            this.lblPriorYearFormMatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForm
            // 
            this.lblForm.AutoSize = true;
            this.lblForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForm.Location = new System.Drawing.Point(7, 8);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(38, 13);
            this.lblForm.TabIndex = 1;
            this.lblForm.Text = "Form:";
            // 
            // imageList
            // 
            this.imageList.Images.Add(global::Intuit.Applications.TIPUI.Properties.Resources.FormReviewedCheckmark);
            this.imageList.TransparentColor = System.Drawing.Color.White;
            this.imageList.Images.SetKeyName(0, "FormReviewedCheckmark.png");
            // 
            // MainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 514);
            this.Controls.Add(this.pnlEditorBackGround);
            this.Controls.Add(this.pnlSourceDocuments);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(975, 500);
            this.Name = "MainUI";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pre-Import Review - {0}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainUI_FormClosing);
            this.Load += new System.EventHandler(this.MainUI_Load);
            this.Shown += new System.EventHandler(this.MainUI_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.GridCtrlSourceDocumentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewSourceDocumentList)).EndInit();
            this.pnlSourceDocuments.ResumeLayout(false);
            this.pnlSourceDocumentListContainer.ResumeLayout(false);
            this.pnlHelp.ResumeLayout(false);
            this.pnlHelp.PerformLayout();
            this.pnlEditorBackGround.ResumeLayout(false);
            this.pnlpnlEditorForeGround.ResumeLayout(false);
            this.pnlEditorPane.ResumeLayout(false);
            this.pnlEditorFooter.ResumeLayout(false);
            this.pnlEditorFooter.PerformLayout();
            this.pnlEditorHeader.ResumeLayout(false);
            this.pnlEditorHeader.PerformLayout();
            this.pnlPriorYearFormMatch.ResumeLayout(false);
            this.pnlAppliesTo.ResumeLayout(false);
            this.pnlAppliesTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPDFViewForm)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnImport;
        private DevExpress.XtraGrid.GridControl GridCtrlSourceDocumentList;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewSourceDocumentList;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnImport;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnForm;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnReviewedDocument;
        private System.Windows.Forms.Panel pnlSourceDocuments;
        private System.Windows.Forms.Panel pnlEditorBackGround;
        private System.Windows.Forms.Panel pnlpnlEditorForeGround;
        private System.Windows.Forms.Panel pnlEditorPane;
        private System.Windows.Forms.Panel pnlEditorFooter;
        private System.Windows.Forms.Panel pnlEditorHeader;
        private System.Windows.Forms.PictureBox pictureBoxPDFViewForm;
        private System.Windows.Forms.LinkLabel lnkViewFormInPDF;
        private System.Windows.Forms.Label lblForm;
        private System.Windows.Forms.Button btnNextForm;
        private System.Windows.Forms.Button btnPrevForm;
        private System.Windows.Forms.CheckBox chkBoxFormReviewed;
        private System.Windows.Forms.Label lblAppliesTo;
        private System.Windows.Forms.RadioButton rbTaxpayer;
        private System.Windows.Forms.RadioButton rbSpouse;
        private System.Windows.Forms.Label lblPriorYearFormMatch;
        private System.Windows.Forms.ComboBox cbPriorYearFormMatch;
        private System.Windows.Forms.Panel pnlEditorGridPane;
        private System.Windows.Forms.Label lblIssuerID;
        private System.Windows.Forms.LinkLabel lnkEditSaveIssuer;
        private System.Windows.Forms.TextBox tbIssuerID;
        private System.Windows.Forms.TextBox tbIssuerName;
        private System.Windows.Forms.Label lblDocumentID;
        private System.Windows.Forms.Label lblFormNumber;
        private System.Windows.Forms.Label lblFormNavigation;
        private System.Windows.Forms.Panel pnlHelp;
        private System.Windows.Forms.LinkLabel lnkMoreHelp;
        private System.Windows.Forms.Panel pnlSourceDocumentListContainer;
        private System.Windows.Forms.LinkLabel lnkHelpDuplicateForms;
        private System.Windows.Forms.LinkLabel lnkLabelDeclineImportJob;
        private System.Windows.Forms.LinkLabel lnkLabelCloseWithoutSaving;
        private System.Windows.Forms.LinkLabel lnkGiveFeedback;
        private System.Windows.Forms.Panel pnlAppliesTo;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel pnlPriorYearFormMatch;
    }
}
