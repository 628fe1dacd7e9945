/*
 * Acts as the single facade the UI calls to run a document-import session. A PTIEngine is built
 * from a dependency bundle, and BeginSession then creates the shared Services object and checks
 * the configuration and the internet connection. The job methods reuse that Services instance but
 * create a fresh JobCache, JobSubmitter, JobDownloader or JobStatuser on each call, so no job
 * state lives in the engine itself. Job statuses flow from JobStatuser into a per-client
 * dictionary in which failed jobs come first. A submission is logged as metrics, recorded in the
 * job cache as Processing, and then sampled for DPI and colour counts. Metrics sends each record
 * to a QuickBase table on its own thread, while Job, JobRequest and ScanResult only carry data.
 */
using System;
using System.
Collections.Generic;
using System.Collections;
using System.Configuration;
using System.IO;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Exceptions;
using Intuit.Applications.PTI.Engine.DMS;
using NLog;
using System.Data.SqlClient;
using System.Windows.Forms;
using Intuit.Applications.PTI.View;
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Command;
using Intuit.Applications.PTIBilling;

using System.Threading;

namespace Intuit.Applications.PTI.Engine
{
    /// <summary>
    /// The main access point into the PTI Engine.
    /// 
    /// The UI (TaxAPI and AuxLaunch at the time of writing) will first create a PTIEngine instance
    /// which will require the following:
    /// 
    /// 1. Callers to call BeginSession and pass in the tax software Year and Product, in order to ensure everything is wired correctly on our end.
    /// 2. Callers need to make a call to Purchase to request a license. If it is granted, the user is good to go. Other calls will fail otherwise.
    /// 3. Your callers should check to see if Fido/TurnAwayService is available.
    /// 4. Callers should check to see if it's time for a Job Status update by making a call to GetJobStatuses.
    /// 
    /// For submitting a job, you need the following:
    /// 
    /// 1. To successfully get a license. ( PTIEngine.Purchase() )
    /// 2. A valid JobRequest. Make sure you set all of the required fields.
    /// 3. Invoke PTIEngine.SubmitJob() and note the returned JobId. Retain the JobId.
    /// 
    /// 
    /// To acquire your jobs and import them, you need the following:
    /// 
    /// 1. GetJobStatuses
    /// 2. DownloadJob, after you have a valid jobId. The return value is the name of the file
    /// 3. Report back the status of your download iteration by calling MarkJobDownloaded or MarkJobImported
    /// 
    /// If you would like to copy the file locally(rather than use it within its working directory) you can call
    /// StoreProcessedDocument().
    /// </summary>
    public class PTIEngine
    {
        /// <summary>
        /// Holds the whole dependency bundle so that later calls can reach Metrics and
        /// ServiceProxyOverride; the constructor has already checked Configuration, PTIBilling and
        /// Metrics for null.
        /// </summary>
        private PTIEngineDependencies m_Dependencies;
        private IConfiguration m_Configuration;
        /// <summary>
        /// Stays null until BeginSession runs, so every method that calls ValidateSelf throws until
        /// a session has begun.
        /// </summary>
        private Services m_Services;
        /// <summary>
        /// Assigned only by Purchase, and replaced with a new billing object on every Purchase
        /// call.
        /// </summary>
        PTIBillingAPI m_BillingAPI;

        /// <summary>
        /// Constructor for the PTIEngine
        /// </summary>
        /// <param name="dependencies">Set of external dependencies needed by the PTIEngine. Note: IConfiguration Required</param>
        public PTIEngine(PTIEngineDependencies dependencies)
        {
            // Each NullCheck names the member it tests, so the first missing dependency stops
            // construction before any field is assigned.
            Utilities.NullCheck(dependencies, "depedencies");
            Utilities.NullCheck(dependencies.Configuration, "depedencies.Configuration");
            Utilities.NullCheck(dependencies.PTIBilling, "depedencies.PTIBilling");
            Utilities.NullCheck(dependencies.Metrics, "dependencies.Metrics");

            
            // The configuration is kept in its own field because nearly every member reads it
            // directly, while the rest of the bundle is reached through m_Dependencies.
            m_Configuration = dependencies.Configuration;

            m_Dependencies = dependencies;
        }

        
        /// <summary>
        /// Indicates to the PTIEngine that the call flow should begin.
        /// This call is required and should be the first thing to be executed.
        /// </summary>
        /// <exception cref="System.NullReferenceException()"/>
        /// <exception cref="Intuit.Applications.PTI.Exceptions.PTIException()"/>
        public void BeginSession()
        {
            // Services must be created before ValidateSelf, which throws when m_Services is null.
            // Calling BeginSession again replaces the previous Services instance with a new one.
            m_Services = new Services( m_Configuration, m_Dependencies.ServiceProxyOverride );
            
            // Validation runs before the session starts, so a bad configuration or a missing
            // connection throws before the service is contacted.
            ValidateSelf();
            m_Services.BeginSession();
        }

        /// <summary>
        /// Uses the current configuration to form the customer identification number
        /// </summary>
        /// <returns></returns>
        internal string GetCustomerId()
        {
            return m_Configuration.CustomerId;
        }

