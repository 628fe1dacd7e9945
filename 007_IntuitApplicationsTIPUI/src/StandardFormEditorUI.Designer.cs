namespace Intuit.Applications.TIPUI {
    partial class StandardFormEditorUI {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.GridControlStandardFormDetails = new DevExpress.XtraGrid.GridControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.GridViewStandardFormDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridColumnReviewed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemReviewed = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GridColumnBoxDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnCurrentYearValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnPDFView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridColumnPriorYearValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditCY = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEditCY = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemDateEditCY = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemAmountEditCY = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemPercentageEditCY = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemStateEditCY = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemZipcodeEditCY = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pnlStdFormContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.GridControlStandardFormDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewStandardFormDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReviewed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditCY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditCY.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAmountEditCY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPercentageEditCY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemStateEditCY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZipcodeEditCY)).BeginInit();
            this.pnlStdFormContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridControlStandardFormDetails
            // 
            this.GridControlStandardFormDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControlStandardFormDetails.EmbeddedNavigator.ToolTipController = this.toolTipController;
            this.GridControlStandardFormDetails.Location = new System.Drawing.Point(0, 0);
            this.GridControlStandardFormDetails.MainView = this.GridViewStandardFormDetails;
            this.GridControlStandardFormDetails.Name = "GridControlStandardFormDetails";
            this.GridControlStandardFormDetails.Padding = new System.Windows.Forms.Padding(2);
            this.GridControlStandardFormDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemReviewed,
            this.repositoryItemCheckEditCY,
            this.repositoryItemTextEditCY,
            this.repositoryItemDateEditCY,
            this.repositoryItemAmountEditCY,
            this.repositoryItemPercentageEditCY,
            this.repositoryItemStateEditCY,
            this.repositoryItemZipcodeEditCY});
            this.GridControlStandardFormDetails.Size = new System.Drawing.Size(394, 341);
            this.GridControlStandardFormDetails.TabIndex = 0;
            this.GridControlStandardFormDetails.ToolTipController = this.toolTipController;
            this.GridControlStandardFormDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewStandardFormDetails});
            this.GridControlStandardFormDetails.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.GridControlStandardFormDetails_EditorKeyDown);
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // GridViewStandardFormDetails
            // 
            this.GridViewStandardFormDetails.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GridViewStandardFormDetails.Appearance.EvenRow.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.FixedLine.BackColor = System.Drawing.Color.Silver;
            this.GridViewStandardFormDetails.Appearance.FixedLine.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(200)))));
            this.GridViewStandardFormDetails.Appearance.FocusedCell.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.GridViewStandardFormDetails.Appearance.FocusedRow.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.FocusedRow.Options.UseForeColor = true;
            this.GridViewStandardFormDetails.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GridViewStandardFormDetails.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.GridViewStandardFormDetails.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.HeaderPanel.Options.UseFont = true;
            this.GridViewStandardFormDetails.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.GridViewStandardFormDetails.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.GridViewStandardFormDetails.Appearance.HorzLine.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.RowSeparator.BackColor = System.Drawing.Color.Silver;
            this.GridViewStandardFormDetails.Appearance.RowSeparator.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(235)))), ((int)(((byte)(252)))));
            this.GridViewStandardFormDetails.Appearance.SelectedRow.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.GridViewStandardFormDetails.Appearance.VertLine.Options.UseBackColor = true;
            this.GridViewStandardFormDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GridViewStandardFormDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridColumnReviewed,
            this.GridColumnBoxDescription,
            this.GridColumnCurrentYearValue,
            this.GridColumnPDFView,
            this.GridColumnPriorYearValue});
            this.GridViewStandardFormDetails.FixedLineWidth = 1;
            this.GridViewStandardFormDetails.GridControl = this.GridControlStandardFormDetails;
            this.GridViewStandardFormDetails.Name = "GridViewStandardFormDetails";
            this.GridViewStandardFormDetails.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.GridViewStandardFormDetails.OptionsNavigation.EnterMoveNextColumn = true;
            this.GridViewStandardFormDetails.OptionsView.EnableAppearanceEvenRow = true;
            this.GridViewStandardFormDetails.OptionsView.EnableAppearanceOddRow = true;
            this.GridViewStandardFormDetails.OptionsView.ShowGroupPanel = false;
            this.GridViewStandardFormDetails.OptionsView.ShowIndicator = false;
            this.GridViewStandardFormDetails.RowHeight = 20;
            this.GridViewStandardFormDetails.RowSeparatorHeight = 1;
            this.GridViewStandardFormDetails.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridViewStandardFormDetails_CustomDrawCell);
            this.GridViewStandardFormDetails.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.GridViewStandardFormDetails_CustomRowCellEditForEditing);
            this.GridViewStandardFormDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridViewStandardFormDetails_CellValueChanged);
            this.GridViewStandardFormDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GridViewStandardFormDetails_MouseMove);
            // 
            // GridColumnReviewed
            // 
            this.GridColumnReviewed.Caption = "Reviewed";
            this.GridColumnReviewed.ColumnEdit = this.repositoryItemReviewed;
            this.GridColumnReviewed.FieldName = "Reviewed";
            this.GridColumnReviewed.Name = "GridColumnReviewed";
            this.GridColumnReviewed.OptionsColumn.AllowMove = false;
            this.GridColumnReviewed.OptionsColumn.AllowSize = false;
            this.GridColumnReviewed.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnReviewed.OptionsFilter.AllowFilter = false;
            this.GridColumnReviewed.Visible = true;
            this.GridColumnReviewed.VisibleIndex = 0;
            this.GridColumnReviewed.Width = 40;
            // 
            // repositoryItemReviewed
            // 
            this.repositoryItemReviewed.AutoHeight = false;
            this.repositoryItemReviewed.Name = "repositoryItemReviewed";
            this.repositoryItemReviewed.EditValueChanged += new System.EventHandler(this.repositoryItemReviewed_EditValueChanged);
            // 
            // GridColumnBoxDescription
            // 
            this.GridColumnBoxDescription.Caption = "Box Description";
            this.GridColumnBoxDescription.FieldName = "FieldCaption";
            this.GridColumnBoxDescription.Name = "GridColumnBoxDescription";
            this.GridColumnBoxDescription.OptionsColumn.AllowFocus = false;
            this.GridColumnBoxDescription.OptionsColumn.AllowMove = false;
            this.GridColumnBoxDescription.OptionsColumn.AllowSize = false;
            this.GridColumnBoxDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnBoxDescription.OptionsColumn.ReadOnly = true;
            this.GridColumnBoxDescription.OptionsFilter.AllowFilter = false;
            this.GridColumnBoxDescription.Visible = true;
            this.GridColumnBoxDescription.VisibleIndex = 1;
            this.GridColumnBoxDescription.Width = 140;
            // 
            // GridColumnCurrentYearValue
            // 
            this.GridColumnCurrentYearValue.Caption = "CurrentYear Value";
            this.GridColumnCurrentYearValue.FieldName = "Value";
            this.GridColumnCurrentYearValue.Name = "GridColumnCurrentYearValue";
            this.GridColumnCurrentYearValue.OptionsColumn.AllowMove = false;
            this.GridColumnCurrentYearValue.OptionsColumn.AllowSize = false;
            this.GridColumnCurrentYearValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnCurrentYearValue.OptionsFilter.AllowFilter = false;
            this.GridColumnCurrentYearValue.Visible = true;
            this.GridColumnCurrentYearValue.VisibleIndex = 2;
            this.GridColumnCurrentYearValue.Width = 70;
            // 
            // GridColumnPDFView
            // 
            this.GridColumnPDFView.Caption = "PDF View";
            this.GridColumnPDFView.FieldName = "Image";
            this.GridColumnPDFView.Name = "GridColumnPDFView";
            this.GridColumnPDFView.OptionsColumn.AllowFocus = false;
            this.GridColumnPDFView.OptionsColumn.AllowMove = false;
            this.GridColumnPDFView.OptionsColumn.AllowSize = false;
            this.GridColumnPDFView.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnPDFView.OptionsColumn.ReadOnly = true;
            this.GridColumnPDFView.OptionsFilter.AllowFilter = false;
            this.GridColumnPDFView.Visible = true;
            this.GridColumnPDFView.VisibleIndex = 3;
            this.GridColumnPDFView.Width = 90;
            // 
            // GridColumnPriorYearValue
            // 
            this.GridColumnPriorYearValue.AppearanceCell.ForeColor = System.Drawing.Color.DarkGray;
            this.GridColumnPriorYearValue.AppearanceCell.Options.UseForeColor = true;
            this.GridColumnPriorYearValue.AppearanceHeader.ForeColor = System.Drawing.Color.DarkGray;
            this.GridColumnPriorYearValue.AppearanceHeader.Options.UseForeColor = true;
            this.GridColumnPriorYearValue.Caption = "PriorYearValue";
            this.GridColumnPriorYearValue.FieldName = "PriorYearValue";
            this.GridColumnPriorYearValue.Name = "GridColumnPriorYearValue";
            this.GridColumnPriorYearValue.OptionsColumn.AllowFocus = false;
            this.GridColumnPriorYearValue.OptionsColumn.AllowMove = false;
            this.GridColumnPriorYearValue.OptionsColumn.AllowSize = false;
            this.GridColumnPriorYearValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.GridColumnPriorYearValue.OptionsColumn.ReadOnly = true;
            this.GridColumnPriorYearValue.OptionsFilter.AllowFilter = false;
            this.GridColumnPriorYearValue.Visible = true;
            this.GridColumnPriorYearValue.VisibleIndex = 4;
            this.GridColumnPriorYearValue.Width = 70;
            // 
            // repositoryItemCheckEditCY
            // 
            this.repositoryItemCheckEditCY.AutoHeight = false;
            this.repositoryItemCheckEditCY.EditValueChangedDelay = 1;
            this.repositoryItemCheckEditCY.Name = "repositoryItemCheckEditCY";
            this.repositoryItemCheckEditCY.ValueChecked = "X";
            this.repositoryItemCheckEditCY.ValueUnchecked = "";
            // 
            // repositoryItemTextEditCY
            // 
            this.repositoryItemTextEditCY.AutoHeight = false;
            this.repositoryItemTextEditCY.Name = "repositoryItemTextEditCY";
            // 
            // repositoryItemDateEditCY
            // 
            this.repositoryItemDateEditCY.AutoHeight = false;
            this.repositoryItemDateEditCY.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditCY.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.repositoryItemDateEditCY.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemDateEditCY.Name = "repositoryItemDateEditCY";
            // 
            // 
            // 
            this.repositoryItemDateEditCY.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemAmountEditCY
            // 
            this.repositoryItemAmountEditCY.AutoHeight = false;
            this.repositoryItemAmountEditCY.Mask.EditMask = "c";
            this.repositoryItemAmountEditCY.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemAmountEditCY.Mask.SaveLiteral = false;
            this.repositoryItemAmountEditCY.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemAmountEditCY.Name = "repositoryItemAmountEditCY";
            // 
            // repositoryItemPercentageEditCY
            // 
            this.repositoryItemPercentageEditCY.AutoHeight = false;
            this.repositoryItemPercentageEditCY.Mask.EditMask = "P";
            this.repositoryItemPercentageEditCY.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemPercentageEditCY.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemPercentageEditCY.Name = "repositoryItemPercentageEditCY";
            // 
            // repositoryItemStateEditCY
            // 
            this.repositoryItemStateEditCY.AutoHeight = false;
            this.repositoryItemStateEditCY.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemStateEditCY.Mask.EditMask = "\\p{Lu}+";
            this.repositoryItemStateEditCY.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemStateEditCY.MaxLength = 2;
            this.repositoryItemStateEditCY.Name = "repositoryItemStateEditCY";
            // 
            // repositoryItemZipcodeEditCY
            // 
            this.repositoryItemZipcodeEditCY.AutoHeight = false;
            this.repositoryItemZipcodeEditCY.Mask.EditMask = "00000-9999";
            this.repositoryItemZipcodeEditCY.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.repositoryItemZipcodeEditCY.Name = "repositoryItemZipcodeEditCY";
            // 
            // pnlStdFormContainer
            // 
            this.pnlStdFormContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStdFormContainer.Controls.Add(this.GridControlStandardFormDetails);
            this.pnlStdFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStdFormContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlStdFormContainer.Name = "pnlStdFormContainer";
            this.pnlStdFormContainer.Size = new System.Drawing.Size(396, 343);
            this.pnlStdFormContainer.TabIndex = 1;
            // 
            // StandardFormEditorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlStdFormContainer);
            this.Name = "StandardFormEditorUI";
            this.Size = new System.Drawing.Size(396, 343);
            this.Load += new System.EventHandler(this.StandardFormEditorUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridControlStandardFormDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewStandardFormDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemReviewed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditCY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditCY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditCY.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditCY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemAmountEditCY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPercentageEditCY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemStateEditCY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZipcodeEditCY)).EndInit();
            this.pnlStdFormContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl GridControlStandardFormDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView GridViewStandardFormDetails;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnPDFView;
        private System.Windows.Forms.Panel pnlStdFormContainer;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnCurrentYearValue;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnBoxDescription;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnPriorYearValue;
        private DevExpress.XtraGrid.Columns.GridColumn GridColumnReviewed;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemReviewed;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditCY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditCY;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditCY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemAmountEditCY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemPercentageEditCY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemStateEditCY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemZipcodeEditCY;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
}
