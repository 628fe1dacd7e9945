/*
 * Puts the generated service client behind proxy objects and keeps one authenticated session for
 * all calls. Each public operation reads SessionContext, which checks the session's age and
 * creates, renews or reuses it. The operation then copies proxy values into a transfer object,
 * calls the service, and copies the reply into a new proxy. The context lives in an instance
 * field, while creation and renewal share a lock across instances. ACSConstants names the keys
 * used when the session is flattened into a query string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Intuit.Applications.ServiceProxy;

namespace Intuit.Applications.ServiceProxy.ACS
{
    sealed class ACSConstants
    {
        public const string RESPONSE_FIELD_APPID = "appId";
        public const string RESPONSE_FIELD_DOCUMENTID = "documentId";
        public const string RESPONSE_FIELD_IAMAUTHID = "IAMAuthId";
        public const string RESPONSE_FIELD_IAMTICKET = "IAMTicket";
        public const string RESPONSE_FIELD_IAMREALMID = "IAMRealmId";
        public const string RESPONSE_FIELD_FIRMID = "firmId";
        public const string RESPONSE_FIELD_USERID = "userId";
        public const string RESPONSE_FIELD_ACSSESSIONID = "ACSSessionId";
        public const string RESPONSE_FIELD_ACSSESSIONISSUEDATE = "ACSSessionIssueDate";
        public const string RESPONSE_FIELD_ACSTICKET = "ACSTicket";
        public const string RESPONSE_FIELD_DESCRIPTION = "description";
        public const string RESPONSE_FIELD_CONTENTTYPE = "contentType";
        public const string RESPONSE_FIELD_FILENAME = "filename";

        /// <summary>
        /// These names are the query-string keys written by GetUrlEncodedSssionContext, in that
        /// method's order.
        /// </summary>
        public const string SESSION_FIELD_ACSAPPID = "ACSAppId";
        public const string SESSION_FIELD_IAMAUTHID = "IAMAuthId";
        public const string SESSION_FIELD_IAMTICKET = "IAMTicket";
        public const string SESSION_FIELD_IAMREALMID = "IAMRealmId";
        public const string SESSION_FIELD_ACSFIRMID = "ACSFirmId";
        public const string SESSION_FIELD_ACSUSERID = "ACSUserId";
        public const string SESSION_FIELD_ACSSESSIONID = "ACSSessionId";
        public const string SESSION_FIELD_ISSUED = "issued";
        public const string SESSION_FIELD_ACSTICKET = "ACSTicketId";
    }

    class ACSIntegration
    {
        /// <summary>
        /// CreateSessionContext refuses any endpoint whose major version is below this value,
        /// before contacting the session service.
        /// </summary>
        internal const int ACS_CURRENT_MAJOR_VERSION = 3;
        
        /// <summary>
        /// Taken once from ACSServiceFactory at construction; every service call in this class goes
        /// through it.
        /// </summary>
        private IACSService _Service;
        /// <summary>
        /// Null until the first access to SessionContext. It is replaced on creation or renewal,
        /// and its issued time drives GetSessionState.
        /// </summary>
        private acsSessionContextDTO _SessionContext;
        public ACSIntegration()
        {
            _Service = ACSServiceFactory.Service;
        }
        /// <summary>
        /// The three values sent with a session request: the scheme name, a seed, and a hash token.
        /// </summary>
        private struct ACSToken
        {
            public string Scheme;
            public string SchemeSeed;
            public string SchemeToken;
        }
        /// <summary>
        /// Hashes the server's UTC time with the customer id. The text is day, second, year, minute
        /// and hour with no padding or separators, then the id. For example, day 5, second 9,
        /// minute 30, hour 14 and id "C1" give "59", the year, then "3014C1". The SHA-256 digest is
        /// sent Base64-encoded as SchemeToken. SchemeSeed is the same instant as ticks minus a
        /// fixed offset divided by 10000, that is, in milliseconds.
        /// </summary>
        private ACSToken CalculateToken(string id)
        {
            ACSToken token = new ACSToken();
            DateTime authDate = ACSServiceFactory.ServerUTC;
            string text = string.Format("{0}{1}{2}{3}{4}{5}", authDate.Day, authDate.Second, authDate.Year, authDate.Minute, authDate.Hour, id);
            byte[] message = UTF8Encoding.UTF8.GetBytes(text);
            byte[] hashValue = new SHA256Managed().ComputeHash(message);
            token.SchemeToken = Convert.ToBase64String(hashValue); 
            token.Scheme = "peitho"; 
            token.SchemeSeed = ((authDate.Ticks - 621355968000000000L)/10000L).ToString();
            return token;
        }
        /// <summary>
        /// Static, so creation and renewal in every instance take the same lock, while
        /// _SessionContext belongs to each instance.
        /// </summary>
        static object _CriticalLock = new object();
        
        /// <summary>
        /// Compares local UTC with the issue time plus ACSSessionDuration minutes. Past that point
        /// the session is Expired. Otherwise it is Expiring once now plus ACSRenewThreshhold
        /// minutes reaches that point, and Usable before then. For example, with duration 60,
        /// threshold 10 and a session issued at 12:00, it is Usable until 12:50, Expiring from
        /// 12:50 through 13:00, and Expired after 13:00.
        /// </summary>
        private SessionState GetSessionState()
        {
            if (_SessionContext == null)
                return SessionState.Absent;
            DateTime utc = ACSServiceFactory.LocalUTC;
            // Both times are normalised to UTC. A value of Unspecified kind is treated as local
            // time by ToUniversalTime.
            if (utc.Kind != DateTimeKind.Utc)
                utc = utc.ToUniversalTime();
            DateTime issueUTC = _SessionContext.issued;
            if (issueUTC.Kind != DateTimeKind.Utc)
                issueUTC = issueUTC.ToUniversalTime();

            int sessionDurationMins = ServiceProxyFactory.Settings.ACSSessionDuration;
            int sessionRenewMins = ServiceProxyFactory.Settings.ACSRenewThreshhold;
            issueUTC = issueUTC.AddMinutes(sessionDurationMins);
            if (DateTime.Compare(utc, issueUTC) == 1)
                return SessionState.Expired;
            utc = utc.AddMinutes(sessionRenewMins);
            int dtCompare = DateTime.Compare(utc, issueUTC);
            //dtCompare = -1 or 0 or  1 Utc < IssueUtc, Utc == IssueUtc, or Utc > IssueUtc, respectively.
            switch (dtCompare) 
            {
                case -1:
                    return SessionState.Usable;
                case 0:
                    return SessionState.Expiring;
                case 1:
                    return SessionState.Expiring;
            }
            // Reached only if Compare returns something other than -1, 0 or 1, which is then
            // handled like a session near its end.
            return SessionState.Expiring;
        }
        /// <summary>
        /// Rejects old endpoints, then requires both the customer id and the zip code from the
        /// license, throwing ArgumentNullException for either when empty. It then requests a new
        /// firm session with the configured app id and password plus a token computed from the
        /// customer id.
        /// </summary>
        private void CreateSessionContext()
        {
            //Check version 
            System.Version currentVersion = ACSServiceFactory.ACSVersion;
            if (currentVersion.Major < ACS_CURRENT_MAJOR_VERSION)
                throw new ACSException(string.Format("This version of service proxy reguires ACS end-point with major version of {0} or later.", ACS_CURRENT_MAJOR_VERSION));
            string zipCode;
            string customerId;
            customerId = ACSServiceFactory.License.CustomerId;
            if (string.IsNullOrEmpty(customerId))
                throw new ArgumentNullException("customerId", "Customer id is required to authenticate to ACS version " + currentVersion.ToString()); 
            zipCode = ACSServiceFactory.License.ZipCode;
            if (string.IsNullOrEmpty(zipCode))
                throw new ArgumentNullException("zipcode", "Customer zipcode is required to authenticate to ACS version " + currentVersion.ToString());
            ACSToken ACSToken = CalculateToken(customerId);
            // The old context is cleared before the call. If the service call throws,
            // _SessionContext stays null and the next access reports Absent and tries again.
            lock (_CriticalLock)
            {
                _SessionContext = null;
                _SessionContext = _Service.CreateFirmSessionWithCustomerAccountNumberAndZIP(ServiceProxyFactory.Settings.ACSAppId, ServiceProxyFactory.Settings.ACSAppPassword, customerId, zipCode, ACSToken.Scheme, ACSToken.SchemeSeed, ACSToken.SchemeToken);
            }
        }
        
        /// <summary>
        /// Sends the current context with the app password and keeps whatever the service returns.
        /// GetSssionContext only picks this path for Expiring, which needs an existing context.
        /// </summary>
        private void RenewSessionContext()
        {
            lock (_CriticalLock)
            {
                _SessionContext = _Service.RenewSession(_SessionContext, ServiceProxyFactory.Settings.ACSAppPassword);
            }
        }
        /// <summary>
        /// Reads the state once and acts on it. Absent and Expired create a new session, Expiring
        /// renews, and Usable reuses the current one. Every public operation gets its context
        /// through here, so any call may first trigger a create or renew request.
        /// </summary>
        private acsSessionContextDTO GetSssionContext()
        {
            SessionState state = SessionState;
            Trace.WriteLine(String.Concat("ACS Integration : Session Context State : ", state));
            switch (state)
            {
                case SessionState.Absent:
                    Trace.WriteLine("ACS Integration : Creating Session Context...");
                    CreateSessionContext();
                    break;
                case SessionState.Expiring:
                    Trace.WriteLine("ACS Integration : Renewing Session Context...");
                    RenewSessionContext();
                    break;
                case SessionState.Expired:
                    Trace.WriteLine("ACS Integration : Re-Creating Session Context...");
                    CreateSessionContext();
                    break;
                case SessionState.Usable:
                    break;
                default:
                    Trace.WriteLine("ACS Integration : Creating Session Context...");
                    CreateSessionContext();
                    break;
            }
            return _SessionContext;
        }
        /// <summary>
        /// Flattens the session into a query string, URL-encoding every value and formatting the
        /// issue time with ACS.ConvertDateTime. Reading it also creates or renews the session when
        /// needed, so the result reflects the context after that check.
        /// </summary>
        private string GetUrlEncodedSssionContext()
        {
            acsSessionContextDTO sContext = GetSssionContext();
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0}={1}", ACSConstants.SESSION_FIELD_ACSAPPID, HttpUtility.UrlEncode(sContext.ACSAppId));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_ACSFIRMID, HttpUtility.UrlEncode(sContext.ACSFirmId));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_ACSUSERID, HttpUtility.UrlEncode(sContext.ACSUserId));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_ACSTICKET, HttpUtility.UrlEncode(sContext.ACSTicket));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_ACSSESSIONID, HttpUtility.UrlEncode(sContext.ACSSessionId));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_IAMAUTHID, HttpUtility.UrlEncode(sContext.IAMAuthId));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_IAMREALMID, HttpUtility.UrlEncode(sContext.IAMRealmId));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_IAMTICKET, HttpUtility.UrlEncode(sContext.IAMTicket));
            builder.AppendFormat("&{0}={1}", ACSConstants.SESSION_FIELD_ISSUED, HttpUtility.UrlEncode(ACS.ConvertDateTime(sContext.issued)));
            return builder.ToString();
        }

        /// <summary>
        /// Returns a new proxy built from the service's reply and leaves the caller's object
        /// untouched. The argument must be a ClientProxy; any other IClientProxy makes the as-cast
        /// null and fails at CopyTo.
        /// </summary>
        private IClientProxy ExecuteAddUpdateClient(IClientProxy clientProxy)
        {
            acsClientDTO client = new acsClientDTO();
            (clientProxy as ClientProxy).CopyTo(client);
            client = _Service.AddUpdateClient(this.SessionContext, client);
            ClientProxy proxy = new ClientProxy();
            proxy.CopyFrom(client);
            return proxy;
        }
        /// <summary>
        /// Sends the SSN exactly as given. GetExistingClientBySSN strips dashes before calling;
        /// ClientExists and AddUpdateClient pass their value unchanged.
        /// </summary>
        private acsClientDTO ExecuteGetExistingClient(string SSN)
        {
            return _Service.GetClientBySSN(this.SessionContext, SSN);
        }
        /// <summary>
        /// Saves metadata for a document whose content is already uploaded, so DocumentId must be
        /// set. The one-argument UploadDocument passes an empty clientId here.
        /// </summary>
        private IDocumentProxy ExecuteAddUpdateDocument(string clientId, IDocumentProxy docProxy)
        {
            if (string.IsNullOrEmpty(docProxy.DocumentId))
                throw new ArgumentException("Error creating document meta data in ACS.  The document Id is invalid or missing.", "documentId");
            acsDocumentDTO docProp = new acsDocumentDTO();
            (docProxy as DocumentProxy).CopyTo(docProp);
            docProp = _Service.AddUpdateDocument(SessionContext, docProp, clientId, null);
            DocumentProxy proxy = new DocumentProxy();
            proxy.CopyFrom(docProp);
            return proxy;
        }
        private IDocumentProxy ExecuteGetDocumentById(string documentId)
        {
            acsDocumentDTO ACSDocument = _Service.GetDocumentByDocumentId(SessionContext, documentId);
            DocumentProxy proxy = new DocumentProxy();
            proxy.CopyFrom(ACSDocument);
            return proxy;
        }
        #region Authentication 
        /// <summary>
        /// Recomputed from the clock on every read; it never contacts the service.
        /// </summary>
        public SessionState SessionState
        {
            get
            {
                return GetSessionState();
            }
        }
        /// <summary>
        /// Each read may contact the service to create or renew the session. DownloadDocument reads
        /// it twice, once per service call.
        /// </summary>
        public acsSessionContextDTO SessionContext
        {
            get
            {
                return GetSssionContext();
            }
        }
        public string UrlEncodedSessionContext
        {
            get
            {
                return GetUrlEncodedSssionContext();
            }
        }
        #endregion

        #region Privacy Vault Section
        /// <summary>
        /// Returns an empty EntitlementProxy rather than null when the service finds nothing, so
        /// callers must test its fields, not the reference. GetEntitlementByOffering behaves the
        /// same way.
        /// </summary>
        public IEntitlementProxy GetEntitlementById(string entitlementId)
        {
            if (string.IsNullOrEmpty(entitlementId))
                throw new ArgumentException("Error getting entitlement from ACS.  The entitlement Id is invalid or missing.", "entitlementId");
            acsEntitlementDTO ent = _Service.GetEntitlementByEntitlementId(SessionContext, entitlementId);
            EntitlementProxy proxy = new EntitlementProxy();
            if (ent != null)
                proxy.CopyFrom(ent);
            return proxy;
        }
        public IEntitlementProxy GetEntitlementByOffering(string offeringCode)
        {
            if (string.IsNullOrEmpty(offeringCode))
                throw new ArgumentException("Error getting entitlement from ACS.  The offering code is invalid or missing.", "offeringCode");
            acsEntitlementDTO ent = _Service.GetEntitlementByOfferingCode(SessionContext, offeringCode);
            EntitlementProxy proxy = new EntitlementProxy();
            if (ent != null)
                proxy.CopyFrom(ent);
            return proxy;
        }
        /// <summary>
        /// True only when the service returns a client for the SSN as passed.
        /// </summary>
        public bool ClientExists(string SSN)
        {
            if (SSN != null)
                SSN = SSN.Replace("-", string.Empty).Trim();
            acsClientDTO client = ExecuteGetExistingClient(SSN);
            return !(client == null);
        }
        /// <summary>
        /// Dashes and surrounding spaces are removed before the lookup, so "12-34" is sent as
        /// "1234". Unlike the entitlement getters, this returns null when no client is found.
        /// </summary>
        public IClientProxy GetExistingClientBySSN(string SSN)
        {
            if (string.IsNullOrEmpty(SSN))
                throw new ArgumentNullException("Error getting existing client from ACS.  The SSN is invalid or missing", "SSN");
            SSN = SSN.Replace("-", string.Empty).Trim();
            acsClientDTO client = ExecuteGetExistingClient(SSN);
            ClientProxy returnValue = null;
            if (client != null)
            {
                returnValue = new ClientProxy();
                returnValue.CopyFrom(client);
            }
            return returnValue; 
        }
        /// <summary>
        /// When neither ClientId nor PersonId is set, a client with the same SSN is looked up
        /// first. If found, its ids are written onto the caller's proxy, so the save updates that
        /// record instead of adding another. Person must not be null.
        /// </summary>
        public IClientProxy AddUpdateClient(IClientProxy clientProxy)
        {
            if (clientProxy == null)
                throw new ArgumentNullException("clientProxy");
            // if clientId is not set, check SSN for existence
            if (string.IsNullOrEmpty(clientProxy.ClientId) && string.IsNullOrEmpty(clientProxy.Person.PersonId))
            {
                acsClientDTO existingClient = ExecuteGetExistingClient(clientProxy.Person.SSN);
                if (existingClient != null)
                {
                    clientProxy.ClientId = existingClient.entityId;
                    clientProxy.Person.PersonId = existingClient.person.entityId;
                }
            }
            return ExecuteAddUpdateClient(clientProxy);
        }
        public void DeleteClient(string clientId)
        {
            if (string.IsNullOrEmpty(clientId))
                throw new ArgumentNullException("clientId");
            _Service.DeleteClient(this.SessionContext, clientId);
        }
        /// <summary>
        /// Works in two steps. First the content is uploaded and the returned id is written onto
        /// the caller's proxy; then the metadata is saved against clientId. If the second step
        /// throws, docProxy already holds the new DocumentId.
        /// </summary>
        public IDocumentProxy UploadDocument(string clientId, IDocumentProxy docProxy)
        {
            if (string.IsNullOrEmpty(clientId))
                throw new ArgumentException("Error uploading document to ACS.  The client Id is invalid or missing.", "clientId");
            // All argument checks run before any service call, so a rejected argument sends
            // nothing.
            if (docProxy.Data == null)
                throw new ArgumentException("Error uploading document to ACS.  The document streeam is invalid or missing.", "Data");
            if (string.IsNullOrEmpty(docProxy.FileName))
                throw new ArgumentException("Error uploading document to ACS.  The document file name is invalid or missing.", "FileName");
            if (string.IsNullOrEmpty(docProxy.Description))
                throw new ArgumentException("Error uploading document to ACS.  The document description is invalid or missing.", "Description");
            if (string.IsNullOrEmpty(docProxy.MimeType))
                throw new ArgumentException("Error uploading document to ACS.  The document mime type is invalid or missing.", "Type");
            docProxy.DocumentId = _Service.UploadDocument(SessionContext, docProxy.FileName, docProxy.Description, docProxy.MimeType, docProxy.Data); 
            return ExecuteAddUpdateDocument(clientId, docProxy);
        }
        /// <summary>
        /// Same two steps as the overload above, but the metadata is saved with an empty client id.
        /// </summary>
        public IDocumentProxy UploadDocument(IDocumentProxy docProxy)
        {
            if (docProxy.Data == null)
                throw new ArgumentException("Error uploading document to ACS.  The document streeam is invalid or missing.", "Data");
            if (string.IsNullOrEmpty(docProxy.FileName))
                throw new ArgumentException("Error uploading document to ACS.  The document file name is invalid or missing.", "FileName");
            if (string.IsNullOrEmpty(docProxy.Description))
                throw new ArgumentException("Error uploading document to ACS.  The document description is invalid or missing.", "Description");
            if (string.IsNullOrEmpty(docProxy.MimeType))
                throw new ArgumentException("Error uploading document to ACS.  The document mime type is invalid or missing.", "Type");
            docProxy.DocumentId = _Service.UploadDocument(SessionContext, docProxy.FileName, docProxy.Description, docProxy.MimeType, docProxy.Data);
            return ExecuteAddUpdateDocument(string.Empty, docProxy);
        }
        /// <summary>
        /// Fetches the metadata first and throws if it comes back without an id. Only then does it
        /// download the content and attach it to that metadata proxy, which is what the caller
        /// receives.
        /// </summary>
        public IDocumentProxy DownloadDocument(string documentId)
        {
            if (string.IsNullOrEmpty(documentId))
                throw new ArgumentException("Error dowloading document from ACS.  The document Id is invalid or missing.", "DocumentId");
            IDocumentProxy docProxy = ExecuteGetDocumentById(documentId);
            if (docProxy == null)
                throw new ArgumentException("Error dowloading document from ACS.  The document proxy returned by ExecuteGetDocumentById is invalid or missing.", "DocumentId");
            if (string.IsNullOrEmpty(docProxy.DocumentId))
                throw new ArgumentException("Error dowloading document from ACS.  The docProxy document Id is invalid or missing.", "DocumentId");
            docProxy.Data = _Service.DownloadDocument(this.SessionContext, documentId); 
            return docProxy;
        }
        #endregion
        #region Entitlement Maintenance Section
        /// <summary>
        /// A null reply yields an empty list. Otherwise each transfer object becomes its own proxy,
        /// in the order the service returned them.
        /// </summary>
        public List<IOfferingProxy> GetOfferingsByOfferingFamily(string offeringFamily)
        {
            if (string.IsNullOrEmpty(offeringFamily))
                throw new ArgumentNullException("offeringFamily");
            acsOfferingDTO[] offeringLst = _Service.GetOfferingsByOfferingFamily(SessionContext, offeringFamily); 
            List<IOfferingProxy> proxyLst = new List<IOfferingProxy>();
            if (offeringLst != null)
            {
                OfferingProxy proxy;
                foreach (acsOfferingDTO offering in offeringLst)
                {
                    proxy = new OfferingProxy();
                    proxy.CopyFrom(offering);
                    proxyLst.Add(proxy);
                }
            }
            return proxyLst;
        }
        /// <summary>
        /// Same list handling as above: null becomes an empty list and order is kept.
        /// </summary>
        public List<IActivityProxy> GetActivitiesByEntitlementId(string entitlementId)
        {
            if (string.IsNullOrEmpty(entitlementId))
                throw new ArgumentNullException("entitlementId");
            acsActivityDTO[] activityLst = _Service.GetActivitiesByEntitlementId(SessionContext, entitlementId);
            List<IActivityProxy> proxyLst = new List<IActivityProxy>();
            if (activityLst != null)
            {
                ActivityProxy proxy;
                foreach (acsActivityDTO activity in activityLst)
                {
                    proxy = new ActivityProxy();
                    proxy.CopyFrom(activity);
                    proxyLst.Add(proxy);
                }
            }
            return proxyLst;
        }
        /// <summary>
        /// The proxy must be an EntitlementProxy for the conversion to work. The service's reply is
        /// returned, not the input, so values the service assigns appear only in the result. A null
        /// reply gives an empty proxy.
        /// </summary>
        public IEntitlementProxy AddUpdateEntitlement(IEntitlementProxy entitlementProxy, string offeringCode)
        {
            if (entitlementProxy == null)
                throw new ArgumentNullException("entitlementProxy");
            if (string.IsNullOrEmpty(offeringCode))
                throw new ArgumentNullException("offeringCode");
            acsEntitlementDTO ent = (entitlementProxy as EntitlementProxy).ToACSEntitlementDTO();
            ent = _Service.AddUpdateEntitlement(SessionContext, ent, offeringCode);
            EntitlementProxy proxy = new EntitlementProxy();
            if (ent != null)
                proxy.CopyFrom(ent);
            return proxy;
        }
        /// <summary>
        /// Same pattern as AddUpdateEntitlement: the input must be an ActivityProxy, and the reply
        /// is copied into a new proxy.
        /// </summary>
        public IActivityProxy AddUpdateActivity(IActivityProxy activityProxy, string entitlementId)
        {
            if (activityProxy == null)
                throw new ArgumentNullException("activityProxy");
            if (string.IsNullOrEmpty(entitlementId))
                throw new ArgumentNullException("entitlementId");
            acsActivityDTO activity = (activityProxy as ActivityProxy).ToACSActivityDTO();
            activity = _Service.AddUpdateActivity(SessionContext, activity, entitlementId);
            ActivityProxy proxy = new ActivityProxy();
            if (activity != null)
                proxy.CopyFrom(activity);
            return proxy;
        }
        /// <summary>
        /// Same pattern again for offerings, with no parent id required.
        /// </summary>
        public IOfferingProxy AddUpdateOffering(IOfferingProxy offeringProxy)
        {
            if (offeringProxy == null)
                throw new ArgumentNullException("offeringProxy");
            acsOfferingDTO offering = (offeringProxy as OfferingProxy).ToACSOfferingDTO();
            offering = _Service.AddUpdateOffering(SessionContext, offering);
            OfferingProxy proxy = new OfferingProxy();
            if (offering != null)
                proxy.CopyFrom(offering);
            return proxy;
        }
        /// <summary>
        /// Returns nothing; failures surface only as exceptions from the service client.
        /// </summary>
        public void DeleteActivity(string activityId)
        {
            if (string.IsNullOrEmpty(activityId))
                throw new ArgumentNullException("activity");
            _Service.DeleteActivity(SessionContext, activityId);
        }
        public void DeleteEntitlement(string entitlementId)
        {
            if (string.IsNullOrEmpty(entitlementId))
                throw new ArgumentNullException("entitlementId");
            _Service.DeleteEntitlement(SessionContext, entitlementId); 
        }
        #endregion
        #region Commerce Section
        /// <summary>
        /// Starts an order on the service. A null reply gives an empty OrderProxy rather than null.
        /// </summary>
        public IOrderProxy CreateOrder()
        {
            acsOrderDTO order = _Service.CreateOrder(SessionContext);
            OrderProxy orderProxy = new OrderProxy();
            if (order != null)
                orderProxy.CopyFrom(order);
            return orderProxy;
        }
        /// <summary>
        /// Sends the order to the quote call without the card-check step that ProcessOrder applies
        /// afterwards.
        /// </summary>
        public IOrderProxy QuoteOrder(IOrderProxy orderProxy)
        {
            if (orderProxy == null)
                throw new ArgumentNullException("orderProxy");
            acsOrderDTO order = (orderProxy as OrderProxy).ToACSOrderDTO();
            order = _Service.QuoteOrder(SessionContext, order);
            OrderProxy proxy = new OrderProxy();
            if (order != null)
                proxy.CopyFrom(order);
            return proxy;
        }
        /// <summary>
        /// Turns card-check results in a processed order into typed failures. A missing order or
        /// authorization passes without error. Otherwise any address result other than
        /// PARTIALAVSPASS, or any security-code result other than PASS, throws
        /// ACSPaymentFailureException with a matching reason. The address check runs first.
        /// </summary>
        private void AssertOrderResponse(acsOrderDTO orderDTO)
        {
            if (orderDTO == null)
                return;
            if (orderDTO.paymentAuthorization == null)
                return;
            // Each check applies only when its Specified flag is set, as generated service types
            // do for optional values, so an absent code is never treated as a failure.
            if (orderDTO.paymentAuthorization.AVSResponseCodeSpecified)
            {
                switch (orderDTO.paymentAuthorization.AVSResponseCode)
                {
                    case acsavsResponse.PARTIALAVSPASS: 
                        break;
                    case acsavsResponse.ISSUERFAILURE:
                        throw new ACSPaymentFailureException("Payment authorization failed for specified credit card.", ACSPaymentFailureReason.AVSIssuer); 
                    case acsavsResponse.ZIPCODEFAILURE:
                        throw new ACSPaymentFailureException("The zipcode provided does not match the credit card billing zipcode.", ACSPaymentFailureReason.AVSZipCode);
                    default:
                        throw new ACSPaymentFailureException("Unlnown payment authorization failure.", ACSPaymentFailureReason.Unknown);
                }
            }
            if (orderDTO.paymentAuthorization.CVVResponseCodeSpecified)
            {
                switch (orderDTO.paymentAuthorization.CVVResponseCode)
                {
                    case acscvvResponse.PASS:
                        break;
                    case acscvvResponse.FAIL:
                        throw new ACSPaymentFailureException("The security code provided does not match the credit card security code.", ACSPaymentFailureReason.CVVSecurityCode); 
                    default:
                        throw new ACSPaymentFailureException("Unlnown payment authorization failure.", ACSPaymentFailureReason.Unknown);
                }
            }
        }
        /// <summary>
        /// The reply is checked before it is copied, so a failed card check throws and the caller
        /// receives no proxy for that reply.
        /// </summary>
        public IOrderProxy ProcessOrder(IOrderProxy orderProxy)
        {
            if (orderProxy == null)
                throw new ArgumentNullException("orderProxy");
            acsOrderDTO order = (orderProxy as OrderProxy).ToACSOrderDTO();
            order = _Service.ProcessOrder(SessionContext, order);
            AssertOrderResponse(order);
            OrderProxy proxy = new OrderProxy();
            if (order != null)
                proxy.CopyFrom(order);
            return proxy;
        }
        #endregion
        #region Metering Section
        /// <summary>
        /// Each balance entry becomes a UsageInformationProxy in service order; a null reply gives
        /// an empty list.
        /// </summary>
        public List<IUsageInformationProxy> GetPrepaidUsageBalances(string offeringCode)
        {
            if (string.IsNullOrEmpty(offeringCode))
                throw new ArgumentNullException("offeringCode");

            acsUsageInformationDTO[] activityLst = _Service.GetPrepaidUsageBalances(SessionContext, offeringCode);
            List<IUsageInformationProxy> proxyLst = new List<IUsageInformationProxy>();
            if (activityLst != null)
            {
                UsageInformationProxy proxy;
                foreach (acsUsageInformationDTO activity in activityLst)
                {
                    proxy = new UsageInformationProxy();
                    proxy.CopyFrom(activity);
                    proxyLst.Add(proxy);
                }
            }
            return proxyLst;
        }
        /// <summary>
        /// Unlike the update methods above, a null reply from the service throws
        /// ArgumentNullException instead of returning an empty proxy. The input must be an
        /// ActivityProxy for the conversion.
        /// </summary>
        public IActivityProxy RecordUsage(IActivityProxy activity)
        {
            if (activity == null)
                throw new ArgumentNullException("activityProxy");

            acsActivityDTO activityDTO = (activity as ActivityProxy).ToACSActivityDTO();
            activityDTO = _Service.RecordUsage(SessionContext, activityDTO);
            if (activityDTO == null)
                throw new ArgumentNullException("activityDTO");
            ActivityProxy proxy = new ActivityProxy();
            proxy.CopyFrom(activityDTO);
            return proxy;
        }
        /// <summary>
        /// Both filters are required. Matching activities are copied in service order, and a null
        /// reply gives an empty list.
        /// </summary>
        public List<IActivityProxy> GetActivitiesByOfferingCodeAndDescription(string offeringCode, string description)
        {
            if(string.IsNullOrEmpty(offeringCode)) 
                throw new ArgumentNullException("offeringCode");
            if(string.IsNullOrEmpty(description)) 
                throw new ArgumentNullException("description");
            acsActivityDTO[] activityLst = _Service.GetActivitiesByOfferingCodeAndDescription(SessionContext, offeringCode, description); 
            List<IActivityProxy> proxyLst = new List<IActivityProxy>();
            if (activityLst != null)
            {
                ActivityProxy proxy;
                foreach (acsActivityDTO activity in activityLst)
                {
                    proxy = new ActivityProxy();
                    proxy.CopyFrom(activity);
                    proxyLst.Add(proxy);
                }
            }
            return proxyLst;
        }
        #endregion
    }
}
