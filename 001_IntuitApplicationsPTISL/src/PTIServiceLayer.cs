/*
 * Exposes the engine to COM callers through one facade. Each public call checks its arguments,
 * logs its input and result, forwards to PTIEngine and wraps the engine's jobs, clients, scan
 * results and client documents in the COM-visible types declared alongside. The default
 * constructor sets up logging and then builds every engine dependency itself, while the second
 * constructor takes ready-made dependencies. Configuration, Options and the WIA dependencies are
 * built on first use and then reused. Most methods log a failure and rethrow it so the COM caller
 * still sees the error; LogMetric alone swallows it.
 */
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Log;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Engine;
using Intuit.Applications.PTI.Engine.DMS;
using NLog;
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;

namespace Intuit.Applications.PTISL
{
	[ComVisible(true), Guid("1E056558-B46E-438A-A703-F164F81D65A2")]
	public class PTIServiceLayer : IPTISL
	{
		#region Constructor and field declarations

		/// <summary>
		/// Logging is configured before the engine is built, so failures in CreateEngine go through
		/// the configured logger. Any failure is logged again here and rethrown, so a COM client
		/// never receives a half-built object.
		/// </summary>
		public PTIServiceLayer() { InitLogging();
			try
			{
				CreateEngine();
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("An error occurred in creating the service layer.", ex );
				throw;
			}
		}

		/// <summary>
		/// Takes ready-made engine and WIA dependencies and skips logging setup; both arguments are
		/// null-checked before use. Because m_WIADependencies is set here, the wiaDependencies
		/// property never creates its own.
		/// </summary>
		public PTIServiceLayer( PTIEngineDependencies dependencies, WIADependencies wiaDependencies )
	    {
			Utilities.NullCheck(dependencies, "dependencies");
			Utilities.NullCheck(wiaDependencies, "wiaDependencies");
		    m_EngineDependencies = dependencies;
			m_WIADependencies = wiaDependencies;
		    m_Engine = new PTIEngine(dependencies);
	    }

		#endregion

		#region Private methods

		/// <summary>
		/// Fills a fresh PTIEngineDependencies with configuration, options, billing and metrics
		/// objects before handing it to PTIEngine. The Configuration and Options properties later
		/// wrap these same objects.
		/// </summary>
		private void CreateEngine()
		{
			try
			{
				m_EngineDependencies = new PTIEngineDependencies();
				m_EngineDependencies.Configuration = new Configuration();
				m_EngineDependencies.Options = new Options();
				m_EngineDependencies.PTIBilling = new PTIBilling.PTIBilling();
				m_EngineDependencies.Metrics = new Metrics();
				// do last since we catch any bad config exceptions here.
				m_Engine = new PTIEngine(m_EngineDependencies);
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("A problem occurred creating the engine.", ex);
				throw;
			}
			
		}

		/// <summary>
		/// Static so it can run first in the constructor. It can still log its own failure because
		/// m_Logger is a static field initialized before the class's static members are used.
		/// </summary>
		private static void InitLogging()
		{
			try
			{
				var logConfig = new Intuit.Applications.PTI.Log.LogConfiguration();
				logConfig.initializeConfig(true);
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("A problem occurred initializing configuration.", ex);
				throw;
			}
		}
		
		#endregion

		#region Public methods

		/// <summary>
		/// Begins the engine session; exceptions from it are logged and rethrown unchanged.
		/// </summary>
		public void Authenticate()
		{
			try
			{
				m_Engine.BeginSession();
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("A problem occurred authenticating for the engine.", ex);
				throw;
			}
		}

		/// <summary>
		/// Created on the first read around m_EngineDependencies.Configuration, then reused, so
		/// every caller gets the same wrapper instance.
		/// </summary>
		public IPTIConfiguration Configuration
		{
			get 
			{
				if (m_PTIConfiguration == null)
				{
					m_PTIConfiguration = new PTIConfiguration(m_EngineDependencies.Configuration);
				}
				return m_PTIConfiguration;
			}
		}

		public IPTIOptions Options
		{
			get
			{
				if (m_PTIOptions == null)
				{
					m_PTIOptions = new PTIOptions(m_EngineDependencies.Options);
				}
				return m_PTIOptions;
			}
		}

