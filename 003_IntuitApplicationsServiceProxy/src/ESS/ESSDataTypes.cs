/*
 * The e-signature service's value objects and state enums that the signature proxies map to and
 * from (SignatureRequestInfoProxy, SigneeInfoProxy, EMailInfoProxy, CancelSignatureRequestInfoProxy,
 * SignatureRequestProxy, SignatureDataInfoProxy, SigneeSignatureDataProxy, SignatureProxy), the
 * request values of ESSIntegration (updatedSigDataRequestVO, signaturesDownloadedVO) and this
 * service's own copy of the account-service session context, which ESSIntegration fills field by
 * field. The enum members carry the names of the proxies' own enums, which parse them by name.
 */
namespace Intuit.Applications.ServiceProxy.ESS
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class signatureRequestInfoVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string documentId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public eMailInfoVO emailInfo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string planEIN;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string planId;
        [XmlElement("signeeInfo", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public signeeInfoVO[] signeeInfo;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string taxReturnId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int taxYear;
        [XmlIgnore] public bool taxYearSpecified;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class eMailInfoVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string emailSubject;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string emailTemplate;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string fromEmail;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string fromName;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string replyEmail;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class signeeInfoVO
    {
        [XmlElement("paramEntry", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public paramVO[] paramEntry;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string role;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string signeeEmail;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string signeeName;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class paramVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string paramName;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string paramValue;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class signatureRequestDTO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string activeReturnInfoId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string planEIN;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string planId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string requestId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string taxReturnId;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class signatureDataInfoVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public inviteState inviteState;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public signatureRequestState requestState;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public reviewInfoState reviewInfoState;
        [XmlElement("signeeSignatureDatas", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public signeeSignatureDataVO[] signeeSignatureDatas;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string taxReturnId;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class signeeSignatureDataVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public signatureDTO signature;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public signeeInfoVO signeeInfo;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class signatureDTO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string pin;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string sigComment;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime signDate;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string signatureId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public signatureState signatureState;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string userId;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class cancelSignatureRequestVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string planEIN;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string planId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int taxYear;
        [XmlIgnore] public bool taxYearSpecified;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    [XmlInclude(typeof(acsSessionContextDTO))]
    public abstract class abstractDomainObject
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class acsSessionContextDTO : abstractDomainObject
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ACSAppId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ACSFirmId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ACSSessionId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ACSTicket;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ACSUserId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IAMAuthId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IAMRealmId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string IAMTicket;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime IAMTicketLastValidated;
        [XmlIgnore] public bool IAMTicketLastValidatedSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime issued;
        [XmlIgnore] public bool issuedSpecified;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class updatedSigDataRequestVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool forceAll;
        [XmlIgnore] public bool forceAllSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int taxYear;
        [XmlIgnore] public bool taxYearSpecified;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class signaturesDownloadedVO
    {
        [XmlElement("signatureIds", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public string[] signatureIds;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public enum signatureRequestState { NEW, INPROGRESS, CANCELED, COMPLETE }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public enum reviewInfoState { PENDING, REJECTED, SIGNED, CANCELED }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public enum inviteState { PENDING, FAILED, SUCCEEDED }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public enum signatureState { REJECTED, SIGNED }
}
