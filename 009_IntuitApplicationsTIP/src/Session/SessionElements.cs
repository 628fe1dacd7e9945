/*
 * Holds the parts of one session: three file records for the stored PDF, the XLS and its original
 * copy, and the list of source documents, all serialized as child elements of Session. Read-only
 * views filter the document list on demand. ApplyImageRetrieverToFields restores per-field image
 * state that the XML does not keep.
 */
namespace Intuit.Applications.TIP.Session
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using Intuit.Applications.TIP.Interfaces;

    /// <summary>
    /// Object that represents the elements that make up a session
    /// </summary>
    [Serializable]
    public class SessionElements
    {
        /// <summary>
        /// Contains the PDF file
        /// </summary>
        private SessionFile _PDFFile = new SessionFile();

        /// <summary>
        /// Contains the XLS file
        /// </summary>
        private SessionFile _XLSFile = new SessionFile();

        /// <summary>
        /// Contains the XLS Orginal file
        /// </summary>
        private SessionFile _XLSOriginalFile = new SessionFile();

        /// <summary>
        /// Contains the list of documents in the session
        /// </summary>
        private List<SourceDocument> _Documents = new List<SourceDocument>();

        /// <summary>
        /// Gets or sets the pdf file.
        /// </summary>
        [XmlElement("PDFFile")]
        public SessionFile PDFFile
        {
            // Each file record starts as an empty SessionFile whose Filename stays null unless
            // SaveFile stored a matching file during import.
            get
            {
                return _PDFFile;
            }

            set
            {
                _PDFFile = value;
            }
        }

        /// <summary>
        /// Gets or sets the XLS file.
        /// Use when the input was an XLS file and not a PDF
        /// </summary>
        [XmlElement("XLSFile")]
        public SessionFile XLSFile
        {
            get
            {
                return _XLSFile;
            }

            set
            {
                _XLSFile = value;
            }
        }

        /// <summary>
        /// Gets or sets the XLS original file.
        /// The original file passed in from the input to the system.
        /// </summary>
        /// <value>
        /// The XLS original file.
        /// </value>
        [XmlElement("XLSOriginalFile")]
        public SessionFile XLSOriginalFile
        {
            get
            {
                return _XLSOriginalFile;
            }

            set
            {
                _XLSOriginalFile = value;
            }
        }

        /// <summary>
        /// Gets the documents.
        /// </summary>
        /// <value>
        /// The documents.
        /// </value>
        [XmlElement("Document")]
        public List<SourceDocument> Documents
        {
            // There is no setter: XmlSerializer fills the existing list through the getter when
            // loading, and callers such as SessionGenerator add documents to it directly.
            get { return _Documents; }
        }

        /// <summary>
        /// Gets the all documents enumeration.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<ISourceDocument> AllDocuments
        {
            get
            {
                // Each view is recomputed whenever it is enumerated, so it reflects documents
                // added or changed after the view was obtained.
                return this.Documents.Cast<ISourceDocument>();
            }
        }

        /// <summary>
        /// Gets the import documents enumeration.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<ISourceDocument> ImportDocuments
        {
            get
            {
                return this.AllDocuments.Where(doc => doc.ImportDocument);
            }
        }

        /// <summary>
        /// Gets the reviewed documents.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<ISourceDocument> ReviewedDocuments
        {
            get
            {
                // Each document decides for itself whether it is reviewed; for a document with
                // fields, this means every one of its fields is reviewed.
                return this.AllDocuments.Where(doc => doc.ReviewedDocument);
            }
        }

        /// <summary>
        /// Applies the image retriever to the fields that are currently
        /// loaded.  The caller must also call this directly as newly
        /// deserialized source documents will be missing it.
        /// </summary>
        /// <param name="imageRetriever">The image retriever.</param>
        internal void ApplyImageRetrieverToFields(Image.ImageRetriever imageRetriever)
        {
            foreach (SourceDocument curSourceDoc in _Documents)
            {
                foreach (Field curField in curSourceDoc.Fields)
                {
                    // Every field of every document gets the same retriever instance and its
                    // document's page. Without this step PDFPageNumber stays 0 after loading,
                    // because it is not serialized.
                    curField.SetImageRetriever(imageRetriever);

                    // Get the output image page from the source document level and set it in each field.
                    curField.PDFPageNumber = curSourceDoc.OutputImagePage;
                }
            }
        }
    }
}
