/*
 * Declares the COM-visible data contracts the service layer hands across the interop boundary:
 * configuration, options, jobs, job lists grouped per client, clients with their document-store
 * details, client documents, and two result enums. Callers walk collections by Count and an index
 * getter such as GetJobs or GetJob rather than by enumeration, and read client documents through
 * their DMS client and file name.
 */
using Intuit.Applications.PTI.Engine;
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Util;
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTISL
{
	[ComVisible(true), Guid("38694CC1-FF90-42A0-AC22-E430B7211429")]
	public interface IPTIConfiguration
	{
		PTIConstants.TaxProduct Product { get;set; }
		string TaxYYYY { get; set; }
		string CustomerId { get; set; }
		string CustomerZipcode { get; set; }
		string DefaultDocumentFolder { get; set; }
		string DownloadFolder { get; set; }
		string ACSServiceURL { get; set; }
		string ACSUploadURL { get; set; }
		string ACSDownloadURL { get; set; }
		string DESServiceURL { get; set; }
		void Validate();
	}

	[ComVisible(true), Guid("4DB97F73-B0DF-4BE0-8A94-92142A177ADC")]
	public interface IPTIOptions
	{
		string DemoOption_PleaseRemove { get; set; }
	}

	[ComVisible(true), Guid("0CF51AAE-7049-4256-969A-5E3FA9DC78D9")]
	public interface IPTIJob
	{
		string Product { get; set; }
		string TaxYYYY { get; set; }
		string JobId { get; set; }
		string FirstName { get; set; }
		string LastName { get; set; }
		string ClientNumber { get; set; }
		string UniqueClientId { get; set; }
		string Path { get; set; }
		string DocumentName { get; set; }
		string Status { get; set; }
		string Date { get; set; }
		string DMSFolderId { get; set; }
		string DMSPath { get; set; }
		string DMSPassword { get; set; }
	}

	[ComVisible(true), Guid("607580CB-EE2F-4D8A-80CF-0B43DD4F685E")]
	public interface IPTIClientJobs
	{
		/// <summary>
		/// GetStatuses fills this with one job list per unique client id, so Count is the number of
		/// distinct clients with jobs.
		/// </summary>
		int Count { get; }
		IPTIJobList GetJobs(int index);
	}

	[ComVisible(true), Guid("D1086268-FCD1-4792-B749-511201468F5F")]
	public interface IPTIJobList
	{
		int Count { get; }
		IPTIJob GetJob(int index);
		/// <summary>
		/// For lists from GetStatuses, ClientNumber is taken from the jobs in the list.
		/// </summary>
		string ClientNumber { get; }
		string UniqueClientId { get; }
	}

	[ComVisible(true), Guid("B1FECCEA-0BAD-4848-B8BC-585F357DA786")]
	public interface IPTIClient
	{
		string FirstName { get; set; }
		string LastName { get; set; }
		string ClientNumber { get; set; }
		string Path { get; set; }
		string SSN { get; set; }
		string UniqueClientId { get; set; }
	}
	[ComVisible(true), Guid("4656F6F8-0EC5-4262-9501-44E1F0D048B3")]
	public interface IPTIDMSClient: IPTIClient
	{
		string FolderId { get; set; }
		string DMSPath { get; set; }
		string Password { get; set; }
	}

	[ComVisible(true), Guid("36B56F30-A2D4-4AE7-9035-B85126F32E41")]
	public interface IPTIDMSClientDocument
	{
		IPTIDMSClient DMSClient { get; }
		string FullFileName { get; }
		bool IsDMSFileSelected { get; }
	}


	/// <summary>
	/// The service layer maps each engine scannable status to one of these values and throws for
	/// any status outside this set.
	/// </summary>
	[ComVisible(true), Guid("E53970F3-4AB5-443A-A583-D88BEEB27BFF")]
	public enum PTIScannableStatus
	{
		ValidPdf,
		PrintingNotAllowed,
		UserPasswordProtected,
		InvalidFormat
	}

	/// <summary>
	/// The values are bit flags, so one page value can combine problems: 3 means both
	/// NotBlackAndWhite and Not300DPI, and 0 means none.
	/// </summary>
	[Flags, Guid("2C5A14FF-9B75-42A8-A3A6-4ED971FBF091")]
	public enum PTIScannedImageQuality
	{
		ValidImage = 0,
		NotBlackAndWhite = 1,
		Not300DPI = 2
	}
}