        /// <summary>
        /// Checks self for internal validity
        /// </summary>
        private void ValidateSelf()
        {
            // ValidateSelf runs at the start of BeginSession, GetJobStatuses, SubmitJob and
            // StoreProcessedDocument, so each of those calls re-checks the configuration and the
            // internet connection.
            if (m_Configuration == null)
            {
                throw new NullReferenceException("PTIEngine requires a valid, non-null IConfiguration");
            }
            if (m_Services == null)
            {
                throw new NullReferenceException("SAPEngine requires a valid, non-null SAPService");
            }
           
            // Configuration.Validate runs after the null checks; its own failures surface to the
            // caller unchanged.
            m_Configuration.Validate();

            // The connection check runs on every validation rather than once per session, so
            // losing the connection midway makes the next validated call throw
            // PTINotConnectedToInternetException.
            if (!WinApi.IsConnectedToInternet())
            {
                throw new PTINotConnectedToInternetException("An internet connection is required to use this program. Please connect to the internet and start the program.");
            }
        }

        /// <summary>
        /// Returns a list of the unique client identification strings represented
        /// in the list of Jobs
        /// </summary>
        /// <param name="allJobs"></param>
        /// <returns></returns>
        private List<string> GetUniqueClientList(ICollection<Job> allJobs)
        {
            // Keeps clients in the order they are first seen; List.Contains makes this a linear
            // scan for each job, which is quadratic in the number of jobs.
            List<string> uniqueClients = new List<string>();
            string uniqueClientKey;
            foreach (Job job in allJobs)
            {                
                uniqueClientKey = job.UniqueClientId;

                // Duplicates are skipped, so a client with five jobs appears once. Empty strings
                // count as a real key, which is the default for Job.UniqueClientId.
                if (!uniqueClients.Contains(uniqueClientKey))
                    uniqueClients.Add(uniqueClientKey);
            }
            return uniqueClients;
        }

        /// <summary>
        /// Returns an ordered list of statuses, moving FAILED jobs to the front, followed by
        /// REACEIVEDRESULTS, ACCEPTEDBYDES, and SUBMITTED.
        /// </summary>
        /// <param name="allJobs"></param>
        /// <param name="uniqueClientId"></param>
        /// <returns></returns>
        private List<Job> GetJobsByClientPrioritized(ICollection<Job> allJobs, string uniqueClientId )
        {
            // The three counters track how many jobs sit in each leading group, so the counters
            // alone give the insert positions. For input SUBMITTED A, FAILED B, RECEIVEDRESULTS C,
            // FAILED D, other E, the list becomes [A], then [B,A], then [B,C,A], then [D,B,C,A],
            // then [D,B,C,A,E].
            List<Job> jobList = new List<Job>();

            int failedCount = 0;
            int receivedResultsCount = 0;
            int sentToDesCount = 0;

            foreach (Job job in allJobs)
            {
                // Only jobs whose UniqueClientId matches exactly are kept; the whole collection is
                // walked once for each client.
                if (job.UniqueClientId != uniqueClientId)
                        continue;
                
                // The status comparisons are ordinal and case-sensitive, so "failed" in lower case
                // lands in the trailing group.
                if (job.Status.Equals("FAILED"))
                {
                    // Inserting at index 0 puts each later FAILED job ahead of earlier ones, so
                    // that group ends up in reverse arrival order.
                    jobList.Insert(0, job);
                    failedCount++;
                }
                // if received results
                else if (job.Status.Equals("RECEIVEDRESULTS"))
                {
                    // Inserting at the failed count places the job at the head of the
                    // RECEIVEDRESULTS group, which also reverses that group's arrival order.
                    jobList.Insert(failedCount, job);
                    receivedResultsCount++;
                }
                else if (job.Status.Equals("ACCEPTEDBYDES") ||
                    job.Status.Equals("SUBMITTED"))
                {
                    // ACCEPTEDBYDES and SUBMITTED share one group, which starts after the failed
                    // and received-results jobs.
                    jobList.Insert(failedCount + receivedResultsCount, job);
                    sentToDesCount++;
                }
                else
                {
                    // Any other status is appended at the end, which equals the sum of the three
                    // counters, so these jobs keep their arrival order.
                    jobList.Insert(failedCount + receivedResultsCount + sentToDesCount, job);
                }
            }
            return jobList;
        }
        
        /// <summary>
        ///     Tell JobCache to delete a particular client / job pair.
        /// </summary>
        /// <param name="clientNumber">The CustomerSpecified Client Number</param>
        /// <param name="uniqueClientId">The CustomerSpecified Unique Client Number</param>
        /// <param name="jobId">The CustomerSpecified Unique Job Number</param>
        public void DeleteCachedJob(string clientNumber, string uniqueClientId, string jobId)
        {
            // A new JobCache is built on every call from the current configuration; the engine
            // caches nothing between calls.
            JobCache jcache = new JobCache(m_Configuration);
            jcache.DeleteCachedJob(m_Configuration.DownloadFolder, clientNumber, uniqueClientId, jobId);
        }

        /// <summary>
        /// Tell JobCache to get all the cached jobs for a particular client
        /// </summary>
        /// <param name="clientNumber">The CustomerSpecified Client Number</param>
        /// <param name="uniqueClientId">The CustomerSpecified Unique Client Number</param>
        /// <returns></returns>
        public List<Job> GetCachedJobsForClient(string clientNumber, string uniqueClientId)
        {
            JobCache jcache = new JobCache(m_Configuration);
            return jcache.GetCachedJobsForClient(clientNumber, uniqueClientId);
        }

        /// <summary>
        /// Passes an empty string for the final argument, where SubmitJob passes the first
        /// document's display name.
        /// </summary>
        public void UpdateCachedJobStatus(string clientNumber, string uniqueClientId, string jobId, string newStatus )
        {
            JobCache jcache = new JobCache(m_Configuration);
            jcache.UpdateCachedJobStatus( clientNumber, uniqueClientId, jobId, newStatus, "" );
        }

