namespace Intuit.Applications.ServiceProxy.ACS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Xml.Serialization;

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addEventCompletedEventHandler(object sender, addEventCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateActivityCompletedEventHandler(object sender, addUpdateActivityCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateClientCompletedEventHandler(object sender, addUpdateClientCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateDocumentCompletedEventHandler(object sender, addUpdateDocumentCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateDocumentContentCompletedEventHandler(object sender, addUpdateDocumentContentCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateEmployeeCompletedEventHandler(object sender, addUpdateEmployeeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateEngagementCompletedEventHandler(object sender, addUpdateEngagementCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateEntitlementCompletedEventHandler(object sender, addUpdateEntitlementCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateFirmCompletedEventHandler(object sender, addUpdateFirmCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateNoteCompletedEventHandler(object sender, addUpdateNoteCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void addUpdateOfferingCompletedEventHandler(object sender, addUpdateOfferingCompletedEventArgs e);

    [XmlType(Namespace = "com.intuit.services.acs.soap"), GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public enum acsActivityType
    {
        NONE,
        USAGE,
        BILLING,
        CREDIT
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), XmlType(Namespace = "com.intuit.services.acs.soap"), Serializable]
    public enum acsClientState
    {
        ACTIVE,
        INACTIVE,
        DELETED
    }

    [Serializable, XmlType(Namespace = "com.intuit.services.acs.soap"), GeneratedCode("wsdl", "2.0.50727.1432")]
    public enum acsCreditCardType
    {
        VISA,
        MASTERCARD,
        DISCOVER,
        AMERICAN_EXPRESS
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "com.intuit.services.acs.soap")]
    public enum acsEngagementState
    {
        NONE,
        ACTIVE,
        COMPLETE,
        IN_PROGRESS,
        REFER_TO_NOTES,
        READY_FOR_CLIENT_REVIEW,
        WAITING_FOR_PAYMENT,
        PAYMENT_RECEIVED
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "com.intuit.services.acs.soap")]
    public enum acsEntitlementState
    {
        NONE,
        GRACE,
        DEMO,
        LICENSED,
        CANCELLED,
        DELINQUENT,
        EXPIRED
    }

    [XmlType(Namespace = "com.intuit.services.acs.soap"), GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public enum acsNoteState
    {
        NONE,
        NEED_FOLLOW_UP,
        COMPLETE
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), XmlType(Namespace = "com.intuit.services.acs.soap"), Serializable]
    public enum acsOrigin
    {
        OFFERING,
        ACS,
        INTUIT
    }

    [XmlType(Namespace = "com.intuit.services.acs.soap"), GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public enum acsavsResponse
    {
        PARTIALAVSPASS,
        ZIPCODEFAILURE,
        ISSUERFAILURE
    }

    [Serializable, GeneratedCode("wsdl", "2.0.50727.1432"), XmlType(Namespace = "com.intuit.services.acs.soap")]
    public enum acscvvResponse
    {
        PASS,
        FAIL
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createAppSessionCompletedEventHandler(object sender, createAppSessionCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void createFirmSessionWithCustomerAccountNumberAndZIPCompletedEventHandler(object sender, createFirmSessionWithCustomerAccountNumberAndZIPCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void authorizeOrderPaymentCompletedEventHandler(object sender, authorizeOrderPaymentCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void authorizePaymentCompletedEventHandler(object sender, authorizePaymentCompletedEventArgs e);
}
