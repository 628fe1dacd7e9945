namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ACSSoapBinding", Namespace="com.intuit.services.acs.soap")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractDomainObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Activity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseActivity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(activityExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Address))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(documentExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractEmployeeExtensions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractOfferingExtensions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OfferFactorBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityByTransactionFee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityByQuantity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntuitRC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrepaidReportingChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NeverChargeRC))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntuitRCSelective))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(documentCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(employeeTitle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(entitlementExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(noteExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateRange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderLinePropertyChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderLineChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrderLineQuantity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrderLineProduct))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrderLineEntitlementSelection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(propertyEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(secondaryAppUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseClient))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(clientExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(folderDocument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Group))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(holdingClient))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(holdingClientExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NaturalPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(rootFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(simpleDocument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entitlement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Note))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OfferFactorChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OfferFactorByTransactionFee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OfferFactorByQuantity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Offering))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(offeringExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(offeringProperties))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountBillingProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderLine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(orderProperties))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrepaidReportingChoiceAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Client))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ticket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(contactPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(employeeExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(firmExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(offererExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vendor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Document))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Employee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Engagement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractEngagementExtension))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseEngagementSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Firm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Order))]
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <remarks/>
        public event getEntitlementsCompletedEventHandler getEntitlementsCompleted;
        
        /// <remarks/>
        public event addUpdateDocumentContentCompletedEventHandler addUpdateDocumentContentCompleted;
        
        /// <remarks/>
        public event getEngagementsCompletedEventHandler getEngagementsCompleted;
        
        /// <remarks/>
        public event processOrderCompletedEventHandler processOrderCompleted;
        
        /// <remarks/>
        public event createFirmSessionWithCustomerAccountNumberCompletedEventHandler createFirmSessionWithCustomerAccountNumberCompleted;
        
        /// <remarks/>
        public event getDocumentsCompletedEventHandler getDocumentsCompleted;
        
        /// <remarks/>
        public event getClientByEINCompletedEventHandler getClientByEINCompleted;
        
        /// <remarks/>
        public event getFirmByEmployeeIdCompletedEventHandler getFirmByEmployeeIdCompleted;
        
        /// <remarks/>
        public event addUpdateEntitlementCompletedEventHandler addUpdateEntitlementCompleted;
        
        /// <remarks/>
        public event getActivityCompletedEventHandler getActivityCompleted;
        
        /// <remarks/>
        public event quoteOrderCompletedEventHandler quoteOrderCompleted;
        
        /// <remarks/>
        public event createUserSessionWithUserIdAndFirmIdCompletedEventHandler createUserSessionWithUserIdAndFirmIdCompleted;
        
        /// <remarks/>
        public event addUpdateActivityCompletedEventHandler addUpdateActivityCompleted;
        
        /// <remarks/>
        public event addUpdateEngagementCompletedEventHandler addUpdateEngagementCompleted;
        
        /// <remarks/>
        public event recordUsageCompletedEventHandler recordUsageCompleted;
        
        /// <remarks/>
        public event deleteOfferingCompletedEventHandler deleteOfferingCompleted;
        
        /// <remarks/>
        public event createUserSessionWithClientPropertyCompletedEventHandler createUserSessionWithClientPropertyCompleted;
        
        /// <remarks/>
        public event getClientsCompletedEventHandler getClientsCompleted;
        
        /// <remarks/>
        public event updateClientGroupNameCompletedEventHandler updateClientGroupNameCompleted;
        
        /// <remarks/>
        public event getEmployeeByEmployeeIdCompletedEventHandler getEmployeeByEmployeeIdCompleted;
        
        /// <remarks/>
        public event getDocumentsByEngagementIdCompletedEventHandler getDocumentsByEngagementIdCompleted;
        
        /// <remarks/>
        public event getDocumentByDocumentIdCompletedEventHandler getDocumentByDocumentIdCompleted;
        
        /// <remarks/>
        public event updateClientGroupCompletedEventHandler updateClientGroupCompleted;
        
        /// <remarks/>
        public event getDocumentsByPropertiesCompletedEventHandler getDocumentsByPropertiesCompleted;
        
        /// <remarks/>
        public event getEmployeesCompletedEventHandler getEmployeesCompleted;
        
        /// <remarks/>
        public event addUpdateNoteCompletedEventHandler addUpdateNoteCompleted;
        
        /// <remarks/>
        public event getActivitiesByOfferingCodeCompletedEventHandler getActivitiesByOfferingCodeCompleted;
        
        /// <remarks/>
        public event createUserSessionWithUsernameAndPasswordAndRealmIdCompletedEventHandler createUserSessionWithUsernameAndPasswordAndRealmIdCompleted;
        
        /// <remarks/>
        public event addUpdateFirmCompletedEventHandler addUpdateFirmCompleted;
        
        /// <remarks/>
        public event getFirmByRealmIdCompletedEventHandler getFirmByRealmIdCompleted;
        
        /// <remarks/>
        public event getClientBySSNCompletedEventHandler getClientBySSNCompleted;
        
        /// <remarks/>
        public event getPrepaidUsageBalancesCompletedEventHandler getPrepaidUsageBalancesCompleted;
        
        /// <remarks/>
        public event getActivitiesByEntitlementIdCompletedEventHandler getActivitiesByEntitlementIdCompleted;
        
        /// <remarks/>
        public event createFirmSessionWithRealmIdCompletedEventHandler createFirmSessionWithRealmIdCompleted;
        
        /// <remarks/>
        public event deleteEmployeeCompletedEventHandler deleteEmployeeCompleted;
        
        /// <remarks/>
        public event getClientsByStateCompletedEventHandler getClientsByStateCompleted;
        
        /// <remarks/>
        public event createUserSessionWithAuthIdAndTicketAndRealmIdCompletedEventHandler createUserSessionWithAuthIdAndTicketAndRealmIdCompleted;
        
        /// <remarks/>
        public event renewSessionCompletedEventHandler renewSessionCompleted;
        
        /// <remarks/>
        public event getThinClientsCompletedEventHandler getThinClientsCompleted;
        
        /// <remarks/>
        public event deleteEngagementCompletedEventHandler deleteEngagementCompleted;
        
        /// <remarks/>
        public event getClientGroupNamesCompletedEventHandler getClientGroupNamesCompleted;
        
        /// <remarks/>
        public event validateSessionCompletedEventHandler validateSessionCompleted;
        
        /// <remarks/>
        public event deleteEntitlementCompletedEventHandler deleteEntitlementCompleted;
        
        /// <remarks/>
        public event authorizeOrderPaymentCompletedEventHandler authorizeOrderPaymentCompleted;
        
        /// <remarks/>
        public event getThinClientsByStateCompletedEventHandler getThinClientsByStateCompleted;
        
        /// <remarks/>
        public event getEngagementsByTypeCompletedEventHandler getEngagementsByTypeCompleted;
        
        /// <remarks/>
        public event createFirmSessionWithCustomerAccountNumberAndZIPCompletedEventHandler createFirmSessionWithCustomerAccountNumberAndZIPCompleted;
        
        /// <remarks/>
        public event getDocumentsByClientIdAndEngagementIdCompletedEventHandler getDocumentsByClientIdAndEngagementIdCompleted;
        
        /// <remarks/>
        public event mergeClientsCompletedEventHandler mergeClientsCompleted;
        
        /// <remarks/>
        public event createUserSessionWithUsernameAndPasswordAndCustomerAccountNumberCompletedEventHandler createUserSessionWithUsernameAndPasswordAndCustomerAccountNumberCompleted;
        
        /// <remarks/>
        public event getOrdersCompletedEventHandler getOrdersCompleted;
        
        /// <remarks/>
        public event switchClientTypeCompletedEventHandler switchClientTypeCompleted;
        
        /// <remarks/>
        public event getFirmByClientIdCompletedEventHandler getFirmByClientIdCompleted;
        
        /// <remarks/>
        public event addUpdateEmployeeCompletedEventHandler addUpdateEmployeeCompleted;
        
        /// <remarks/>
        public event getOfferingByOfferingCodeCompletedEventHandler getOfferingByOfferingCodeCompleted;
        
        /// <remarks/>
        public event addEventCompletedEventHandler addEventCompleted;
        
        /// <remarks/>
        public event deleteDocumentCompletedEventHandler deleteDocumentCompleted;
        
        /// <remarks/>
        public event getAllClientsCompletedEventHandler getAllClientsCompleted;
        
        /// <remarks/>
        public event getDocumentsByContentTypeAndEngagementIdCompletedEventHandler getDocumentsByContentTypeAndEngagementIdCompleted;
        
        /// <remarks/>
        public event getActivitiesByOfferingFamilyCompletedEventHandler getActivitiesByOfferingFamilyCompleted;
        
        /// <remarks/>
        public event getNotesByEngagementIdCompletedEventHandler getNotesByEngagementIdCompleted;
        
        /// <remarks/>
        public event getFirmCompletedEventHandler getFirmCompleted;
        
        /// <remarks/>
        public event addUpdateClientCompletedEventHandler addUpdateClientCompleted;
        
        /// <remarks/>
        public event createFirmSessionWithFirmIdCompletedEventHandler createFirmSessionWithFirmIdCompleted;
        
        /// <remarks/>
        public event getClientByClientIdCompletedEventHandler getClientByClientIdCompleted;
        
        /// <remarks/>
        public event createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompletedEventHandler createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompleted;
        
        /// <remarks/>
        public event getDocumentsByClientIdCompletedEventHandler getDocumentsByClientIdCompleted;
        
        /// <remarks/>
        public event validateAnySessionCompletedEventHandler validateAnySessionCompleted;
        
        /// <remarks/>
        public event getAccountBillingProfilesCompletedEventHandler getAccountBillingProfilesCompleted;
        
        /// <remarks/>
        public event deleteClientCompletedEventHandler deleteClientCompleted;
        
        /// <remarks/>
        public event getNotesByClientIdCompletedEventHandler getNotesByClientIdCompleted;
        
        /// <remarks/>
        public event deleteActivityCompletedEventHandler deleteActivityCompleted;
    }
}