        /// <summary>
        /// In this case the useful information is the jobid,customer number,unique client number, and document name  
        /// because these values will be used to search the database an see if the job has already been downloaded into 
        /// the database
        /// </summary>
        /// <param name="job"></param>
        public void UpdateCachedJob(Job job)
        {
            JobCache jcache = new JobCache(m_Configuration);
            jcache.UpdateCachedJob(job);
        }

        /// <summary>
        /// Returns a dictionary of job statuses, aranged by client number.
        /// The client number is the dictionary key, 
        /// and List<Job> is the job status details.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<Job>> GetJobStatusesByClient()
        {           
            // The dictionary key is each job's UniqueClientId, and the value is that client's jobs
            // in priority order.
            Dictionary<string, List<Job>> jobDictionary = new Dictionary<string, List<Job>>();

            // GetJobStatuses runs ValidateSelf, so this method throws if BeginSession has not run
            // or the connection is down.
            ICollection<Job> allJobs = GetJobStatuses();
            List<string> uniqueClientList = GetUniqueClientList(allJobs);
            List<Job> jobList;

            foreach (string uniqueclient in uniqueClientList)
            {
                jobList = GetJobsByClientPrioritized(allJobs, uniqueclient);
                // Dictionary.Add cannot collide here because GetUniqueClientList has already
                // removed duplicate keys.
                jobDictionary.Add(uniqueclient , jobList);                
            }
            return jobDictionary;
        }

        /// <summary>
        /// Returns a list of current status jobs,
        /// Run this function after BeginSession(.);
        /// </summary>
        /// <returns></returns>
        private ICollection<Job> GetJobStatuses()
        {
            ValidateSelf();
            // The product is passed both on its own and inside the configuration object.
            JobStatuser jobStatuser = new JobStatuser(m_Services, m_Configuration.Product, m_Configuration);
            return jobStatuser.GetJobStatuses();
        }
        
        /// <summary>
        /// Submits the Job residing at the specified path, and returns the job id.
        /// If the submission fails, an exception is thrown.
        /// </summary>
        /// <param name="request"></param> The JobRequest object containing the Job
        /// <returns>The jobId</returns>
        public string SubmitJob(JobRequest request)
        {
            // Validation runs before the argument check, so a missing session is reported ahead of
            // a null request.
            ValidateSelf();

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            JobSubmitter submitter = new JobSubmitter(m_Services);
            
            LogMetric("Attempting to submit job", "clientId: " + request.ClientId);
            // If Submit throws, the success metric, the cache update and the DPI logging are all
            // skipped, and the exception reaches the caller.
            string jobId = submitter.Submit(request);
            LogMetric("Successfully submitted job", " jobId " + jobId + " | clientId: " + request.ClientId);

            // so that if the Job didn't fail in the submission, the status of the submission is "Processing"
            JobCache jcache = new JobCache(m_Configuration);
            // The cache entry is named after Documents[0].DispalyName, so the request needs at
            // least one document by this point.
            jcache.UpdateCachedJobStatus(request.ClientId, request.UniqueClientId, jobId, Constants.TaxAPIJobStatus.Processing.ToString(), request.Documents[0].DispalyName);

            // DPI logging comes last and swallows its own failures, so it can never turn a
            // successful submission into an exception.
            LogDPIMetrics(request, jobId);
            
            return jobId;
        }

        /// <summary>
        /// Logs the DPI metrics of the request based on the job uploading, etc
        /// </summary>
        /// <param name="request"></param>
        private void LogDPIMetrics(JobRequest request, string jobid )
        {
            // Every failure here, including a null or unreadable file path, is caught by the empty
            // catch below so that metric gathering never reaches the user.
            try
            {
                // return if there are no documents
                if (request.Documents.Count == 0)
                    return;

                // gather the document
                string filename = request.Documents[0].Path;

                // The four counters are passed by reference to the gatherer chosen by extension;
                // they stay zero only when the file yields no image entries.
                int countBWImages = 0;
                int countNON300DPI = 0;
                int count300DPI = 0;
                int countNONBWImages = 0;
                // Only the first document's extension is examined, lower-cased, so ".PDF" and
                // ".pdf" both select the PDF path.
                switch (Path.GetExtension(filename).ToLower())
                {
                    case ".pdf":
                        GatherPDFMetrics(filename, ref countBWImages, ref countNONBWImages, ref count300DPI, ref countNON300DPI);
                        break;
                    case ".tif":
                    case ".tiff":
                        GatherTIFMetrics(filename, ref countBWImages, ref countNONBWImages, ref count300DPI, ref countNON300DPI);
                        break;
                    default:
                        // Unrecognised extensions return before anything is logged, so no DPI
                        // record is sent for them.
                        return;
                }

                // build metric and log it.
                Metrics dpiMetrics = new Metrics();
                // A new Metrics instance is used here rather than the injected
                // m_Dependencies.Metrics.
                dpiMetrics.LogDPI(m_Configuration.CustomerId, count300DPI, countNON300DPI, countBWImages, countNONBWImages, jobid);
            }
            catch
            {
                // Purposefully swallow, don't notify the user
            }
        }