		/// <summary>
		/// Metric failures are only logged as a warning and never reach the caller, unlike every
		/// other logged call in this class.
		/// </summary>
		public void LogMetric(string action, string notes)
		{
			try
			{
				m_Engine.LogMetric(action, notes);
			}
			catch (Exception)
			{
				// eat the exception
				m_Logger.Warn("Logging metric failed.");
			}
		}

		public string SubmitJob( string clientId, string firstName, string lastName, string SSN, string uniqueClientId, string dataPath, string dmsFolderId, string dmsPath, string dmsPassword, string pdfFileName, string proformaFileName)
		{
			var result = "";
			try
			{
				// The log line writes the literal words SSN and DMSPassword in place of those
				// values and leaves out pdfFileName.
				m_Logger.Info("SubmitJob: " + clientId + ", " + firstName + ", " + lastName + ", SSN, " + uniqueClientId + ", " + dataPath + ", " + dmsFolderId + ", " + dmsPath + ", DMSPassword, " + proformaFileName);
				// Create job
				var jobRequest = new JobRequest();
				jobRequest.ClientId = clientId;
				jobRequest.UniqueClientId = uniqueClientId;
				// The job carries exactly one document, read from pdfFileName on the file system.
				jobRequest.Documents.Add(new FileSystemDocumentSource(pdfFileName));
				jobRequest.ProformaFileName = proformaFileName;
				jobRequest.FirstName = firstName;
				jobRequest.LastName = lastName;
				// dataPath is stored after passing through WinApi.GetUNCPath rather than as given.
				jobRequest.Path = WinApi.GetUNCPath(dataPath);
				jobRequest.SSN = SSN;
				jobRequest.DMSFolderId = dmsFolderId;
				jobRequest.DMSPath = dmsPath;
				jobRequest.DMSPassword = dmsPassword;
				// Failures are rethrown, so the empty initial value of result is never what a
				// failed call returns; the caller either gets the engine's string or an exception.
				result = m_Engine.SubmitJob(jobRequest);
				m_Logger.Info("SubmitJob returns " + result);
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("A problem occurred submitting a job for client: " + clientId, ex);
				throw;
			}
			return result;
		}

		/// <summary>
		/// This and the other cached-job pass-throughs have no try/catch, so engine exceptions
		/// reach the caller without being logged by this layer.
		/// </summary>
		public void DeleteCachedJob(string clientNumber, string uniqueClientId, string jobId)
		{
			m_Engine.DeleteCachedJob(clientNumber, uniqueClientId, jobId);
		}

		/// <summary>
		/// Wraps each cached engine Job in a PTIJob in the engine's order. An empty cache gives an
		/// empty list that still carries clientNumber and uniqueClientId.
		/// </summary>
		public IPTIJobList GetCachedJobsForClient(string clientNumber, string uniqueClientId)
		{
			var jobs = new PTIJobList();
			jobs.ClientNumber = clientNumber;
			jobs.UniqueClientId = uniqueClientId;
			List<Job> cachedJobs = m_Engine.GetCachedJobsForClient(clientNumber, uniqueClientId);
			foreach (var job in cachedJobs)
			{
				var ptiJob = new PTIJob(job);
				jobs.Add( ptiJob );
			}
			return jobs;
		}

		/// <summary>
		/// Reads the client's whole cache and compares every job's id with jobId. If none matches,
		/// the result is null. If several match, the last one in the list is returned because the
		/// loop does not stop at the first.
		/// </summary>
		public IPTIJob GetCachedJobForClient(string clientNumber, string uniqueClientId, string jobId)
		{
			m_Logger.Info("GetCachedJobForClient: " + clientNumber + ", " + uniqueClientId + ", " + jobId);
			try
			{
				PTIJob ptiJob = null;
				List<Job> cachedJobs = m_Engine.GetCachedJobsForClient(clientNumber, uniqueClientId);
				foreach (var job in cachedJobs)
				{
					if (job.JobId == jobId)
					{
						ptiJob = new PTIJob(job);
					}
				}
				m_Logger.Info("GetCachedJobForClient returns " + ptiJob);
				return ptiJob;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in GetCachedJobForClient", ex);
				throw;
			}
		}

		public void UpdateCachedJob(IPTIJob job)
		{
			m_Engine.UpdateCachedJob(PTIJob.GetInternalJob(job));
		}

