/*
 * Wraps a document's name and byte contents as an IDocumentSource backed by an in-memory stream.
 */
using Intuit.Applications.PTI.Interfaces;
using System.IO;

namespace Intuit.Applications.PTI.Engine.DMS
{
    class DMSDocumentSource : IDocumentSource
    {
        private MemoryStream m_Data;
        private string m_DocumentName = string.Empty;

        public DMSDocumentSource(string documentName, byte[] dataBuffer)
        {
            m_DocumentName = documentName;
            m_Data = new MemoryStream(dataBuffer);
            // The stream starts at position 0, so a reader copies the whole buffer.
            m_Data.Seek(0, SeekOrigin.Begin);
        }
        #region IDocumentSource Members

        string IDocumentSource.DispalyName
        {
            get { return m_DocumentName; }
        }

        /// <summary>
        /// Path returns the document name as well; the data has no file on disk behind it.
        /// </summary>
        string IDocumentSource.Path
        {
            get { return m_DocumentName; }
        }

        System.IO.Stream IDocumentSource.Data
        {
            get { return m_Data; }
        }

        bool IDocumentSource.CleanUp
        {
            get {  return false; }
        }

        #endregion
    }
}
