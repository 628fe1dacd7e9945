/*
 * Reports how the prior-year issuer link was set for each document that has one. It sends the
 * issuer name and ID that were used and those that were found first. Each entity ID is replaced
 * with a placeholder that shows only whether it changed. MetricEngine sets SourceDocument before
 * calling Visit through the document's Accept method.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Session;
using Intuit.Applications.TIP.MapData;
using Intuit.Applications.TIP.Utilities;

namespace Intuit.Applications.TIP.Metrics
{
    class LinkByModifiedVisitor : IDocumentVisitor, IMetric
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

        public void Visit(SourceDocument sourceDocument)
        {    
            // Documents with no prior-year link send no record.
            if (sourceDocument.PriorYearLinkBy == PriorYearLinkBy.NoChange)
                return;

            string customerAccountNumber = Configuration.Instance.CustomerAccountNumber;
            string jobID = TaxInputs.Instance.SessionId;
            string docID = m_SourceDocument.DocumentID;

            // The enum name is sent as text, so the column holds values such as the member name
            // rather than a number.
            string priorYearLinkBy = sourceDocument.PriorYearLinkBy.ToString();

            // Each null is turned into an empty string. This lets the Equals call below run on a
            // non-null string, and it makes two missing entity IDs compare as equal.
            string usedIssuerName = string.IsNullOrEmpty(sourceDocument.IssuerPayer.IssuerName) ? string.Empty : sourceDocument.IssuerPayer.IssuerName;
            string usedIssuerId = string.IsNullOrEmpty(sourceDocument.IssuerPayer.IssuerId) ? string.Empty : sourceDocument.IssuerPayer.IssuerId;
            string usedIssuerEntityId = string.IsNullOrEmpty(sourceDocument.IssuerPayer.EntityId) ? string.Empty : sourceDocument.IssuerPayer.EntityId;
            string originalIssuerName = string.IsNullOrEmpty(sourceDocument.OrgIssuerPayer.IssuerName) ? string.Empty : sourceDocument.OrgIssuerPayer.IssuerName;
            string originalIssuerId = string.IsNullOrEmpty(sourceDocument.OrgIssuerPayer.IssuerId) ? string.Empty : sourceDocument.OrgIssuerPayer.IssuerId;
            string originalIssuerEntityId = string.IsNullOrEmpty(sourceDocument.OrgIssuerPayer.EntityId) ? string.Empty : sourceDocument.OrgIssuerPayer.EntityId;

            // Comparing EIN of new and old Issuer
            if (!usedIssuerEntityId.Equals(originalIssuerEntityId))
            {
                // For example, a used ID "12" and an original ID "34" differ, so this becomes
                // "(newvalue)". If both are empty, they are equal and the else branch gives
                // "(oldvalue)".
                usedIssuerEntityId = "(newvalue)";
            }
            else
            {
                usedIssuerEntityId = "(oldvalue)";
            }
            // The original entity ID is always hidden. Whether the used value reads "(newvalue)"
            // or "(oldvalue)" is the only sign of an ID change, and no real entity ID is ever
            // sent.
            originalIssuerEntityId = "(oldvalue)";


            SortedList record = new SortedList();
            record.Add("CAN", customerAccountNumber);
            record.Add("JobId", jobID);
            record.Add("DocumentId", docID);
            // Issuer names and IDs are sent as they are. Only the entity IDs above are masked.
            record.Add("LinkBy", priorYearLinkBy);        
            record.Add("UsedIssuerName", usedIssuerName);
            record.Add("UsedIssuerId", usedIssuerId);
            record.Add("UsedIssuerEntityId", usedIssuerEntityId);
            record.Add("OriginalIssuerName", originalIssuerName);
            record.Add("OriginalIssuerId", originalIssuerId);
            record.Add("OriginalIssuerEntityId", originalIssuerEntityId);

            m_QuickBaseClient.AddRecord(Configuration.Instance.LinkByMetricsDbId, record);
        }
        #endregion
    }
}