		public void UpdateCachedJobStatus(string clientNumber, string uniqueClientId, string jobId, string newStatus)
		{
			m_Engine.UpdateCachedJobStatus(clientNumber, uniqueClientId, jobId, newStatus);
		}

		/// <summary>
		/// Builds one PTIJobList per unique client id key from the engine's dictionary. Each job
		/// overwrites the list's ClientNumber, so the list ends up with the last job's number, and
		/// a key with no jobs leaves it unset. Example: key "U1" with two jobs whose client number
		/// is "10" gives a list with UniqueClientId "U1", ClientNumber "10" and Count 2.
		/// </summary>
		public IPTIClientJobs GetStatuses()
		{
			m_Logger.Info("GetStatuses");
			try
			{
				var clientJobs = new PTIClientJobs();
				Dictionary<string, List<Job>> jobsByClient = m_Engine.GetJobStatusesByClient();
				foreach (var pair in jobsByClient)
				{
					var jobs = new PTIJobList();
					jobs.UniqueClientId = pair.Key;
					foreach (var job in pair.Value)
					{
						var ptiJob = new PTIJob(job);
						jobs.Add(ptiJob);
						jobs.ClientNumber = ptiJob.ClientNumber;
					}
					clientJobs.Add(jobs);
				}
				m_Logger.Info("GetStatuses returns " + clientJobs);
				return clientJobs;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in GetStatuses", ex);
				throw;
			}
		}

		public string GetJobArchiveFileName(string jobId)
		{
			m_Logger.Info("GetJobArchiveFileName: " + jobId);
			try
			{
				// A null or empty jobId is rejected before the engine is called; the
				// ArgumentException is logged and rethrown like an engine error.
				if (string.IsNullOrEmpty(jobId))
				{
					throw new ArgumentException("jobId is required to get Job archive file name");
				}
				var jobArchiveFileName = m_Engine.GetJobArchiveFileName(jobId);
				m_Logger.Info("GetJobArchiveFileName returns " + jobArchiveFileName);
				return jobArchiveFileName;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in GetJobArchiveFileName", ex);
				throw;
			}
		}

		public void MarkJobImported(string jobId)
		{
			m_Logger.Info("MarJobImported: " + jobId);
			try
			{
				if (string.IsNullOrEmpty(jobId))
				{
					throw new ArgumentException("jobId is required to mark a job imported");
				}

				m_Engine.MarkJobImported(jobId);
				m_Logger.Info("MarJobImported returns void");
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in MarkJobImported", ex);
				throw;
			}
		}

		/// <summary>
		/// Reads DownloadFolder through the Configuration property at call time, so a change to
		/// that setting affects later downloads.
		/// </summary>
		public string DownloadJob(string jobId)
		{
			return DownloadJob2(jobId, this.Configuration.DownloadFolder);
		}

		/// <summary>
		/// Returns the archive file name the engine reports for the given folder; only jobId is
		/// checked here, not downloadFolder.
		/// </summary>
		public string DownloadJob2(string jobId, string downloadFolder)
		{
			m_Logger.Info("DownloadJob: " + jobId);
			try
			{
				if (string.IsNullOrEmpty(jobId))
				{
					throw new ArgumentException("jobId is required to download a job");
				}
				var archiveFileName = m_Engine.DownloadJob(jobId, downloadFolder);
				m_Logger.Info("DownloadJob returns " + archiveFileName);
				return archiveFileName;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in DownloadJob", ex);
				throw;
			}
		}

		public void MarkJobDownloaded(string jobId)
		{
			m_Logger.Info("MarkJobDownloaded: " + jobId);
			try
			{
				if (string.IsNullOrEmpty(jobId))
				{
					throw new ArgumentException("jobId is required to mark a job downloaded");
				}

				m_Engine.MarkJobDownloaded(jobId);
				m_Logger.Info("MarkJobDownloaded returns void");
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in MarkJobDownloaded", ex);
				throw;
			}

		}

