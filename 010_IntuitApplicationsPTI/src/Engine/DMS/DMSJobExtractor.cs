/*
 * Stores each PDF and spreadsheet from the archive as a document in the client's DMS folder.
 * Before extraction it takes the root folder ID and password from the job. Each save opens and
 * unlocks that root folder and forces the configured sub-folder. It then picks a free numbered
 * name among that sub-folder's documents and saves the bytes there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Engine.DMS;
using DMSAPI;
using System.IO;

namespace Intuit.Applications.PTI.Engine.DMS
{
    class DMSJobExtractor : JobExtractor
    {
        private IDMSFolder m_SaveFolder;
        /// <summary>
        /// -1 until DoPreExtraction reads the job's folder ID.
        /// </summary>
        private Int32 m_RootFolderId = -1;
        private string m_Password = string.Empty;

        public DMSJobExtractor(IConfiguration configuration)
            : base(configuration)
        {
        }

        protected override void DoPreExtraction(Job job)
        {
            if (String.IsNullOrEmpty(job.DMSFolderId))
            {
                throw new ArgumentNullException("DMSFolderId");
            }
            m_RootFolderId = Convert.ToInt32(job.DMSFolderId);
            // An empty password is accepted; only null is rejected.
            if (job.DMSPassword == null)
            {
                throw new ArgumentNullException("DMSPassword");
            }
            m_Password = job.DMSPassword;
        }

        protected override void DoExtractPDF(string prefix, Stream entryStream, out string outputFilename)
        {
            // ChangeExtension appends .PDF, replacing any text after the last dot in the prefix.
            outputFilename = Path.ChangeExtension(prefix, ".PDF");
            SaveStreamToDMS(entryStream, outputFilename);
        }

        protected override void DoExtractXLS(string prefix, Stream entryStream, out string outputFilename)
        {
            outputFilename = Path.ChangeExtension(prefix, ".XLS");
            SaveStreamToDMS(entryStream, outputFilename);
        }

        protected override bool DoDoesFileExists(string filename)
        {
            // Compares names case-insensitively against the save folder, which m_SaveFolder holds
            // only while SaveStreamToDMS runs.
            for (int index = 0; index < m_SaveFolder.Documents.DocumentCount; index++)
            {
                IDMSDocument document = m_SaveFolder.Documents.get_Document(index);
                if (string.Compare(document.Name, filename, true) == 0)
                    return true;
            }
            return false;
        }

        private void SaveStreamToDMS(Stream inputStream, string outputFilename)
        {
            IDMSFolder folder = DMSEngine.App.get_RootFolderByID(m_RootFolderId);
            try
            {
                if (folder == null)
                    throw new ArgumentException(
                        "Error locating root folder for client in DMS application.",
                        "FolderId");

                if (folder.IsPasswordProtected && !folder.UnlockEx(m_Password))
                    throw new ArgumentException(
                        "Error unlocking root folder for client with supplied password.",
                        "Password");

                string folderPath = Options.GetInstance().DMSSaveLocation;
                // The document goes into the sub-folder named by the DMSSaveLocation option, not
                // the root itself.
                folder = folder.ForceSubFolder(folderPath);
                if (folder == null)
                    throw new ArgumentException(
                        "Error locating sub folder for client in DMS application.",
                        "DMSSaveLocation");
                // Must be set before ValidateAndFixFilename, whose existence checks read this
                // folder.
                m_SaveFolder = folder;
                
                // The numbered name is used only here; the caller's out value keeps the unnumbered
                // name.
                outputFilename = ValidateAndFixFilename(outputFilename);
                IDMSDocument document = folder.Documents.AddDocument(outputFilename);

                Byte[] content = GetContentBytes(inputStream);

                document.LoadFromVariant(content, outputFilename);
                document.Save();
            }
            finally
            {
                folder = null;
                // Cleared after every save, whether it succeeded or threw.
                m_SaveFolder = null;
            }
        }

        private static Byte[] GetContentBytes(Stream inputStream)
        {
            List<Byte> result = new List<Byte>();
            Byte[] fillBytes = new Byte[4048];

            int bytesRead = 0;
            // Reads chunks of up to 4048 bytes until Read returns 0, copying only the bytes read;
            // a 10,000-byte entry typically comes as 4048, 4048 and 1904.
            while ((bytesRead = inputStream.Read(fillBytes, 0, fillBytes.Length)) != 0)
            {
                Byte[] temp = new Byte[bytesRead];
                Array.Copy(fillBytes, temp, bytesRead);
                result.AddRange(temp);
            }
            return result.ToArray();
        }
    }
}
