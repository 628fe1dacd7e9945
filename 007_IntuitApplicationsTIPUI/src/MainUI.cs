/*
 * Acts as the review window's view: construction links the presenter back to this form, and the
 * ITIPUIView methods push the presenter's active document, issuer and payer into the controls.
 * Focusing a grid row hands that document to the presenter as ActiveDocument. AtiveDocumentChanged
 * then swaps in a form or transaction editor for that document. Issuer editing is a two-state
 * toggle held in _EditingIssuer and the Edit/Save link text. Navigating or closing while editing
 * passes through EditSaveIssuer first. Buttons and links only record a PreviewResult and call
 * Close. FormClosing runs the matching presenter action and cancels the close when that action
 * reports failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace Intuit.Applications.TIPUI
{
    internal partial class MainUI : Form, ITIPUIView
    {
        /// <summary>
        /// Used both as the stroke width and as the inflate amount, so the outline sits just
        /// outside the control's bounds.
        /// </summary>
        private const int DIAGNOSTIC_PEN_WIDTH = 2;

        /// <summary>
        /// Source of all document, issuer and payer data; the form reads and writes through it and
        /// keeps no copies of its own.
        /// </summary>
        private Presenter _Presenter;
        /// <summary>
        /// The editor hosted in pnlEditorGridPane for the active document; replaced and disposed on
        /// every active-document change. It stays null until the first change, and RefreshData and
        /// RefreshEditor depend on it being set.
        /// </summary>
        private UserControl _EditorUI;
        /// <summary>
        /// True between clicking Edit and Save. Focus changes and FormClosing check it so that
        /// in-progress issuer edits pass through EditSaveIssuer first.
        /// </summary>
        private bool _EditingIssuer;

        /// <summary>
        /// InitializeComponent must run before InitControls, which sets properties on
        /// designer-created controls.
        /// </summary>
        public MainUI(Presenter presenter)
        {
            InitializeComponent();
            _Presenter = presenter;
            _Presenter.View = this;
            InitControls();
        }

        #region ITIPUIView Implementation

        /// <summary>
        /// Rebinds the header to the new active document, locks the issuer fields and replaces the
        /// editor according to the document type. An unrecognised type throws after the old editor
        /// is gone, leaving the pane empty.
        /// </summary>
        public void AtiveDocumentChanged()
        {
            lblDocumentID.Text = _Presenter.ActiveDocument.DocumentID;
            // DataSource is set before SelectedItem so the selection is looked up in the new
            // issuer list.
            cbPriorYearFormMatch.DataSource = _Presenter.Issuers;
            cbPriorYearFormMatch.SelectedItem = _Presenter.ActiveIssuer;
            SetIssuerEditsEnable(false);

            // The old editor is removed from the panel before disposal, and the field is cleared
            // so no disposed control stays referenced if the switch below throws.
            if (pnlEditorGridPane.Controls.Contains(_EditorUI) && (_EditorUI != null))
            {
                pnlEditorGridPane.Controls.Remove(_EditorUI);
                _EditorUI.Dispose();
                _EditorUI = null;
            }

            // Form documents may show the prior-year match row, transaction documents never do.
            // Both pass the assignment, because it still decides which issuer fields are visible.
            switch (_Presenter.ActiveDocument.Type)
            {
                case Intuit.Applications.TIP.Interfaces.SourceDocumentType.Standard:
                    SetPriorYearFormAssignmentVisible(true, _Presenter.ActiveMatch);
                    _EditorUI = new StandardFormEditorUI(_Presenter);
                    break;

                case Intuit.Applications.TIP.Interfaces.SourceDocumentType.Transactional:
                    SetPriorYearFormAssignmentVisible(false, _Presenter.ActiveMatch);
                    _EditorUI = new TransactionFormEditorUI(_Presenter);
                    break;

                default:
                    throw new Exception("No actve document type selected");
            };

            if (_EditorUI != null)
            {
                _EditorUI.Dock = DockStyle.Fill;
                pnlEditorGridPane.Controls.Add(_EditorUI);
            }
        }

        /// <summary>
        /// Refreshes data, then reloads the issuer name, ID and payer radios from the presenter. A
        /// payer that is neither Taxpayer nor Spouse clears both radios, which makes the Applies-to
        /// outline appear on the next header paint.
        /// </summary>
        public void RefreshAssignment()
        {
            RefreshData();

            tbIssuerName.Text = _Presenter.ActiveIssuer.IssuerName;
            tbIssuerID.Text = _Presenter.ActiveIssuer.IssuerId;
            switch (_Presenter.ActivePayer)
            {
                case Intuit.Applications.TIP.Interfaces.PayerAssignment.Taxpayer:
                    rbTaxpayer.Checked = true;
                    break;
                case Intuit.Applications.TIP.Interfaces.PayerAssignment.Spouse:
                    rbSpouse.Checked = true;
                    break;
                default:
                    rbTaxpayer.Checked = false;
                    rbSpouse.Checked = false;
                    break;
            };

            // The as-cast gives null when nothing is selected or the item is not an IIssuerPayer.
            // The Edit link is enabled only when the selection is not a prior-year issuer.
            var issuerPayer = cbPriorYearFormMatch.SelectedItem as Intuit.Applications.TIP.Interfaces.IIssuerPayer;
            SetEditIssuerEnable(!_Presenter.IsPriorYearIssuer(issuerPayer));
            // Forces pnlEditorHeader_Paint to redraw the diagnostic outlines for the new values.
            pnlEditorHeader.Invalidate();
        }

        /// <summary>
        /// Requires AtiveDocumentChanged to have run, since it refreshes _EditorUI unconditionally
        /// for both supported types. Any other document type throws.
        /// </summary>
        public void RefreshData()
        {
            chkBoxFormReviewed.Checked = _Presenter.ActiveDocument.ReviewedDocument;
            // Re-reads the bound rows so the Reviewed checkmark and the computed Form column
            // reflect current document values.
            GridViewSourceDocumentList.RefreshData();

            switch (_Presenter.ActiveDocument.Type)
            {
                case Intuit.Applications.TIP.Interfaces.SourceDocumentType.Standard:
                case Intuit.Applications.TIP.Interfaces.SourceDocumentType.Transactional:
                    _EditorUI.Refresh();
                    break;

                default:
                    throw new Exception("No actve view found");
            };
        }

        public void RefreshEditor()
        {
            _EditorUI.Refresh();
        }

        #endregion

        /// <summary>
        /// Replaces the designer's placeholder title with the client name. Prefixes the match label
        /// with the configured prior year. Hides the Spouse radio when the presenter says spouse
        /// assignment does not apply.
        /// </summary>
        private void InitControls()
        {
            this.Text = string.Format("{0} - {1}",
                UIConst.PRODUCT_NAME,
                Intuit.Applications.TIP.Inputs.TaxInputs.Instance.ClientName);

            lblPriorYearFormMatch.Text = string.Format("{0} Form Match", Intuit.Applications.TIP.Configuration.Instance.PriorYear);

            cbPriorYearFormMatch.ValueMember = "DisplayName";
            rbSpouse.Visible = _Presenter.ShowSpouseAssignment;
        }

        private void SetIssuerEditsEnable(bool enabled)
        {
            tbIssuerName.Enabled = enabled;
            tbIssuerID.Enabled = enabled;
            rbTaxpayer.Enabled = enabled;
            rbSpouse.Enabled = enabled;
        }

        private void SetPriorYearFormAssignmentEnabled(bool enabled)
        {
            lblPriorYearFormMatch.Enabled = enabled;
            cbPriorYearFormMatch.Enabled = enabled;
        }

        /// <summary>
        /// Decides visibility from the product and the document's prior-year assignment. Example,
        /// non-ProSeries Form with Conflicted: match row, help link, Edit link and issuer fields
        /// are shown, and Applies-to is hidden. Example, Transaction with New: match row and Edit
        /// link are hidden, issuer fields are hidden, and Applies-to is shown.
        /// </summary>
        private void SetPriorYearFormAssignmentVisible(bool assignVisible, 
            PriorYearMatch assignment)
        {
            // The ProSeries product never shows the prior-year match row or its help link,
            // whatever the assignment.
            if (Intuit.Applications.TIP.Configuration.Instance.Product == 
                Intuit.Applications.TIP.Product.ProSeries)
            {
                lnkHelpDuplicateForms.Visible = false;
                lblPriorYearFormMatch.Visible = false;
                pnlPriorYearFormMatch.Visible = false;
            }
            else
            {
                lnkHelpDuplicateForms.Visible = assignVisible &&
                    (assignment != PriorYearMatch.Match) &&
                    (assignment != PriorYearMatch.New);
                lblPriorYearFormMatch.Visible = assignVisible &&
                    (assignment != PriorYearMatch.Match) &&
                    (assignment != PriorYearMatch.New);
                pnlPriorYearFormMatch.Visible = assignVisible &&
                    (assignment != PriorYearMatch.Match) &&
                    (assignment != PriorYearMatch.New);
            }

            lnkEditSaveIssuer.Visible = assignVisible && (assignment != PriorYearMatch.Match);

            // The issuer fields ignore assignVisible; they depend only on the assignment being
            // Conflicted or Undetermined.
            tbIssuerName.Visible =
            ((assignment == PriorYearMatch.Conflicted) ||
            (assignment == PriorYearMatch.Undetermined));

            tbIssuerID.Visible =
            ((assignment == PriorYearMatch.Conflicted) ||
            (assignment == PriorYearMatch.Undetermined));

            lblIssuerID.Visible =
            ((assignment == PriorYearMatch.Conflicted) ||
            (assignment == PriorYearMatch.Undetermined));

            lblAppliesTo.Visible =
                ((assignment == PriorYearMatch.New) ||
                (assignment == PriorYearMatch.Undetermined));

            pnlAppliesTo.Visible =
                ((assignment == PriorYearMatch.New) ||
                (assignment == PriorYearMatch.Undetermined));
        }

        private void SetEditIssuerEnable(bool enabled)
        {
            lnkEditSaveIssuer.Enabled = enabled;
        }

        /// <summary>
        /// Toggles edit mode, using the link text as the current state. "Edit" enters editing.
        /// "Save" leaves editing and, when operationOk, pushes the typed issuer and payer to the
        /// presenter. With promptForSave, a declined confirmation still leaves edit mode but skips
        /// the push, and the method returns false. Callers pass true only while already editing.
        /// </summary>
        private bool EditSaveIssuer(bool promptForSave)
        {
            bool operationOk = true;

            if (promptForSave)
            {
                operationOk = Dialogs.ConfirmSaveFormDataDialog.Execute(_Presenter.OnHelpClick);
            }

            // The link text is the mode's source of truth, so changing the "Edit"/"Save" strings
            // breaks the toggle.
            _EditingIssuer = lnkEditSaveIssuer.Text.Equals("Edit");
            SetIssuerEditsEnable(_EditingIssuer);
            lnkEditSaveIssuer.Text = _EditingIssuer ? "Save" : "Edit";

            tbIssuerName.TabStop = _EditingIssuer;
            tbIssuerID.TabStop = _EditingIssuer;
            // Flat style and no tab stop make the radios read as display-only outside edit mode.
            rbTaxpayer.FlatStyle = _EditingIssuer ? FlatStyle.Standard : FlatStyle.Flat;
            rbSpouse.FlatStyle = _EditingIssuer ? FlatStyle.Standard : FlatStyle.Flat;
            rbTaxpayer.TabStop = _EditingIssuer;
            rbSpouse.TabStop = _EditingIssuer;

            // The prior-year combo is disabled while editing and enabled again when editing ends.
            SetPriorYearFormAssignmentEnabled(!_EditingIssuer);

            if (_EditingIssuer)
            {
                // Entering edit mode marks the document modified even if nothing is changed
                // afterwards.
                _Presenter.ActiveDocument.Modified = true;
                tbIssuerName.Focus();
                tbIssuerName.Select();
            }
            else
            {
                if (operationOk)
                {
                    // Defaults to Taxpayer, so a save with neither radio checked, including when
                    // Spouse is hidden, assigns Taxpayer.
                    Intuit.Applications.TIP.Interfaces.PayerAssignment payerAssignment =
                        Intuit.Applications.TIP.Interfaces.PayerAssignment.Taxpayer;

                    if (rbTaxpayer.Checked) { payerAssignment = Intuit.Applications.TIP.Interfaces.PayerAssignment.Taxpayer; }
                    else if (rbSpouse.Checked) { payerAssignment = Intuit.Applications.TIP.Interfaces.PayerAssignment.Spouse; }

                    _Presenter.AssignIssuerPayer(tbIssuerID.Text, tbIssuerName.Text, payerAssignment);

                    // Puts the caret at position 0 so a long name scrolls back to its start.
                    tbIssuerName.Select(0, 0);
                    tbIssuerName.ScrollToCaret();
                }
            }

            return operationOk;
        }

        /// <summary>
        /// Draws on the parent's Graphics using the control's Location, so graphics must belong to
        /// the control's direct parent. When off, it redraws in the background color, erasing any
        /// earlier orange outline. Example: a control at (81,27) of size 249x16 gets a rectangle at
        /// (79,25) of size 253x20.
        /// </summary>
        private void DrawDiagnosticFlag(Graphics graphics, Color clearColor, Control control, bool diagnosticOn)
        {
            if (control.Visible == false)
            {
                return;
            }

            Pen outputPen;
            if (diagnosticOn)
            {
                outputPen = new Pen(Color.Orange, DIAGNOSTIC_PEN_WIDTH);
            }
            else
            {
                outputPen = new Pen(clearColor, DIAGNOSTIC_PEN_WIDTH);
            }

            Point location = control.Location;
            Size size = control.ClientSize;
            Rectangle rect = new Rectangle(location, size);
            rect.Inflate(DIAGNOSTIC_PEN_WIDTH, DIAGNOSTIC_PEN_WIDTH);

            graphics.DrawRectangle(outputPen, rect);
            outputPen.Dispose();
        }

        /// <summary>
        /// Draws the cell border in the row's back color. For reviewed rows, it then draws
        /// imageList image 0, the checkmark, centred along each axis where it is smaller than the
        /// cell and stretched to the cell otherwise. Example: a 16x16 image in a 66x20 cell at
        /// (222,0) lands at (247,2) as 16x16.
        /// </summary>
        private void DrawReviewedDocument(RowCellCustomDrawEventArgs e)
        {
            Intuit.Applications.TIP.Interfaces.ISourceDocument reviewedDocument =
                (Intuit.Applications.TIP.Interfaces.ISourceDocument)GridViewSourceDocumentList.GetRow(e.RowHandle);

            Pen pen = new System.Drawing.Pen(e.Appearance.BackColor);
            e.Graphics.DrawRectangle(pen, e.Bounds);
            pen.Dispose();

            if (reviewedDocument.ReviewedDocument)
            {
                Image image = imageList.Images[0];

                int x, y, width, height;

                x = e.Bounds.X;
                width = e.Bounds.Width;
                if (image.Width < e.Bounds.Width)
                {
                    x = e.Bounds.X + ((e.Bounds.Width - image.Width) / 2);
                    width = image.Width;
                }

                y = e.Bounds.Y;
                height = e.Bounds.Height;
                if (image.Height < e.Bounds.Height)
                {
                    y = e.Bounds.Y + ((e.Bounds.Height - image.Height) / 2);
                    height = image.Height;
                }
                Rectangle destination = new Rectangle(x, y, width, height);

                e.Graphics.DrawImage(image, destination);
            }
        }

        #region UI Event Handlers
        /// <summary>
        /// Import, Save, Decline and Close Without Saving only record the choice; the work and any
        /// cancellation happen in MainUI_FormClosing.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            _Presenter.PreviewResult = ImportPreviewResult.Import;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Presenter.PreviewResult = ImportPreviewResult.Save;
            Close();
        }

        private void lnkLabelDeclineImportJob_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _Presenter.PreviewResult = ImportPreviewResult.Decline;
            Close();
        }

        private void lnkLabelCloseWithoutSaving_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _Presenter.PreviewResult = ImportPreviewResult.CloseWithoutSaving; Close();
        }

        private void lnkMoreHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _Presenter.Help(HelpLink.MoreHelp);
        }

        private void lnkHelpDuplicateForms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _Presenter.Help(HelpLink.HowDoIAvoidDuplicateForms);
        }

        private void lnkGiveFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _Presenter.Help(HelpLink.GiveFeedback);
        }

        private void lnkViewFormInPDF_Click(object sender, EventArgs e)
        {
            _Presenter.OpenPDfFile();
        }

        private void pictureBoxPDFViewForm_Click(object sender, EventArgs e)
        {
            _Presenter.OpenPDfFile();
        }

        /// <summary>
        /// Commits any pending grid cell edit before the presenter saves. Any failed step cancels
        /// the close and resets PreviewResult to CloseWithoutSaving, so a later close through the
        /// title bar is treated as a plain close. User settings are saved only when the window
        /// actually closes, and an unknown result throws.
        /// </summary>
        private void MainUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            GridViewSourceDocumentList.PostEditor();

            switch (_Presenter.PreviewResult)
            {
                case ImportPreviewResult.CloseWithoutSaving:
                    e.Cancel = !_Presenter.CloseSession();

                    // When closing is refused while editing, edit mode is left. Because no prompt
                    // is requested, this also pushes the typed issuer values to the presenter.
                    if (e.Cancel && _EditingIssuer)
                    {
                        EditSaveIssuer(false);
                    }
                    
                    break;

                case ImportPreviewResult.Decline:
                    e.Cancel = !_Presenter.DeleteSession();
                    break;

                case ImportPreviewResult.Import:
                    // Import asks whether to save pending issuer edits and cancels if the user
                    // declines; Save below commits them without asking.
                    if (_EditingIssuer && !EditSaveIssuer(true))
                    {
                        e.Cancel = true;
                    }
                    if (!e.Cancel) { e.Cancel = !_Presenter.SaveForImport(); }
                    break;

                case ImportPreviewResult.Save:
                    if (_EditingIssuer && !EditSaveIssuer(false))
                    {
                        e.Cancel = true;
                    }
                    if (!e.Cancel) { e.Cancel = !_Presenter.SaveSession(); }
                    break;

                default:
                    throw new ArgumentException(string.Format("Unhandled value {0} for enumeration type {1}",
                        _Presenter.PreviewResult.ToString(),
                        typeof(ImportPreviewResult).FullName));
            };

            if (e.Cancel)
            {
                _Presenter.PreviewResult = ImportPreviewResult.CloseWithoutSaving;
            }
            else
            {
                Intuit.Applications.TIPUI.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Upgrade carries user settings over from a previous install before the grid is bound.
        /// Binding then puts focus on the first row.
        /// </summary>
        private void MainUI_Load(object sender, EventArgs e)
        {
            Intuit.Applications.TIPUI.Properties.Settings.Default.Upgrade();

            LoadSourceDocumentList();
            BringToFront();
        }

        /// <summary>
        /// The first-use dialog runs once the window is visible rather than during Load.
        /// </summary>
        private void MainUI_Shown(object sender, EventArgs e)
        {
            Intuit.Applications.TIPUI.Dialogs.FirstUseDialog.Execute();
        }

        private void LoadSourceDocumentList()
        {
            GridCtrlSourceDocumentList.DataSource = _Presenter.GetSourceDocuments();
            GridViewSourceDocumentList.MoveFirst();
        }

        /// <summary>
        /// A pending issuer edit is resolved, with a prompt, before the active document changes.
        /// The counter is 1-based: handle 2 of 6 rows shows "3 of 6".
        /// </summary>
        private void GridViewSourceDocumentList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_EditingIssuer)
            {
                EditSaveIssuer(true);
            }

            Intuit.Applications.TIP.Interfaces.ISourceDocument document =
                (Intuit.Applications.TIP.Interfaces.ISourceDocument)GridViewSourceDocumentList.GetRow(e.FocusedRowHandle);
            _Presenter.ActiveDocument = document;

            lblFormNumber.Text = (e.FocusedRowHandle + 1).ToString() + " of " +
                GridViewSourceDocumentList.RowCount.ToString();
        }

        private void lnkEditSaveIssuer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EditSaveIssuer(false);
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user picks, not for the SelectedItem assignment
        /// in AtiveDocumentChanged. The cast yields null for items that are not IssuerPayer.
        /// </summary>
        private void cbPriorYearFormMatch_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Intuit.Applications.TIP.Interfaces.IIssuerPayer issuerPayer = cbPriorYearFormMatch.SelectedItem as
                    Intuit.Applications.TIP.Inputs.IssuerPayer;
            _Presenter.AssignIssuerPayer(issuerPayer);
        }

        /// <summary>
        /// Refreshes the current document's display before moving, and the move then triggers
        /// FocusedRowChanged.
        /// </summary>
        private void btnPrevForm_Click(object sender, EventArgs e)
        {
            RefreshData();
            GridViewSourceDocumentList.MovePrev();
        }

        private void btnFormNext_Click(object sender, EventArgs e)
        {
            RefreshData();
            GridViewSourceDocumentList.MoveNext();
        }

        /// <summary>
        /// Click fires after the checkbox has toggled, so Checked is already the new value.
        /// </summary>
        private void chkBoxFormReviewed_Click(object sender, EventArgs e)
        {
            _Presenter.ActiveDocument.ReviewedDocument = chkBoxFormReviewed.Checked;
            RefreshData();
        }

        /// <summary>
        /// Posts the in-cell edit to the bound document before the refresh, so the grid and
        /// checkbox read the new value.
        /// </summary>
        private void repositoryItemReviewed_EditValueChanged(object sender, EventArgs e)
        {
            GridViewSourceDocumentList.PostEditor();
            RefreshData();
        }

        /// <summary>
        /// Centres the Prev, counter and Next group. Example: footer 718, label 40, buttons 33
        /// gives a group of 130, left 294, counter 339, "Form" label 342 and Next 392.
        /// </summary>
        private void pnlEditorFooter_Resize(object sender, EventArgs e)
        {
            int requiredWidth = lblFormNumber.Width + (btnNextForm.Width + btnPrevForm.Width) + 24;
            int left = (pnlEditorFooter.Width - requiredWidth) / 2;

            btnPrevForm.Left = left;
            lblFormNumber.Left = btnPrevForm.Left + btnPrevForm.Width + 12;
            lblFormNavigation.Left = lblFormNumber.Left  + ( (lblFormNumber.Width - lblFormNavigation.Width) /2 );
            btnNextForm.Left = btnPrevForm.Left + btnNextForm.Width + 25 + lblFormNumber.Width;
        }

        /// <summary>
        /// Outlines the empty issuer name or ID, or the unset payer radios, only when the selected
        /// match is not a prior-year issuer. Otherwise it erases the outlines in the header's back
        /// color.
        /// </summary>
        private void pnlEditorHeader_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            Intuit.Applications.TIP.Interfaces.IIssuerPayer issuerPayer = cbPriorYearFormMatch.SelectedItem as
                   Intuit.Applications.TIP.Inputs.IssuerPayer;
            bool priorYearIssuer = _Presenter.IsPriorYearIssuer(issuerPayer);

            Color pnlEditorHeaderBackColor = pnlEditorHeader.BackColor;

            DrawDiagnosticFlag(graphics, pnlEditorHeaderBackColor,
                tbIssuerName,
                !priorYearIssuer && string.IsNullOrEmpty(tbIssuerName.Text));
            DrawDiagnosticFlag(graphics, pnlEditorHeaderBackColor,
                tbIssuerID,
                !priorYearIssuer && string.IsNullOrEmpty(tbIssuerID.Text));
            DrawDiagnosticFlag(graphics, pnlEditorHeaderBackColor,
                pnlAppliesTo,
                !priorYearIssuer && !rbTaxpayer.Checked && !rbSpouse.Checked);
        }

        /// <summary>
        /// Outlines the match combo whenever its selection is not a prior-year issuer.
        /// </summary>
        private void pnlPriorYearFormMatch_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            Intuit.Applications.TIP.Interfaces.IIssuerPayer issuerPayer = cbPriorYearFormMatch.SelectedItem as
                   Intuit.Applications.TIP.Inputs.IssuerPayer;
            bool priorYearIssuer = _Presenter.IsPriorYearIssuer(issuerPayer);

            Color pnlPriorYearFormMatchBackColor = pnlPriorYearFormMatch.BackColor;

            DrawDiagnosticFlag(graphics, pnlPriorYearFormMatchBackColor,
                cbPriorYearFormMatch, !priorYearIssuer);
        }
        #endregion

        #region GridViewSourceDocumentList Drawing
        /// <summary>
        /// Only the Reviewed column is custom drawn; Handled stops the grid from also drawing its
        /// default content there.
        /// </summary>
        private void GridViewSourceDocumentList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == GridColumnReviewedDocument)
            {
                DrawReviewedDocument(e);
                e.Handled = true;
            }
        }

        #endregion
    }
}
