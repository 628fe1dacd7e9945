/*
 * Lets the user pick one scanned source file for a client, either with a local open-file dialog or
 * through the DMS lookup, and checks it before the dialog closes with OK. Both pickers store the
 * choice in ClientDocument and enable Submit, which starts disabled, so every check can assume a
 * selection exists. Submit starts from a result of OK, which closes the modal form. The checks set
 * it back to None to keep the form open when a file fails or the user declines a warning. PDFs get a structural check and then a per-image quality check; TIFFs get one combined
 * check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Intuit.Applications.PTI.Engine;
using Intuit.Applications.PTI.Engine.DMS;
using static Intuit.Applications.PTI.Engine.Constants;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Interfaces;
using System.Diagnostics;
using System.IO;

namespace Intuit.Applications.PTI.View
{
    public class ScannedSourceBrowse : System.Windows.Forms.Form
    {
        /// <summary>
        /// Help pages opened by the three link handlers, one page per product for each link.
        /// </summary>
        private const string SCANNED_SOURCE_BROWSE_FILE_HELP_LINK_PROSERIES = "http://help.example/taximport/proseries/SubmitFileLearn";
        private const string SCANNED_SOURCE_BROWSE_FILE_HELP_LINK_LACERTE = "http://help.example/taximport/lacerte/SubmitFileLearn";
        private const string HELP_WITH_SCANNED_DOCUMENTS_LACERTE = "http://help.example/taximport/lacerte/SubmitFileDocuments";
        private const string HELP_WITH_SCANNED_DOCUMENTS_PROSERIES = "http://help.example/taximport/proseries/SubmitFileDocuments";
        private const string HELP_WITH_DMS_LACERTE = "http://help.example/taximport/lacerte/SubmitFileDMS";
        private const string HELP_WITH_DMS_PROSERIES = "http://help.example/taximport/proseries/SubmitFileDMS";
        private IConfiguration m_Configuration;
        protected Client m_Client;
        /// <summary>
        /// Validated in the constructor and otherwise only passed to the DMS lookup.
        /// </summary>
        protected string m_DocumentPath;
        /// <summary>
        /// Current selection; null until a picker succeeds. Submit is enabled only after it is set,
        /// and every validation method reads it without a null check.
        /// </summary>
        private DMSClientDocument m_ClientDocument;
        /// <summary>
        /// The result the checks decide; Submit hands it to the form only when they are done,
        /// because a modal form may close as soon as its DialogResult is set to OK (Mono's does),
        /// before a check could set it back to None.
        /// </summary>
        private new System.Windows.Forms.DialogResult DialogResult;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox fileNameTextBox;
        protected System.Windows.Forms.Button browseButton;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.LinkLabel linkLearnMoreAboutTaxImport;
        protected System.Windows.Forms.Button submitButton;
        protected System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button browseFromDMSButton;
        private System.Windows.Forms.TextBox dmsFileNameTextBox;
        protected System.Windows.Forms.LinkLabel linkHelpWithScannedDocuments;
        protected System.Windows.Forms.LinkLabel linkLabelDMSMarketing;
        private System.Windows.Forms.Label labelDMSMarketing1;
        private System.Windows.Forms.Label labelDMSMarketing2;

        public ScannedSourceBrowse(IConfiguration configuration, Client client, string documentPath, bool hasDMSClient)
        {
            // Must run first so the control fields exist before the assignments below touch them.
            InitializeComponent();
            Utilities.NullCheck(configuration, "configuration");
            Utilities.NullCheck(client, "Client is null!");
            Utilities.ValidateFilePath(documentPath);
            m_Client = client;
            m_DocumentPath = documentPath;
            m_Configuration = configuration;
            // The DMS picker is usable only when the caller reports a DMS client.
            dmsFileNameTextBox.Enabled = browseFromDMSButton.Enabled = hasDMSClient;
            // The marketing text depends only on whether the DMS engine is installed, not on
            // hasDMSClient, so both can show at once.
            labelDMSMarketing1.Visible = labelDMSMarketing2.Visible = linkLabelDMSMarketing.Visible = !DMSEngine.IsInstalled;
        }

        #region Properties
        public DMSClientDocument ClientDocument
        {
            get { return m_ClientDocument; }
            set
            {
                // Deletes the previously held file from disk only when it was DMS-selected, has a
                // non-empty name and differs from the new one. The comparison ignores case:
                // "C:\Scan\A.pdf" replaced by "c:\scan\a.PDF" deletes nothing. The new value's
                // name is read only when the old document passes the earlier conditions.
                if (m_ClientDocument != null &&
                    m_ClientDocument.IsDMSFileSelected &&
                    m_ClientDocument.FullFileName != null &&
                    m_ClientDocument.FullFileName.Length > 0 &&
                    m_ClientDocument.FullFileName.ToLower() != value.FullFileName.ToLower())
                    System.IO.File.Delete(m_ClientDocument.FullFileName);
                m_ClientDocument = value;
            }
        }
        #endregion

        #region Validation Methods
        /// <summary>
        /// Submit button listener.
        /// </summary>
        private void submitButton_Click(object sender, System.EventArgs e)
        {
            // The result starts as OK, so the form closes afterwards unless a check resets it to
            // None.
            DialogResult = DialogResult.OK;
            ValidateSubmittingFile();
            base.DialogResult = DialogResult;
        }

        /// <summary>
        /// Validates the file we're about to submit.
        /// </summary>
        private void ValidateSubmittingFile()
        {
            // The extension is lowered before comparing, so ".PDF" and ".pdf" both take this
            // branch.
            if (Path.GetExtension(m_ClientDocument.FullFileName).ToLower() == ".pdf")
            {
                ValidatePdfIsScannable();
                // The image check runs only if the structural check accepted the file; a None
                // result skips it.
                if (DialogResult == DialogResult.OK)
                    ValidatePdfImageQuality();
            }
            else if (Path.GetExtension(m_ClientDocument.FullFileName).ToLower() == ".tif" || Path.GetExtension(m_ClientDocument.FullFileName).ToLower() == ".tiff")
            {
                ValidateTiff();
            }
            else
            {
                // Throws instead of showing a message, so an unexpected extension reaches the
                // caller as an exception.
                throw new ArgumentException("Unsupported file extension: " + m_ClientDocument.FullFileName);
            }

        }

        private void ValidateTiff()
        {
            TiffUtilities.TiffQuality tiffQuality = TiffUtilities.ValidateTiffFile(m_ClientDocument.FullFileName);
            // Exact equality, so any flag bit being set sends the result down the branches below.
            if (tiffQuality == TiffUtilities.TiffQuality.Acceptable)
            {
                DialogResult = DialogResult.OK;
            }
            else if ((tiffQuality & TiffUtilities.TiffQuality.BadFormat) > 0)
            {
                MessageBox.Show("Tax Import detected this image is not saved in TIFF format or may be corrupt. Please save this image in TIFF format or select another TIFF image.", "Incorrect Document Settings Detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }
            else if (((tiffQuality & TiffUtilities.TiffQuality.BadResolution) > 0) && ((tiffQuality & TiffUtilities.TiffQuality.BadColorSpace) > 0))
            {
                // OK submits despite the warning; any other answer keeps the dialog open for
                // another pick.
                if (System.Windows.Forms.DialogResult.OK == ValidationMessageBox.Show("Tax Import detected this image may not have been saved at 300DPI and in Black & White. Submitting TIFF images with the correct settings ensures the highest accuracy possible when importing data back into your client's return. We recommend that you click \"Cancel\" and scan your image at 300DPI and in Black & White before submitting it.", "Incorrect Document Settings Detected"))
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.None;
            }
            else if ((tiffQuality & TiffUtilities.TiffQuality.BadResolution) > 0)
            {
                if (System.Windows.Forms.DialogResult.OK == ValidationMessageBox.Show("Tax Import detected this image may not have been saved at 300DPI. Submitting source documents at this resolution ensures the highest accuracy possible when importing data back into your client's return. We recommend that you click \"Cancel\" and scan this image at 300DPI before submitting it.", "Incorrect Document Resolution (DPI) Detected"))
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.None;

            }
            else if ((tiffQuality & TiffUtilities.TiffQuality.BadColorSpace) > 0)
            {
                if (System.Windows.Forms.DialogResult.OK == ValidationMessageBox.Show("Tax Import detected this image may not have been saved as Black & White. Submitting TIFF images in this color space ensures the highest accuracy possible when importing data back into your client's return. We recommend that you click \"Cancel\" and scan this image in Black & White before submitting it.", "Incorrect Document Color Space Detected"))
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.None;
            }
            else
            {
                // Reached only when the result carries none of the three handled bits.
                throw new ArgumentException("Tiff Quality: " + tiffQuality.ToString());
            }
        }

        /// <summary>
        /// Checks the images in the pdf to see if we like them.
        /// </summary>
        private void ValidatePdfImageQuality()
        {
            // One inner array per page, holding one quality value per image on that page.
            PdfUtilities.ScannedImageQuality[][] qualities = PdfUtilities.GetScannedImageQuality(m_ClientDocument.FullFileName);
            // Starts at None, so answers other than OK or Cancel fall through to the next flagged
            // image.
            DialogResult result = DialogResult.None;
            foreach (PdfUtilities.ScannedImageQuality[] pageQualities in qualities)
            {
                foreach (PdfUtilities.ScannedImageQuality pageQuality in pageQualities)
                {
                    // Example: page 1 holds [Acceptable] and page 2 holds [BadResolution]. The
                    // first flagged image, page 2's, gets one prompt, then the method returns and
                    // later images are never examined.
                    if (pageQuality != PdfUtilities.ScannedImageQuality.ValidImage)
                    {
                        /// Put up a dialog.
                        if (((pageQuality & PdfUtilities.ScannedImageQuality.Not300DPI) > 0) && ((pageQuality & PdfUtilities.ScannedImageQuality.NotBlackAndWhite) > 0))
                            result = ValidationMessageBox.Show("Tax Import detected this document may not have been saved at 300DPI and in Black & White. Submitting source documents with the correct settings ensures the highest accuracy possible when importing data back into your client's return. We recommend that you click \"Cancel\" and scan your file at 300DPI and in Black & White before submitting it.", "Incorrect Document Settings Detected");
                        else if ((pageQuality & PdfUtilities.ScannedImageQuality.Not300DPI) > 0)
                            result = ValidationMessageBox.Show("Tax Import detected this document may not have been saved at 300DPI. Submitting source documents at this resolution ensures the highest accuracy possible when importing data back into your client's return. We recommend that you click \"Cancel\" and scan your file at 300DPI before submitting it.", "Incorrect Document Resolution (DPI) Detected");
                        else if ((pageQuality & PdfUtilities.ScannedImageQuality.NotBlackAndWhite) > 0)
                            result = ValidationMessageBox.Show("Tax Import detected this document may not have been saved as Black & White. Submitting source documents in this color space ensures the highest accuracy possible when importing data back into your client's return. We recommend that you click \"Cancel\" and scan your file in Black & White before submitting it.", "Incorrect Document Color Space Detected");
                        else
                            throw new NotSupportedException(pageQuality.ToString());

                        // Either answer ends the scan after a single prompt. If every image is
                        // acceptable, nothing here changes DialogResult, which stays OK from the
                        // structural check.
                        if (result == DialogResult.Cancel)
                        {
                            DialogResult = DialogResult.None;
                            return;
                        }
                        else if (result == DialogResult.OK)
                        {
                            DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the PdfUtilities to determine if a PDF 
        /// is scanned. If it isn't we pop up a message 
        /// and decide what to do.
        /// </summary>
        private void ValidatePdfIsScannable()
        {
            // Each failing status shows an error with no override and sets None; only ValidPdf
            // sets OK, which the caller then tests before checking quality.
            PdfUtilities.ScannableStatus scannableStatus = PdfUtilities.IsPdfScannable(m_ClientDocument.FullFileName);
            switch (scannableStatus)
            {
                case PdfUtilities.ScannableStatus.PrintingNotAllowed:
                    MessageBox.Show("Tax Import has detected that printing is disabled for this file. Please enable printing and submit again, or select a different file to submit for this client.", "Printing Disabled for This File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    break;
                case PdfUtilities.ScannableStatus.UserPasswordProtected:
                    MessageBox.Show("Tax Import has detected the PDF file you are trying to submit is password protected. Please remove the password from this PDF and submit again, or select a different file to submit for this client.", "Password Protected PDF File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    break;
                case PdfUtilities.ScannableStatus.InvalidFormat:
                    MessageBox.Show("Tax Import has detected the PDF file you are trying to submit is corrupt. Please rescan your source documents and submit again, or select a different file to submit for this client.", "Corrupt PDF File Detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    break;
                case PdfUtilities.ScannableStatus.ValidPdf:
                    DialogResult = DialogResult.OK;
                    break;
                default:
                    // A status added later without a case here surfaces as an exception.
                    throw new NotSupportedException(scannableStatus.ToString());
            }

        }

        #endregion

        #region Browse local files methods

        /// <summary>
        /// Creates a fully configured open file dialog.
        /// </summary>
        /// <returns>The browser.</returns>
        private static System.Windows.Forms.OpenFileDialog CreateOpenFileDialog()
        {
            // Each dialog gets its own fresh settings.
            System.Windows.Forms.OpenFileDialog fileBrowser = new System.Windows.Forms.OpenFileDialog();
            fileBrowser.DefaultExt = "pdf";
            // Filter entries come in description|pattern pairs; the first pair, covering all three
            // extensions, is selected by default.
            fileBrowser.Filter = "Supported Files (*.pdf, *.tif, *.tiff)|*.pdf;*.tif;*.tiff|TIF Files (*.tif)|*.tif|PDF Files (*.pdf)|*.pdf";
            fileBrowser.Title = "Select document...";
            fileBrowser.Multiselect = false;
            // Together with CheckPathExists, the dialog itself refuses names that do not exist on
            // disk.
            fileBrowser.CheckFileExists = true;
            fileBrowser.CheckPathExists = true;
            return fileBrowser;
        }

        /// <summary>
        /// Validates the picked file. Only PDF's and TIFs.
        /// </summary>
        private bool ValidateExtension(string fileName)
        {
            // Upper-casing makes the test case-insensitive: "Scan.Tiff" yields ".TIFF" and passes,
            // while "scan.jpg" fails.
            string fileExtension = System.IO.Path.GetExtension(fileName).ToUpper();
            return fileExtension.Equals(".PDF") || fileExtension.Equals(".TIF") || fileExtension.Equals(".TIFF");
        }

        /// <summary>
        /// Browse button listener. Opens a file browser.
        /// On a successful pick it displays the file and 
        /// selects it as the client document.
        /// </summary>
        protected virtual void browseButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileBrowser = CreateOpenFileDialog();
            System.Windows.Forms.DialogResult picked = fileBrowser.ShowDialog(this);
            // Disposed here, on the window's thread: left to the finalizer, the dialog's window
            // detaches from this form after the form is gone, which fails under Mono.
            fileBrowser.Dispose();
            if (picked == DialogResult.OK)
            {
                // Repeats the filter's rule because a typed name can bypass the selected filter; a
                // rejected file leaves the previous selection in place.
                if (!ValidateExtension(fileBrowser.FileName))
                {
                    MessageBox.Show("Please select a valid PDF or TIF file.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                fileNameTextBox.Text = fileBrowser.FileName;
                // Going through the property lets its setter remove a previously selected DMS file
                // when this local file replaces it.
                this.ClientDocument = new DMSClientDocument(m_Client, fileBrowser.FileName, false);
                submitButton.Enabled = true;

                // Force focus to the end of the string, and scroll
                // all the way to the right.  Otherwise, the end of the
                // string will be displayed at a different position for each document,
                // which is confusing to the user.
                fileNameTextBox.SelectionStart = fileNameTextBox.Text.Length;
                fileNameTextBox.ScrollToCaret();
            }
            // Runs even when the dialog was cancelled. An earlier local pick then stays shown and
            // submittable, and the DMS box is cleared so only one source appears filled.
            if (fileNameTextBox.Text.Length > 0)
            {
                dmsFileNameTextBox.Text = "";
                submitButton.Enabled = true;
            }
        }
        #endregion

        #region Help links

        private void linkLearnMoreAboutTaxImport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // This product gets its own page; every other product value falls to the second page
            // instead of throwing.
            if (m_Configuration.Product == TaxProduct.Lacerte)
            {
                Process.Start(SCANNED_SOURCE_BROWSE_FILE_HELP_LINK_LACERTE);
            }
            else
            {
                Process.Start(SCANNED_SOURCE_BROWSE_FILE_HELP_LINK_PROSERIES);
            }

        }

        private void linkHelpWithScannedDocuments_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            switch (m_Configuration.Product)
            {
                case TaxProduct.Lacerte:
                    Process.Start(HELP_WITH_SCANNED_DOCUMENTS_LACERTE);
                    break;
                case TaxProduct.ProSeries:
                    Process.Start(HELP_WITH_SCANNED_DOCUMENTS_PROSERIES);
                    break;
                default:
                    // Unlike the first link, an unknown product throws here.
                    throw new Exception("Unexpected product");
            }
        }

        private void linkLabelDMSMarketing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            switch (m_Configuration.Product)
            {
                case TaxProduct.Lacerte:
                    Process.Start(HELP_WITH_DMS_LACERTE);
                    break;
                case TaxProduct.ProSeries:
                    Process.Start(HELP_WITH_DMS_PROSERIES);
                    break;
                default:
                    throw new Exception("Unexpected product");
            }
        }
        #endregion

        #region DMS Browser
        private void browseFromDMSButton_Click(object sender, System.EventArgs e)
        {
            // The `as` cast yields null when the client is not a DMSClient, and that null is
            // passed on to the lookup.
            DMSClientDocument clientDoc = DMSDocument.GetClientDocumentFromDMS(m_Client as DMSClient, m_DocumentPath);


            // A missing client gets an informational message. A missing or absent file, checked
            // next, changes nothing and shows no message.
            if (clientDoc.Client == null)
            {
                MessageBox.Show("Could not locate client in DMS. Please use the local file browse instead.", "Could not locate client in DMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (clientDoc.FullFileName != null && File.Exists(clientDoc.FullFileName))
            {
                // Only the file name is shown; the full path stays in ClientDocument for
                // validation.
                dmsFileNameTextBox.Text = System.IO.Path.GetFileName(clientDoc.FullFileName);
                // Clearing the local box keeps one source visibly selected at a time.
                fileNameTextBox.Text = "";
                this.ClientDocument = clientDoc;
                submitButton.Enabled = true;
            }
        }
        #endregion

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Because the form's CancelButton is this button, Escape also runs this handler before
            // the form closes with Cancel. Only a DMS-selected file is deleted; a locally picked
            // file is left alone.
            if (this.ClientDocument != null && this.ClientDocument.IsDMSFileSelected)
            {
                File.Delete(this.ClientDocument.FullFileName);
            }
        }

        /// <summary>
        /// Disposes designer-created components, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The form's AcceptButton and CancelButton let Enter and Escape act on
        /// Submit and Cancel. Cancel's DialogResult closes the modal form after its Click handler
        /// runs; Submit's handler sets the form's DialogResult after its checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLearnMoreAboutTaxImport = new System.Windows.Forms.LinkLabel();
            this.submitButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.browseFromDMSButton = new System.Windows.Forms.Button();
            this.dmsFileNameTextBox = new System.Windows.Forms.TextBox();
            this.linkHelpWithScannedDocuments = new System.Windows.Forms.LinkLabel();
            this.linkLabelDMSMarketing = new System.Windows.Forms.LinkLabel();
            this.labelDMSMarketing1 = new System.Windows.Forms.Label();
            this.labelDMSMarketing2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(376, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please locate the previously scanned source documents for this client that you\r\n want to submit.";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.fileNameTextBox.Location = new System.Drawing.Point(13, 50);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new System.Drawing.Size(353, 20);
            this.fileNameTextBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(372, 48);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "&Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 52);
            this.label2.TabIndex = 3;
            this.label2.Text = "Files must be scanned:\r\n- At 300 DPI\r\n- In black && white\r\n- Saved as a PDF file";
            // 
            // linkLearnMoreAboutTaxImport
            // 
            this.linkLearnMoreAboutTaxImport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLearnMoreAboutTaxImport.AutoSize = true;
            this.linkLearnMoreAboutTaxImport.Location = new System.Drawing.Point(16, 205);
            this.linkLearnMoreAboutTaxImport.Name = "linkLearnMoreAboutTaxImport";
            this.linkLearnMoreAboutTaxImport.Size = new System.Drawing.Size(152, 13);
            this.linkLearnMoreAboutTaxImport.TabIndex = 4;
            this.linkLearnMoreAboutTaxImport.TabStop = true;
            this.linkLearnMoreAboutTaxImport.Text = "Learn more about Tax Import...";
            this.linkLearnMoreAboutTaxImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLearnMoreAboutTaxImport_LinkClicked);
            // 
            // submitButton
            // 
            this.submitButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.submitButton.Enabled = false;
            this.submitButton.Location = new System.Drawing.Point(291, 217);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(75, 23);
            this.submitButton.TabIndex = 5;
            this.submitButton.Text = "Submit";
            this.submitButton.UseVisualStyleBackColor = true;
            this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(372, 217);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // browseFromDMSButton
            // 
            this.browseFromDMSButton.Location = new System.Drawing.Point(329, 77);
            this.browseFromDMSButton.Name = "browseFromDMSButton";
            this.browseFromDMSButton.Size = new System.Drawing.Size(118, 23);
            this.browseFromDMSButton.TabIndex = 8;
            this.browseFromDMSButton.Text = "Browse From &DMS...";
            this.browseFromDMSButton.UseVisualStyleBackColor = true;
            this.browseFromDMSButton.Click += new System.EventHandler(this.browseFromDMSButton_Click);
            // 
            // dmsFileNameTextBox
            // 
            this.dmsFileNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.dmsFileNameTextBox.Location = new System.Drawing.Point(13, 79);
            this.dmsFileNameTextBox.Name = "dmsFileNameTextBox";
            this.dmsFileNameTextBox.ReadOnly = true;
            this.dmsFileNameTextBox.Size = new System.Drawing.Size(310, 20);
            this.dmsFileNameTextBox.TabIndex = 7;
            // 
            // linkHelpWithScannedDocuments
            // 
            this.linkHelpWithScannedDocuments.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkHelpWithScannedDocuments.AutoSize = true;
            this.linkHelpWithScannedDocuments.Location = new System.Drawing.Point(16, 222);
            this.linkHelpWithScannedDocuments.Name = "linkHelpWithScannedDocuments";
            this.linkHelpWithScannedDocuments.Size = new System.Drawing.Size(159, 13);
            this.linkHelpWithScannedDocuments.TabIndex = 9;
            this.linkHelpWithScannedDocuments.TabStop = true;
            this.linkHelpWithScannedDocuments.Text = "Help with scanned documents...";
            this.linkHelpWithScannedDocuments.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpWithScannedDocuments_LinkClicked);
            // 
            // linkLabelDMSMarketing
            // 
            this.linkLabelDMSMarketing.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabelDMSMarketing.AutoSize = true;
            this.linkLabelDMSMarketing.Location = new System.Drawing.Point(210, 119);
            this.linkLabelDMSMarketing.Name = "linkLabelDMSMarketing";
            this.linkLabelDMSMarketing.Size = new System.Drawing.Size(69, 13);
            this.linkLabelDMSMarketing.TabIndex = 10;
            this.linkLabelDMSMarketing.TabStop = true;
            this.linkLabelDMSMarketing.Text = "Learn more...";
            this.linkLabelDMSMarketing.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDMSMarketing_LinkClicked);
            // 
            // labelDMSMarketing1
            // 
            this.labelDMSMarketing1.AutoSize = true;
            this.labelDMSMarketing1.Location = new System.Drawing.Point(10, 106);
            this.labelDMSMarketing1.Name = "labelDMSMarketing1";
            this.labelDMSMarketing1.Size = new System.Drawing.Size(431, 13);
            this.labelDMSMarketing1.TabIndex = 11;
            this.labelDMSMarketing1.Text = "Don't have Document Management System? DMS Integrates with Tax Import making your";
            // 
            // labelDMSMarketing2
            // 
            this.labelDMSMarketing2.AutoSize = true;
            this.labelDMSMarketing2.Location = new System.Drawing.Point(12, 119);
            this.labelDMSMarketing2.Name = "labelDMSMarketing2";
            this.labelDMSMarketing2.Size = new System.Drawing.Size(185, 13);
            this.labelDMSMarketing2.TabIndex = 12;
            this.labelDMSMarketing2.Text = "file management easy and automatic. ";
            // 
            // ScannedSourceBrowse
            // 
            this.AcceptButton = this.submitButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(462, 252);
            this.Controls.Add(this.labelDMSMarketing2);
            this.Controls.Add(this.labelDMSMarketing1);
            this.Controls.Add(this.linkLabelDMSMarketing);
            this.Controls.Add(this.linkHelpWithScannedDocuments);
            this.Controls.Add(this.browseFromDMSButton);
            this.Controls.Add(this.dmsFileNameTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.submitButton);
            this.Controls.Add(this.linkLearnMoreAboutTaxImport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannedSourceBrowse";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select a Scanned Source Document";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