        /// <summary>
        /// Logs all of the metrics for a TIFF file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="BW"></param>
        /// <param name="notBW"></param>
        /// <param name="dpi300"></param>
        /// <param name="dpiNOT300"></param>
        private void GatherTIFMetrics(string filename, ref int BW, ref int notBW, ref int dpi300, ref int dpiNOT300)
        {
            // ValidateTiffFile gives one result for the whole file, so a TIFF adds exactly one to
            // a colour counter and one to a DPI counter.
            TiffUtilities.TiffQuality results = TiffUtilities.ValidateTiffFile(filename);

            // because TIFFS return a set of two bit flags, we process them
            // this way.

            // if they're not BW then increment the "NOT BW" category
            if ((results & TiffUtilities.TiffQuality.BadColorSpace) != 0)
                notBW++;
            else
                BW++;

            // if they're not 300 dpi then increment "NOT 300DPI"
            if ((results & TiffUtilities.TiffQuality.BadResolution) != 0)                
                dpiNOT300++;
            else
                dpi300++;
        }

        /// <summary>
        /// Logs all of the metrics for a PDF file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="BW"></param>
        /// <param name="notBW"></param>
        /// <param name="dpi300"></param>
        /// <param name="dpiNOT300"></param>
        private static void GatherPDFMetrics(string filename, ref int BW, ref int notBW, ref int dpi300, ref int dpiNOT300)
        {            
            // The outer array is walked once per entry, so a multi-image PDF can add several
            // counts to each pair of counters.
            PdfUtilities.ScannedImageQuality[][] results = PdfUtilities.GetScannedImageQuality(filename);
            foreach (PdfUtilities.ScannedImageQuality[] qualities in results)
            {
                // Entries with no quality flags are skipped and add to neither counter pair.
                if (qualities.Length == 0)
                    continue;

                // because PDFs return a set of bit flags, we process them this way
                PdfUtilities.ScannedImageQuality quality = qualities[0];
                // if they're not 300 dpi then increment "NOT 300DPI"
                if ((quality & PdfUtilities.ScannedImageQuality.Not300DPI) != 0)
                    dpiNOT300++;
                else
                    dpi300++;
                
                // if they're not BW then increment the "NOT BW" category
                if ((quality & PdfUtilities.ScannedImageQuality.NotBlackAndWhite) != 0)
                    notBW++;
                else
                    BW++;
            }
        }



        /// <summary>
        /// Returns the root folder for a certain client's SSN.
        /// Note: this will fail if the client doesn't exist in the DMS current DB
        /// </summary>
        /// <param name="ssn"></param>
        /// <returns></returns>
        public string GetDMSRootFolder(string ssn, string uniqueClientId)
        {
            // Without DMS installed, an empty string is returned instead of throwing, so callers
            // must treat an empty result as "no folder".
            if (IsDMSInstalled() == false)
            {
                return String.Empty;
            }

            DMSClient client = new DMSClient();
            client.SSN = ssn;
            client.UniqueClientId = uniqueClientId;

            // The resolver is built with null delegates, unlike ResolveClient below, which passes
            // prompt callbacks.
            DMSClientResolver resolver = new DMSClientResolver(null, null);

            DMSClient resolvedClient = null;

            ResolveDMSFolderStatus status = resolver.ResolveClient(client, out resolvedClient);

            // Any status other than FoundDMSFolder, including a user cancel, gives an empty
            // string.
            if (status != ResolveDMSFolderStatus.FoundDMSFolder)
            {
                return String.Empty;
            }

            return resolvedClient.FolderId;
        }

        /// <summary>
        /// Sends the specified zip copy to Taxapi, and then moves it to the downloaded files/processed
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="job"></param>
        public void StoreProcessedDocument(string fileName, Job job)
        {
            ValidateSelf();
            // The string passed to NullCheck is used here as the full message, whereas elsewhere
            // it names the parameter.
            Util.Utilities.NullCheck(job, "job is null.");
            Util.Utilities.ValidateFilename(fileName);

            // Import is delegated to JobProcessor, which receives both the session's Services and
            // the configuration.
            JobProcessor processor = new JobProcessor(m_Services, m_Configuration);
            processor.ImportJob(fileName, job);
        }
        
        /// <summary>
        /// Logs the passed in string as a metric
        /// </summary>
        /// <param name="action"></param>
        /// <param name="notes"></param>
        public void LogMetric(string action, string notes)
        {
            // A null or empty action is dropped silently here and again inside Metrics.LogMetric.
            if( null == action || action.Equals(string.Empty))
                return;
            // Uses the injected metrics implementation, tagged with the configured customer id.
            m_Dependencies.Metrics.LogMetric( m_Configuration.CustomerId, action, notes );
        }

        
        /// <summary>
        /// Returns true only when the customer id parses as an integer between 100000 and 100051
        /// inclusive.
        /// </summary>
        internal bool IsTrialLicense()
        {
            string sCustomerId = m_Configuration.CustomerId;
            int ccid;
            // Non-numeric or out-of-range text makes Convert.ToInt32 throw, which the catch turns
            // into 0 and so a false result. Convert.ToInt32 returns 0 for a null string.
            try
            {
                ccid = Convert.ToInt32(sCustomerId);
            }
            catch
            {
                ccid = 0;
            }
            return (ccid >= 100000 && ccid <= 100051);
        }

        public bool IsScanServiceAvailable( out string turnAwayMessage )
        {
            return TurnawayService.IsScanServiceAvailable( out turnAwayMessage );
        }

        public bool IsFidoServiceAvailable(out string turnAwayMessage)
        {
            return TurnawayService.IsFidoServiceAvailable( out turnAwayMessage );
        }

