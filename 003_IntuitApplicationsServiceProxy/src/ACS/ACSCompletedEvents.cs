namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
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
