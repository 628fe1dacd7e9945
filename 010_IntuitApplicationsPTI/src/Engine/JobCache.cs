/*
 * Keeps each client's job records in an XML file serialized as a List<Job>, so job status survives
 * between runs. Every public call finds the file with getJobCacheFileName, loads the whole list
 * with readCache, changes it in memory and saves it with writeCache, so nothing is held between
 * calls. Jobs are matched by JobId alone, and CanOverwriteStatus decides whether an incoming
 * status may replace the stored one. Failures after construction are logged at Debug level and
 * swallowed, so callers never see an exception from the public methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Interfaces;
using NLog;
using System.Xml.Serialization;

namespace Intuit.Applications.PTI.Engine
{
    public class JobCache
    {
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();
        private IConfiguration m_Configuration;
        private XmlSerializer serializer = new XmlSerializer(typeof(List<Job>));

        /// <summary>
        /// constructor which take configuration class instance as argument
        /// </summary>
        /// <param name="configuration"></param>
        public JobCache(IConfiguration configuration)
        {
            Utilities.NullCheck(configuration, "configuration");
            m_Configuration = configuration;
        }


        /// <summary>
        /// method to delete the file if exists
        /// </summary>
        /// <param name="cacheFile"></param>
        private void deleteCacheFile(string cacheFile)
        {
            if (File.Exists(cacheFile))
            {
                try
                {
                    File.Delete(cacheFile);
                }
                catch (Exception ex)
                {
                    // A delete failure is only logged, so the file stays and readCache will load
                    // it again next time.
                    m_Logger.LogException(LogLevel.Debug, "Error deleting cache file: " + cacheFile, ex);
                }
            }
        }

        /// <summary>
        /// mehtod to write the cache file
        /// </summary>
        /// <param name="cacheFile"></param>
        /// <param name="cachedJobs"></param>
        private void writeCache(string cacheFile, List<Job> cachedJobs)
        {
            // An empty list is stored by removing the file. readCache turns a missing file back
            // into an empty list, so both forms mean no jobs.
            if (cachedJobs.Count == 0)
            {
                deleteCacheFile(cacheFile);
                return;
            }
            try
            {
                using (TextWriter writer = new StreamWriter(cacheFile, false))
                {
                    serializer.Serialize(writer, cachedJobs);
                }
            }
            catch (Exception ex)
            {
                m_Logger.LogException(LogLevel.Debug, "Error writing cache file: " + cacheFile, ex);
            }
        }

        /// <summary>
        /// method to read the cache file
        /// </summary>
        /// <param name="cacheFile"></param>
        /// <returns></returns>
        private List<Job> readCache(string cacheFile)
        {
            // Starts empty so that a missing file and a file that fails to deserialize both return
            // an empty list, never null.
            List<Job> cachedJobs = new List<Job>();
            if (!File.Exists(cacheFile))
            {
                return cachedJobs;
            }
            try
            {
                using (TextReader reader = new StreamReader(cacheFile))
                {
                    cachedJobs = (List<Job>)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be opened now, being locked say, is rethrown, so the caller
                // skips its write and the stored jobs stay in the file. A file that fails to
                // deserialize is treated as empty, so the next write replaces it.
                m_Logger.LogException(LogLevel.Debug, "Error reading cache file: " + cacheFile, ex);
                if (ex is IOException)
                {
                    throw;
                }
            }
            return cachedJobs;
        }

        /// <summary>
        /// Builds the cache file path and creates its folder if needed. In the first branch each
        /// client gets a subfolder: clientNum " 17 " and uniqueClientId "ab9" give
        /// DownloadFolder\17-ab9\ab9.pjc. Otherwise every file sits directly in DownloadFolder, for
        /// example DownloadFolder\ab9.pjc. Only the subfolder name is trimmed, and only the first
        /// branch throws on a null ID.
        /// </summary>
        public string getJobCacheFileName(string clientNum, string uniqueClientId)
        {
            string cacheLocation;
            if (m_Configuration.Product == Constants.TaxProduct.ProSeries)
            {
                cacheLocation = Path.Combine(m_Configuration.DownloadFolder, clientNum.Trim() + '-' + uniqueClientId.Trim());
            }
            else
            {
                cacheLocation = m_Configuration.DownloadFolder;
            }
            if (!Directory.Exists(cacheLocation))
            {
                Directory.CreateDirectory(cacheLocation);
            }
            return Path.Combine(cacheLocation, uniqueClientId + ".pjc");
        }

        /// <summary>
        /// Matches on JobId alone with case-sensitive Equals, because each cache file already
        /// belongs to one client. It returns the first match or null, and a job with a null JobId
        /// throws.
        /// </summary>
        private Job GetCachedJob(List<Job> cachedJobs, string clientNumber, string uniqueClientId, string jobId)
        {
            foreach (Job job in cachedJobs)
            {
                if (job.JobId.Equals(jobId))
                {
                    return job;
                }
            }
            return null;
        }

        /// <summary>
        /// method to remove a cached job
        /// </summary>
        /// <param name="cachedJobs"></param>
        /// <param name="clientNumber"></param>
        /// <param name="uniqueClientId"></param>
        /// <param name="jobId"></param>
        private void removeCachedJob(List<Job> cachedJobs, string clientNumber, string uniqueClientId, string jobId)
        {
            // Removes only the first job with that JobId. An absent job leaves the list unchanged.
            // The caller must still call writeCache for the change to persist.
            try
            {
                Job cachedJob = GetCachedJob(cachedJobs, clientNumber, uniqueClientId, jobId);
                if (cachedJob != null)
                {
                    cachedJobs.Remove(cachedJob);
                }
            }
            catch (Exception ex)
            {
                m_Logger.LogException(LogLevel.Debug, "Error removing a cached job for: " + clientNumber, ex);
            }
        }

        /// <summary>
        /// Changes the status of an existing job, or adds a job built from the arguments and
        /// configuration. For example, a stored "Import Complete" with newStatus "Ready for Import"
        /// is refused and nothing is written. A stored "Processing" with the same newStatus is
        /// updated and saved. documentName is used only for a new job.
        /// </summary>
        public void UpdateCachedJobStatus(string clientNumber, string uniqueClientId, string jobId, string newStatus, string documentName = "")
        {
            try
            {
                string cacheFile = getJobCacheFileName(clientNumber, uniqueClientId);
                List<Job> cachedJobs = readCache(cacheFile);

                Job cachedJob = GetCachedJob(cachedJobs, clientNumber, uniqueClientId, jobId);
                if (cachedJob != null)
                {
                    // Both sides are lowercased because CanOverwriteStatus matches substrings of
                    // oldStatus case-sensitively. A null stored Status throws and is logged by the
                    // catch below.
                    if (!CanOverwriteStatus(cachedJob.Status.ToLower(), newStatus.ToLower()))
                    {
                        return;
                    }
                    cachedJob.Status = newStatus;
                }
                else {
                    //create new job and cache it                    
                    cachedJob = new Job();
                    cachedJob.ClientNumber = clientNumber;
                    cachedJob.UniqueClientId = uniqueClientId;
                    cachedJob.TaxYYYY = m_Configuration.TaxYYYY;
                    cachedJob.Product = m_Configuration.Product.ToString();
                    cachedJob.JobId = jobId;
                    cachedJob.Status = newStatus;
                    cachedJob.DocumentName = documentName;
                    cachedJob.Date = System.DateTime.Now.ToString();
                    cachedJobs.Add(cachedJob);
                }

                writeCache(cacheFile, cachedJobs);
            }
            catch (Exception ex)
            {
                m_Logger.LogException(LogLevel.Debug, "Error updating the status of a cached job for: " + clientNumber, ex);
            }
        }


        /// <summary>
        /// Identical statuses are refused, so callers skip a needless write. A new status
        /// containing "ready for import" is refused when the old one contains "complete", "finish"
        /// or "failed". Every other change is allowed, including moving a failed job to an earlier
        /// status. oldStatus must already be lowercase, as both callers ensure.
        /// </summary>
        private bool CanOverwriteStatus(string oldStatus, string newStatus)
        {
            if (oldStatus.Equals(newStatus))
            {
                return false;
            }
            if (newStatus.ToLower().Contains("ready for import"))
            {
                if (oldStatus.Contains("complete") || oldStatus.Contains("finish") || oldStatus.Contains("failed"))
                {
                    //don't overwrite "import complete" status with a new "ready for import" status
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the stored job that has the same JobId with updatedJob itself, or appends
        /// updatedJob if there is none. When CanOverwriteStatus refuses, the whole update is
        /// dropped, so a job whose status is unchanged keeps its old fields even if other
        /// properties differ. A replaced job moves to the end of the list.
        /// </summary>
        public void UpdateCachedJob(Job updatedJob)
        {
            try
            {
                string cacheFile = getJobCacheFileName(updatedJob.ClientNumber, updatedJob.UniqueClientId);
                List<Job> cachedJobs = readCache(cacheFile);
                Job cachedJob = GetCachedJob(cachedJobs, updatedJob.ClientNumber, updatedJob.UniqueClientId, updatedJob.JobId);
                if (cachedJob == null)
                {
                    cachedJobs.Add(updatedJob);
                }
                else
                {
                    if (!CanOverwriteStatus(cachedJob.Status.ToLower(), updatedJob.Status.ToLower()))
                    {
                        return;
                    }
                    removeCachedJob(cachedJobs, updatedJob.ClientNumber, updatedJob.UniqueClientId, updatedJob.JobId);
                    cachedJobs.Add(updatedJob);
                }

                writeCache(cacheFile, cachedJobs);
            }
            catch (Exception ex)
            {
                m_Logger.LogException(LogLevel.Debug, "Error in updating a cached job", ex);
            }
        }

        /// <summary>
        /// Changes the caller makes to the returned list are saved only if the jobs are passed back
        /// through UpdateCachedJob.
        /// </summary>
        public List<Job> GetCachedJobsForClient(string clientNumber, string uniqueClientId)
        {
            try
            {
                string cacheFile = getJobCacheFileName(clientNumber, uniqueClientId);
                return readCache(cacheFile);
            }
            catch (Exception ex)
            {
                m_Logger.LogException(LogLevel.Debug, "Error in getting cached jobs for client" + clientNumber, ex);
                return new List<Job>();
            }
        }

        /// <summary>
        /// If this removes the last job, writeCache deletes the file itself.
        /// </summary>
        public void DeleteCachedJob(string cacheLocation, string clientNumber, string uniqueClientId, string jobId)
        {
            try
            {
                string cacheFile = getJobCacheFileName(clientNumber, uniqueClientId);
                List<Job> cachedJobs = readCache(cacheFile);
                removeCachedJob(cachedJobs, clientNumber, uniqueClientId, jobId);
                writeCache(cacheFile, cachedJobs);
            }
            catch (Exception ex)
            {
                m_Logger.LogException(LogLevel.Debug, "Error in deleting a cached job for " + clientNumber, ex);
            }
        }


    }
}
