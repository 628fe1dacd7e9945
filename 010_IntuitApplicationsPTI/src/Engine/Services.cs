/*
 * The engine's link to the online services, over the service proxy (IServiceProxy): the proxy
 * handed in as ServiceProxyOverride, else the one ServiceProxyFactory makes. BeginSession points
 * the proxy's settings at the configured service addresses, with the same application credentials
 * as the billing part, and signs in with the firm's customer id, ZIP code and product. A job is
 * submitted as its uploaded zip plus the client's data under the JobConst keys; jobs read back
 * carry those values and their status by its service name (FAILED, RECEIVEDRESULTS, ACCEPTEDBYDES,
 * SUBMITTED, ...). DownloadJob writes the job's result archive to the given file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.ServiceProxy;

namespace Intuit.Applications.PTI.Engine
{
    /// <summary>
    /// Holds one signed-in proxy for its lifetime. BeginSession must run first: every call that
    /// goes through Proxy throws InvalidOperationException until it has.
    /// </summary>
    public class Services
    {
        private const string c_AdapterId = "EMC";
        private const string c_AppId = "<ACS_APP_ID>";
        private const string c_AppPassword = "<ACS_APP_PASSWORD>";
        private const string c_ZipMimeType = "application/zip";

        /// <summary>
        /// Four statuses joined by bitwise OR into one value. GetJobStatuses sends it when open
        /// jobs are asked for; completed jobs use DOWNLOADED alone.
        /// </summary>
        private const DESJobStatus c_OpenJobs = DESJobStatus.FAILED | DESJobStatus.ACCEPTEDBYDES | DESJobStatus.SUBMITTED | DESJobStatus.RECEIVEDRESULTS;
        private const DESJobStatus c_CompletedJobs = DESJobStatus.DOWNLOADED;

        private IConfiguration m_Configuration;
        /// <summary>
        /// May be null, since the constructor checks only the configuration. When it is set,
        /// BeginSession uses it in place of a proxy made by the factory.
        /// </summary>
        private IServiceProxy m_ServiceProxyOverride;
        /// <summary>
        /// Stays null until Authenticate returns in BeginSession. If Authenticate throws, the field
        /// is never set and Proxy keeps refusing calls.
        /// </summary>
        private IServiceProxy m_ServiceProxy;

        public Services(IConfiguration configuration, IServiceProxy serviceProxyOverride)
        {
            Utilities.NullCheck(configuration, "configuration");
            m_Configuration = configuration;
            m_ServiceProxyOverride = serviceProxyOverride;
        }

        public void BeginSession()
        {
            // The settings are written before the license and the proxy are made from the same
            // factory.
            ISettingsProxy settings = ServiceProxyFactory.Settings;
            settings.ACSAppId = c_AppId;
            settings.ACSAppPassword = c_AppPassword;
            settings.ACSServiceUrl = m_Configuration.ACSServiceURL;
            settings.ACSUploadServiceUrl = m_Configuration.ACSUploadURL;
            settings.ACSDownloadServiceUrl = m_Configuration.ACSDownloadURL;
            settings.DESServiceUrl = m_Configuration.DESServiceURL;
            settings.DESAdapterId = c_AdapterId;

            ILicenseProxy license = ServiceProxyFactory.CreateLicense();
            // Any product other than Lacerte signs in as ProSeries.
            license.Product = m_Configuration.Product == Constants.TaxProduct.Lacerte ? AuthenticatingProduct.Lacerte : AuthenticatingProduct.ProSeries;
            license.CustomerId = m_Configuration.CustomerId;
            license.ZipCode = m_Configuration.CustomerZipcode;

            IServiceProxy serviceProxy = m_ServiceProxyOverride ?? ServiceProxyFactory.CreateServiceProxy();
            serviceProxy.Authenticate(license);
            // Set only after authentication succeeds, so a half-made session is never stored.
            m_ServiceProxy = serviceProxy;
        }

        /// <summary>
        /// Builds the status query from the factory even before a session exists. The Proxy call
        /// then throws if BeginSession has not run. No matching jobs gives an empty list.
        /// </summary>
        public ICollection<Job> GetJobStatuses(bool completedJobs)
        {
            IStatusQueryProxy query = ServiceProxyFactory.CreateStatusQuery();
            query.Status = completedJobs ? c_CompletedJobs : c_OpenJobs;

            List<Job> jobs = new List<Job>();
            foreach (IJobProxy jobProxy in Proxy.GetJobStatuses(query))
            {
                jobs.Add(ToJob(jobProxy));
            }
            return jobs;
        }

        /// <summary>
        /// Null request fields are sent as empty strings. Documents itself must not be null,
        /// because its Count is read.
        /// </summary>
        public string SubmitJob(JobRequest request, string zipFileName)
        {
            IJobProxy job = ServiceProxyFactory.CreateJob();
            IDictionary<string, string> info = job.ExtraInfo;
            info[JobConst.c_JobInfoApplication] = JobConst.c_ApplicationID;
            info[JobConst.c_JobInfoFirstName] = request.FirstName ?? string.Empty;
            info[JobConst.c_JobInfoLastName] = request.LastName ?? string.Empty;
            info[JobConst.c_JobInfoClientNumber] = request.ClientId ?? string.Empty;
            info[JobConst.c_JobInfoUniqueClientId] = request.UniqueClientId ?? string.Empty;
            info[JobConst.c_JobInfoDataPath] = request.Path ?? string.Empty;
            // Only the first document's name is sent; with no documents it is empty.
            info[JobConst.c_JobInfoDocumentName] = request.Documents.Count > 0 ? request.Documents[0].DispalyName : string.Empty;
            info[JobConst.c_JobInfoTaxYYYY] = m_Configuration.TaxYYYY;
            info[JobConst.c_JobInfoTaxProduct] = m_Configuration.Product.ToString();
            info[JobConst.c_JobInfoDMSFolderId] = request.DMSFolderId ?? string.Empty;
            info[JobConst.c_JobInfoDMSPath] = request.DMSPath ?? string.Empty;
            info[JobConst.c_JobInfoDMSPassword] = request.DMSPassword ?? string.Empty;

            // The zip is uploaded before the job is submitted, so it can be attached as the job's
            // input. Its name is the product name, a space and the client id. For client id 1234
            // the name ends in " 1234"; a null id leaves only the trailing space.
            IDocumentProxy document = Proxy.UploadDocument(Constants.ProductName + " " + request.ClientId, c_ZipMimeType, zipFileName);
            job.InputDocuments.Add(document);

            return Proxy.SubmitJob(job).JobId;
        }

        public void DownloadJob(string jobId, string destinationFileName)
        {
            IJobProxy job = Proxy.DownloadJob(jobId);
            // A missing job, or a job with no result documents, fails here before any file is
            // created.
            if (job == null || job.ResultDocuments.Count == 0)
            {
                throw new InvalidOperationException("Job " + jobId + " has no result to download.");
            }

            // A result that comes back without its content is fetched by its document id.
            IDocumentProxy document = job.ResultDocuments[0];
            // A stream that cannot seek is used as it is, since its Length cannot be read. Only a
            // null stream, or a seekable one of length zero, is fetched again.
            if (document.Data == null || (document.Data.CanSeek && document.Data.Length == 0))
            {
                document = Proxy.DownloadDocument(document.DocumentId);
            }
            // FileMode.Create replaces an existing file. Both streams are disposed even if the
            // copy fails, which can leave a partial file.
            using (Stream data = document.Data)
            using (FileStream file = new FileStream(destinationFileName, FileMode.Create))
            {
                data.CopyTo(file);
            }
        }

        public void MarkJobDownloaded(string jobId)
        {
            Proxy.MarkJobDownloaded(jobId);
        }

        /// <summary>
        /// Guards every service call against use before BeginSession.
        /// </summary>
        private IServiceProxy Proxy
        {
            get
            {
                if (m_ServiceProxy == null)
                {
                    throw new InvalidOperationException("The session has not begun.");
                }
                return m_ServiceProxy;
            }
        }

        private static Job ToJob(IJobProxy jobProxy)
        {
            Job job = new Job();
            job.JobId = jobProxy.JobId ?? string.Empty;
            // Status becomes the enum's name, for example RECEIVEDRESULTS. Date uses the default
            // ToString of SubmittedTime, so its format follows the current culture.
            job.Status = jobProxy.Status.ToString();
            job.Date = jobProxy.SubmittedTime.ToString();
            job.FirstName = Info(jobProxy, JobConst.c_JobInfoFirstName);
            job.LastName = Info(jobProxy, JobConst.c_JobInfoLastName);
            job.ClientNumber = Info(jobProxy, JobConst.c_JobInfoClientNumber);
            job.UniqueClientId = Info(jobProxy, JobConst.c_JobInfoUniqueClientId);
            job.Path = Info(jobProxy, JobConst.c_JobInfoDataPath);
            job.DocumentName = Info(jobProxy, JobConst.c_JobInfoDocumentName);
            job.TaxYYYY = Info(jobProxy, JobConst.c_JobInfoTaxYYYY);
            job.Product = Info(jobProxy, JobConst.c_JobInfoTaxProduct);
            job.DMSFolderId = Info(jobProxy, JobConst.c_JobInfoDMSFolderId);
            job.DMSPath = Info(jobProxy, JobConst.c_JobInfoDMSPath);
            job.DMSPassword = Info(jobProxy, JobConst.c_JobInfoDMSPassword);
            return job;
        }

        private static string Info(IJobProxy jobProxy, string key)
        {
            string value;
            // A missing key and a null value both read as an empty string, so Job fields are never
            // null.
            return jobProxy.ExtraInfo.TryGetValue(key, out value) && value != null ? value : string.Empty;
        }
    }
}
