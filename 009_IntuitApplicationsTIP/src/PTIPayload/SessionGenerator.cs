/*
 * Builds a session from a payload file. Execute loads the payload and sends each contained file
 * down a path chosen by its extension: XML recognition results become source documents, while PDF
 * and XLS files are copied into the session data folder and recorded on the session. Each XML
 * result is deserialized and matched to a mapping by document ID, then given issuer details. It is
 * either added as a new document or, for a transactional document whose issuer is already present,
 * folded into the existing one by appending its XML file name. Standard documents also get their
 * mapping fields filled with recognized values. The session passed to the constructor is changed
 * throughout and written to disk only after every file has been handled.
 */
namespace Intuit.Applications.TIP.PTIPayload
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Intuit.Applications.TIP.Inputs;
    using Intuit.Applications.TIP.Interfaces;
    using Intuit.Applications.TIP.MapData;
    using Intuit.Applications.TIP.Session;
    using Intuit.Applications.TIP.Utilities;

    /// <summary>
    /// Generates the session info from the ptip paylod
    /// </summary>
    internal class SessionGenerator
    {
        /// <summary>
        /// Reference to the session that will be populated
        /// </summary>
        private Session _Session;

        /// <summary>
        /// The name of the payload file to generate from.
        /// </summary>
        private string _PayloadFileName;

        /// <summary>
        /// Populates the fields.
        /// </summary>
        /// <param name="fields">The fields to populates.</param>
        /// <param name="mapFields">Map fields with default values that will be used to populate the fields.</param>
        private void PopulateFieldsWithMappings(List<Field> fields, IEnumerable<MapField> mapFields)
        {
            // If there are no map fields to be populated, then no mapping are specified, just return
            if (mapFields == null)
            {
                return;
            }

            // One Field is created per mapping entry, in mapping order, carrying only ID, caption
            // and data type. The Field constructor leaves Value and OriginalValue empty and
            // confidence at 100, so a mapped field with no recognized value still counts as
            // unmodified. Entries are appended, so calling this twice on the same list would
            // duplicate every field.
            foreach (var curMapField in mapFields)
            {
                // Create a new field and populate with the default values
                Field newField = new Field();
                newField.FieldID = curMapField.FieldID;
                newField.FieldCaption = curMapField.FieldCaption;
                newField.DataType = curMapField.DataType;

                fields.Add(newField);
            }
        }

        /// <summary>
        /// Populates the source document field with the xml results
        /// </summary>
        /// <param name="sourceDocField">Source document field that need to be populated</param>
        /// <param name="xmlResult">XML result field with the info</param>
        private void PopulateField(Field sourceDocField, ResultValue xmlResult)
        {
            // Confidence, value and the bounding box from X1,Y1 to X2,Y2 are copied straight from
            // the recognized value.
            sourceDocField.DataConfidence = xmlResult.DataConfidence;
            sourceDocField.Value = xmlResult.Value;
            // OriginalValue is taken from the value just set, so ValueModified reports false until
            // someone edits Value; this is the baseline that later edits are compared against.
            sourceDocField.OriginalValue = sourceDocField.Value;
            sourceDocField.X1 = xmlResult.X1;
            sourceDocField.Y1 = xmlResult.Y1;
            sourceDocField.X2 = xmlResult.X2;
            sourceDocField.Y2 = xmlResult.Y2;
        }

        /// <summary>
        /// Populates the source document fields using the recognition results and payload mappings
        /// </summary>
        /// <param name="sourceDoc">Source document that will contain the info found</param>
        /// <param name="recognitionResults">Recognition results that has the values</param>
        /// <param name="mapDoc">Map document with the expectation results</param>
        private void PopulateSourceDocumentFields(SourceDocument sourceDoc, RecognitionResult recognitionResults, MapDocument mapDoc)
        {
            // Mapping fields are created first because recognized values can only land in fields
            // that already exist on the document. A result field whose ID is not in the mapping
            // finds no match below and is dropped.
            PopulateFieldsWithMappings(sourceDoc.Fields, mapDoc.DocumentFields);

            if (recognitionResults.Field == null)
            {
                return;
            }

            // Only the first entry of each result's Value array is used. Results with a null or
            // empty Value array are skipped, leaving the mapping defaults in place.
            foreach (var curResultField in recognitionResults.Field)
            {
                if ((curResultField.Value != null) && (curResultField.Value.Length > 0))
                {
                    // If the payload result contains a value for this field, then populate the documents field with the information
                    Field sourceDocField = sourceDoc.GetFieldByID(curResultField.ID);
                    if (sourceDocField != null)
                    {
                        PopulateField(sourceDocField, curResultField.Value[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the recogntion field value.
        /// </summary>
        /// <param name="recognitionResults">The recognition results.</param>
        /// <param name="fieldID">The field ID.</param>
        /// <returns>the value of the field or else empty string</returns>
        private string GetRecogntionFieldValue(RecognitionResult recognitionResults, string fieldID)
        {
            // No result fields at all yields an empty string, which GetIssuerPayer treats as
            // missing and replaces with the payload header values.
            if (recognitionResults.Field == null)
            {
                return string.Empty;
            }

            // Find the first field in the recognition results that matches the specified fieldID
            ResultField foundResultField = recognitionResults.Field.FirstOrDefault(field => Compare.IsMatch(field.ID, fieldID));
            // Only the first matching result field and its first value are used. A match whose
            // Value array is null or empty falls through to the empty string.
            if ((foundResultField != null) && (foundResultField.Value != null) && (foundResultField.Value.Length > 0))
            {
                return foundResultField.Value[0].Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Determines whether a transactional document matching the specified document already exists in the session.
        /// </summary>
        /// <param name="doc">The document to look for.</param>
        /// <returns>the document if it exists or else null</returns>
        private SourceDocument DoesTransactionalDocExist(SourceDocument doc)
        {
            // A document matches when the document IDs match and either the new issuer ID is
            // non-empty and matches, or the issuer names match. For example, two results with the
            // same document ID and the same issuer name match through the name test even when the
            // new issuer ID is empty. Only the first match in session order is returned.
            return this._Session.SessionElements.Documents.FirstOrDefault(curDoc =>
                (Compare.IsMatch(doc.DocumentID, curDoc.DocumentID)) && // Documents must be same type
                (((!string.IsNullOrEmpty(doc.IssuerPayer.IssuerId)) && (Compare.IsMatch(curDoc.IssuerPayer.IssuerId, doc.IssuerPayer.IssuerId))) || // And the issuer id needs to match if it exists
                ((Compare.IsMatch(curDoc.IssuerPayer.IssuerName, doc.IssuerPayer.IssuerName))))); // Or the issuer name needs to match
        }

        /// <summary>
        /// Gets the issuer payer.
        /// </summary>
        /// <param name="mapDoc">The map doc.</param>
        /// <param name="doc">The doc.</param>
        /// <param name="recognitionResults">The recognition results.</param>
        /// <returns>An issuer payer object</returns>
        private IssuerPayer GetIssuerPayer(MapDocument mapDoc, SourceDocument doc, RecognitionResult recognitionResults)
        {
            // Each assignment field in the mapping fills one property, so a property whose
            // assignment field is absent from the mapping stays unset. DocumentId is copied from
            // the document, so the caller must set DocumentID first.
            IssuerPayer issuerPayer = new IssuerPayer();
            issuerPayer.DocumentId = doc.DocumentID;

            foreach (var curMapAssignField in mapDoc.AssignmentFields)
            {
                // Get the value associated with the map assignment field
                switch (curMapAssignField.AssignmentFieldID)
                {
                    case AssignmentFieldType.IssuerID:
                        issuerPayer.IssuerId = GetRecogntionFieldValue(recognitionResults, curMapAssignField.FieldID);

                        if (string.IsNullOrEmpty(issuerPayer.IssuerId))
                        {
                            // Use the value defined in the header of the payload, since the field definition wasn't found
                            issuerPayer.IssuerId = recognitionResults.IssuerID;
                        }

                        break;
                    case AssignmentFieldType.IssuerName:
                        issuerPayer.IssuerName = GetRecogntionFieldValue(recognitionResults, curMapAssignField.FieldID);

                        if (string.IsNullOrEmpty(issuerPayer.IssuerName))
                        {
                            // Use the value defined in the header of the payload, since the field definition wasn't found
                            issuerPayer.IssuerName = recognitionResults.IssuerName;
                        }

                        break;
                    case AssignmentFieldType.EntityID:
                        // Entity ID has a three-step fallback: the named recognition field, then
                        // the header's EntityID, then the taxpayer SSN from TaxInputs. It stays
                        // empty only if all three are empty.
                        issuerPayer.EntityId = GetRecogntionFieldValue(recognitionResults, curMapAssignField.FieldID);
                        if (string.IsNullOrEmpty(issuerPayer.EntityId))
                        {
                            issuerPayer.EntityId = recognitionResults.EntityID;
                        }
                        if (string.IsNullOrEmpty(issuerPayer.EntityId))
                        {
                            issuerPayer.EntityId = TaxInputs.Instance.TaxPayerSSN;
                        }
                        break;
                    default:
                        // This is reached only for an AssignmentFieldType value that has no case
                        // here. The exception propagates out of Execute, so the session is not
                        // saved.
                        throw new ArgumentException(string.Format("Unhandled value {0} for enumeration type {1}", curMapAssignField.AssignmentFieldID.ToString(), typeof(AssignmentFieldType).FullName));
                }
            }

            return issuerPayer;
        }

        /// <summary>
        /// Processes the XML stream and import the data into the TIP
        /// </summary>
        /// <param name="xmlFileName">Name of the XML file.</param>
        /// <param name="xmlStream">The XML stream.</param>
        private void ProcessXMLStream(string xmlFileName, Stream xmlStream)
        {
            // Deserialize the recognition results from the xml first
            Object objectResult = SerializeHelper.Deserialize(xmlStream, typeof(RecognitionResult));
            // Nothing in Execute catches this, so one unreadable XML entry stops the whole import
            // before SaveSession runs.
            if (objectResult == null)
            {
                throw new ArgumentNullException("obj", "Error deserializing PTI payload xml stream.");
            }

            var recognitionResults = objectResult as RecognitionResult;

            // A result with no document ID, or with no mapping for its ID, is skipped silently and
            // leaves no trace in the session, not even its XML file name.
            string documentID = recognitionResults.DocumentID;
            if (string.IsNullOrEmpty(documentID))
            {
                // No document id is provided, which can't be mapped, so ignore the document
                return;
            }

            // The mapping found here drives the document type, the prior-year assignment, the
            // issuer lookups and the field list.
            MapDocument mapDoc = MapLoader.Instance.DocumentMappings.GetMapDocumentByID(documentID);
            if (mapDoc == null)
            {
                // There isn't a corrected mapping for this document, so don't import it
                return;
            }

            // Create a new source document to populate
            SourceDocument doc = new SourceDocument();
            doc.DocumentID = documentID;
            // The mapping's Transactional flag decides the type, which in turn chooses between
            // field population and merging below.
            doc.Type = mapDoc.Transactional ? SourceDocumentType.Transactional : SourceDocumentType.Standard;
            doc.ImportDocument = true;
            doc.ReviewedDocument = false;
            doc.PriorYearAssignment = mapDoc.Assignment;
            doc.XmlFileName = xmlFileName;
            doc.OutputImagePage = recognitionResults.OutputImagePage;
            // GetIssuerPayer is called twice, so OrgIssuerPayer and IssuerPayer are separate
            // objects and edits to the current issuer leave the original intact. Assigning them on
            // a fresh document also sets Modified to true, because each replaces an unset value.
            doc.OrgIssuerPayer = GetIssuerPayer(mapDoc, doc, recognitionResults);
            doc.IssuerPayer = GetIssuerPayer(mapDoc, doc, recognitionResults);

            // Transactional documents keep an empty field list, so their ReviewedDocument falls
            // back to the stored flag.
            if (doc.Type == SourceDocumentType.Standard)
            {
                // Only populate standard documents with the fields
                PopulateSourceDocumentFields(doc, recognitionResults, mapDoc);
            }

            switch (doc.Type)
            {
                case SourceDocumentType.Standard:
                    _Session.SessionElements.Documents.Add(doc);
                    break;
                case SourceDocumentType.Transactional:
                    // See if this transactional document already exists
                    SourceDocument existingDoc = DoesTransactionalDocExist(doc);
                    if (existingDoc == null)
                    {
                        _Session.SessionElements.Documents.Add(doc);
                    }
                    else
                    {
                        existingDoc.XmlFileName = existingDoc.XmlFileName + ";" + doc.XmlFileName;
                    }

                    break;
                default:
                    // This is reached only if SourceDocumentType gains a value with no case here.
                    throw new ArgumentException(string.Format("Unhandled value {0} for enumeration type {1}", doc.Type.ToString(), typeof(SourceDocumentType).FullName));
            }
        }

        /// <summary>
        /// Saves the file to the session
        /// </summary>
        /// <param name="sessionFile">The session file object.</param>
        /// <param name="filename">The filename to save</param>
        /// <param name="unzippedStream">The stream containing the contents of the file.</param>
        private void SaveFile(SessionFile sessionFile, string filename, Stream unzippedStream)
        {
            // GetSessionDataPath creates the session folder when it is missing, so the write below
            // always has a directory to write into.
            string sessionDataPath = SessionManager.GetSessionDataPath(_Session.SessionId);

            // store the filename only and not including any directory
            string storeFilename = Path.GetFileName(filename);

            // The rewind is required because the XLS branch of Execute saves the same stream
            // twice; without it the second copy would start at the end and be empty. It also means
            // the stream must be seekable.
            unzippedStream.Seek(0, SeekOrigin.Begin);

            // Dump the zip entry into a file.
            using (var streamWriter = File.OpenWrite(Path.Combine(sessionDataPath, storeFilename)))
            {
                // 8K ought to be good.
                byte[] writeBuffer = new byte[8192];
                int byteCount;
                // Data is copied in chunks until Read returns 0, and each write uses the count
                // actually read, so a short final chunk is not padded.
                while ((byteCount = unzippedStream.Read(writeBuffer, 0, writeBuffer.Length)) > 0)
                {
                    streamWriter.Write(writeBuffer, 0, byteCount);
                }

                streamWriter.Flush();
            }

            // Mark the filename in the session file
            sessionFile.Filename = storeFilename;
        }

        /// <summary>
        /// Initializes a new instance of the SessionGenerator class.
        /// </summary>
        /// <param name="payloadFileName">Name of the payload file.</param>
        /// <param name="Session">The session reference that will populated.</param>
        public SessionGenerator(string payloadFileName, Session Session)
        {
            // The constructor only stores its arguments; nothing is read or written until Execute
            // runs.
            _Session = Session;
            _PayloadFileName = payloadFileName;
        }

        /// <summary>
        /// Executes the session generation process
        /// </summary>
        /// <returns>
        /// True if successful
        /// </returns>
        public bool Execute()
        {
            // Load all the payload files
            using (PTIPayload payloadFile = new PTIPayload(_PayloadFileName))
            {
                // Load must run before Files is enumerated. The payload stays undisposed for the
                // whole loop.
                payloadFile.Load();

                foreach (var curFile in payloadFile.Files)
                {
                    var ext = Path.GetExtension(curFile.Key);
                    // ToUpper makes the match case-insensitive, so "scan.pdf" and "SCAN.PDF" are
                    // both saved. Any other extension, including ".xlsx", is ignored.
                    switch (ext.ToUpper())
                    {
                        case ".XML":
                            ProcessXMLStream(curFile.Key, curFile.Value);
                            break;
                        case ".PDF":
                            // Each PDF replaces PDFFile.Filename, so if the payload holds several
                            // PDFs only the last one is recorded.
                            SaveFile(_Session.SessionElements.PDFFile, curFile.Key, curFile.Value);
                            break;
                        case ".XLS":
                            {
                                SaveFile(_Session.SessionElements.XLSFile, curFile.Key, curFile.Value);

                                // Save a version of the file with the _Original suffix
                                string xlsOrignalFilename = Path.GetFileNameWithoutExtension(curFile.Key);
                                // Example: "in/Book.xls" gives "Book", then "Book_Original", then
                                // "Book_Original.xls". This second copy is written from the same
                                // stream and recorded in XLSOriginalFile. The extension keeps its
                                // original case, so "Book.XLS" gives "Book_Original.XLS".
                                xlsOrignalFilename += "_Original";
                                xlsOrignalFilename = Path.ChangeExtension(xlsOrignalFilename, ext);
                                SaveFile(_Session.SessionElements.XLSOriginalFile, xlsOrignalFilename, curFile.Value);
                                break;
                            }
                    }
                }
            }

            // save the session since it has all been successfully generated
            return SessionManager.SaveSession(_Session);
        }
    }
}