        internal string GetTaxProductName()
        {
            return m_Configuration.Product.ToString();
        }

        internal Constants.TaxProduct GetTaxProduct()
        {
            return m_Configuration.Product;
        }

        internal string GetTaxDefaultDocumentFolder()
        {
            return m_Configuration.DefaultDocumentFolder;
        }

        internal string GetTaxProductNameWithoutYear()
        {
            // Returns the same text as GetTaxProductName.
            return m_Configuration.Product.ToString();
        }

        /// <summary>
        /// Maps the configured tax product onto the billing library's ProductType; only the two
        /// listed products are supported.
        /// </summary>
        private ProductType GetProductTypeFromTaxProduct()
        {
            ProductType productType;
            switch ( m_Configuration.Product )
            {
                case Constants.TaxProduct.Lacerte:
                    productType = ProductType.Lacerte;
                    break;
                case Constants.TaxProduct.ProSeries:
                    productType = ProductType.ProSeries;
                    break;
                default:
                    // Any other product value throws a plain Exception, which makes Purchase fail
                    // before any billing call is made.
                    throw new Exception("m_TaxAPI.GetTaxProduct() returned an unknown TaxProduct.");
            }
            return productType;
        }

        internal bool Purchase( string clientID, string clientName )
        {
            // Both service URLs come from the application's config file, and each is null when its
            // key is missing.
            string ACSServiceUrl = System.Configuration.ConfigurationManager.AppSettings[Constants.ACSServiceURL];
            string TokenServiceUrl = System.Configuration.ConfigurationManager.AppSettings[Constants.TokenServiceURL];

            ProductType productType = GetProductTypeFromTaxProduct();
            // A new billing object is created for every purchase, bound to the customer id, zip
            // code and product type.
            m_BillingAPI = new PTIBillingAPI( m_Configuration.CustomerId, m_Configuration.CustomerZipcode, productType, ACSServiceUrl, TokenServiceUrl );
            Intuit.Applications.PTIBilling.Interfaces.IDoUsageResults useageResults = new Intuit.Applications.PTIBilling.DoUsageResults();


            useageResults = m_BillingAPI.DoUsage(clientID, clientName);
            // Succeeds at once if the first usage call succeeds. Otherwise the offer experience is
            // started, and only if that returns true is usage tried a second time, whose result
            // then decides. Short-circuit evaluation keeps the second attempt from running when
            // the offer fails.
            return (useageResults.Success || (m_BillingAPI.StartOfferExperience(true, clientName, clientID) &&
                                                              m_BillingAPI.DoUsage(clientID, clientName).Success));
        }

        public string DownloadJob(string jobId, string downloadFolder)
        {
            // Download does not run ValidateSelf, but it does use m_Services, which BeginSession
            // creates.
            JobDownloader jobDownloader = new JobDownloader(m_Services);
            // Returns the name of the downloaded file inside downloadFolder, as chosen by
            // JobDownloader.
            return jobDownloader.Download(jobId, downloadFolder);
        }

        public void MarkJobDownloaded(string jobId)
        {
            JobDownloader jobDownloader = new JobDownloader(m_Services);
            jobDownloader.MarkJobDownloaded(jobId);
        }

        public void MarkJobImported(string jobId)
        {
            JobDownloader jobDownloader = new JobDownloader(m_Services);
            // Marks the job first and then removes its files from the configured download folder,
            // so cleanup never runs if marking throws.
            jobDownloader.MarkJobDownloaded(jobId);
            jobDownloader.CleanUpJobFiles(jobId, m_Configuration.DownloadFolder);
        }

        public string GetJobArchiveFileName(string jobId)
        {
            JobDownloader jobDownloader = new JobDownloader(m_Services);
            // The archive name is built against the configured download folder, not a folder
            // passed in by the caller.
            string fileName = jobDownloader.getJobArchiveFileName(jobId, m_Configuration.DownloadFolder);
            // A missing file makes the result an empty string rather than null, so callers test
            // for "".
            if (File.Exists(fileName) == false)
            {
                fileName = "";
            }
            return fileName;
        }
        
        /// <summary>
        /// This method determines if a PDF is scannable and if not, why
        /// </summary>
        /// <param name="pdfFileName"></param>
        /// <returns></returns>
        public Intuit.Applications.PTI.Util.PdfUtilities.ScannableStatus IsPdfScannable( string pdfFileName )
        {
            // Name validation and the existence check both run before the PDF is opened, so a bad
            // path fails in Utilities rather than in the PDF reader.
            Intuit.Applications.PTI.Util.Utilities.ValidateFilename(pdfFileName);
            Util.Utilities.FileExists( pdfFileName );
           
            return Util.PdfUtilities.IsPdfScannable( pdfFileName );
        }

        /// <summary>
        /// This method determines the quality of each image within the PDF document
        /// </summary>
        /// <param name="pdfFileName"></param>
        /// <returns></returns>
        public Intuit.Applications.PTI.Util.PdfUtilities.ScannedImageQuality[][] GetScannedImageQuality( string pdfFileName )
        {
            Intuit.Applications.PTI.Util.Utilities.ValidateFilename(pdfFileName);
            Util.Utilities.FileExists( pdfFileName );

            // Returns one inner array per image entry, which is the shape that GatherPDFMetrics
            // walks.
            return Util.PdfUtilities.GetScannedImageQuality( pdfFileName );
        }