		public PTIScannableStatus IsPdfScannable(string pdfFileName)
		{
			m_Logger.Info("IsPdfScannable: " + pdfFileName);
			try
			{
				// A null, empty or missing file name is rejected before the engine opens anything.
				if (string.IsNullOrEmpty(pdfFileName) || !File.Exists(pdfFileName))
				{
					throw new ArgumentException("File: " + pdfFileName + " is not found");
				}
				
				var scannableStatus = m_Engine.IsPdfScannable(pdfFileName);
				// The ValidPdf start value is always replaced: every known status sets result and
				// any other status throws.
				var result = PTIScannableStatus.ValidPdf;
				switch (scannableStatus)
				{
					case PdfUtilities.ScannableStatus.PrintingNotAllowed:
						result = PTIScannableStatus.PrintingNotAllowed;
						break;
					case PdfUtilities.ScannableStatus.UserPasswordProtected:
						result = PTIScannableStatus.UserPasswordProtected;
						break;
					case PdfUtilities.ScannableStatus.ValidPdf:
						result = PTIScannableStatus.ValidPdf;
						break;
					case PdfUtilities.ScannableStatus.InvalidFormat:
						result = PTIScannableStatus.InvalidFormat;
						break;
					// An unmapped engine status throws here and is then caught below, logged and
					// rethrown, so each new engine status needs its own case.
					default:
						throw new ArgumentOutOfRangeException("Unexpected status: " + scannableStatus);
				}
				m_Logger.Info("IsPdfScannable returns " + result);
				return result;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in determining if a pdf was scannable: " + pdfFileName, ex);
				throw;
			}
		}

		/// <summary>
		/// Returns one array per page, each holding that page's quality values converted by number
		/// to PTIScannedImageQuality.
		/// </summary>
		public PTIScannedImageQuality[][] GetScannedImageQuality(string pdfFileName)
		{
			m_Logger.Info("GetScannedImageQuality: " + pdfFileName );
			try
			{
				if (string.IsNullOrEmpty(pdfFileName) || !File.Exists(pdfFileName))
				{
					throw new ArgumentException("File: " + pdfFileName + " is not found");
				}
				var status = m_Engine.GetScannedImageQuality(pdfFileName);
				var result = new PTIScannedImageQuality[status.Length][];
				// Log text example: engine values [[0],[3]] log as "Page-1 ValidImage,;Page-2
				// NotBlackAndWhite, Not300DPI,;", since the flags enum names every set bit.
				var sb = new StringBuilder();
				for (var i = 0; i < status.Length; i++)
				{
					sb.Append("Page-" + (i + 1) + " ");
					result[i] = new PTIScannedImageQuality[status[i].Length];
					for (var j = 0; j < status[i].Length; j++)
					{
						result[i][j] = (PTIScannedImageQuality)status[i][j];
						sb.Append(result[i][j] + ",");
					}
					sb.Append(";");
				}
				m_Logger.Info("GetScannedImageQuality returns " + sb);
				return result;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in getting Scanned Image Quality for: " + pdfFileName , ex);
				throw;
			}
		}

		/// <summary>
		/// Every image path must be non-null and exist, and the output path must pass
		/// ValidateFilePath, before the engine is called. One bad input stops the call before any
		/// PDF work starts.
		/// </summary>
		public void CreatePdfFromImages(string[] imageFiles, string pdfFileName)
		{
			m_Logger.Info("CreatePdfFromImages: " + imageFiles + ", " + pdfFileName);
			try
			{
				foreach (var file in imageFiles)
				{
					if (file == null || !File.Exists(file))
					{
						throw new ArgumentException("File: " + file + " is not found");
					}
				}
				Intuit.Applications.PTI.Util.Utilities.ValidateFilePath(pdfFileName);

				m_Engine.CreatePdfFromImages(imageFiles, pdfFileName);
				m_Logger.Info("CreatePdfFromImages returns void");

			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in CreatePdfFromImage.", ex);
				throw;
			}
		}

		/// <summary>
		/// Created on the first ScanToPdf unless the injecting constructor supplied it, then
		/// reused.
		/// </summary>
		private WIADependencies wiaDependencies
		{
			get
			{
				if (m_WIADependencies == null)
				{
					m_WIADependencies = WIADependencies.CreateWIADependencies();
				}
				return m_WIADependencies;
			}
		}

		public IPTIScanResult ScanToPdf(string pdfFileName)
		{
			m_Logger.Info("ScanToPdf: " + pdfFileName);
			IPTIScanResult result = null;
			try
			{
				Utilities.ValidateFilePath(pdfFileName);
				// The engine scans with the WIA dependencies, and only its error code and message
				// are copied into the COM-visible result.
				result = new PTIScanResult(m_Engine.ScanToPdf(pdfFileName, wiaDependencies));
				m_Logger.Info("ScanToPdf returns " + result);
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in ScanToPdf: ", ex);
				throw;
			}
			return result;
		}

