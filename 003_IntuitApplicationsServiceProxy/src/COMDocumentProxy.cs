/*
 * Lets COM callers use the service proxy layer. COMServiceProxyFactory gets native objects from
 * ServiceProxyFactory and wraps each one in a thin COM wrapper. Each wrapper keeps only a
 * reference to its native object and forwards every property read and write to it, so the wrapper
 * and the native object always hold the same state. COMServiceProxy forwards each service call to
 * the wrapped IServiceProxy. It unwraps arguments by casting them to the concrete wrapper classes
 * and reading NativeInterface, and it wraps each result in a new wrapper. Because of those casts,
 * only wrappers made by this factory can be passed in. Errors that the native proxy reports
 * through its ServiceException delegate are raised again as COMServiceProxyException.
 */
namespace Intuit.Applications.ServiceProxy
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Wrapper that holds no data of its own; changes made through it or through the wrapped
    /// IActivityProxy are seen by both.
    /// </summary>
    internal class COMActivityProxy : ICOMActivityProxy
    {
        public COMActivityProxy( IActivityProxy AP ) { m_AP = AP; }

        /// <summary>
        /// COMServiceProxy.AddUpdateActivity reads this property to hand the native activity to the
        /// service.
        /// </summary>
        public IActivityProxy NativeInterface { get { return m_AP; } }

        public string ActivityId { get { return m_AP.ActivityId; } set { m_AP.ActivityId = value; } }

        public string Description { get { return m_AP.Description; } set { m_AP.Description = value; } }

        public string Notes { get { return m_AP.Notes; } set { m_AP.Notes = value; } }

        public Intuit.Applications.ServiceProxy.Origin Source { get { return m_AP.Source; } set { m_AP.Source = value; } }

        public Intuit.Applications.ServiceProxy.ActivityType Type { get { return m_AP.Type; } set { m_AP.Type = value; } }

        /// <summary>
        /// Passes the native usage object through without wrapping it, so COM callers work on the
        /// same object the activity holds.
        /// </summary>
        public IUsageInformationProxy Usage { get { return m_AP.Usage; } set { m_AP.Usage = value; } }

        private IActivityProxy m_AP;
    }

    /// <summary>
    /// Address wrapper; addAddress on a person stores its NativeInterface, so the two share one
    /// address object.
    /// </summary>
    internal class COMAddressProxy : ICOMAddressProxy
    {
        public COMAddressProxy( IAddressProxy AP ) { m_AP = AP; }

        public IAddressProxy NativeInterface { get { return m_AP; } }

        public string AddressId { get { return m_AP.AddressId; } set { m_AP.AddressId = value; } }

        public string Address { get { return m_AP.Address; } set { m_AP.Address = value; } }

        public string City { get { return m_AP.City; } set { m_AP.City = value; } }

        public string State { get { return m_AP.State; } set { m_AP.State = value; } }

        public string ZipCode { get { return m_AP.ZipCode; } set { m_AP.ZipCode = value; } }

        private IAddressProxy m_AP;
    };

    /// <summary>
    /// Has no NativeInterface, so no service call takes a person directly; a person reaches the
    /// service only through its client.
    /// </summary>
    internal class COMPersonProxy : ICOMPersonProxy
    {
        public COMPersonProxy( IPersonProxy pp ) { m_PP = pp; }

        public string PersonId { get { return m_PP.PersonId; } set { m_PP.PersonId = value; } }

        public string SSN { get { return m_PP.SSN; } set { m_PP.SSN = value; } }

        public string FirstName { get { return m_PP.FirstName; } set { m_PP.FirstName = value; } }

        public string LastName { get { return m_PP.LastName; } set { m_PP.LastName = value; } }

        public string EmailAddress { get { return m_PP.EmailAddress; } set { m_PP.EmailAddress = value; } }

        public string PhoneNumber { get { return m_PP.PhoneNumber; } set { m_PP.PhoneNumber = value; } }

        /// <summary>
        /// Reads the count from the live address list, so it reflects every addAddress at once.
        /// </summary>
        public int addressCount { get { return m_PP.Addresses.Count; } }

        /// <summary>
        /// The argument must be a COMAddressProxy; any other ICOMAddressProxy implementation throws
        /// InvalidCastException, and null throws NullReferenceException. The native object itself
        /// is added, so later edits through the same wrapper change the person's address.
        /// </summary>
        public void addAddress( ICOMAddressProxy address)
        {
            m_PP.Addresses.Add( ((COMAddressProxy)address).NativeInterface );
        }

        /// <summary>
        /// Builds a new wrapper on every call, but each wrapper points to the same stored address;
        /// an index outside 0 to addressCount - 1 fails in the list indexer.
        /// </summary>
        public ICOMAddressProxy getAddress( int index )
        {
            return new COMAddressProxy( m_PP.Addresses[index] );
        }

        private IPersonProxy m_PP;
    };

    internal class COMClientProxy : ICOMClientProxy
    {
        public COMClientProxy( IClientProxy CP ) { m_CP = CP; }

        public IClientProxy NativeInterface { get { return m_CP; } }

        public string ClientId { get { return m_CP.ClientId; } set { m_CP.ClientId = value; } }

        /// <summary>
        /// Each read returns a new wrapper around the same native person, so edits made through any
        /// of them land on the client.
        /// </summary>
        public ICOMPersonProxy Person {  get { return new COMPersonProxy( m_CP.Person ); } }

        private IClientProxy m_CP;
    }

    /// <summary>
    /// Holds the job list by reference, not as a copy; JobCount and getJob read it directly.
    /// </summary>
    internal class COMJobListProxy : ICOMJobListProxy
    {
        public COMJobListProxy( IList<IJobProxy> jobs ) { m_Jobs = jobs; }

        /// <summary>
        /// Wraps the job stored at that index; an out-of-range index fails in the list indexer.
        /// </summary>
        public ICOMJobProxy getJob( int index ) { return new COMJobProxy( m_Jobs[index] ); }

		public int JobCount { get { return m_Jobs.Count; } }

        private IList<IJobProxy> m_Jobs;
    }

	/// <summary>
	/// This class implements the ServiceProxy implementation for COM interop interface.
	/// </summary>
	[ComVisible( true ), ClassInterface( ClassInterfaceType.None ), ComDefaultInterface( typeof( ICOMServiceProxyFactory ) )]
	[Guid( "756776F1-4BAF-4c57-9A28-5DEAE10EF9D6" )]
	public class COMServiceProxyFactory : ICOMServiceProxyFactory
	{
		/// <summary>
		/// Created on the first read of Settings and kept afterwards, so every later read on this
		/// factory returns the same COMSettingsProxy.
		/// </summary>
		private ICOMSettingsProxy _Settings;

		/// <summary>
		/// COM interop enabled Settings instance.
		/// </summary>
		public ICOMSettingsProxy Settings
		{
			get 
			{ 
				if ( _Settings == null )
				{
					_Settings = new COMSettingsProxy();
				}
				return _Settings; 
			}
		}

		/// <summary>
		/// Create a new ServiceProxy instance.
		/// </summary>
		/// <returns>Implementation of ICOMServiceProxy.</returns>
		public ICOMServiceProxy CreateServiceProxy()
		{
			// Each call makes a new native service proxy and wrapper, and the wrapper's
			// constructor replaces the native proxy's ServiceException handler.
			return new COMServiceProxy( ServiceProxyFactory.CreateServiceProxy() );
		}

        /// <summary>
        /// Create a new COM license proxy.
        /// </summary>
        /// <returns>A new ICOMLicenseProxy instance.</returns>
        public ICOMLicenseProxy CreateLicenseProxy()
        {
            // Like the Create methods below, this returns the only handle COM gets to the native
            // object; the COMServiceProxy methods later cast that handle back to read
            // NativeInterface.
            return new COMLicenseProxy( ServiceProxyFactory.CreateLicense() );
        }

        /// <summary>
        /// Create a new client proxy.
        /// </summary>
        /// <returns>A new COMClientProxy instance.</returns>
        public ICOMClientProxy CreateClientProxy()
        {
            // Pass the returned client to AddUpdateClient; its Person property gives access to the
            // person and address fields.
            return new COMClientProxy( ServiceProxyFactory.CreateClient() );
        }

        /// <summary>
        /// Create a new address proxy.
        /// </summary>
        /// <returns>A new COMAddressProxy instance.</returns>
        public ICOMAddressProxy CreateAddressProxy()
        {
            return new COMAddressProxy( ServiceProxyFactory.CreateAddress() );
        }

        /// <summary>
        /// Create a new document proxy.
        /// </summary>
        /// <returns>A new COMDocumentProxy instance.</returns>
        public ICOMDocumentProxy CreateDocumentProxy()
        {
            // Fill the document's data through setData and then pass it to
            // COMServiceProxy.UploadDocument.
            return new COMDocumentProxy( ServiceProxyFactory.CreateDocument() );
        }

        /// <summary>
        /// Create a new job proxy.
        /// </summary>
        /// <returns>A new COMJobProxy instance.</returns>
        public ICOMJobProxy CreateJobProxy()
        {
            // Fill the job and pass it to COMServiceProxy.SubmitJob, which returns a new wrapper
            // around the service's result.
            return new COMJobProxy( ServiceProxyFactory.CreateJob() );
        }

        /// <summary>
        /// Create a new invite proxy.
        /// </summary>
        /// <returns>A new COMInviteProxy instance.</returns>
        public ICOMInviteProxy CreateInviteProxy()
        {
            // Add invite clients with addClient, then pass the invite to
            // COMServiceProxy.InviteUsers.
            return new COMInviteProxy( ServiceProxyFactory.CreateInvite() );
        }

        /// <summary>
        /// Create a new invite client proxy.
        /// </summary>
        /// <returns>A new COMInviteClientProxy instance.</returns>
        public ICOMInviteClientProxy CreateInviteClientProxy()
        {
            return new COMInviteClientProxy( ServiceProxyFactory.CreateInviteClient() );
        }

        /// <summary>
        /// Create a new status query proxy.
        /// </summary>
        /// <returns>A new COMStatusQueryProxy instance.</returns>
        public ICOMStatusQueryProxy CreateStatusQueryProxy()
        {
            // COMServiceProxy.GetJobStatuses casts this object back to read its native query.
            return new COMStatusQueryProxy( ServiceProxyFactory.CreateStatusQuery() );
        }

        /// <summary>
        /// Create a new COM entitlement proxy.
        /// </summary>
        /// <returns>A new ICOMEntitlementProxy instance.</returns>
        public ICOMEntitlementProxy CreateEntitlementProxy()
        {
            return new COMEntitlementProxy( ServiceProxyFactory.CreateEntitlement() );
        }

        /// <summary>
        /// Create a new COM activity proxy.
        /// </summary>
        /// <returns>A new ICOMActivityProxy instance.</returns>
        public ICOMActivityProxy CreateActivityProxy()
        {
            // Pass the returned activity to AddUpdateActivity together with an entitlement id.
            return new COMActivityProxy( ServiceProxyFactory.CreateActivity() );
        }

        /// <summary>
        /// Create a new Cancel Info Sign Proxy
        /// </summary>
        /// <returns>A new ICancelSignatureRequestInfoProxy instance.</returns>
        public ICancelSignatureRequestInfoProxy CreateCancelSignatureRequestInfo()
        {
            // The signature-related objects here and below are returned without a COM wrapper, and
            // the signature methods on COMServiceProxy take them as they are.
            return new CancelSignatureRequestInfoProxy();
        }

        /// <summary>
        /// Create a new Signature Request Info Sign Proxy
        /// </summary>
        public ISignatureRequestInfoProxy CreateSignatureRequestInfo()
        {
            return new SignatureRequestInfoProxy();
        }

        /// <summary>
        /// Create a new Signee Info Proxy
        /// </summary>
        public ISigneeInfoProxy CreateSigneeInfoProxy()
        {
            // Returns a new, separate object on every call.
            return new SigneeInfoProxy();
        }

        /// <summary>
        /// Create a new DownloadedSigIdsProxy
        /// </summary>
        public IDownloadedSigIdsProxy CreateDownloadedSigIdsProxy()
        {
            // MarkSignaturesDownloaded reads only the SigIds of this object.
            return new DownloadedSigIdsProxy();
        }
	}

    /// <summary>
    /// Document wrapper whose data travels as a string through getData and setData instead of a
    /// stream.
    /// </summary>
    internal class COMDocumentProxy : ICOMDocumentProxy
    {
        public COMDocumentProxy( IDocumentProxy DP ) { m_DP = DP; }

        public IDocumentProxy NativeInterface { get { return m_DP; } }

        public string DocumentId  { get { return m_DP.DocumentId; } set { m_DP.DocumentId = value; } }

        public string FileName { get { return m_DP.FileName; } set { m_DP.FileName = value; } }

        /// <summary>
        /// Size is forwarded as stored; setData does not change it.
        /// </summary>
        public long Size { get { return m_DP.Size; } set { m_DP.Size = value; } }

        public string Description { get { return m_DP.Description; } set { m_DP.Description = value; } }

        public string MimeType { get { return m_DP.MimeType; } set { m_DP.MimeType = value; } }

        /// <summary>
        /// Reads from the stream's current position to its end, detecting the encoding and
        /// defaulting to UTF-8. The document's stream stays open.
        /// </summary>
        public string getData() { using ( StreamReader sr = new StreamReader( m_DP.Data, new UTF8Encoding( false ), true, 1024, true ) )  return sr.ReadToEnd(); }

        /// <summary>
        /// Writes the string as UTF-8 at the stream's current position; disposing the writer
        /// flushes it and leaves m_DP.Data open for the upload.
        /// </summary>
        public void setData( string data ) { using ( StreamWriter sw = new StreamWriter( m_DP.Data, new UTF8Encoding( false ), 1024, true ) ) sw.Write( data ); }

        private IDocumentProxy m_DP;
    };

    /// <summary>
    /// Entitlement wrapper; AddUpdateEntitlement reads NativeInterface to unwrap it.
    /// </summary>
    internal class COMEntitlementProxy : ICOMEntitlementProxy
    {
        public COMEntitlementProxy( IEntitlementProxy EP ) { m_EP = EP; }

        public string EntitlementId { get { return m_EP.EntitlementId; } set { m_EP.EntitlementId = value; } }

        public EntitlementState EntitlementState { get { return m_EP.EntitlementState; } set { m_EP.EntitlementState = value; } }

        /// <summary>
        /// DateTime values cross COM unchanged, with no time-zone conversion.
        /// </summary>
        public DateTime EntitlementStateChangeDate { get { return m_EP.EntitlementStateChangeDate; } set { m_EP.EntitlementStateChangeDate = value; } }

        public DateTime Modified { get { return m_EP.Modified; } set { m_EP.Modified = value; } }

        public string LicenseNumber { get { return m_EP.LicenseNumber; } set { m_EP.LicenseNumber = value; } }

        public string OfferingCode { get { return m_EP.OfferingCode; } set { m_EP.OfferingCode = value; } }

        public string OfferingFamily { get { return m_EP.OfferingFamily; } set { m_EP.OfferingFamily = value; } }

        public IEntitlementProxy NativeInterface { get { return m_EP; } }

        private IEntitlementProxy m_EP;
    };

    /// <summary>
    /// Wraps one client entry of an invite.
    /// </summary>
    internal class COMInviteClientProxy : ICOMInviteClientProxy
    {
        public COMInviteClientProxy( IInviteClientProxy IC ) { m_IC = IC; }

        public IInviteClientProxy NativeInterface { get { return m_IC; } }

        /// <summary>
        /// Adds a key/value pair to the client's Params collection; whatever rules that collection
        /// has about duplicate keys apply here.
        /// </summary>
        public void addParams( string key, string value) { m_IC.Params.Add( key, value ); }

        public string FirstName { get { return m_IC.FirstName; } set { m_IC.FirstName = value; } }

        public string LastName { get { return m_IC.LastName; } set { m_IC.LastName = value; } }

        public string EmailAddress { get { return m_IC.EmailAddress; } set { m_IC.EmailAddress = value; } }

        public string Ssn { get { return m_IC.Ssn; } set { m_IC.Ssn = value; } }

        public string ZipCode { get { return m_IC.ZipCode; } set { m_IC.ZipCode = value; } }

        private IInviteClientProxy m_IC;
    }

    internal class COMInviteProxy : ICOMInviteProxy
    {
        public COMInviteProxy( IInviteProxy IP ) { m_IP = IP; }

        public IInviteProxy NativeInterface { get { return m_IP; } }

        /// <summary>
        /// Wraps the stored client at that index; edits through the wrapper change the invite.
        /// </summary>
        public ICOMInviteClientProxy getClient( int index ) { return new COMInviteClientProxy( m_IP.ClientsToInvite[index] ); }

        /// <summary>
        /// The argument must be a COMInviteClientProxy; its native object is added to
        /// ClientsToInvite, so that client becomes part of the invite.
        /// </summary>
        public void addClient( ICOMInviteClientProxy Client) { m_IP.ClientsToInvite.Add( ((COMInviteClientProxy)Client).NativeInterface ); }

        public string FromEmailAddress { get { return m_IP.FromEmailAddress; } set { m_IP.FromEmailAddress = value; } }

        public string ReplyToEmailAddress { get { return m_IP.ReplyToEmailAddress; } set { m_IP.ReplyToEmailAddress = value; } }

        public string FirmName { get { return m_IP.FirmName; } set { m_IP.FirmName = value; } }

        public string EmailSubject { get { return m_IP.EmailSubject; } set { m_IP.EmailSubject = value; } }

        public string EmailTemplate { get { return m_IP.EmailTemplate; } set { m_IP.EmailTemplate = value; } }

        /// <summary>
        /// Counts the live list, so the value includes every addClient made so far.
        /// </summary>
        public int ClientsToInviteCount { get { return m_IP.ClientsToInvite.Count; } }

        private IInviteProxy m_IP;
    }

    /// <summary>
    /// Has no NativeInterface and comes only from InviteUsers; COM callers read the result through
    /// it.
    /// </summary>
    internal class COMInviteUsersResponseProxy : ICOMInviteUsersResponseProxy
    {
        public COMInviteUsersResponseProxy( IInviteUsersResponseProxy IUR ) { m_IUR = IUR; }

        public string Status { get { return m_IUR.Status; } set { m_IUR.Status = value; } }

        public string RequestId { get { return m_IUR.RequestId; } set { m_IUR.RequestId = value; } }

        public string Message { get { return m_IUR.Message; } set { m_IUR.Message = value; } }

        private IInviteUsersResponseProxy m_IUR;
    }

    /// <summary>
    /// Job wrapper used for job submission, status and download results.
    /// </summary>
    internal class COMJobProxy : ICOMJobProxy
    {
        public COMJobProxy( IJobProxy JP ) { m_JP = JP; }

        public IJobProxy NativeInterface { get { return m_JP; } }

        public string JobId { get { return m_JP.JobId; } set { m_JP.JobId = value; } }

        public string ClientId { get { return m_JP.ClientId; } set { m_JP.ClientId = value; } }

        public string EngagementId { get { return m_JP.EngagementId; } set { m_JP.EngagementId = value; } }

        public string ProcessingType { get { return m_JP.ProcessingType; } set { m_JP.ProcessingType = value; } }

        /// <summary>
        /// DESJobStatus passes through as the native enum value.
        /// </summary>
        public DESJobStatus Status { get { return m_JP.Status; } set { m_JP.Status = value; } }

        public DateTime SubmittedTime { get { return m_JP.SubmittedTime; } set { m_JP.SubmittedTime = value; } }

        public int ErrorCode { get { return m_JP.ErrorCode; } set { m_JP.ErrorCode = value; } }

        public int TryCount { get { return m_JP.TryCount; } set { m_JP.TryCount = value; } }

        /// <summary>
        /// A property despite its get prefix; it counts the job's result documents.
        /// </summary>
        public int getResultDocumentCount { get { return m_JP.ResultDocuments.Count; } }

        /// <summary>
        /// Wraps the result document at that index; its content is read with getData.
        /// </summary>
        public ICOMDocumentProxy getResultDocument( int index ) { return new COMDocumentProxy( m_JP.ResultDocuments[index] ); }

        /// <summary>
        /// Looks the key up in ExtraInfo; what happens for a missing key depends on that
        /// collection.
        /// </summary>
        public string getExtraInfo( string key ) { return m_JP.ExtraInfo[key]; }

        private IJobProxy m_JP;
    }

    /// <summary>
    /// Derives from COMException, so COM callers receive a failed HRESULT that carries this
    /// message.
    /// </summary>
    public class COMServiceProxyException : COMException
    { 
        public COMServiceProxyException() : base() { }
        public COMServiceProxyException( string message ) : base( message ) { }
        public COMServiceProxyException( string message, Exception innerException ) : base( message, innerException ) { }
    }

    /// <summary>
    /// This class implements the ICOMServiceProxy interface. 
    /// </summary>
	[ComVisible( true ), ClassInterface( ClassInterfaceType.None ), ComDefaultInterface( typeof( ICOMServiceProxy ) )]
	[Guid( "D6CEFD7E-1332-406e-BF13-538E84086900" )]
    public class COMServiceProxy : ICOMServiceProxy
    {
        /// <summary>
        /// Instantiate a new COMServiceProxy.
        /// </summary>
        /// <param name="SP"><c>IServiceProxy</c> instance.</param>
        public COMServiceProxy( IServiceProxy SP ) { m_SP = SP; m_SP.ServiceException = new UnhandledExceptionEventHandler( HandleServiceProxyException ); }

		/// <summary>
		/// Implements the COM interop delegate.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The exception event arguments.</param>
		private void HandleServiceProxyException( object sender, UnhandledExceptionEventArgs e )
		{
			// Stays null when ExceptionObject is not an Exception, so the exception thrown below
			// then has no inner exception.
			Exception exception = null;
			string message = String.Empty;

			if ( e.ExceptionObject is Exception )
            { 
				exception = (Exception)(e.ExceptionObject);
                message = exception.Message;
            }
            else 
            { 
				// Builds the message from the proxy's own Name and Version, since there is no
				// exception message to pass on.
				message = String.Format( "{0} version {1} raised an undefined COM service exception.", Name, Version);
            }
				
			// Throws on the thread that invoked the ServiceException delegate, so how far this
			// reaches depends on where the native proxy raises the event.
			throw new COMServiceProxyException( message, exception );
		}

		/// <summary>
		/// COM interop delegated ServiceProxy name.
		/// </summary>
		public string Name { get { return m_SP.Name; } }

		/// <summary>
		/// COM interop delegate for ServiceProxy version.
		/// </summary>
		public string Version { get { return m_SP.Version; } }

        /// <summary>
        /// Event fires if the a launched thread terminates with an
        /// unhandled exception.
        /// </summary>
        public UnhandledExceptionEventHandler ServiceException { get; set; }

		/// <summary>
		/// COM interop delegate for ServiceProxy/service availability.
		/// </summary>
        public bool Available( ) { return m_SP.Available(); }

		/// <summary>
		/// COM interop delegate for ServiceProxy/service authentication.
		/// </summary>
		/// <param name="licenseProxy">A COM license proxy.</param>
        public void Authenticate( ICOMLicenseProxy licenseProxy ) { m_SP.Authenticate( ((COMLicenseProxy)licenseProxy).NativeInterface ); }

        /// <summary>
        /// COM interop delegate for session context record.
        /// </summary>
        public string UrlEncodedSessionContext { get { return m_SP.UrlEncodedSessionContext; } }


        /// <summary>
        /// COM interop delegate for AddUpdateEntitlement.
        /// </summary>
        public ICOMEntitlementProxy AddUpdateEntitlement( ICOMEntitlementProxy entitlementProxy, string offeringCode ) { return new COMEntitlementProxy( m_SP.AddUpdateEntitlement( ((COMEntitlementProxy)entitlementProxy).NativeInterface, offeringCode ) ); }

        /// <summary>
        /// COM interop delegate for AddUpdateActivity.
        /// </summary>
        public ICOMActivityProxy AddUpdateActivity( ICOMActivityProxy activityProxy, string entitlementId ) { return new COMActivityProxy( m_SP.AddUpdateActivity( ((COMActivityProxy)activityProxy).NativeInterface, entitlementId ) ); }

        /// <summary>
        /// COM interop delegate for GetEntitlementById.
        /// </summary>
        public ICOMEntitlementProxy GetEntitlementById( string entitlementId ) { return new COMEntitlementProxy( m_SP.GetEntitlementById( entitlementId ) ); }

        /// <summary>
        /// COM interop delegate for GetEntitlementByOffering.
        /// </summary>
        public ICOMEntitlementProxy GetEntitlementByOffering( string offeringCode ) { return new COMEntitlementProxy( m_SP.GetEntitlementByOffering( offeringCode ) ); }

        /// <summary>
        /// COM interop delegate for ClientExists.
        /// </summary>
        public bool ClientExists( string SSN ) { return m_SP.ClientExists( SSN ); }

        /// <summary>
        /// COM interop delegate for GetExistingClientBySSN.
        /// </summary>
        public ICOMClientProxy GetExistingClientBySSN( string SSN ) { return new COMClientProxy( m_SP.GetExistingClientBySSN( SSN ) ); }

        /// <summary>
        /// COM interop delegate for AddUpdateClient.
        /// </summary>
        public ICOMClientProxy AddUpdateClient( ICOMClientProxy clientProxy ) { return new COMClientProxy( m_SP.AddUpdateClient( ((COMClientProxy)clientProxy).NativeInterface ) ); }

        /// <summary>
        /// COM interop delegate for UploadDocument.
        /// </summary>
        public ICOMDocumentProxy UploadDocument( string clientId, ICOMDocumentProxy docProxy ) { return new COMDocumentProxy( m_SP.UploadDocument( clientId, ((COMDocumentProxy)docProxy).NativeInterface ) ); }

        /// <summary>
        /// COM interop delegate for UploadDocument.
        /// </summary>
        public ICOMDocumentProxy UploadDocument( IDocumentProxy docProxy ) { return new COMDocumentProxy( m_SP.UploadDocument( docProxy ) ); }

        /// <summary>
        /// COM interop delegate for UploadDocument.
        /// </summary>
        public ICOMDocumentProxy UploadDocument( string clientId, string description, string mimeType, string fileName ) { return new COMDocumentProxy( m_SP.UploadDocument( clientId, description, mimeType, fileName ) ); }

        /// <summary>
        /// COM interop delegate for UploadDocument.
        /// </summary>
        public ICOMDocumentProxy UploadDocument( string description, string mimeType, string fileName ) { return new COMDocumentProxy( m_SP.UploadDocument( description, mimeType, fileName ) ); }

        /// <summary>
        /// COM interop delegate for DownloadDocument.
        /// </summary>
        public ICOMDocumentProxy DownloadDocument( string documentId) { return new COMDocumentProxy( m_SP.DownloadDocument( documentId ) ); }

        /// <summary>
        /// COM interop delegate for SubmitJob.
        /// </summary>
        public ICOMJobProxy SubmitJob( ICOMJobProxy jobProxy ) { return new COMJobProxy( m_SP.SubmitJob( ((COMJobProxy)jobProxy).NativeInterface ) ); }

        /// <summary>
        /// COM interop delegate for DownloadJob.
        /// </summary>
        public ICOMJobProxy DownloadJob( string jobId ) { return new COMJobProxy( m_SP.DownloadJob( jobId ) ); }

        /// <summary>
        /// COM interop delegate for MarkJobDownloaded.
        /// </summary>
        public void MarkJobDownloaded( string jobId ) { m_SP.MarkJobDownloaded( jobId ); }

        /// <summary>
        /// COM interop delegate for GetJobStatus.
        /// </summary>
        public ICOMJobProxy GetJobStatus( string jobId ) { return new COMJobProxy( m_SP.GetJobStatus( jobId ) ); }

        /// <summary>
        /// COM interop delegate for GetJobStatuses.
        /// </summary>
        public ICOMJobListProxy GetJobStatuses( ICOMStatusQueryProxy statusQuery) { return new COMJobListProxy( m_SP.GetJobStatuses( ((COMStatusQueryProxy)statusQuery).NativeInterface) ); }

        /// <summary>
        /// COM interop delegate for InviteUsers.
        /// </summary>
        public ICOMInviteUsersResponseProxy InviteUsers( ICOMInviteProxy inviteProxy ) { return new COMInviteUsersResponseProxy( m_SP.InviteUsers( ((COMInviteProxy)inviteProxy).NativeInterface ) ); }

        /// <summary>
        /// The signature calls take and return the native interfaces directly, without the wrap and
        /// unwrap steps used above.
        /// </summary>
        public ISignatureRequestProxy ExecuteSignatureRequest( ISignatureRequestInfoProxy sigRequestInfoProxy ) { return m_SP.ExecuteSignatureRequest( sigRequestInfoProxy ); }

        /// <summary>
        /// Passes the tax return id string through as given.
        /// </summary>
        public  void CancelSignatureRequest( string taxReturnGuid ) { m_SP.CancelSignatureRequest( taxReturnGuid ); }

        /// <summary>
        /// forceAll is passed through unchanged; the two-argument overload below also passes a tax
        /// year.
        /// </summary>
        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo( bool forceAll ) { return m_SP.GetUpdatedSignatureDataInfo( forceAll ); }

        /// <summary>
        /// Returns the native signature data object for one tax return.
        /// </summary>
        public  ISignatureDataInfoProxy GetSignatureDataInfo( string taxReturnGuid ) { return m_SP.GetSignatureDataInfo( taxReturnGuid ); }

        /// <summary>
        /// Unpacks the id collection and forwards only SigIds.
        /// </summary>
        public  void MarkSignaturesDownloaded(IDownloadedSigIdsProxy downloadedSigIdsProxy) 
        { 
            // A null downloadedSigIdsProxy throws NullReferenceException here, before the service
            // is called.
            m_SP.MarkSignaturesDownloaded( downloadedSigIdsProxy.SigIds ); 
        }

        /// <summary>
        /// COM interop delegate for CancelSignatureRequestExt
        /// </summary>
        public void CancelSignatureRequestExt(ICancelSignatureRequestInfoProxy cancelSigRequestInfoProxy)
        {
             // Passes the cancel info object to the service as it is.
             m_SP.CancelSignatureRequestExt( cancelSigRequestInfoProxy );
        }
        /// <summary>
        /// Same as the single-argument overload, with taxYear passed to the service as well.
        /// </summary>
        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo( bool forceAll, int taxYear ) 
        {
            return m_SP.GetUpdatedSignatureDataInfo( forceAll, taxYear );
        }

        /// <summary>
        /// Set once in the constructor; every member of this class forwards to it.
        /// </summary>
        private IServiceProxy m_SP;
    }
}
