/*
 * Presents a file on disk as an IDocumentSource. The display name is the file-name part of the
 * path, and CleanUp tells JobSubmitter whether to delete the file after sending.
 */
using System.IO;
using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTI.Engine
{
    public class FileSystemDocumentSource : IDocumentSource 
    {
        private string m_Path = string.Empty;
        private bool m_CleanUpFile;

        public FileSystemDocumentSource(string path)
        {
            m_Path = path;
            m_CleanUpFile = false;
        }

        public FileSystemDocumentSource(string path, bool cleanUpFile)
        {
            m_Path = path;
            m_CleanUpFile = cleanUpFile;
        }

        string IDocumentSource.DispalyName
        {
            get
            {
                return System.IO.Path.GetFileName(m_Path);
            }
        }

        string IDocumentSource.Path
        {
            get 
            {
                return m_Path;
            }
        }

        Stream IDocumentSource.Data
        {
            get
            {
                // Each get opens a new read-only stream that the caller must dispose. A missing
                // file throws here, not at construction.
                return new FileStream(m_Path, FileMode.Open, FileAccess.Read);
            }
        }

        bool IDocumentSource.CleanUp
        {
            get 
            {
                return m_CleanUpFile;
            }
        }
    }
}
