/*
 * Sits between the review window and TIPEngine. It loads the session, keeps the active document
 * and its prior-year issuer choices, passes issuer and payer assignments and review changes on to
 * the engine, and runs the endings (import, save, decline, close) behind their confirm dialogs.
 * It also opens the help pages, the PDF and the 1099-B spreadsheet in outside programs, and says
 * so in a message when none can be started. The view is told to redraw through ITIPUIView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using Intuit.Applications.TIP;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Utilities;
using Intuit.Applications.TIPUI.Dialogs;

namespace Intuit.Applications.TIPUI
{
    internal sealed class Presenter
    {
        /// <summary>
        /// The "None" entry of the prior-year match list: it carries the document's own issuer,
        /// so choosing it goes back to the issuer read from the scan.
        /// </summary>
        private sealed class UnlinkedIssuer : IssuerPayer
        {
            public override string ToString()
            {
                return UIConst.ISSUER_LINK_TO_PRIOR;
            }
        }

        private readonly TIPEngine _Engine;
        private readonly UnlinkedIssuer _NoIssuer = new UnlinkedIssuer();
        private ISourceDocument _ActiveDocument;
        private List<IIssuerPayer> _Issuers = new List<IIssuerPayer>();
        private FileSystemWatcher _ExcelWatcher;

        public Presenter(TIPEngine engine)
        {
            _Engine = engine;
        }

        public ITIPUIView View { get; set; }

        /// <summary>
        /// Starts as CloseWithoutSaving, so closing through the title bar is a plain close.
        /// </summary>
        public ImportPreviewResult PreviewResult { get; set; }

        public bool LoadSession()
        {
            return _Engine.Initialize();
        }

        public IList<ISourceDocument> GetSourceDocuments()
        {
            return _Engine.GetSourceDocuments();
        }

        /// <summary>
        /// Setting it rebuilds the issuer choices before the view swaps its editor, and the
        /// assignment is refreshed last, because it refreshes that new editor.
        /// </summary>
        public ISourceDocument ActiveDocument
        {
            get { return _ActiveDocument; }
            set
            {
                _ActiveDocument = value;
                _Issuers = new List<IIssuerPayer> { _NoIssuer };
                _Issuers.AddRange(_Engine.GetIssuersByDocumentId(value.DocumentID));
                View.AtiveDocumentChanged();
                View.RefreshAssignment();
            }
        }

        /// <summary>
        /// "None" first, then last year's issuers of the active document's form.
        /// </summary>
        public IList<IIssuerPayer> Issuers
        {
            get { return _Issuers; }
        }

        /// <summary>
        /// The entry of Issuers that holds the document's current issuer, or "None" carrying that
        /// issuer when it is none of last year's.
        /// </summary>
        public IIssuerPayer ActiveIssuer
        {
            get
            {
                IIssuerPayer current = _ActiveDocument.IssuerPayer;
                IIssuerPayer match = _Issuers.FirstOrDefault(issuer => issuer != _NoIssuer &&
                    Compare.IsMatch(issuer.IssuerId, current.IssuerId) &&
                    Compare.IsMatch(issuer.IssuerName, current.IssuerName) &&
                    Compare.IsMatch(issuer.EntityId, current.EntityId));
                if (match != null)
                {
                    return match;
                }

                _NoIssuer.DocumentId = _ActiveDocument.DocumentID;
                _NoIssuer.IssuerId = current.IssuerId;
                _NoIssuer.IssuerName = current.IssuerName;
                _NoIssuer.EntityId = current.EntityId;
                return _NoIssuer;
            }
        }

        /// <summary>
        /// Taxpayer or Spouse by the active issuer's entity id; None when it is neither SSN.
        /// </summary>
        public PayerAssignment ActivePayer
        {
            get
            {
                string entityId = ActiveIssuer.EntityId;
                if (string.IsNullOrEmpty(entityId))
                {
                    return PayerAssignment.None;
                }
                if (ShowSpouseAssignment && Compare.IsMatch(entityId, TaxInputs.Instance.SpouseSSN))
                {
                    return PayerAssignment.Spouse;
                }
                return Compare.IsMatch(entityId, TaxInputs.Instance.TaxPayerSSN) ? PayerAssignment.Taxpayer : PayerAssignment.None;
            }
        }

        /// <summary>
        /// The prior-year match state of the active document: Match when the engine linked it to
        /// one of last year's issuers, New when last year had no such form, Undetermined when its
        /// payer is unknown, otherwise Conflicted.
        /// </summary>
        public PriorYearMatch ActiveMatch
        {
            get
            {
                if (_ActiveDocument.PriorYearLinkBy == PriorYearLinkBy.System && IsPriorYearIssuer(ActiveIssuer))
                {
                    return PriorYearMatch.Match;
                }
                if (_Issuers.Count == 1)
                {
                    return PriorYearMatch.New;
                }
                return ActivePayer == PayerAssignment.None ? PriorYearMatch.Undetermined : PriorYearMatch.Conflicted;
            }
        }

        public bool IsPriorYearIssuer(IIssuerPayer issuer)
        {
            return issuer != null && issuer != _NoIssuer && _Issuers.Contains(issuer);
        }

        public bool ShowSpouseAssignment
        {
            get { return !string.IsNullOrEmpty(TaxInputs.Instance.SpouseSSN); }
        }

        /// <summary>
        /// A pick from the match list; "None" goes back to the issuer read from the scan.
        /// </summary>
        public void AssignIssuerPayer(IIssuerPayer issuer)
        {
            if (issuer == null)
            {
                return;
            }

            _Engine.AssignIssuerPayer(_ActiveDocument, issuer == _NoIssuer ? _ActiveDocument.OrgIssuerPayer : issuer);
            View.RefreshAssignment();
        }

        /// <summary>
        /// An issuer typed by the user; the payer becomes the entity id of that person.
        /// </summary>
        public void AssignIssuerPayer(string issuerId, string issuerName, PayerAssignment payer)
        {
            var issuer = new IssuerPayer();
            issuer.DocumentId = _ActiveDocument.DocumentID;
            issuer.IssuerId = issuerId;
            issuer.IssuerName = issuerName;
            issuer.PayerAssignment = payer;
            issuer.EntityId = (payer == PayerAssignment.Spouse) ? TaxInputs.Instance.SpouseSSN : TaxInputs.Instance.TaxPayerSSN;

            _Engine.AssignIssuerPayer(_ActiveDocument, issuer);
            View.RefreshAssignment();
        }

        public void OnHelpClick(HelpEventArgs args)
        {
            Help(args.Link);
        }

        public void Help(HelpLink link)
        {
            string format;
            switch (link)
            {
                case HelpLink.MoreHelp: format = UIConst.MORE_HELP_URL; break;
                case HelpLink.HowDoIAvoidDuplicateForms: format = UIConst.HOW_DO_I_AVOID_DUP_FORMS_URL; break;
                case HelpLink.LearnMore1099B: format = UIConst.LEARN_MORE_1099B; break;
                case HelpLink.GiveFeedback: format = UIConst.GIVE_FEEDBACK_URL; break;
                default:
                    throw new ArgumentException(string.Format("Unhandled value {0} for enumeration type {1}", link, typeof(HelpLink).FullName));
            }

            string url = string.Format(format, ProductName);
            Start(url, null, "web browser", url);
        }

        /// <summary>
        /// Opens the session's PDF at the active document's page in the PDF reader named in the
        /// registry, or in the reader's own program name when the registry names none.
        /// </summary>
        public void OpenPDfFile()
        {
            string reader = UIConst.ADOBE_APP_NAME;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UIConst.ADOBE_READER_REG_KEY))
            {
                string command = (key == null) ? null : key.GetValue(string.Empty) as string;
                if (!string.IsNullOrEmpty(command))
                {
                    command = command.Trim();
                    reader = command.StartsWith("\"") ? command.Substring(1, command.IndexOf('"', 1) - 1) : command.Split(' ')[0];
                }
            }

            string pdf = _Engine.GetPDFFileName();
            Start(reader, string.Format("/A \"page={0}\" \"{1}\"", _ActiveDocument.OutputImagePage, pdf), "PDF reader", pdf);
        }

        public bool CloseSession()
        {
            return !_Engine.AnyModifications() || ConfirmCloseWithoutSaveingDialog.Execute(OnHelpClick);
        }

        public bool DeleteSession()
        {
            if (!ConfirmDeclineImportDialog.Execute(OnHelpClick))
            {
                return false;
            }

            return Try(() => { _Engine.DeleteSession(); return true; }, "deleted");
        }

        /// <summary>
        /// Asks about forms not reviewed, then about the import itself (each question is skipped
        /// by its setting), then saves the session and writes the reviewed data into the payload.
        /// </summary>
        public bool SaveForImport()
        {
            if (!_Engine.AllBeenReviewed() && !ConfirmImportNotReviewedDialog.Execute(OnHelpClick))
            {
                return false;
            }

            if (!ConfirmImportDialog.Execute(OnHelpClick))
            {
                return false;
            }

            return Try(() => _Engine.SaveSession() && _Engine.SavePayload(), "imported");
        }

        public bool SaveSession()
        {
            return Try(() => _Engine.SaveSession(), "saved");
        }

        public string CurrentYear
        {
            get { return Configuration.Instance.CurrentYear; }
        }

        public string PriorYear
        {
            get { return Configuration.Instance.PriorYear; }
        }

        public bool ShowPriorYearAmounts
        {
            get { return Configuration.Instance.ShowPriorYearAmounts; }
        }

        public void FieldReviewChanged()
        {
            View.RefreshData();
        }

        /// <summary>
        /// Opens the session's 1099-B workbook in the program the system opens it with, and
        /// refreshes the editor whenever the workbook is written.
        /// </summary>
        public void OpenExcelFile()
        {
            string workbook = _Engine.GetXLSFileName();
            if (!Start(workbook, null, "spreadsheet program", workbook) || _ExcelWatcher != null)
            {
                return;
            }

            _ExcelWatcher = new FileSystemWatcher(Path.GetDirectoryName(workbook), Path.GetFileName(workbook));
            _ExcelWatcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName;
            _ExcelWatcher.SynchronizingObject = View as ISynchronizeInvoke;
            _ExcelWatcher.Changed += (sender, e) => View.RefreshEditor();
            _ExcelWatcher.Created += (sender, e) => View.RefreshEditor();
            _ExcelWatcher.EnableRaisingEvents = true;
        }

        public string ProductName
        {
            get { return Configuration.Instance.Product.ToString(); }
        }

        public void RevertExcelFile()
        {
            if (ConfirmReverExcelDialog.Execute(OnHelpClick))
            {
                Try(() => { _Engine.RevertExcelFile(); return true; }, "reverted");
            }
        }

        public DateTime ExcelModifiedDate
        {
            get { return _Engine.GetExcelModifiedDate(); }
        }

        /// <summary>
        /// Runs an engine step; a failure is shown to the user and reported as false.
        /// </summary>
        private bool Try(Func<bool> step, string action)
        {
            try
            {
                if (step())
                {
                    return true;
                }
                ShowMessage(string.Format("The review could not be {0}.", action));
            }
            catch (Exception ex)
            {
                ShowMessage(string.Format("The review could not be {0}: {1}", action, ex.Message));
            }
            return false;
        }

        private bool Start(string program, string arguments, string kind, string target)
        {
            try
            {
                var startInfo = new ProcessStartInfo(program, arguments ?? string.Empty);
                startInfo.UseShellExecute = true;
                Process.Start(startInfo);
                return true;
            }
            catch (Exception ex)
            {
                ShowMessage(string.Format("No {0} could be started to open {1}: {2}", kind, target, ex.Message));
                return false;
            }
        }

        private void ShowMessage(string text)
        {
            MessageBox.Show(View as IWin32Window, text, UIConst.PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
