/*
 * The completion delegates and event-argument classes that the generated ACS client names and
 * ERS.cs does not hold. An operation whose completion handler is present gets a typed
 * ...CompletedEventArgs whose Result is element 0 of the reply; the other events carry the plain
 * AsyncCompletedEventArgs.
 */
namespace Intuit.Applications.ServiceProxy.ACS
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getFirmByOrderNumberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEntitlementByEntitlementIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEngagementByEngagementIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getOfferingsByOfferingFamilyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getFirmByCustomerAccountNumberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void recordActivityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getNotesByStateCompletedEventHandler(object sender, getNotesByStateCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEntitlementByOfferingCodeCompletedEventHandler(object sender, getEntitlementByOfferingCodeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEngagementsModifiedSinceCompletedEventHandler(object sender, getEngagementsModifiedSinceCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEmployeeFirmsByAuthIdCompletedEventHandler(object sender, getEmployeeFirmsByAuthIdCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getNotesByClientIdAndEngagementIdCompletedEventHandler(object sender, getNotesByClientIdAndEngagementIdCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getNotesCompletedEventHandler(object sender, getNotesCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEntitlementsCompletedEventHandler(object sender, getEntitlementsCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEngagementsCompletedEventHandler(object sender, getEngagementsCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void processOrderCompletedEventHandler(object sender, processOrderCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createFirmSessionWithCustomerAccountNumberCompletedEventHandler(object sender, createFirmSessionWithCustomerAccountNumberCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getDocumentsCompletedEventHandler(object sender, getDocumentsCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getClientByEINCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getFirmByEmployeeIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getActivityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void quoteOrderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createUserSessionWithUserIdAndFirmIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void recordUsageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void deleteOfferingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createUserSessionWithClientPropertyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getClientsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void updateClientGroupNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEmployeeByEmployeeIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getDocumentsByEngagementIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getDocumentByDocumentIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void updateClientGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getDocumentsByPropertiesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEmployeesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getActivitiesByOfferingCodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createUserSessionWithUsernameAndPasswordAndRealmIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getFirmByRealmIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getClientBySSNCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getPrepaidUsageBalancesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getActivitiesByEntitlementIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createFirmSessionWithRealmIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void deleteEmployeeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getClientsByStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createUserSessionWithAuthIdAndTicketAndRealmIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void renewSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getThinClientsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void deleteEngagementCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getClientGroupNamesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void validateSessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void deleteEntitlementCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getThinClientsByStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEngagementsByTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getDocumentsByClientIdAndEngagementIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void mergeClientsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createUserSessionWithUsernameAndPasswordAndCustomerAccountNumberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getOrdersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void switchClientTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getFirmByClientIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getOfferingByOfferingCodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void deleteDocumentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getAllClientsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getDocumentsByContentTypeAndEngagementIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getActivitiesByOfferingFamilyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getNotesByEngagementIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getFirmCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createFirmSessionWithFirmIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getClientByClientIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createUserSessionWithAuthIdAndTicketAndUserIdAndFirmIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getDocumentsByClientIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void validateAnySessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getAccountBillingProfilesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void deleteClientCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getNotesByClientIdCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void deleteActivityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getClientsModifiedSinceCompletedEventHandler(object sender, getClientsModifiedSinceCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createOrderCompletedEventHandler(object sender, createOrderCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEmployeeByEmployeeIdAndFirmIdCompletedEventHandler(object sender, getEmployeeByEmployeeIdAndFirmIdCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getFirmByFirmIdCompletedEventHandler(object sender, getFirmByFirmIdCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEngagementsByClientIdAndSourceCompletedEventHandler(object sender, getEngagementsByClientIdAndSourceCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getAllThinClientsCompletedEventHandler(object sender, getAllThinClientsCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getEmployeeCompletedEventHandler(object sender, getEmployeeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addEventCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addEventCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateActivityCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateActivityCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsActivityDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsActivityDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateClientCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateClientCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsClientDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsClientDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateDocumentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateDocumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsDocumentDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsDocumentDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateDocumentContentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateDocumentContentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsDocumentContentDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsDocumentContentDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateEmployeeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateEmployeeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEmployeeDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEmployeeDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateEngagementCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateEngagementCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEngagementDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEngagementDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateEntitlementCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateEntitlementCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEntitlementDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEntitlementDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateFirmCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateFirmCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsFirmDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsFirmDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateNoteCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateNoteCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsNoteDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsNoteDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class addUpdateOfferingCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal addUpdateOfferingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsOfferingDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsOfferingDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class authorizeOrderPaymentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal authorizeOrderPaymentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsOrderDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsOrderDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class authorizePaymentCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal authorizePaymentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsOrderDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsOrderDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class createAppSessionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal createAppSessionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsSessionContextDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsSessionContextDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class createFirmSessionWithCustomerAccountNumberCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal createFirmSessionWithCustomerAccountNumberCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsSessionContextDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsSessionContextDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class createFirmSessionWithCustomerAccountNumberAndZIPCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal createFirmSessionWithCustomerAccountNumberAndZIPCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsSessionContextDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsSessionContextDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class createOrderCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal createOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsOrderDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsOrderDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getAllThinClientsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getAllThinClientsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsThinClientDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsThinClientDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getClientsModifiedSinceCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getClientsModifiedSinceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsClientDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsClientDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getDocumentsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getDocumentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsDocumentDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsDocumentDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEmployeeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEmployeeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEmployeeDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEmployeeDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEmployeeByEmployeeIdAndFirmIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEmployeeByEmployeeIdAndFirmIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEmployeeDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEmployeeDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEmployeeFirmsByAuthIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEmployeeFirmsByAuthIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsFirmDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsFirmDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEngagementsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEngagementsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEngagementDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEngagementDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEngagementsByClientIdAndSourceCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEngagementsByClientIdAndSourceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEngagementDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEngagementDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEngagementsModifiedSinceCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEngagementsModifiedSinceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEngagementDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEngagementDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEntitlementByOfferingCodeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEntitlementByOfferingCodeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEntitlementDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEntitlementDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getEntitlementsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getEntitlementsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsEntitlementDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsEntitlementDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getFirmByFirmIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getFirmByFirmIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsFirmDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsFirmDTO)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getNotesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getNotesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsNoteDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsNoteDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getNotesByClientIdAndEngagementIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getNotesByClientIdAndEngagementIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsNoteDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsNoteDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getNotesByStateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getNotesByStateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsNoteDTO[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsNoteDTO[])(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class processOrderCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal processOrderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public acsOrderDTO Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((acsOrderDTO)(this.results[0]));
            }
        }
    }

}
