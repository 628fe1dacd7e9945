/*
 * Declares the COM contract that the service layer class implements, so tax software can drive job
 * submission, status tracking, downloads, PDF checks, scanning, document filing and service checks
 * through one object. Members take and return only strings, primitives, arrays, a FileStream and
 * the COM-visible interfaces and enums, never the engine's own types.
 */
using Intuit.Applications.PTI.Util;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTISL
{
	[ComVisible(true), Guid("8F8ADC68-AE70-44EC-B709-46B2B027932E")]
	public interface IPTISL
	{
		IPTIConfiguration Configuration { get; }
		IPTIOptions Options { get; }
		void Authenticate();
		string SubmitJob( string clientId, string firstName, string lastName, string SSN, string uniqueClientId, string dataPath, string dmsFolderId, string dmsPath, string dmsPassword, string pdfFileName, string proformaFileName);
		IPTIClientJobs GetStatuses();
		string DownloadJob(string jobId);
		void MarkJobDownloaded(string jobId);
		void MarkJobImported(string jobId);
		string GetJobArchiveFileName(string jobId);
		void LogMetric(string action, string notes);

		PTIScannableStatus IsPdfScannable(string fileName);
		PTIScannedImageQuality[][] GetScannedImageQuality(string fileName);
		void CreatePdfFromImages(string[] imageFiles, string pdfFileName);
		IPTIScanResult ScanToPdf(string pdfFileName);
		/// <summary>
		/// The returned stream is the lock handle; the same stream must be handed to
		/// ReleaseStatusUpdateLock when the status update is finished.
		/// </summary>
		FileStream ObtainStatusUpdateLock();
		void ReleaseStatusUpdateLock(FileStream lockFileStream);

		IPTIDMSClientDocument GetClientDocumentFromDMS(IPTIClient client, string path, bool useDMS = true);
		IPTIDMSClientDocument ShowScanAndSubmitDialog(string SSN, string uniqueClientId, string path);
		void ShowSubmissionInProgressDialog();
		bool ShowSubmissionInProgressAndDontShowOptionDialog();
		bool IsFirmPTIActive();
		void SetFirmPTIActive(bool isActive);

		void StoreProcessedDocument( string fileName, IPTIJob job);
		/// <summary>
		/// Takes loose client fields instead of a job; the implementation builds the job itself and
		/// looks up its DMS folder.
		/// </summary>
		void StoreProcessedDocument2( string fileName, string firstName, string lastName, string clientNumber, string ssn, string uniqueClientId, string DMSPassword);
		void OpenDMSFolder( string clientId, string ssn, string firstName, string lastName );

		IPTIJobList GetCachedJobsForClient(string clientNumber, string uniqueClientId);
		IPTIJob GetCachedJobForClient(string clientNumber, string uniqueClientId, string jobId);
		void UpdateCachedJob( IPTIJob job );
		void UpdateCachedJobStatus(string clientNumber, string uniqueClientId, string jobId, string newStatus);
		void DeleteCachedJob( string clientNumber, string uniqueClientId, string jobId );

		IPTIJob ShowMultiJobDialog(string clientNumber, string uniqueClientId);

		/// <summary>
		/// Same as DownloadJob but with an explicit target folder instead of the configured
		/// download folder.
		/// </summary>
		string DownloadJob2(string jobId, string downloadFolder);

        /// <summary>
        /// Both checks return a result object rather than a bare bool so the turnaway message can
        /// travel with the flag.
        /// </summary>
        IServiceCheckResult IsScanServiceAvailable();
        IServiceCheckResult IsFidoServiceAvailable();
    }
}