        public void CreatePdfFromImages( string[] imageFiles, string pdfFileName)
        {
            // Every input is checked before any output is written, so a single missing image stops
            // the call with no partial PDF. A null entry prints as an empty name in the message.
            foreach( string filename in imageFiles)
                if( null == filename || false == File.Exists( filename ) )
                   throw new ArgumentException( "File: " + filename + " is not found");

            // The output path is validated only after all the inputs have passed.
            Utilities.ValidateFilePath( pdfFileName);
            PdfUtilities.CreatePdfFromImages( imageFiles, pdfFileName );
        }

        public ScanResult ScanToPdf(string pdfFileName, WIADependencies wiaDependencies)
        {
            Utilities.ValidateFilePath( pdfFileName );
            Utilities.NullCheck( wiaDependencies, "wiaDepdencies is null!");
            Utilities.NullCheck( wiaDependencies.WIACommonDialog, "wiaDependencies.WIACommonDialong is null!");
            Utilities.NullCheck( wiaDependencies.WIADeviceManager, "wiaDependencies.WIADeviceManager is null!");

            
            // Success is signalled by the parameterless ScanResult, whose error code is 0 and
            // message null.
            ScanResult scanResult = null;
            try
            {
                WIAUtilities wiaUtilities = new WIAUtilities(wiaDependencies);
                wiaUtilities.Scan(pdfFileName);
                scanResult = new ScanResult();
            }
            catch (WIAUtilitiesException exception)
            {
                scanResult = new ScanResult(exception.ErrorCode, exception.Message);
            }
            return scanResult;
        }

        public DMSClientDocument GetClientDocumentFromDMS(Client client, string documentPath, bool useDMS = true )
        {
            Util.Utilities.ValidateFilePath(documentPath);
            Utilities.NullCheck(client, "Client is null");

            DMSClientDocument dmsClientDocument = null;


            ScannedSourceBrowse clientDocumentForm = null;

            // The DMS is consulted only when the caller allows it and it is installed; otherwise
            // the browse form opens on the tax-program client with the DMS flag false.
            if (useDMS && IsDMSInstalled())
            {
                DMSClient resolvedClient;
                ResolveDMSFolderStatus resolvedClientStatus = FindClientInDMS(client, out resolvedClient);

                switch (resolvedClientStatus)
                {
                    case ResolveDMSFolderStatus.FoundDMSFolder:
                        // When found, the browse form gets the resolved DMS client rather than the
                        // original, together with the DMS flag set to true.
                        clientDocumentForm = new ScannedSourceBrowse(m_Configuration, resolvedClient, documentPath, true);
                        break;
                    case ResolveDMSFolderStatus.Failed:
                        // A failed resolve shows a modal message and returns null, just as a user
                        // cancel does, so callers cannot tell these two outcomes apart from the
                        // return value.
                        MessageBox.Show("The client you have selected does not exist in your DMS database.  Please export all clients you plan to use with the Document Import from your tax program first.",
                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return null;
                    case ResolveDMSFolderStatus.UserCancel:
                        return null;
                    default:
                        // Status values not listed here are treated as a programming error rather
                        // than a null result.
                        throw new ArgumentOutOfRangeException("Unknown ResolveDMSFolderStatus: " + resolvedClientStatus);
                }
            }
            else
            {
                clientDocumentForm = new ScannedSourceBrowse(m_Configuration, client, documentPath, false);
            }


            // The document is taken only on an OK result; closing the dialog any other way returns
            // null.
            if (clientDocumentForm.ShowDialog() == DialogResult.OK)
            {
                dmsClientDocument = clientDocumentForm.ClientDocument;
            }
            clientDocumentForm.Dispose();

            return dmsClientDocument;
        }

        private ResolveDMSFolderStatus FindClientInDMS(Client client, out DMSClient resolvedDMSClient)
        {
            // Unlike GetDMSRootFolder, this resolve passes the duplicate-client and password
            // prompts, so the user can be asked to choose a client or enter a password.
            ResolveDMSFolderStatus resolvedDMSClientStatus = ResolveClient(
                            new DMSClient(client),
                            DMSPrompts.DoClientResolvePrompt,
                            DMSPrompts.DoClientPasswordPrompt,
                            out resolvedDMSClient);

            // Merging happens only on success with a non-null client, which leaves the out value
            // untouched on failure or cancel.
            if (resolvedDMSClientStatus == ResolveDMSFolderStatus.FoundDMSFolder && resolvedDMSClient != null)
            {
                // need to flip back any modifications to the client name, etc.
                resolvedDMSClient.MergeToThisClient(client);
            }

            return resolvedDMSClientStatus;
        }

        /// <summary>
        /// Shows a dialog that allows the users to report that they are still submitting
        /// a job.
        /// </summary>
        /// <returns></returns>
        public bool ShowSubmissionInProgressDialog( bool dontShowAgainOption = false )
        {
            using (SubmissionInProgressDialog dialog = new SubmissionInProgressDialog( dontShowAgainOption ))
            {
                dialog.ShowDialog();
                // Returns the "don't show again" state after the modal dialog closes, whichever way
                // it was closed.
                return dialog.IsDontShowAgainChecked;
            }
        }

        public bool IsFirmPTIActive()
        {
            // A new FirmActivation is built per call from the configuration and the session's
            // Services.
            FirmActivation firmActivation = new FirmActivation(m_Configuration, m_Services);
            return firmActivation.IsFirmPTIActive();
        }

        public void SetFirmPTIActive(bool isActive)
        {
            FirmActivation firmActivation = new FirmActivation(m_Configuration, m_Services);
            firmActivation.SetFirmPTIActive(isActive);
        }

        /// <summary>
        /// This method opens an explorer window at the designated client's DMS folder (if DMS is installed)
        /// itherwise a new folder is created opened on the desktop.
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="ssn"></param>
        /// <param name="firstName"></param>
        /// <param name="lastName"></param>
        public void OpenDMSFolder(string clientId, string ssn, string firstName, string lastName)
        {
            Utilities.NullCheck(clientId, "clientId is null.");
            Utilities.NullCheck(ssn, "SSN is null.");
            Utilities.NullCheck(firstName, "firstName is null.");
            Utilities.NullCheck(lastName, "lastName is null.");

            // The four arguments are checked for null first, so the command is never built with a
            // missing value.
            ILaunchCommand folderSync = new FolderSyncCommand(m_Configuration, clientId, ssn, firstName, lastName);
            folderSync.Execute();
        }

        internal static bool IsDMSInstalled()
        {
            return DMSEngine.IsInstalled;
        }

        internal static IList<IDocumentSource> GetDMSDocument(DMSClient client, bool multiSelect)
        {
            DMSDocumentResolver resolver = new DMSDocumentResolver();
            return resolver.GetDocument(client, multiSelect);
        }

        /// <summary>
        /// Static wrapper that wires the two prompt callbacks into a new resolver and passes its
        /// status and resolved client straight back.
        /// </summary>
        internal static ResolveDMSFolderStatus ResolveClient(DMSClient client, ResolveClientDuplicateDelegate resolveClientEvent,
            ClientPasswordPromptDelegate clientPasswordPromptEvent, out DMSClient resolvedClient)
        {
            DMSClientResolver resolver = new DMSClientResolver(resolveClientEvent, clientPasswordPromptEvent);
            return resolver.ResolveClient(client, out resolvedClient);
        }

        /// <summary>
        /// Allows the user to select the correct Job to submit
        /// for a particular client number. The selected Job is returned,
        /// null is returned if the user Cancels
        /// </summary>
        /// <param name="clientNumber"></param>
        /// <returns></returns>
        public Job ShowMultiJobDialog(string clientNumber, string uniqueClientId)
        {
            using (MultiClient clientJobPrompt = new MultiClient(m_Configuration, clientNumber, uniqueClientId))
            {
                clientJobPrompt.ShowDialog();
                // The selection is read after the modal dialog closes.
                return clientJobPrompt.getJobClicked();
            }
        }
    }

