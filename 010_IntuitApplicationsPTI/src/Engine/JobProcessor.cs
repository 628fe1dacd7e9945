/*
 * Unpacks a downloaded job archive into the client's documents. ImportJob picks the extractor from
 * the job: a job without a DMSFolderId goes to FileSystemJobExtractor, any other to
 * DMSJobExtractor, and the chosen extractor does the rest. The private helpers delete extracted
 * files, rename an archive and remove an archive.
 */
using System;
using System.IO;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Engine.DMS;
using NLog;

namespace Intuit.Applications.PTI.Engine
{
    class JobProcessor
    {
        Services m_SAPService;
        private IConfiguration m_Configuration;
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();

        private JobProcessor()
        {
          throw new Exception("Do not use this constructor.");
        }


        internal JobProcessor(Services sapService, IConfiguration config)
        {
          if (sapService == null)
          {
            throw new ArgumentNullException("sapService");
          }
          if (config == null)
          {
            throw new ArgumentNullException("taxAPI");
          }
          m_SAPService = sapService;
          m_Configuration = config;
        }

    
        /// <summary>
        /// this method expects that a valid job file (.job) has been downloaded to a given location.
        /// it will extract the job's documents either to the file system or to the DMS.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="job"></param>
        internal void ImportJob(string fileName, Job job)
        {
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }
            IJobExtractor extractor = null;
            // Null and empty DMSFolderId are treated alike, so both take the file-system path.
            if (string.IsNullOrEmpty(job.DMSFolderId))
            {
                extractor = new FileSystemJobExtractor(m_Configuration);
            }
            else
            {
                extractor = new DMSJobExtractor(m_Configuration);
            }            
            extractor.Extract(fileName, job);
        }

        /// <summary>
        /// Each file is deleted only if present. If the PDF delete throws, the XLS delete is not
        /// attempted, and the exception is only traced.
        /// </summary>
        private void DeleteExtractedFiles(string pdfFilename, string xlsFilename)
        {
            try
            {
                if (File.Exists(pdfFilename))
                {
                    File.Delete(pdfFilename);
                }
                if (File.Exists(xlsFilename))
                {
                    File.Delete(xlsFilename);
                }

            }
            catch (System.Exception ex)
            {
                string msg = string.Format("An exception occurred deleting the extracted files,  xlsFileName is {0} and the pdfFileName is {1}", xlsFilename, pdfFilename);
                m_Logger.TraceException(msg, ex);
            }
        }

        /// <summary>
        /// Copies the archive to ClientNumber.ZIP in the same folder, overwriting any file there,
        /// then deletes the original. For example, C:\dl\J7.job with client 42 becomes
        /// C:\dl\42.ZIP. Unlike the other helpers, it lets failures propagate.
        /// </summary>
        private static string CopyJobFile(Job job, string jobFilename)
        {
            string dirname = System.IO.Path.GetDirectoryName(jobFilename);
            string newName = dirname + "\\" + job.ClientNumber + ".ZIP";
            File.Copy(jobFilename, newName, true);
            File.Delete(jobFilename);

            return newName;
        }  

        private void CleanUpFiles(string jobFilename)
        {
            try
            {
                File.Delete(jobFilename);
            }
            catch (System.Exception ex)
            {
                string msg = string.Format("An exception occurred cleaning up files for the job: {0}", jobFilename);
                m_Logger.TraceException(msg, ex);
            }
        }
    }
}
