namespace Intuit.Applications.ServiceProxy.ACS {
    using System;
    using System.Web;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Intuit.Applications.ServiceProxy.Utilities;
    using System.Net;
    using System.Xml;
    using System.IO;
    using System.Diagnostics.CodeAnalysis;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ACSSoapBinding", Namespace="com.intuit.services.acs.soap")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractDomainObject))]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Auto Generated Code.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Auto Generated Code.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode", Justification = "Auto Generated Code.")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Auto Generated Code.")]
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        private System.Threading.SendOrPostCallback getFirmByOrderNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementByEntitlementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementByEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOfferingsByOfferingFamilyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByCustomerAccountNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback recordActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNotesByStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementByOfferingCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementsModifiedSinceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeFirmsByAuthIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNotesByClientIdAndEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateDocumentContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback processOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithCustomerAccountNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientByEINOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByEmployeeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateEntitlementOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback quoteOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithUserIdAndFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateEngagementOperationCompleted;
        
        private System.Threading.SendOrPostCallback recordUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteOfferingOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithClientPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateClientGroupNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByEmployeeIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentByDocumentIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateClientGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeesOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateNoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivitiesByOfferingCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithUsernameAndPasswordAndRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateFirmOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientBySSNOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPrepaidUsageBalancesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivitiesByEntitlementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientsByStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithAuthIdAndTicketAndRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback renewSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getThinClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteEngagementOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientGroupNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback validateSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteEntitlementOperationCompleted;
        
        private System.Threading.SendOrPostCallback authorizeOrderPaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getThinClientsByStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementsByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithCustomerAccountNumberAndZIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByClientIdAndEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback mergeClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithUsernameAndPasswordAndCustomerAccountNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback switchClientTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOfferingByOfferingCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByContentTypeAndEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivitiesByOfferingFamilyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNotesByEngagementIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback createFirmSessionWithFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentsByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback validateAnySessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAccountBillingProfilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNotesByClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback authorizePaymentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementsByClientIdAndTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDocumentContentByDocumentIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByAuthIdAndRealmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNoteByNoteIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivityByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteNoteOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEntitlementsByOfferingFamilyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActivitiesByOfferingCodeAndDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback createAppSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOfferingByOfferingIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByAuthIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteFirmOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientsModifiedSinceOperationCompleted;
        
        private System.Threading.SendOrPostCallback createOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeByEmployeeIdAndFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFirmByFirmIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEngagementsByClientIdAndSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllThinClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addUpdateOfferingOperationCompleted;
        
        public static string ConvertDateTime(System.DateTime dateTime)
        {
            return (((dateTime.ToUniversalTime().Ticks - 621355968000000000) / 10000)).ToString();
        }
        public acsSessionContextDTO CreateFirmSessionWithCustomerAccountNumberAndZIP(string appId, string appPassword, string customerId, string zipCode, string scheme, string schemeSeed, string schemeToken)
        {
            return this.createFirmSessionWithCustomerAccountNumberAndZIP(appId, appPassword, customerId, zipCode, scheme, schemeSeed, schemeToken);
        }
        public void ValidateSession(acsSessionContextDTO sessionContext, string appPassword)
        {
            this.validateSession(sessionContext, appPassword);
        }
        public acsSessionContextDTO RenewSession(acsSessionContextDTO sessionContext, string appPassword)
        {
            return this.renewSession(sessionContext, appPassword);
        }
        public acsEntitlementDTO GetEntitlementByOfferingCode(acsSessionContextDTO sessionContext, string offeringCode)
        {
            return this.getEntitlementByOfferingCode(sessionContext, offeringCode);
        }
        public acsEntitlementDTO GetEntitlementByEntitlementId(acsSessionContextDTO sessionContext, string entitlementId)
        {
            return this.getEntitlementByEntitlementId(sessionContext, entitlementId);
        }
        public acsClientDTO GetClientBySSN(acsSessionContextDTO sessionContext, string SSN)
        {
            return this.getClientBySSN(sessionContext, SSN);
        }
        public acsDocumentDTO GetDocumentByDocumentId(acsSessionContextDTO sessionContext, string documentId)
        {
            return this.getDocumentByDocumentId(sessionContext, documentId);
        }
        public acsClientDTO AddUpdateClient(acsSessionContextDTO sessionContext, acsClientDTO client)
        {
            return this.addUpdateClient(sessionContext, client);
        }
        public void DeleteClient(acsSessionContextDTO sessionContext, string clientId)
        {
            this.deleteClient(sessionContext, clientId);
        }
        public acsDocumentDTO AddUpdateDocument(acsSessionContextDTO sessionContext, acsDocumentDTO document, string clientId, string engagementId)
        {
            return this.addUpdateDocument(sessionContext, document, clientId, engagementId);
        }
        public acsOfferingDTO[] GetOfferingsByOfferingFamily(acsSessionContextDTO sessionContext, string offeringFamily)
        {
            return this.getOfferingsByOfferingFamily(sessionContext, offeringFamily);
        }
        public acsActivityDTO[] GetActivitiesByEntitlementId(acsSessionContextDTO sessionContext, string entitlementId)
        {
            return this.getActivitiesByEntitlementId(sessionContext, entitlementId);
        }
        public acsEntitlementDTO AddUpdateEntitlement(acsSessionContextDTO sessionContext, acsEntitlementDTO entitlement, string offeringCode)
        {
            return this.addUpdateEntitlement(sessionContext, entitlement, offeringCode);
        }
        public acsActivityDTO AddUpdateActivity(acsSessionContextDTO sessionContext, acsActivityDTO activity, string entitlementId)
        {
            return this.addUpdateActivity(sessionContext, activity, entitlementId);
        }
        public acsOfferingDTO AddUpdateOffering(acsSessionContextDTO sessionContext, acsOfferingDTO offering)
        {
            return this.addUpdateOffering(sessionContext, offering);
        }
        public void DeleteActivity(acsSessionContextDTO sessionContext, string activityId)
        {
            this.deleteActivity(sessionContext, activityId);
        }
        public void DeleteEntitlement(acsSessionContextDTO sessionContext, string entitlementId)
        {
            this.deleteEntitlement(sessionContext, entitlementId);
        }
        public acsOrderDTO CreateOrder(acsSessionContextDTO sessionContext)
        {
            return this.createOrder(sessionContext);
        }
        public acsOrderDTO QuoteOrder(acsSessionContextDTO sessionContext, acsOrderDTO order)
        {
            return this.quoteOrder(sessionContext, order);
        }
        public acsOrderDTO ProcessOrder(acsSessionContextDTO sessionContext, acsOrderDTO order)
        {
            return this.processOrder(sessionContext, order);
        }
        public acsActivityDTO RecordActivity(acsSessionContextDTO sessionContext, acsActivityDTO activity, string entitlementId)
        {
            return this.recordActivity(sessionContext, activity, entitlementId);
        }
        public acsUsageInformationDTO[] GetPrepaidUsageBalances(acsSessionContextDTO sessionContext, string offeringCode)
        {
            return this.getPrepaidUsageBalances(sessionContext, offeringCode);
        }
        public acsActivityDTO RecordUsage(acsSessionContextDTO sessionContext, acsActivityDTO activity)
        {
            return this.recordUsage(sessionContext, activity);
        }
        public acsActivityDTO[] GetActivitiesByOfferingCodeAndDescription(acsSessionContextDTO sessionContext, string offeringCode, string description)
        {
            return this.getActivitiesByOfferingCodeAndDescription(sessionContext, offeringCode, description);
        }

        /// <summary>
        /// Uploads a Document to ACS
        /// </summary>
        /// <param name="sessionContext">Session Context</param>
        /// <param name="fileName">Document File Name</param>
        /// <param name="docDescription">Document Description</param>
        /// <param name="docType">Document Type</param>
        /// <param name="documentStream">Document Content</param>
        public string UploadDocument(acsSessionContextDTO sessionContext, 
                                     string fileName, 
                                     string docDescription, 
                                     string docType, 
                                     System.IO.Stream documentStream)
        {
            string URL = ServiceProxyFactory.Settings.ACSUploadServiceUrl;

            if (string.IsNullOrEmpty(URL))
                throw new ArgumentNullException("ACSUploadServiceUrl", "Error creating upload connection to ACS.  The settings is required to be specified.");

            Trace.WriteLine("Connecting to Url : " + URL);

            HttpWebMultiPartRequest httpRequest = new HttpWebMultiPartRequest(URL);

            httpRequest.Timeout = (ServiceProxyFactory.Settings.ConnectivityTimeout * 1000);
            httpRequest.ReadWriteTimeout = (ServiceProxyFactory.Settings.UploadTimeout * 1000);
            httpRequest.KeepAlive = true;
            httpRequest.AddField("appId", sessionContext.ACSAppId);
            httpRequest.AddField("firmId", sessionContext.ACSFirmId);
            httpRequest.AddField("userId", sessionContext.ACSUserId);
            httpRequest.AddField("ACSSessionId", sessionContext.ACSSessionId);
            httpRequest.AddField("ACSSessionIssueDate", ConvertDateTime(sessionContext.issued));
            httpRequest.AddField("ACSTicket", sessionContext.ACSTicket);
            httpRequest.AddField("IAMAuthId", sessionContext.IAMAuthId);
            httpRequest.AddField("IAMRealmId", sessionContext.IAMRealmId);
            httpRequest.AddField("IAMTicket", sessionContext.IAMTicket);            
            httpRequest.AddField("description", docDescription);
            httpRequest.AddField("contentType", docType);
            httpRequest.AddField("filename", fileName);

            documentStream.Position = 0;
            httpRequest.AddFile(fileName, fileName, "multipart/form-data", documentStream);

            HttpWebResponse httPResponse = httpRequest.GetResponse();

            try
            {
                if (httPResponse == null)
                    throw new ArgumentNullException("httPResponse", "Error during file upload transfer.");

                if (httPResponse.StatusCode != HttpStatusCode.OK)
                    throw new Exception(string.Format("File transfer request failed with status code {0}.\n{1}", httPResponse.StatusCode.ToString(), httPResponse.StatusDescription));

                string response = string.Empty;
                using (var reader = new System.IO.StreamReader(httPResponse.GetResponseStream()))
                {
                    response = reader.ReadToEnd();
                }

                XmlDocument document = new XmlDocument();
                document.LoadXml(response);

                XmlNodeList nodes = document.GetElementsByTagName("EntityId");
                if (nodes == null || nodes.Count == 0)
                    throw new ArgumentNullException("documentId", "File transfer request failed.  There was no document Id returned in the response.");

                return nodes[0].InnerText;
            }
            finally
            {
                if (httPResponse != null)
                    httPResponse.Close();
            }
        }

        /// <summary>
        /// Downloads a Document from ACS
        /// </summary>
        /// <param name="sessionContext">Session Context</param>
        /// <param name="documentId">Document Id</param>
        public System.IO.Stream DownloadDocument(acsSessionContextDTO sessionContext, string documentId)
        {
            WebClient downloadConnection = new WebClient();
            string URL = ServiceProxyFactory.Settings.ACSDownloadServiceUrl;

            if (string.IsNullOrEmpty(URL))
                throw new ArgumentNullException("ACSDownloadServiceUrl", "Error creating download connection to ACS.  The settings is required to be specified.");

            Trace.WriteLine("Connecting to Url : " + URL);

            downloadConnection.QueryString.Add("appId", sessionContext.ACSAppId);
            downloadConnection.QueryString.Add("documentId", documentId);
            downloadConnection.QueryString.Add("IAMAuthId", sessionContext.IAMAuthId);
            downloadConnection.QueryString.Add("IAMTicket", sessionContext.IAMTicket);            
            downloadConnection.QueryString.Add("IAMRealmId", sessionContext.IAMRealmId);
            downloadConnection.QueryString.Add("firmId", sessionContext.ACSFirmId);
            downloadConnection.QueryString.Add("userId", sessionContext.ACSUserId);
            downloadConnection.QueryString.Add("ACSSessionId", sessionContext.ACSSessionId);
            downloadConnection.QueryString.Add("ACSSessionIssueDate", ConvertDateTime(sessionContext.issued));
            string URLEncodedSessionTicket = HttpUtility.UrlEncode(sessionContext.ACSTicket);
            downloadConnection.QueryString.Add("ACSTicket", URLEncodedSessionTicket);

            MemoryStream workMemoryStream = new MemoryStream();

            MemoryStream workMemoryStream2 = new MemoryStream();
            using (BinaryWriter outputStreamWriter = new BinaryWriter(workMemoryStream2))
            {
                using (System.IO.Stream inputStream = downloadConnection.OpenRead(URL))
                {
                    inputStream.ReadTimeout = ServiceProxyFactory.Settings.DownloadTimeout * 1000;

                    byte[] response = new byte[ServiceProxyFactory.Settings.ACSTransferBufferSize];
                    int bytesRead = 0;

                    do
                    {
                        bytesRead = inputStream.Read(response, 0, response.Length);
                        if (bytesRead > 0)
                            outputStreamWriter.Write(response, 0, bytesRead);
                    }
                    while (bytesRead > 0);

                    inputStream.Close();
                }

                workMemoryStream2.Position = 0;
                workMemoryStream.Write(workMemoryStream2.ToArray(), 0, (int)workMemoryStream2.Length);
                workMemoryStream.Position = 0;

                outputStreamWriter.Close();
            }

            return workMemoryStream;
        }

        public ACS()
        {
            this.Url = "http://acs-soap.example/acs-soap/soap";
        }

        public event getFirmByOrderNumberCompletedEventHandler getFirmByOrderNumberCompleted;
        
        public event getEntitlementByEntitlementIdCompletedEventHandler getEntitlementByEntitlementIdCompleted;
        
        public event getEngagementByEngagementIdCompletedEventHandler getEngagementByEngagementIdCompleted;
        
        public event addUpdateDocumentCompletedEventHandler addUpdateDocumentCompleted;
        
        public event getOfferingsByOfferingFamilyCompletedEventHandler getOfferingsByOfferingFamilyCompleted;
        
        public event getFirmByCustomerAccountNumberCompletedEventHandler getFirmByCustomerAccountNumberCompleted;
        
        public event recordActivityCompletedEventHandler recordActivityCompleted;
        
        public event getNotesByStateCompletedEventHandler getNotesByStateCompleted;
        
        public event getEntitlementByOfferingCodeCompletedEventHandler getEntitlementByOfferingCodeCompleted;
        
        public event getEngagementsModifiedSinceCompletedEventHandler getEngagementsModifiedSinceCompleted;
        
        public event getEmployeeFirmsByAuthIdCompletedEventHandler getEmployeeFirmsByAuthIdCompleted;
        
        public event getNotesByClientIdAndEngagementIdCompletedEventHandler getNotesByClientIdAndEngagementIdCompleted;
        
        public event getNotesCompletedEventHandler getNotesCompleted;
    }
}