    /// <summary>
    /// Job class to act as a return value for the job Request list
    /// </summary>
    public class Job
    {
        public Job()
        {
        }

        /// <summary>
        /// Every string field starts as string.Empty, so the status and id comparisons in PTIEngine
        /// do not meet null unless a caller assigns it.
        /// </summary>
        public string Product = string.Empty;
        
        public string TaxYYYY = string.Empty;
        public string JobId = string.Empty;

        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        
        public string ClientNumber = string.Empty;
        public string UniqueClientId = string.Empty;

        public string Path = string.Empty;
        public string DocumentName = string.Empty;
        
        public string Status = string.Empty;
             
        public string Date = string.Empty;

        //These are needed for Import back to DMS
        public string DMSFolderId = string.Empty;
        public string DMSPath = string.Empty;

        //This is needed for DMS password open
        public string DMSPassword
            = string.Empty;
    }

    /// <summary>
    /// JobRequest class is the main method of sending a new job to the DES
    /// </summary>
    public class JobRequest
    {
        /// <summary>
        /// The engine owns this list instance; the setter below copies items into it rather than
        /// swapping the reference, so a reference taken from the getter stays valid.
        /// </summary>
        private IList<IDocumentSource> m_Documents = new List<IDocumentSource>();

        public JobRequest()
        {
        }

        public string FirstName;
        public string LastName;
        public string ClientId;
        public string UniqueClientId;
        public string SSN;
        public string Path;
        public string DMSFolderId;
        public string DMSPath;
        public string DMSPassword;
        public string ProformaFileName;
        public IList<IDocumentSource> Documents
		{
			get
			{
				return m_Documents;
			}

			set
			{
				// Assigning null clears the list and leaves it empty.
				m_Documents.Clear();
                if (value == null)
                {
                    return;
                }

                // Items are copied one at a time, so later changes to the caller's collection do
                // not affect this request.
                foreach (IDocumentSource documentSource in value)
			    {
				    m_Documents.Add(documentSource);
			    } 
			}
		}
    }

    /// <summary>
    /// Metrics define the external environment"s requirements for performing a 
    /// metrics reporting.
    /// </summary>
    public class Metrics : IMetrics
    {
        /// <summary>
        /// A single static logger is shared by all instances, including the thread methods that
        /// send the records.
        /// </summary>
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The metrics method receives the customer identifier, and the request
        /// PTI resource being access, and stores that information into a location
        /// accessable my the boss.
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="action"></param>
        public void LogMetric(string firm, string action, string notes)
        {
            // Empty or null actions are ignored so that no thread is started for them.
            if (null == action || action.Equals(string.Empty))
            {
                return;
            }

            try
            {
                // A new thread is made for every metric, and the caller does not wait for it.
                ParameterizedThreadStart threadMethod = new ParameterizedThreadStart(SendToQuickbase);                
                Thread metricThread = new Thread(threadMethod);
                // IsBackground false makes this a foreground thread, so process exit waits for the
                // send to finish.
                metricThread.IsBackground = false;
                var metricparams = new MetricParams();
                metricparams.Firm = firm;
                metricparams.Action = action;
                metricparams.Notes = notes;
                // The parameters travel as an object and are cast back to MetricParams inside
                // SendToQuickbase.
                metricThread.Start(metricparams);
            }
            catch (Exception tse)
            {
                string message = string.Format("An exception occurred logging a metric for firm: {0}", firm);
                
                m_Logger.TraceException(message, tse);
            }
        }

