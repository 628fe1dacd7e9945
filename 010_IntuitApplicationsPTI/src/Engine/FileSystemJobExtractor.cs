/*
 * Writes a downloaded job's extracted PDF and XLS entries into a client folder under
 * DefaultDocumentFolder. DoPreExtraction picks and creates that folder and stores it in m_DocPath.
 * DoExtractPDF and DoExtractXLS then join each output name to m_DocPath, so DoPreExtraction must
 * run first for each job. Before it runs, m_DocPath is empty and the output lands relative to the
 * working directory.
 */
using System.IO;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Interfaces;
using NLog;

namespace Intuit.Applications.PTI.Engine
{
    class FileSystemJobExtractor : JobExtractor
    {
        private IConfiguration m_Configuration;
        private string m_DocPath = string.Empty;

        public FileSystemJobExtractor(IConfiguration configuration)
            : base(configuration)
        {
            Utilities.NullCheck(configuration, "configuration");
            m_Configuration = configuration;
        }

        protected override void DoPreExtraction(Job job)
        {
            if (m_Configuration.Product == Constants.TaxProduct.ProSeries)
            {
                m_DocPath = Path.Combine(m_Configuration.DefaultDocumentFolder, job.Path);
                if (!Directory.Exists(m_DocPath))
                   Directory.CreateDirectory(m_DocPath);
            }
            else
            {
                // LastName "Last", FirstName "First" and ClientNumber "42" give the folder "Last,
                // First (42)".
                m_DocPath = Path.Combine(m_Configuration.DefaultDocumentFolder, string.Format("{0}, {1} ({2})", job.LastName, job.FirstName, job.ClientNumber));
                if (!Directory.Exists(m_DocPath))
                {
                    Directory.CreateDirectory(m_DocPath);
                }
            }
        }
        
        protected override void DoExtractPDF(string prefix, Stream entryStream, out string outputFilename)
        {
            // ChangeExtension replaces any extension on prefix, so "scan.tif" becomes "scan.PDF"
            // before it is joined to m_DocPath and passed through ValidateAndFixFilename.
            outputFilename = Path.ChangeExtension(prefix, ".PDF");
            outputFilename = Path.Combine(m_DocPath, outputFilename);
            outputFilename = ValidateAndFixFilename(outputFilename);
            SaveStreamToFile(entryStream, outputFilename);
        }

        protected override void DoExtractXLS(string prefix, Stream entryStream, out string outputFilename)
        {
            outputFilename = Path.ChangeExtension(prefix, ".XLS");
            outputFilename = Path.Combine(m_DocPath, outputFilename);
            outputFilename = ValidateAndFixFilename(outputFilename);
            SaveStreamToFile(entryStream, outputFilename);
        }

        protected override bool DoDoesFileExists(string filename)
        {
            return File.Exists(filename);
        }

        private void SaveStreamToFile(Stream inputStream, string path)
        {
            // FileMode.Create overwrites any existing file of that name. The input is copied from
            // its current position in 16 KB chunks until Read returns 0, and it is left open for
            // the caller.
            using (FileStream outStream = new FileStream(path, FileMode.Create))
            {
                int bytesRead;
                byte[] buffer = new byte[16384];
                while (true)
                {
                    bytesRead = inputStream.Read(buffer, 0, buffer.Length);
                    if (bytesRead <= 0)
                    {
                        break;
                    }
                    outStream.Write(buffer, 0, bytesRead);
                }
            }
        }

    }
}