		/// <summary>
		/// The lock file sits in the configured download folder under Constants.StatusLockFileName.
		/// Callers pass the returned stream back to ReleaseStatusUpdateLock, which recomputes the
		/// path from DownloadFolder, so that setting must stay unchanged between the two calls for
		/// both to name the same file.
		/// </summary>
		public FileStream ObtainStatusUpdateLock()
		{
			var statusUpdateLockFile = Path.Combine(this.Configuration.DownloadFolder, Constants.StatusLockFileName);
			return LockFileUtilities.ObtainFileLock(statusUpdateLockFile);
		}
		
		public void ReleaseStatusUpdateLock(FileStream lockFileStream)
		{
			var statusUpdateLockFile = Path.Combine(this.Configuration.DownloadFolder, Constants.StatusLockFileName);
			Intuit.Applications.PTI.Util.LockFileUtilities.RemoveFileLock(lockFileStream, statusUpdateLockFile);
		}


		/// <summary>
		/// Static and initialized with the type, so the static InitLogging and both constructors
		/// can log.
		/// </summary>
		private static Logger m_Logger = LogManager.GetCurrentClassLogger();
		private IPTIConfiguration m_PTIConfiguration;
		private IPTIOptions m_PTIOptions;
		/// <summary>
		/// Either built by CreateEngine or injected; the Configuration and Options wrappers read
		/// from it.
		/// </summary>
		private PTIEngineDependencies m_EngineDependencies;
		private PTIEngine m_Engine;
		private WIADependencies m_WIADependencies;

		/// <summary>
		/// Builds a client holding only the SSN and unique client id, then delegates with useDMS
		/// set to true.
		/// </summary>
		public IPTIDMSClientDocument ShowScanAndSubmitDialog(string SSN, string uniqueClientId, string path)
		{
			var client = new PTIClient();
			client.UniqueClientId = uniqueClientId;
			client.SSN = SSN;

			return GetClientDocumentFromDMS(client, path, true );
		}

		public IPTIDMSClientDocument GetClientDocumentFromDMS(IPTIClient client, string path, bool useDMS = true)
		{
			m_Logger.Info("GetClientDocumentFromDMS: " + client + ", " + path + ", useDMS: " + useDMS);
			IPTIDMSClientDocument result = null;
			try
			{
				Utilities.NullCheck( client, "DMSClient is null." );
				Utilities.ValidateFilePath(path);
				// convert to internal client; any other IPTIClient, such as the PTIDMSClient this
				// class returns, is copied into a PTIClient first
				var ptiClient = client as PTIClient ?? new PTIClient { FirstName = client.FirstName, LastName = client.LastName,
					ClientNumber = client.ClientNumber, Path = client.Path, SSN = client.SSN, UniqueClientId = client.UniqueClientId };
				var clientDocument = m_Engine.GetClientDocumentFromDMS( ptiClient.GetInternalClient(), path, useDMS );
				// A null document from the engine stays a null result rather than an empty
				// wrapper.
				if (clientDocument != null)
				{
					result = new PTIDMSClientDocument(clientDocument);
				}
				m_Logger.Info("GetClientDocumentFromDMS returns " + result);
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in GetClientDocumentFromDMS", ex);
				throw;
			}
			return result;
		}
		
		public void ShowSubmissionInProgressDialog()
		{
			m_Logger.Info("ShowSubmissionInProgressDialog");
			try
			{
				// Passing false shows the dialog without the don't-show option; the variant below
				// passes true and returns the engine's answer.
				m_Engine.ShowSubmissionInProgressDialog(false);
				m_Logger.Info("ShowSubmissionInProgressDialog returns void");
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in ShowSubmissionInProgressDialog", ex);
				throw;
			}
		}

		public bool ShowSubmissionInProgressAndDontShowOptionDialog()
		{
			m_Logger.Info("ShowSubmissionInProgressAndDontShowOptionDialog");
			try
			{
				var dontShow = m_Engine.ShowSubmissionInProgressDialog(true);
				m_Logger.Info("ShowSubmissionInProgressAndDontShowOptionDialog returns: " + dontShow);
				return dontShow;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in ShowSubmissionInProgressAndDontShowOptionDialog", ex);
				throw;
			}
		}

