/*
 * The document-exchange mock that the setting DESMockService chooses (beside the account-service
 * mock, whose document store it uses). It keeps the process's jobs in memory. A submitted job is
 * finished when it is next read: the files in FileUtils.MockJobResultPath whose extension is the
 * setting DESMockResultExt become its result documents (stored in the account-service mock store,
 * so DownloadDocument serves them) and its status turns RECEIVEDRESULTS; while that folder holds no
 * such file the job stays SUBMITTED. The mailer answers every invitation as sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Intuit.Applications.ServiceProxy.ACS;
using Intuit.Applications.ServiceProxy.Utilities;

namespace Intuit.Applications.ServiceProxy.DES
{
    /// <summary>
    /// All state is static, so every instance in the process shares the same jobs; nothing is
    /// saved, and the jobs are lost when the process ends.
    /// </summary>
    internal sealed class DESMockService : IDESService
    {
        /// <summary>
        /// Guards both dictionaries; every public method except SendMailer takes it before it
        /// touches a job.
        /// </summary>
        private static readonly object _CriticalLock = new object();
        private static readonly Dictionary<string, desJobVO> _Jobs = new Dictionary<string, desJobVO>();
        /// <summary>
        /// Maps each job id to the adapter id given when the job was submitted. It is kept apart
        /// from the job because desJobVO has no adapter field, and GetJobStatuses filters on it.
        /// </summary>
        private static readonly Dictionary<string, string> _Adapters = new Dictionary<string, string>();

        private static void CheckSession(acsSessionContextDTO session)
        {
            // A session counts only if its ACSSessionId is non-empty; this check runs before the
            // lock is taken.
            if (session == null || string.IsNullOrEmpty(session.ACSSessionId))
                throw new ArgumentNullException("sessionContext", "DES Mock Service requires a session.");
        }

        private static void Finish(desJobVO job)
        {
            // Only a SUBMITTED job is finished, so results are attached at most once, and
            // DOWNLOADED or RECEIVEDRESULTS jobs are left unchanged.
            if (job.jobStatus != DESJobStatus.SUBMITTED.ToString())
                return;
            string resultExt = ServiceProxyFactory.Settings.DESMockResultExt;
            // A missing folder counts as empty, so the job stays SUBMITTED and nothing throws.
            string[] files = Directory.Exists(FileUtils.MockJobResultPath) ? Directory.GetFiles(FileUtils.MockJobResultPath) : new string[0];
            List<desResultDocVO> results = new List<desResultDocVO>();
            // Files are sorted by full path with the default string comparer, and resultDocs keeps
            // that order. The folder is not emptied, so each job finished later also gets results
            // from the same files.
            foreach (string file in files.Where(f => string.Equals(Path.GetExtension(f), resultExt, StringComparison.OrdinalIgnoreCase)).OrderBy(f => f))
            {
                using (MemoryStream content = FileUtils.ReadFileToStream(file))
                {
                    desResultDocVO result = new desResultDocVO();
                    result.entityId = ACSMockDataStore.UploadDocument(file, "Result of job " + job.entityId, null, content);
                    result.name = Path.GetFileName(file);
                    result.docSize = content.Length;
                    // The mime type is read back from the record the store just made for this id,
                    // so it matches what the store holds.
                    result.mimeType = ACSMockDataStore.DocList[result.entityId].mimeType;
                    results.Add(result);
                }
            }
            // With no matching file, the job keeps its SUBMITTED status and no results, and the
            // next read tries again.
            if (results.Count == 0)
                return;
            job.resultDocs = results.ToArray();
            job.jobStatus = DESJobStatus.RECEIVEDRESULTS.ToString();
        }

        /// <summary>
        /// Every read goes through here, so looking a job up is what finishes it; a null or unknown
        /// id throws ArgumentException.
        /// </summary>
        private static desJobVO Find(string jobId)
        {
            desJobVO job;
            if (jobId == null || !_Jobs.TryGetValue(jobId, out job))
                throw new ArgumentException("Invalid Job Id specified: " + jobId, "jobId");
            Finish(job);
            return job;
        }

        public desJobVO SubmitJob(submitJob request)
        {
            CheckSession(request.arg0);
            lock (_CriticalLock)
            {
                desJobVO job = request.arg2;
                // The request's own value object is stored and returned, not a copy; it gets a
                // fresh GUID as its id, and any result documents it came with are dropped.
                job.entityId = Guid.NewGuid().ToString();
                job.jobStatus = DESJobStatus.SUBMITTED.ToString();
                job.desSubmittedTime = DateTime.UtcNow;
                job.desSubmittedTimeSpecified = true;
                job.resultDocs = null;
                _Jobs[job.entityId] = job;
                _Adapters[job.entityId] = request.arg1;
                return job;
            }
        }

        public desJobVO GetJobStatus(getJobStatus request)
        {
            CheckSession(request.arg0);
            lock (_CriticalLock)
                return Find(request.arg1);
        }

        /// <summary>
        /// Every stored job is finished before filtering, so a RECEIVEDRESULTS query also sees jobs
        /// whose result files appeared since their last read. A job without a client matches a
        /// client filter only when the list is null, empty or holds null.
        /// </summary>
        public desJobVO[] GetJobStatuses(getJobStatuses request)
        {
            CheckSession(request.arg0);
            desJobQueryVO query = request.arg1;
            Func<string[], string, bool> matches = (list, value) => list == null || list.Length == 0 || list.Contains(value);
            lock (_CriticalLock)
                return _Jobs.Values.Select(job => Find(job.entityId))
                    .Where(job => matches(query.jobStatuses, job.jobStatus) && matches(query.jobIds, job.entityId)
                        && matches(query.adapterIds, _Adapters[job.entityId]) && matches(query.clientIds, job.client != null ? job.client.acsClientId : null))
                    .ToArray();
        }

        public desJobVO DownloadJob(downloadJob request)
        {
            CheckSession(request.arg0);
            lock (_CriticalLock)
                return Find(request.arg1);
        }

        public void MarkJobsDownloaded(markJobsDownloaded request)
        {
            CheckSession(request.arg0);
            // A null list marks nothing. An unknown id throws partway, leaving the jobs before it
            // already marked DOWNLOADED.
            lock (_CriticalLock)
                foreach (string jobId in request.arg1 ?? new string[0])
                    Find(jobId).jobStatus = DESJobStatus.DOWNLOADED.ToString();
        }

        public desMailerResponseVO SendMailer(sendMailer request)
        {
            CheckSession(request.arg0);
            desMailerResponseVO response = new desMailerResponseVO();
            response.status = "SUCCESS";
            response.requestId = Guid.NewGuid().ToString();
            // Nothing is sent; the message only counts the listed clients, so three clients give
            // "3 invitation(s) sent."
            int count = request.arg1.clientList != null ? request.arg1.clientList.Length : 0;
            response.message = count + " invitation(s) sent.";
            return response;
        }
    }
}
