/*
 * Drives one work session over scanned tax source documents. Initialize checks the TaxInputs,
 * Configuration and Options singletons, then either loads the saved session or builds, links,
 * checks and saves a new one from the payload file. The session lives in _Session, which nearly
 * every other method requires through AssertSession, so Initialize must run first. Callers then
 * read and filter documents and reassign issuers through AssignIssuerPayer, which re-runs the
 * prior-year and diagnostic engines. They finish with SaveSession or SavePayload, while file
 * helpers resolve the PDF and both spreadsheet copies inside the session data folder.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Intuit.Applications.TIP.Diagnostic;
using Intuit.Applications.TIP.Image;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Metrics;
using Intuit.Applications.TIP.PriorYear;
using Intuit.Applications.TIP.Session;
using Intuit.Applications.TIP.Utilities;

#endregion

namespace Intuit.Applications.TIP
{
    public class TIPEngine
    {
        #region Private Methods

        /// <summary>
        /// With a null document the prior-year engine runs over the whole session, as
        /// InitializeSession requests; otherwise only that document is processed. AssignIssuerPayer
        /// passes its argument through an as-cast, so a document that is not a SourceDocument
        /// arrives here as null and triggers a whole-session run.
        /// </summary>
        private void RunPriorYearEngine(SourceDocument sourceDoc)
        {
            AssertSession();

            var engine = new PriorYearEngine();
            if (sourceDoc == null)
            {
                engine.Execute(_Session);
            }
            else
            {
                engine.Execute(sourceDoc);
            }
        }

        private void RunDiagnosticsEngine()
        {
            AssertSession();

            var engine = new DiagnosticEngine(_Session);
            engine.Execute();
        }

        /// <summary>
        /// Metrics are optional: nothing happens unless LogMetrics is set, and no failure here
        /// reaches the caller, so SavePayload always goes on.
        /// </summary>
        private void RunMetricsEngine()
        {
            AssertSession();

            if (!Configuration.Instance.LogMetrics)
            {
                return;
            }

            // Constructing the client is the only gate; if it throws, the metric run is skipped.
            try
            {
                //Authentication in the QuickBase library
                new QuickBaseClient("<username>", "<password>");
            }
            catch
            {
                return;
            }

            // Any exception from the metric run is swallowed, so SavePayload still writes the
            // payload.
            try
            {
                var engine = new MetricEngine(_Session);
                engine.Execute();
            }
            catch
            {
            }
        }

        // Pairs each document with its prior year issuer
        private void LinkPriorYearIssuers()
        {
            // For one product value linking is skipped entirely, before AssertSession, so
            // documents keep the issuers they came with.
            if (Configuration.Instance.Product == Product.ProSeries)
            {
                return;
            }

            AssertSession();

            foreach (SourceDocument doc in _Session.SessionElements.Documents)
            {
                // Filters are tried in order IssuerIdAndName, IssuerIdOrName, None and finally
                // IssuerName; each later lookup runs only when every earlier one returned null.
                PriorYearFilterOptions filter = PriorYearFilterOptions.IssuerIdAndName;
                var issuer = TaxInputs.Instance.GetPriorYearIssuer(doc.IssuerPayer, filter);

                if (issuer == null)
                {
                    filter = PriorYearFilterOptions.IssuerIdOrName;
                    issuer = TaxInputs.Instance.GetPriorYearIssuer(doc.IssuerPayer, filter);
                }

                if (issuer == null)
                {
                    filter = PriorYearFilterOptions.None;
                    issuer = TaxInputs.Instance.GetPriorYearIssuer(doc.IssuerPayer, filter);
                }

                if (issuer == null)
                {
                    filter = PriorYearFilterOptions.IssuerName;
                    issuer = TaxInputs.Instance.GetPriorYearIssuer(doc.IssuerPayer, filter);
                }


                // Only a found issuer replaces IssuerPayer and marks the link as System; when all
                // four lookups return null the document keeps its issuer and link state.
                if (issuer != null)
                {
                    // A copy, so that AssignIssuerPayer later writes into this document's issuer
                    // and not into last year's list or other documents linked to the same issuer.
                    doc.IssuerPayer = new IssuerPayer
                    {
                        DocumentId = issuer.DocumentId, EntityId = issuer.EntityId, PayerAssignment = issuer.PayerAssignment,
                        IssuerId = issuer.IssuerId, IssuerName = issuer.IssuerName
                    };
                    doc.PriorYearLinkBy = PriorYearLinkBy.System;
                }
            }
        }

        /// <summary>
        /// An existing session is loaded as stored, without relinking or re-running engines, while
        /// a new one is filled from the payload file, linked, checked and saved. Both paths then
        /// sort the documents, attach an image retriever to the fields, and clear every Modified
        /// flag, so AnyModifications counts only edits made after load, not those from linking.
        /// Returns false when the payload generator fails or the session holds no documents.
        /// </summary>
        private bool InitializeSession()
        {
            string sessionId = TaxInputs.Instance.SessionId;

            if (SessionManager.SessionExists(sessionId))
            {
                _Session = SessionManager.LoadSession(sessionId);
            }
            else
            {
                // _Session is assigned before the generator runs, so it stays set even when this
                // method returns false.
                _Session = SessionManager.CreateSession(sessionId);

                var sessionGenerator = new PTIPayload.SessionGenerator(TaxInputs.Instance.PTIPayloadFilename, _Session);
                if (!sessionGenerator.Execute())
                {
                    return false;
                }

                // Linking comes first so the prior-year engine and diagnostics work on the issuers
                // it chose.
                LinkPriorYearIssuers();

                RunPriorYearEngine(null);
                RunDiagnosticsEngine();

                SaveSession();
            }

            // Sorts the source documents
            var comparer = new SortSourceDocument();
            _Session.SessionElements.Documents.Sort(comparer.Compare);

            // Built after the sort, from the sorted list, with the PDF path resolved inside the
            // session data folder.
            _ImageRetriever = new ImageRetriever(GetPDFFileName(), _Session.SessionElements.Documents);
            _Session.SessionElements.ApplyImageRetrieverToFields(_ImageRetriever);

            // Clear modified flags after intialize
            _Session.SessionElements.Documents.ForEach(doc => doc.Modified = false);

            // Returns if there are valid number of documents in the session
            return _Session.SessionElements.Documents.Count > 0;
        }

        /// <summary>
        /// Throws ArgumentNullException named Session while _Session is still null, that is before
        /// InitializeSession has assigned it.
        /// </summary>
        private void AssertSession()
        {
            if (_Session == null)
            {
                throw new ArgumentNullException("Session");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// True for a session with no documents, since All over an empty list is true.
        /// </summary>
        public bool AllBeenReviewed()
        {
            AssertSession();

            return _Session.SessionElements.Documents.All(doc => doc.ReviewedDocument);
        }

        public bool AnyModifications()
        {
            AssertSession();

            return _Session.SessionElements.Documents.Any(doc => doc.Modified);
        }

        /// <summary>
        /// Copies the three identifying fields into the document's existing IssuerPayer object
        /// instead of storing the given issuer, so sourceDoc.IssuerPayer must already be set. The
        /// copy happens before the session check that RunPriorYearEngine performs.
        /// </summary>
        public void AssignIssuerPayer(ISourceDocument sourceDoc, IIssuerPayer issuer)
        {
            if (sourceDoc == null)
            {
                throw new ArgumentNullException("sourceDoc");
            }

            if (issuer == null)
            {
                throw new ArgumentNullException("issuer");
            }

            sourceDoc.IssuerPayer.IssuerId = issuer.IssuerId;
            sourceDoc.IssuerPayer.IssuerName = issuer.IssuerName;
            sourceDoc.IssuerPayer.EntityId = issuer.EntityId;

            // NoChange becomes User and System becomes SystemToUser; states already marked as
            // user-made stay as they are, so repeated calls leave the state unchanged.
            switch (sourceDoc.PriorYearLinkBy)
            {
                case PriorYearLinkBy.NoChange:
                    sourceDoc.PriorYearLinkBy = PriorYearLinkBy.User;
                    break;
                case PriorYearLinkBy.System:
                    sourceDoc.PriorYearLinkBy = PriorYearLinkBy.SystemToUser;
                    break;
                case PriorYearLinkBy.User:
                case PriorYearLinkBy.SystemToUser:
                    break;
                default:
                    // Any value outside the four known members, such as a cast integer, throws
                    // before either engine runs.
                    throw new ArgumentException(string.Format("Unhandled value {0} for enumeration type {1}",
                        sourceDoc.PriorYearLinkBy.ToString(),
                        typeof(PriorYearLinkBy).FullName));
            }

            // Prior-year work reruns for this document only, then diagnostics cover the whole
            // session.
            RunPriorYearEngine(sourceDoc as SourceDocument);
            RunDiagnosticsEngine();
        }

        /// <summary>
        /// Needs no session: TaxInputs is queried directly with a probe issuer holding only the
        /// document ID. The filter combines NoIssuer (0x0002) and NoEnityId (0x0004) into 0x0006.
        /// </summary>
        public IEnumerable<IIssuerPayer> GetIssuersByDocumentId(string documentId)
        {
            if (string.IsNullOrEmpty(documentId))
            {
                throw new ArgumentNullException("documentId");
            }

            var issuerPayer = new IssuerPayer();
            issuerPayer.DocumentId = documentId;

            var filter = PriorYearFilterOptions.NoIssuer | PriorYearFilterOptions.NoEnityId;
            var issuers = TaxInputs.Instance.GetPriorYearIssuers(issuerPayer, filter);

            return issuers.Cast<IIssuerPayer>();
        }

        /// <summary>
        /// Like GetIssuersByDocumentId, but the probe also carries the entity ID and the filter is
        /// NoIssuer alone, 0x0002; both IDs must be non-empty.
        /// </summary>
        public IEnumerable<IIssuerPayer> GetIssuersByDocumentIdAndEnityId(string documentId, string entityId)
        {
            if (string.IsNullOrEmpty(documentId))
            {
                throw new ArgumentNullException("documentId");
            }

            if (string.IsNullOrEmpty(entityId))
            {
                throw new ArgumentNullException("entityId");
            }

            var issuerPayer = new IssuerPayer();
            issuerPayer.DocumentId = documentId;
            issuerPayer.EntityId = entityId;

            var filter = PriorYearFilterOptions.NoIssuer;
            var issuers = TaxInputs.Instance.GetPriorYearIssuers(issuerPayer, filter);

            return issuers.Cast<IIssuerPayer>();
        }

        /// <summary>
        /// Returns a new list, so adding or removing items leaves the session alone, though the
        /// document objects themselves are shared.
        /// </summary>
        public IList<ISourceDocument> GetSourceDocuments()
        {
            AssertSession();

            return _Session.SessionElements.AllDocuments.ToList();
        }

        /// <summary>
        /// DocumentID is matched case-insensitively through Compare.IsMatch; an unmatched ID yields
        /// an empty list.
        /// </summary>
        public IList<ISourceDocument> GetSourceDocumentsById(string documentId)
        {
            AssertSession();

            return _Session.SessionElements.AllDocuments
                .Where(doc => Compare.IsMatch(doc.DocumentID, documentId)).ToList();
        }

        /// <summary>
        /// Returns the session's own sequence, not a copy.
        /// </summary>
        public IEnumerable<ISourceDocument> GetSourceDocumentForImport()
        {
            AssertSession();

            return _Session.SessionElements.ImportDocuments;
        }

        public IEnumerable<ISourceDocument> GetSourceDocumentReviewed()
        {
            AssertSession();

            return _Session.SessionElements.ReviewedDocuments;
        }

        public bool Initialize()
        {
            TaxInputs.Instance.Assert();
            Configuration.Instance.Assert();
            Options.Instance.Assert();

            if (!InitializeSession())
            {
                return false;
            }

            return true;
        }

        public void DeleteSession()
        {
            SessionManager.DeleteSession(TaxInputs.Instance.SessionId);
        }

        public bool SaveSession()
        {
            return SessionManager.SaveSession(_Session);
        }

        /// <summary>
        /// The payload file must already exist. Metrics run before the payload is written and never
        /// make this method fail; the result is whatever the payload generator returns.
        /// </summary>
        public bool SavePayload()
        {
            var filename = TaxInputs.Instance.PTIPayloadFilename;
            if (!File.Exists(filename))
            {
                throw new FileNotFoundException("Payload file does not exists.", filename);
            }

            var payload = new PTIPayload.PayloadGenerator(filename);
            RunMetricsEngine();
            return payload.Execute(_Session);
        }

        /// <summary>
        /// An absent PDF entry gives an empty string, but a null file name is combined as an empty
        /// string and yields the session data folder itself. A file name of scan.pdf becomes that
        /// folder joined with scan.pdf.
        /// </summary>
        public string GetPDFFileName()
        {
            AssertSession();

            if (_Session.SessionElements.PDFFile == null)
            {
                return string.Empty;
            }

            var filename = _Session.SessionElements.PDFFile.Filename;
            if (filename == null)
            {
                filename = string.Empty;
            }

            filename = Path.Combine(SessionManager.GetSessionDataPath(_Session.SessionId), filename);

            return filename;
        }

        public string GetXLSFileName()
        {
            AssertSession();

            if (_Session.SessionElements.XLSFile == null)
            {
                return string.Empty;
            }

            var filename = _Session.SessionElements.XLSFile.Filename;
            if (filename == null)
            {
                filename = string.Empty;
            }

            filename = Path.Combine(SessionManager.GetSessionDataPath(_Session.SessionId), filename);

            return filename;
        }

        public string GetXLSOriginalFileName()
        {
            AssertSession();

            if (_Session.SessionElements.XLSOriginalFile == null)
            {
                return string.Empty;
            }

            var filename = _Session.SessionElements.XLSOriginalFile.Filename;
            if (filename == null)
            {
                filename = string.Empty;
            }

            filename = Path.Combine(SessionManager.GetSessionDataPath(_Session.SessionId), filename);

            return filename;
        }

        /// <summary>
        /// Both copies must exist; the current file is deleted and then recreated as a copy of the
        /// original, which stays in place.
        /// </summary>
        public void RevertExcelFile()
        {
            AssertSession();

            var currentFile = GetXLSFileName();
            var originalFile = GetXLSOriginalFileName();

            if (!File.Exists(currentFile))
            {
                throw new FileNotFoundException("The current Excel file does not exists.", currentFile);
            }

            if (!File.Exists(originalFile))
            {
                throw new FileNotFoundException("The original Excel file does not exists.", originalFile);
            }

            File.Delete(currentFile);
            File.Copy(originalFile, currentFile);
        }

        /// <summary>
        /// Returns DateTime.MinValue unless both copies exist and the current one was written later
        /// than the original. For example, original written at 10:00 and current at 10:05 returns
        /// 10:05; equal times return MinValue.
        /// </summary>
        public DateTime GetExcelModifiedDate()
        {
            var modifiedDate = DateTime.MinValue;

            var currentFile = GetXLSFileName();
            if (!File.Exists(currentFile))
            {
                return modifiedDate;
            }

            var originalFile = GetXLSOriginalFileName();
            if (!File.Exists(originalFile))
            {
                return modifiedDate;
            }

            var currentDate = File.GetLastWriteTime(currentFile);
            var originalDate = File.GetLastWriteTime(originalFile);

            if (currentDate.CompareTo(originalDate) > 0)
            {
                modifiedDate = currentDate;
            }

            return modifiedDate;
        }

        #endregion

        #region Various Private Varables

        /// <summary>
        /// Null until InitializeSession assigns it; every session-reading method depends on it.
        /// </summary>
        private Session.Session _Session = null;
        private ImageRetriever _ImageRetriever = null;

        #endregion
    }
}