		public bool IsFirmPTIActive()
		{
			m_Logger.Info("IsFirmPTIActive");
			try
			{
				var isActive = m_Engine.IsFirmPTIActive();
				m_Logger.Info("IsFirmPTIActive returns " + isActive);
				return isActive;
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in IsFirmPTIActive", ex);
				throw;
			}
		}

		public void SetFirmPTIActive(bool isActive)
		{
			m_Logger.Info("SetFirmPTIActive: " + isActive);
			try
			{
				m_Engine.SetFirmPTIActive(isActive);
				m_Logger.Info("SetFirmPTIActive returns void");
			}
			catch (Exception ex)
			{
				m_Logger.ErrorException("Error in SetFirmPTIActive", ex);
				throw;
			}
		}

		/// <summary>
		/// The DMS folder id is looked up from the engine by ssn and uniqueClientId, which are not
		/// themselves stored on the job. The job then takes the same path as
		/// StoreProcessedDocument.
		/// </summary>
		public void StoreProcessedDocument2(string fileName, string firstName, string lastName, string clientNumber, string ssn, string uniqueClientId, string DMSPassword)
		{
			var job = new PTIJob();
			job.ClientNumber = clientNumber;
			job.FirstName = firstName;
			job.LastName = lastName;
			job.Path = clientNumber;
			job.DMSFolderId = m_Engine.GetDMSRootFolder(ssn, uniqueClientId);
			job.DMSPassword = DMSPassword;

			StoreProcessedDocument( fileName, job );
		}

		public void StoreProcessedDocument(string fileName, IPTIJob job)
		{
			m_Logger.Info("StoreProcessedDocument: " + fileName + ", " + job);
			try
			{
				// The job must not be null and fileName must pass Utilities.FileExists before the
				// converted job reaches the engine.
				Utilities.NullCheck( job, "job is null."  );
				Utilities.FileExists(fileName);
				// Convert to internal job
				
				m_Engine.StoreProcessedDocument(fileName, PTIJob.GetInternalJob(job));
				m_Logger.Info("StoreProcessedDocument returns void");

			}
			catch (Exception ex)
			{
				m_Logger.Error("Error in StoreProcessedDocument", ex);
				throw;
			}
		}

		public void OpenDMSFolder(string clientId, string ssn, string firstName, string lastName)
		{
			try
			{
				// The SSN is logged as a literal placeholder, and all four arguments are
				// null-checked before the engine is called.
				m_Logger.Info("OpenDMSFolder: " + clientId + ", SSN, " + firstName + ", " + lastName);
				Utilities.NullCheck(clientId, "clientId is null.");
				Utilities.NullCheck(ssn, "SSN is null.");
				Utilities.NullCheck(firstName, "firstName is null.");
				Utilities.NullCheck(lastName, "lastName is null.");
				m_Engine.OpenDMSFolder( clientId, ssn, firstName, lastName );
				m_Logger.Info("OpenDMSFolder returns void");
			}
			catch (Exception ex)
			{
				m_Logger.Error("Error in OpenDMSFolder", ex);
				throw;
			}
		}

		#endregion


		public IPTIJob ShowMultiJobDialog(string clientNumber, string uniqueClientId)
		{
			var job = m_Engine.ShowMultiJobDialog(clientNumber, uniqueClientId);
			// A null from the engine is passed on as null; otherwise the engine job is wrapped in
			// a PTIJob.
			if (job == null)
			{
				return null;
			}
			return new PTIJob(job);
		}

        public IServiceCheckResult IsScanServiceAvailable()
        {
            string turnawayMessage;
            var result = new ServiceCheckResult();
            // The turnaway message is copied into the result whether or not the service is
            // available.
            result.IsServiceAvailable = m_Engine.IsScanServiceAvailable(out turnawayMessage);
            result.TurnawayMessage = turnawayMessage;
            return result;
        }

        public IServiceCheckResult IsFidoServiceAvailable()
        {
            string turnawayMessage;
            var result = new ServiceCheckResult();
            result.IsServiceAvailable = m_Engine.IsFidoServiceAvailable(out turnawayMessage);
            result.TurnawayMessage = turnawayMessage;
            return result;
        }
	}
}
