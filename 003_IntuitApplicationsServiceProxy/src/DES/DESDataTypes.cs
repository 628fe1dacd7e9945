/*
 * The document-exchange service's value objects that JobProxy, InviteProxy, InviteClientProxy and
 * InviteUsersResponseProxy map to and from: a job with its client, extra information, input and
 * result documents, and the mailer request, client, parameter and response of an invitation.
 */
namespace Intuit.Applications.ServiceProxy.DES
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desJobVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string acsEngagementId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public desClientVO client;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime desSubmittedTime;
        [XmlIgnore] public bool desSubmittedTimeSpecified;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string entityId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int errorCode;
        [XmlIgnore] public bool errorCodeSpecified;
        [XmlElement("inputDocs", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public desInputDocVO[] inputDocs;
        [XmlElement("jobExtraInformation", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public desJobExtraInfoVO[] jobExtraInformation;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string jobStatus;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string processingType;
        [XmlElement("resultDocs", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public desResultDocVO[] resultDocs;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int tryCount;
        [XmlIgnore] public bool tryCountSpecified;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desClientVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string acsClientId;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desJobExtraInfoVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string configName;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string configValue;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desInputDocVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public long docSize;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string entityId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string mimeType;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desResultDocVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public long docSize;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string entityId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string mimeType;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desMailerRequestVO
    {
        [XmlElement("clientList", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public desMailerClientVO[] clientList;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string firmName;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string fromEmail;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string replyToEmail;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string subject;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string template;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desMailerClientVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string emailId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string firstName;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string lastName;
        [XmlElement("mailerParams", Form = XmlSchemaForm.Unqualified, IsNullable = true)] public desMailerParamsVO[] mailerParams;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string ssn;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string zipCode;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desMailerParamsVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string value;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable]
    public class desMailerResponseVO
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string message;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string requestId;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string status;
    }
}
