/*
 * Fetches a job archive from m_SAPService into a download folder as jobId.job, guarded by a
 * jobId.lok lock file. Download reuses an archive already on disk. Otherwise it takes the lock,
 * downloads, releases the lock and returns the path. CleanUpJobFiles later deletes both files, and
 * MarkJobDownloaded passes the job ID on to the service.
 */
using System;
using System.IO;
using Intuit.Applications.PTI.Util;
using NLog;

namespace Intuit.Applications.PTI.Engine
{
    public class JobDownloader 
    {
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();
        Services m_SAPService;    
        
        /// <summary>
        /// Constructor made private to prevent it from being used.
        /// </summary>
        private JobDownloader()
        {
          // Throwing here makes construction without a service fail even through reflection.
          throw new Exception("JobDownloader: Do not use this constructor.");
        }

        public JobDownloader(Services sapService)
        {
          if (sapService == null)
          {
            throw new ArgumentNullException("sapSerivce");
          }
          m_SAPService = sapService;
        }


        /// <summary>
        /// return the lock file name  with complete path
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="downloadLocation"></param>
        /// <returns></returns>
        private string getLockFileName(string jobId, string downloadLocation)
        {
          return Path.Combine(downloadLocation, jobId + ".lok");
        }

        public string getJobArchiveFileName(string jobId, string downloadLocation)
        {
          return Path.Combine(downloadLocation, jobId + ".job");
        }

        /// <summary>
        /// For example, jobId "J7" with C:\dl gives C:\dl\J7.job and the lock C:\dl\J7.lok. An
        /// existing .job file is returned at once, without locking or calling the service. If the
        /// lock can't be obtained, the result is an empty string rather than a path, so callers
        /// must check for it.
        /// </summary>
        public string Download(string jobId, string downloadLocation)
        {
          Utilities.CheckNullString(jobId, "jobId");
          Utilities.CheckNullString(downloadLocation, "downloadLocation");

          if (!Directory.Exists(downloadLocation))
          {
            Directory.CreateDirectory(downloadLocation);
          }

          //try to get a lock, if you can't, return
          string lockFileName = getLockFileName(jobId, downloadLocation);
          string jobFileName = getJobArchiveFileName(jobId, downloadLocation);

          if (File.Exists(jobFileName))
          {
              return jobFileName;
          }
          FileStream lockFileStream = LockFileUtilities.ObtainFileLock(lockFileName);
          
          //ObtainFileLock will return null if it cannot get a lock on the file
          if (lockFileStream == null)
          {
            return "";
          }

          //download the job file from the SAP website
          try
          {
            m_SAPService.DownloadJob(jobId, jobFileName);
          }
          finally
          {
            // Released in finally so a failed DownloadJob never leaves the lock behind. The
            // exception still reaches the caller.
            LockFileUtilities.RemoveFileLock(lockFileStream, lockFileName);
          }

          CreateDebugCopy(jobFileName, jobId);

          Utilities.ValidateFilename(jobFileName);

          Utilities.FileExists(jobFileName);

          return jobFileName;
        }

        public void CleanUpJobFiles(string jobId, string downloadFolder)
        {
          string jobFile = getJobArchiveFileName(jobId, downloadFolder);
          string lockFile = getLockFileName(jobId, downloadFolder);

          File.Delete(jobFile);
          File.Delete(lockFile);
        }

        internal void MarkJobDownloaded( string jobId )
        {
            m_SAPService.MarkJobDownloaded(jobId);
        }

        private void CreateDebugCopy(string filename, string jobId)
        {
            if (!Utilities.IsQAMode())
            {
                return;
            }
            try
            {
                // The QA directory is joined by plain concatenation, so it must already end with a
                // separator. File.Copy doesn't overwrite, so a second copy for the same jobId
                // fails and is only traced.
                string dir = Utilities.GetQADirectory() + "SAPDebug\\";
                Directory.CreateDirectory(dir);
                string debugFilename = dir + jobId + ".zip";
                File.Copy(filename, debugFilename);
            }
            catch (System.Exception ex)
            {
                string msg = string.Format("An exception occurred creating the debug copy for job: {0} to file: {1}", jobId, filename);
                m_Logger.TraceException(msg, ex );
            }
        }
    }
}
