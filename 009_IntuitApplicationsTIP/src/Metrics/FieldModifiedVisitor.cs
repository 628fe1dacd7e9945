/*
 * Sends one record for each field whose value the user changed, holding the extracted value, the
 * edited value, the data type and the confidence. If the document's mapping marks the field as
 * scrubbed, both values are replaced with fixed placeholders before sending. MetricEngine sets
 * SourceDocument and then calls Visit once for each field of that document.
 */
using System.Collections;
using System.Collections.Generic;

using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Session;
using Intuit.Applications.TIP.MapData;

namespace Intuit.Applications.TIP.Metrics
{
    class FieldModifiedVisitor : IFieldVisitor, IMetric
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
        
        #region IFieldVisitor Members

        public void Visit(Field field)
        {
            // Unchanged fields send nothing, so the table holds only edits.
            if (!field.ValueModified())
                return;

            string customerAccountNumber = Configuration.Instance.CustomerAccountNumber;
            string jobID = TaxInputs.Instance.SessionId;
            string docID = m_SourceDocument.DocumentID;
            string fieldID = field.FieldID;

            // A null value becomes an empty string, so the record never holds null for either
            // value.
            string originalValue = string.IsNullOrEmpty(field.OriginalValue) ? string.Empty : field.OriginalValue;
            string changedValue = string.IsNullOrEmpty(field.Value) ? string.Empty : field.Value;

            string confidence = field.DataConfidence.ToString();
            FieldDataType dataType = field.DataType;

            // If the document ID has no mapping, mapDocument is null. The check below then skips
            // scrubbing, and the real values are sent.
            MapDocument mapDocument = MapLoader.Instance.DocumentMappings.GetMapDocumentByID(docID);

            if ((mapDocument != null) && mapDocument.IsScrubField(fieldID))
            {
                // Both values are replaced, so the record shows only that a scrubbed field
                // changed, not what it held before or after.
                originalValue = "(oldvalue)";
                changedValue = "(newvalue)";
            }

            SortedList record = new SortedList();
            record.Add("CAN", customerAccountNumber);
            record.Add("JobId", jobID);
            record.Add("DocumentId", docID);
            record.Add("FieldId", fieldID);
            record.Add("ExtractedValue", originalValue);
            record.Add("EditedValue", changedValue);
            record.Add("DataType", dataType);
            record.Add("DataConfidence", confidence);

            m_QuickBaseClient.AddRecord(Configuration.Instance.FieldMetricsDbId, record);
        }
        #endregion
    }
}
