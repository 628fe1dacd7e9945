/*
 * Declares the contracts through which the desktop product reaches online account, filing,
 * ordering, invitation and signature services, plus the enums and data shapes they exchange.
 * IServiceProxy is the managed entry point, and ICOMServiceProxy mirrors most of it for native
 * callers. ICOMServiceProxyFactory is the native caller's only way to obtain a service proxy,
 * settings and empty argument objects, since interfaces cannot be constructed from COM.
 * Collections that COM cannot marshal are marked ComVisible(false), and native code reaches them
 * through paired add, count and get-by-index members. Both settings interfaces list the same
 * members, so any change must be made to both.
 */
using System;
using System.Web;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web.Services;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    ///
    /// Interface implemented by client of the ServiceProxy.
    /// 
    public interface IServiceProxy
    {
        string Name { get; }
        string Version { get; }
        bool Available();
        /// <summary>
        /// The license carries the product, customer id and ZIP; none of these contract methods
        /// takes a session argument, so any session state lives in the implementation.
        /// </summary>
        void Authenticate(ILicenseProxy licenseProxy);
        string UrlEncodedSessionContext { get; }

        IEntitlementProxy GetEntitlementById(string entitlementId);
        IEntitlementProxy GetEntitlementByOffering(string offeringCode);

        /// <summary>
        /// ClientExists answers only yes or no, while GetExistingClientBySSN returns the client
        /// proxy itself.
        /// </summary>
        bool ClientExists(string SSN);

        IClientProxy GetExistingClientBySSN(string SSN);

        /// <summary>
        /// The four overloads differ only in whether a client id is given and whether the document
        /// arrives as a proxy or as description, MIME type and file name.
        /// </summary>
        IDocumentProxy UploadDocument(string clientId, IDocumentProxy docProxy);

        IDocumentProxy UploadDocument(IDocumentProxy docProxy);

        IDocumentProxy UploadDocument(string clientId, string description, string mimeType, string fileName);

        IDocumentProxy UploadDocument(string description, string mimeType, string fileName);

        IDocumentProxy DownloadDocument(string documentId);

        IClientProxy AddUpdateClient(IClientProxy clientProxy);

        void DeleteClient(string clientId);

        /// <summary>
        /// Submit, download, mark and status calls all key on the job id carried by IJobProxy.
        /// </summary>
        IJobProxy SubmitJob(IJobProxy jobProxy);

        IJobProxy DownloadJob(string jobId);

        void MarkJobDownloaded(string jobId);

        /// <summary>
        /// This list overload marks several jobs in one call and exists only on the managed
        /// interface; native callers mark one id at a time.
        /// </summary>
        void MarkJobDownloaded(System.Collections.Generic.IList<string> jobIds);

        IJobProxy GetJobStatus(string jobId);

        /// <summary>
        /// The query's Status and its three id lists select the jobs whose statuses are returned.
        /// </summary>
        IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery);

        List<IOfferingProxy> GetOfferingsByOfferingFamily(string offeringFamily);

        List<IActivityProxy> GetActivitiesByEntitlementId(string entitlementId);

        /// <summary>
        /// The entitlement and its offering code travel as separate arguments, matching
        /// IACSService.AddUpdateEntitlement.
        /// </summary>
        IEntitlementProxy AddUpdateEntitlement(IEntitlementProxy entitlementProxy, String offeringCode);

        IActivityProxy AddUpdateActivity(IActivityProxy activityProxy, String entitlementId);

        IOfferingProxy AddUpdateOffering(IOfferingProxy offeringProxy);

        void DeleteActivity(string activityId);

        void DeleteEntitlement(string entitlementId);

        /// <summary>
        /// CreateOrder takes no input and yields the order object that QuoteOrder and ProcessOrder
        /// both accept and return.
        /// </summary>
        IOrderProxy CreateOrder();

        IOrderProxy QuoteOrder(IOrderProxy orderProxy);

        IOrderProxy ProcessOrder(IOrderProxy orderProxy);

        List<IUsageInformationProxy> GetPrepaidUsageBalances(string offeringCode);

        IActivityProxy RecordUsage(IActivityProxy activity);

        List<IActivityProxy> GetActivitiesByOfferingCodeAndDescription(string offeringCode, string description);

        ISignatureRequestProxy ExecuteSignatureRequest(ISignatureRequestInfoProxy sigRequestInfoProxy);

        /// <summary>
        /// Cancels by tax return guid alone, whereas the Ext variant identifies the request by plan
        /// id, plan EIN and tax year.
        /// </summary>
        void CancelSignatureRequest(string taxReturnGuid);

        void CancelSignatureRequestExt(ICancelSignatureRequestInfoProxy cancelSigRequestInfoProxy);

        IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll, int taxYear);

        /// <summary>
        /// This overload without a tax year exists only on the managed interface; ICOMServiceProxy
        /// offers just the two-argument form.
        /// </summary>
        IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll);

        ISignatureDataInfoProxy GetSignatureDataInfo(string taxReturnGuid);

        //Mark the current state of the signature data as downloaded.
        void MarkSignaturesDownloaded(List<string> sigIds);

        IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy);

        //The event that notifies clients when there is an exception in a web service invocation
        UnhandledExceptionEventHandler ServiceException {get;set;}
    }

    #region Desktop E-Filing Service classes/ hooks / calls

    /// <summary>
    /// Declaration order sets the integer values native callers see: NEW 0, INPROGRESS 1, CANCELED
    /// 2, COMPLETE 3, so reordering changes what compiled COM code reads.
    /// </summary>
    [ComVisible(true)]
    public enum SignatureRequestState
    {
        NEW,
        INPROGRESS,
        CANCELED,
        COMPLETE
    }

    [ComVisible(true)]
    public enum SignatureState
    {
        REJECTED,
        SIGNED
    }

    [ComVisible(true)]
    public enum ReviewState
    {
        /// <summary>
        /// PENDING is 0 here, so a zero value read from native code means pending, not rejected.
        /// </summary>
        PENDING,
        REJECTED,
        SIGNED,
        CANCELED
    }

    [ComVisible(true)]
    public enum InviteState
    {
        PENDING,
        FAILED,
        SUCCEEDED
    }

    /// <summary>
    /// The fixed Guid is the interface identity native clients bind to. In a dual interface, vtable
    /// slots follow declaration order, so renaming the Guid, or inserting or reordering members,
    /// breaks already compiled callers.
    /// </summary>
    [Guid("67606EC0-3EDC-48c6-8343-94EE2B50FA7F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMServiceProxyFactory
    {
        ICOMSettingsProxy Settings { get; }
        ICOMServiceProxy CreateServiceProxy();
        ICOMLicenseProxy CreateLicenseProxy();
        ICOMClientProxy CreateClientProxy();
        ICOMAddressProxy CreateAddressProxy();
        ICOMDocumentProxy CreateDocumentProxy();
        ICOMJobProxy CreateJobProxy();
        ICOMInviteProxy CreateInviteProxy();
        ICOMInviteClientProxy CreateInviteClientProxy();
        ICOMStatusQueryProxy CreateStatusQueryProxy();
        ICOMEntitlementProxy CreateEntitlementProxy();
        ICOMActivityProxy CreateActivityProxy();

        /// <summary>
        /// These last four factory methods return managed signature interfaces directly, since
        /// those are themselves marked ComVisible.
        /// </summary>
        ISignatureRequestInfoProxy CreateSignatureRequestInfo();
        ISigneeInfoProxy CreateSigneeInfoProxy();

        IDownloadedSigIdsProxy CreateDownloadedSigIdsProxy();
        ICancelSignatureRequestInfoProxy CreateCancelSignatureRequestInfo();
    }

    /// <summary>
    /// Most methods swap managed argument and return types for ICOM counterparts. DeleteClient, the
    /// offering, order and usage calls, and the list form of MarkJobDownloaded are absent, so
    /// native code cannot reach them.
    /// </summary>
    [Guid("3AC30F27-9C4B-4fc4-B829-D2C222C010EE")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMServiceProxy
    {
        string Name { get; }
        string Version { get; }
        bool Available();
        void Authenticate(ICOMLicenseProxy licenseProxy);
        string UrlEncodedSessionContext { get; }
        ICOMEntitlementProxy GetEntitlementById(string entitlementId);
        ICOMEntitlementProxy GetEntitlementByOffering(string offeringCode);
        bool ClientExists(string SSN);
        ICOMClientProxy GetExistingClientBySSN(string SSN);
        /// <summary>
        /// COM has no overloading, so the later UploadDocument overloads are exported under
        /// decorated names. The second overload takes the managed IDocumentProxy while returning
        /// the COM type.
        /// </summary>
        ICOMDocumentProxy UploadDocument(string clientId, ICOMDocumentProxy docProxy);
        ICOMDocumentProxy UploadDocument(IDocumentProxy docProxy);
        ICOMDocumentProxy UploadDocument(string clientId, string description, string mimeType, string fileName);
        ICOMDocumentProxy UploadDocument(string description, string mimeType, string fileName);
        ICOMDocumentProxy DownloadDocument(string documentId);
        ICOMClientProxy AddUpdateClient(ICOMClientProxy clientProxy);

        ICOMEntitlementProxy AddUpdateEntitlement(ICOMEntitlementProxy entitlementProxy, string offeringCode);
        ICOMActivityProxy AddUpdateActivity(ICOMActivityProxy activityProxy, string entitlementId);

        ICOMJobProxy SubmitJob(ICOMJobProxy jobProxy);
        ICOMJobProxy DownloadJob(string jobId);
        void MarkJobDownloaded(string jobId);
        ICOMJobProxy GetJobStatus(string jobId);
        /// <summary>
        /// Returns a job list proxy rather than IList, because generic lists cannot cross to COM.
        /// </summary>
        ICOMJobListProxy GetJobStatuses(ICOMStatusQueryProxy statusQuery);

        //Invite ACS users through public API
        ICOMInviteUsersResponseProxy InviteUsers(ICOMInviteProxy inviteProxy);

        //Start signature request
        ISignatureRequestProxy ExecuteSignatureRequest(ISignatureRequestInfoProxy sigRequestInfoProxy);

        void CancelSignatureRequest(string taxReturnGuid);
        void CancelSignatureRequestExt(ICancelSignatureRequestInfoProxy cancelSigRequestInfoProxy);

        IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll, int taxYear);

        /// <summary>
        /// MarkSignaturesDownloaded, which follows, takes an IDownloadedSigIdsProxy wrapper instead
        /// of the managed List of ids.
        /// </summary>
        ISignatureDataInfoProxy GetSignatureDataInfo(string taxReturnGuid);

        //Mark the current state of the signature data as downloaded.
        void MarkSignaturesDownloaded(IDownloadedSigIdsProxy downloadedSigIdsProxy);
        //End signature request
        System.UnhandledExceptionEventHandler ServiceException { get; set; }
    }

    /// <summary>
    /// Replaces the three IList properties of IStatusQueryProxy with count, add and get-by-index
    /// methods that native code can call.
    /// </summary>
    [Guid("2A23FFB6-6906-4324-B62B-8A2AF18267D3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMStatusQueryProxy
    {
        DESJobStatus Status { get; set; }
        int getJobIdsCount();
        int getAdapterIdsCount();
        int getClientIdsCount();
        void addJobId(string jobId);
        void addAdapterId(string adapterId);
        void addClientId(string clientId);
        string getJobId(int index);
        string getAdapterId(int index);
        string getClientId(int index);
    }

    /// <summary>
    /// Holds timeouts, service URLs, session duration and renew threshold, app credentials,
    /// transfer buffer size and mock switches for the ACS, DES and ESS services.
    /// </summary>
    [Guid("02593FB8-0E15-4dbd-983A-D6AF3D91EE97")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICOMSettingsProxy
    {
        int ConnectivityTimeout { get; set; }
        int DownloadTimeout { get; set; }
        int UploadTimeout { get; set; }
        string ACSServiceUrl { get; set; }
        int ACSSessionDuration { get; set; }
        int ACSRenewThreshhold { get; set; }
        string ACSAppId { get; set; }
        string ACSAppPassword { get; set; }
        string ACSUploadServiceUrl { get; set; }
        string ACSDownloadServiceUrl { get; set; }
        int ACSTransferBufferSize { get; set; }
        bool ACSMockService { get; set; }
        string DESServiceUrl { get; set; }
        string DESAdapterId { get; set; }
        bool DESMockService { get; set; }
        string DESMockResultExt { get; set; }

        string ESSServiceUrl { get; set; }

        /// <summary>
        /// An int array passes through COM as a SAFEARRAY of 4-byte integers, with no element count
        /// beyond the array's own bounds.
        /// </summary>
        int[] Signature { get; set; }
        DateTime SignatureDate { get; set; }

    }

    /// <summary>
    /// Same member list as ICOMSettingsProxy but without COM attributes, for managed callers.
    /// </summary>
    public interface ISettingsProxy
    {
        int ConnectivityTimeout { get; set; }
        int DownloadTimeout { get; set; }
        int UploadTimeout { get; set; }
        string ACSServiceUrl { get; set; }
        int ACSSessionDuration { get; set; }
        int ACSRenewThreshhold { get; set; }
        string ACSAppId { get; set; }
        string ACSAppPassword { get; set; }
        string ACSUploadServiceUrl { get; set; }
        string ACSDownloadServiceUrl { get; set; }
        int ACSTransferBufferSize { get; set; }
        bool ACSMockService { get; set; }
        string DESServiceUrl { get; set; }
        string DESAdapterId { get; set; }
        bool DESMockService { get; set; }
        string DESMockResultExt { get; set; }

        string ESSServiceUrl { get; set; }

        int[] Signature { get; set; }
        DateTime SignatureDate { get; set; }
    }
    #endregion

    #region Service Proxy classes

    /// <summary>
    /// Person is get-only, so callers edit the returned person rather than replacing it.
    /// </summary>
    public interface IClientProxy
    {
        string ClientId { get; set; }
        IPersonProxy Person { get; }
    }

    public interface IDocumentProxy
    {
        string DocumentId { get; set; }
        string FileName { get; set; }
        /// <summary>
        /// Size is a separate Int64 field, so nothing in this contract ties it to the length of
        /// Data.
        /// </summary>
        Int64 Size { get; set; }
        string Description { get; set; }
        string MimeType { get; set; }
        System.IO.Stream Data { get; set; }
        string GetContentAsString();
    }

    /// <summary>
    /// ExtraInfo, InputDocuments and ResultDocuments have no setters, so callers add to the
    /// existing collections instead of assigning new ones.
    /// </summary>
    public interface IJobProxy
    {
        string JobId { get; set; }
        string ClientId { get; set; }
        string EngagementId { get; set; }
        string ProcessingType { get; set; }
        DateTime SubmittedTime { get; set; }
        DESJobStatus Status { get; set; }
        /// <summary>
        /// ErrorCode and TryCount are plain ints with no range fixed by this contract.
        /// </summary>
        int ErrorCode { get; set; }
        int TryCount { get; set; }
        System.Collections.Generic.IDictionary<string, string> ExtraInfo { get; }
        System.Collections.Generic.IList<IDocumentProxy> InputDocuments { get; }
        System.Collections.Generic.IList<IDocumentProxy> ResultDocuments { get; }
    }

    /// <summary>
    /// Product, customer id and ZIP are the input to Authenticate, matching the customer id and ZIP
    /// arguments of IACSService.CreateFirmSessionWithCustomerAccountNumberAndZIP.
    /// </summary>
    public interface ILicenseProxy
    {
        AuthenticatingProduct Product { get; set; }
        string CustomerId { get; set; }
        string ZipCode { get; set; }
    }

    public interface IInviteClientProxy
    {
        string FirstName { get; set; }
        string LastName { get; set; }
        string EmailAddress { get; set; }
        string Ssn { get; set; }
        string ZipCode { get; set; }
        /// <summary>
        /// Params is get-only, so extra per-client values are added to the existing dictionary.
        /// </summary>
        IDictionary<string, string> Params { get; }
    }

    public interface IInviteProxy
    {

        string FirmName { get; set; }
        string FromEmailAddress { get; set; }
        string ReplyToEmailAddress { get; set; }
        string EmailSubject { get; set; }
        string EmailTemplate { get; set; }
        /// <summary>
        /// ClientsToInvite is get-only; InviteUsers sends every entry in it.
        /// </summary>
        IList<IInviteClientProxy> ClientsToInvite { get; }
    }

    public interface IInviteUsersResponseProxy
    {
        /// <summary>
        /// Status, request id and message are strings, not an enum such as InviteState.
        /// </summary>
        string Status { get; set; }
        string RequestId { get; set; }
        string Message { get; set; }
    }

    public interface IOrderItemProxy
    {
        string Description { get; set; }
        string ERSEntitlementId { get; set; }
        string ERSLicenseId { get; set; }
        string ItemAttributes { get; set; }
        string ItemId { get; set; }
        string PromoCode { get; set; }
        int Quantity { get; set; }
        /// <summary>
        /// Amounts are whole pennies in an int, which tops out at 2,147,483,647. Multiplying
        /// UnitPriceInPennies by Quantity in int overflows past that: 100,000 × 30,000 =
        /// 3,000,000,000.
        /// </summary>
        int UnitPriceInPennies { get; set; }
    }

    public interface IOrderProxy
    {
        string OrderId { get; set; }
        string OrderNumber { get; set; }
        /// <summary>
        /// AmountInPennies has only a getter here, so callers cannot set the order total through
        /// this contract.
        /// </summary>
        int AmountInPennies { get; }
        int CardExpirationMonth { get; set; }
        int CardExpirationYear { get; set; }
        string CardNumber { get; set; }
        CreditCardType CardType { get; set; }
        string CardVerificationValue { get; set; }
        string CardholderName { get; set; }
        string AuthorizationCode { get; set; }
        DateTime AuthorizationDate { get; set; }
        string ReferenceNumber { get; set; }
        string PromoCode { get; set; }
        string PostalCode { get; set; }
        Origin Source { get; set; }
        /// <summary>
        /// Quote and LineItems are get-only; line items are added to the existing list.
        /// </summary>
        IOrderQuoteProxy Quote { get; }
        IList<IOrderItemProxy> LineItems { get; }
    }

    public interface IOrderQuoteProxy
    {
        string QuoteId { get; set; }
        DateTime Created { get; set; }
        DateTime Modified { get; set; }
        /// <summary>
        /// Discount, sales tax and transaction amount share the same int penny unit and ceiling as
        /// the order amounts.
        /// </summary>
        int DiscountAmountInPennies { get; set; }
        int SalesTaxAmountInPennies { get; set; }
        int TransactionAmountInPennies { get; set; }
    }

    public interface IPersonProxy
    {
        string PersonId { get; set; }
        string SSN { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string EmailAddress { get; set; }
        string PhoneNumber { get; set; }
        /// <summary>
        /// Addresses is get-only, so a person's addresses are managed by adding to the existing
        /// list.
        /// </summary>
        IList<IAddressProxy> Addresses { get; }
    }

    public interface IStatusQueryProxy
    {
        /// <summary>
        /// Status combines with any listed job, adapter and client ids in a GetJobStatuses query.
        /// </summary>
        DESJobStatus Status { get; set; }
        IList<string> JobIds { get; }
        IList<string> AdapterIds { get; }
        IList<string> ClientIds { get; }
    }

    public interface IUsageInformationProxy
    {
        Int32 UnitAmount { get; set; }
        String UnitType { get; set; }
    }

    public interface IEntitlementProxy
    {
        string EntitlementId { get; set; }
        EntitlementState EntitlementState { get; set; }
        DateTime EntitlementStateChangeDate { get; set; }
        DateTime Modified { get; set; }
        String LicenseNumber { get; set; }
        String OfferingCode { get; set; }
        String OfferingFamily { get; set; }
    }

    public interface IOfferingProxy
    {
        string Code { get; set; }
        DateTime Created { get; set; }
        string EntityId { get; set; }
        string Family { get; set; }
        string Name { get; set; }
        string[] UnitTypes { get; set; }
        string[] EOCs { get; set; }
        string[] ItemIds { get; set; }
    }

    /// <summary>
    /// Mirrors acsOrigin value for value: OFFERING 0, ACS 1, INTUIT 2.
    /// </summary>
    [ComVisible(true)]
    public enum Origin { OFFERING, ACS, INTUIT }
    #endregion



    #region Start Signature Request Support APIs

    [ComVisible(true)]
    public interface ISignatureProxy
    {
        string SignatureId { get; set; }
        string Comment { get; set; }
        string UserId { get; set; }
        string PIN { get; set; }
        SignatureState SignatureState { get; set; }
        DateTime SignDate { get; set; }
    }

    [ComVisible(true)]
    public interface IEMailInfoProxy
    {
        string EMmailSubject { get; set; }
        string EMailTemplate { get; set; }
        string FromEmail { get; set; }
        string FromName { get; set; }
        string ReplyEmail { get; set; }

    }

    [ComVisible(true)]
    public interface ISigneeInfoProxy
    {
        void addParam(string key, string value);
        string Role { get; set; }
        string SigneeEmail { get; set; }
        string SigneeName { get; set; }

        /// <summary>
        /// Hidden from COM because a generic dictionary cannot be marshalled, so native callers
        /// supply parameters through addParam.
        /// </summary>
        [ComVisible(false)]
        IDictionary<string, string> Params { get; }

    }

    [ComVisible(true)]
    public interface ISignatureRequestProxy
    {
        string ActiveReturnInfoId
        {
            get;
            set;
        }
        string PlanId
        {
            get;
            set;
        }
        string PlanEIN
        {
            get;
            set;
        }

        string RequestId
        {
            get;
            set;
        }

        string TaxReturnId
        {
            get;
            set;
        }
    }

    [ComVisible(true)]
    public interface ISignatureRequestInfoProxy
    {
        string DocumentId
        {
            get;
            set;
        }

        int TaxYear
        {
            get;
            set;
        }

        IEMailInfoProxy EMailInfo
        {
            get;
        }

        /// <summary>
        /// Hidden from COM for the same reason; native code appends signees with addSigneeInfo.
        /// </summary>
        [ComVisible(false)]
        IList<ISigneeInfoProxy> SigneeInfo
        {
            get;
        }

        void addSigneeInfo(ISigneeInfoProxy signeeInfoProxy);

        string PlanId
        {
            get;
            set;
        }
        string PlanEIN
        {
            get;
            set;
        }

        string TaxReturnId
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Native callers walk the results by reading getSignatureDataInfoCount and calling
    /// getSignatureDataInfo for each index. Managed callers use the SignatureDataInfo list.
    /// </summary>
    [ComVisible(true)]
    public interface IUpdatedSignatureDataResponseProxy
    {
        /// <summary>
        /// Although named like a method, this is a read-only property.
        /// </summary>
        int getSignatureDataInfoCount { get; }

        ISignatureDataInfoProxy getSignatureDataInfo(int index);

        [ComVisible(false)]
        IList<ISignatureDataInfoProxy> SignatureDataInfo { get; }
    }

    [ComVisible(true)]
    public interface ISignatureDataInfoProxy
    {
        string TaxReturnId { get; set; }
        SignatureRequestState RequestState { get; set; }
        ReviewState ReviewState { get; set; }
        InviteState InviteState { get; set; }
        /// <summary>
        /// Pairs with getSigneeSignatureData(index) to give COM callers the SigneeSignatureData
        /// list, which is hidden from them.
        /// </summary>
        int getSigneeSignatureDataCount { get; }
        ISigneeSignatureDataProxy getSigneeSignatureData(int index);

        [ComVisible(false)]
        System.Collections.Generic.IList<ISigneeSignatureDataProxy> SigneeSignatureData { get; }
    }

    [ComVisible(true)]
    public interface ISigneeSignatureDataProxy
    {
        /// <summary>
        /// Each entry joins one signee's info with that signee's signature.
        /// </summary>
        ISignatureProxy Signature { get; }
        ISigneeInfoProxy SigneeInfo { get; }
    }

    //Used to mark signatures and data as downloaded
    [ComVisible(true)]
    public interface IDownloadedSigIdsProxy
    {
        /// <summary>
        /// Native callers build the id list one id at a time through addSigId; SigIds exposes the
        /// same ids to managed code.
        /// </summary>
        void addSigId(string sigId);

        [ComVisible(false)]
        System.Collections.Generic.List<string> SigIds { get; }
    }

    //To support cancel of signature request
    [ComVisible(true)]
    public interface ICancelSignatureRequestInfoProxy
    {
        /// <summary>
        /// Plan id, plan EIN and tax year identify the request to cancel, unlike
        /// CancelSignatureRequest, which takes a single tax return guid.
        /// </summary>
        string PlanId { get; set; }
        string PlanEIN { get; set; }

        //Tax Year for the cancel attempt
        int TaxYear { get; set; }
    }
    #endregion
}
