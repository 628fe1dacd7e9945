/*
 * Builds one summary record for each modified document, with counts of extracted, edited, newly
 * filled and low-confidence fields, and sends it to the session metrics table. MetricEngine sets
 * SourceDocument and then calls Visit through the document's Accept method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Session;
using Intuit.Applications.TIP.MapData;
using Intuit.Applications.TIP.Utilities;

namespace Intuit.Applications.TIP.Metrics
{
    class DocumentModifiedVisitor : IDocumentVisitor, IMetric
    {
        private ISourceDocument m_SourceDocument;
        private QuickBaseClient m_QuickBaseClient = new QuickBaseClient("QUICKBASE_USER", "QUICKBASE_PASSWORD");

        #region IMetric Members

        public ISourceDocument SourceDocument
        {
            get { return m_SourceDocument; }
            set { m_SourceDocument = value; }
        }
  
        #endregion
        
        #region IDocumentVisitor Members

        /// <summary>
        /// Reads the ID from m_SourceDocument rather than from the parameter, so SourceDocument
        /// must be set to this same document before Visit runs. Documents that are not flagged
        /// Modified send no record.
        /// </summary>
        public void Visit(SourceDocument sourceDocument)
        {
            if (!sourceDocument.Modified)
                return;

            string customerAccountNumber = Configuration.Instance.CustomerAccountNumber;
            string jobID = TaxInputs.Instance.SessionId;
            string docID = m_SourceDocument.DocumentID;

            // Consider three fields: original "7" changed to "9" at confidence 80, original "" now
            // "5", and original "3" unchanged at 100. This gives extracted 2, blank 1 and
            // lowConfidence at least 1.
            int extracted = (from field in sourceDocument.Fields where string.IsNullOrEmpty(field.OriginalValue) == false select field).Count();
            int changed = (from field in sourceDocument.Fields where field.ValueModified() select field).Count();
            int blank = (from field in sourceDocument.Fields where string.IsNullOrEmpty(field.OriginalValue) && string.IsNullOrEmpty(field.Value) == false select field).Count();
            int lowConfidence = (from field in sourceDocument.Fields where field.DataConfidence < 100 select field).Count();


            // SortedList.Add throws on a duplicate key, so each column name must appear only once.
            SortedList record = new SortedList();
            record.Add("CAN", customerAccountNumber);
            record.Add("JobId", jobID);
            record.Add("DocumentId", docID);
            record.Add("ExtractedFields", extracted);
            record.Add("EditedFields", changed);
            record.Add("BlankEditedFields", blank);
            record.Add("LowConfidenceFields", lowConfidence);

            m_QuickBaseClient.AddRecord(Configuration.Instance.SessionMetricsDbId, record);      
        }
        #endregion
    }
}
