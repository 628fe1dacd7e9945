/*
 * Sends a JobRequest to m_SAPService. Submit adds the proforma file to the request's documents,
 * zips them all into a temporary file, stamps the archive's XML with ProformaInjector, submits it
 * and returns the service's reply. Documents flagged for clean-up are deleted afterwards whether
 * or not submission succeeds.
 */
using System;
using System.IO;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Interfaces;
using NLog;
using ICSharpCode.SharpZipLib.Zip;

namespace Intuit.Applications.PTI.Engine
{
    public class JobSubmitter
    {
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();
        Services m_SAPService;
        
        /// <summary>
        /// Constructor made private to prevent it from being used.
        /// </summary>
        private JobSubmitter()
        {
          throw new Exception("JobSubmitter: Do not use this constructor.");
        }

        public JobSubmitter(Services sapService)
        {
          if (sapService == null)
          {
            throw new ArgumentNullException("sapService");
          }
          m_SAPService = sapService;
        }


        public string Submit(JobRequest request)
        {
          if (request == null)
          {
            throw new ArgumentNullException("request");
          }

          // Validation runs before the try, so a rejected request deletes nothing.
          ValidateRequest(request);
          string zipFileName = string.Empty;
          try
          {
            // This adds to request.Documents itself, so each Submit call on the same request adds
            // another proforma entry.
            AddProformaFile(request);
            zipFileName = ZipFiles(request);
            ProformaInjector injector = new ProformaInjector();
            // Rewrites the zip in place. It has to run after zipping and before upload so that the
            // submitted archive carries the VERSION element.
            injector.Inject(zipFileName);
            return m_SAPService.SubmitJob(request, zipFileName);
          }
          finally
          {
            CleanUp(request);
            DeleteTempFile(zipFileName);
          }
        }

        private void ValidateRequest(JobRequest request)
        {
            if (request.SSN == string.Empty)
            {
                throw new Exception("JobSubmitter.ValidateRequest: request is missing an SSN");
            }
        }

        private void AddProformaFile(JobRequest request)
        {
            // Created with CleanUp false, so CleanUp never deletes the proforma file.
            request.Documents.Add(new FileSystemDocumentSource(request.ProformaFileName));
        }

        /// <summary>
        /// Zips the documents of the request into a temporary file.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>the string returned is the path to the zip file</returns>
        private static string ZipFiles(JobRequest request)
        {
            // GetTempFileName creates an empty, uniquely named file, which ZipUtil then fills.
            string zipFileName = Path.GetTempFileName();
            try
            {
              ZipUtil.Zip(request.Documents, zipFileName);
            }
            catch
            {
              DeleteTempFile(zipFileName);
              throw;
            }
            return zipFileName;
        }

        private static void DeleteTempFile(string path)
        {
          if (string.IsNullOrEmpty(path))
          {
            return;
          }
          try
          {
            File.Delete(path);
          }
          catch (System.Exception ex)
          {
            m_Logger.TraceException("An exception occurred deleting the temporary zip file", ex);
          }
        }

        private static void CleanUp(JobRequest request)
        {
          try
          {
            // The first failed delete ends the loop, so later flagged files stay on disk. The
            // failure is only traced.
            foreach (IDocumentSource documentSource in request.Documents)
            {
              if (documentSource.CleanUp)
              {
                File.Delete(documentSource.Path);
              }
            }
          }
          catch (System.Exception ex)
          {
            string msg = string.Format("An exception occurred cleaning up for the job request for client number: {0}", request.ClientId);
            m_Logger.TraceException(msg, ex);
          }
        }
    }
}