        public void LogDPI(string firm, int count300DPI, int countNON300DPI, int countBWImages, int countNONBWImages, string jobId )
        {
            try
            {
                // Follows the same one-thread-per-record pattern as LogMetric, but the action is
                // not checked first, so a thread always starts.
                ParameterizedThreadStart threadMethod = new ParameterizedThreadStart(SendToDPIQuickbase);
                Thread metricThread = new Thread(threadMethod);
                metricThread.IsBackground = false;

                var metricparams = new MetricDPIParams();
                metricparams.Firm = firm;
                metricparams.count300DPI = count300DPI;
                metricparams.countBWImages = countBWImages;
                metricparams.countNON300DPI = countNON300DPI;
                metricparams.countNONBWImages = countNONBWImages;
                metricparams.jobId = jobId;
                metricThread.Start(metricparams);
            }
             catch (Exception tse)
            {
                string message = string.Format("An exception occurred logging a DPI metric for firm: {0}", firm);
                
                m_Logger.TraceException(message, tse);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It builds a SortedList of Firm, Action and Notes and adds it
        /// as one record, and every exception is traced instead of rethrown.
        /// </summary>
        private static void SendToQuickbase(object metricParams)
        {
            try
            {
                QuickBaseClient qbClient = new QuickBaseClient("YOUR_QUICKBASE_USER", "YOUR_QUICKBASE_PASSWORD");

                // A SortedList orders the fields by key, so they are sent in sorted order rather
                // than in the order they are added.
                SortedList record = new SortedList();
                MetricParams param = (MetricParams)metricParams;

                record.Add("Firm", param.Firm);
                record.Add("Action", param.Action);
                record.Add("Notes", param.Notes);
                qbClient.AddRecord("METRICS_TABLE_ID", record);                
            }
            catch (Exception qbe)
            {
                // The catch casts the argument again to recover the firm, so an argument of the
                // wrong type throws again inside the handler.
                string message = string.Format("An exception occurred sending metrics to QB for Firm: {0}", ((MetricParams)metricParams).Firm);

                m_Logger.TraceException( message, qbe);
            }
        }

        private static void SendToDPIQuickbase(object metricDPIParams)
        {
            try
            {
                QuickBaseClient qbClient = new QuickBaseClient("YOUR_QUICKBASE_USER", "YOUR_QUICKBASE_PASSWORD");

                SortedList record = new SortedList();
                MetricDPIParams param = (MetricDPIParams)metricDPIParams;

                // The DPI record uses lower-case keys and carries the four counters from
                // GatherPDFMetrics or GatherTIFMetrics together with the job id.
                record.Add("firm", param.Firm);
                record.Add("dpi_300", param.count300DPI);
                record.Add("not_300_dpi", param.countNON300DPI);
                record.Add("bw", param.countBWImages);
                record.Add("not_bw", param.countNONBWImages);
                record.Add("jobid", param.jobId);
                qbClient.AddRecord("DPI_METRICS_TABLE_ID", record);
            }
            catch (Exception qbe)
            {
                string message = string.Format("An exception occurred sending DPI metrics to QB for Firm: {0}", ((MetricDPIParams)metricDPIParams).Firm);
                m_Logger.TraceException(message, qbe);
            }
        }

        /// <summary>
        /// Builds a Firm, Message and Stacktrace record from ExceptionParams and adds it to the
        /// exceptions table, tracing any failure.
        /// </summary>
        private static void SendExceptionToQuickbase(object exceptionParams)
        {
            try
            {
                QuickBaseClient qbClient = new QuickBaseClient("YOUR_QUICKBASE_USER", "YOUR_QUICKBASE_PASSWORD");

                SortedList record = new SortedList();
                ExceptionParams param = (ExceptionParams)exceptionParams;

                record.Add("Firm", param.Firm);
                record.Add("Message", param.Message);
                record.Add("Stacktrace", param.Stacktrace);
                qbClient.AddRecord("EXCEPTIONS_TABLE_ID", record);                
            }
            catch (Exception qbe)
            {
                string message = string.Format("An exception occurred sending an exception to QB for Firm: {0}", ((ExceptionParams)exceptionParams).Firm);
                m_Logger.TraceException( message, qbe);
            }
        }
    }

    /// <summary>
    /// Returns errors if there are any returned from the scanning operation.
    /// </summary>
    public class ScanResult
    {
        /// <summary>
        /// Zero with a null message means the scan succeeded; any other code carries the
        /// WIAUtilitiesException values.
        /// </summary>
        private int errorCode;
        private string errorMessage;

        public int ErrorCode
        {
            get
            {
                return errorCode;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
        }

        public ScanResult()
        {
            errorCode = 0;
            errorMessage = null;
        }

        /// <summary>
        /// Stores the error code and message from a failed scan unchanged.
        /// </summary>
        public ScanResult(int errorCode, string errorMessage)
        {
            this.errorCode = errorCode;
            this.errorMessage = errorMessage;
        }
    }
}
