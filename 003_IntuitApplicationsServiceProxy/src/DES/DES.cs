/*
 * Client of the document-exchange service (DES), written in the style of the generated e-signature
 * client (ESS/ESS.cs): SOAP 1.1, document/literal, bare; each request message carries the account
 * service session as arg0 and the call's values as arg1 (and arg2), each reply its value as
 * "return". Only the operations the service proxy needs: submit a job, a job's status, the jobs
 * that match a query, download a job (with its result documents), mark jobs downloaded, and the
 * mailer that invites clients.
 */
namespace Intuit.Applications.ServiceProxy.DES
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Intuit.Applications.ServiceProxy.ACS;

    internal interface IDESService
    {
        desJobVO SubmitJob(submitJob submitJob1);
        desJobVO GetJobStatus(getJobStatus getJobStatus1);
        desJobVO[] GetJobStatuses(getJobStatuses getJobStatuses1);
        desJobVO DownloadJob(downloadJob downloadJob1);
        void MarkJobsDownloaded(markJobsDownloaded markJobsDownloaded1);
        desMailerResponseVO SendMailer(sendMailer sendMailer1);
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    [WebServiceBinding(Name = "DESBinding", Namespace = DES.Namespace)]
    [System.ComponentModel.DesignerCategory("code")]
    public class DES : SoapHttpClientProtocol, IDESService
    {
        internal const string Namespace = "http://soap.service.des.services.intuit.com/";

        desJobVO IDESService.SubmitJob(submitJob submitJob1) { return this.submitJob(submitJob1).@return; }

        desJobVO IDESService.GetJobStatus(getJobStatus getJobStatus1) { return this.getJobStatus(getJobStatus1).@return; }

        desJobVO[] IDESService.GetJobStatuses(getJobStatuses getJobStatuses1) { return this.getJobStatuses(getJobStatuses1); }

        desJobVO IDESService.DownloadJob(downloadJob downloadJob1) { return this.downloadJob(downloadJob1).@return; }

        void IDESService.MarkJobsDownloaded(markJobsDownloaded markJobsDownloaded1) { this.markJobsDownloaded(markJobsDownloaded1); }

        desMailerResponseVO IDESService.SendMailer(sendMailer sendMailer1) { return this.sendMailer(sendMailer1).@return; }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("submitJobResponse", Namespace = Namespace)]
        public submitJobResponse submitJob([XmlElement("submitJob", Namespace = Namespace)] submitJob submitJob1)
        {
            return (submitJobResponse)this.Invoke("submitJob", new object[] { submitJob1 })[0];
        }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("getJobStatusResponse", Namespace = Namespace)]
        public getJobStatusResponse getJobStatus([XmlElement("getJobStatus", Namespace = Namespace)] getJobStatus getJobStatus1)
        {
            return (getJobStatusResponse)this.Invoke("getJobStatus", new object[] { getJobStatus1 })[0];
        }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlArray("getJobStatusesResponse", Namespace = Namespace)]
        [return: XmlArrayItem("return", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public desJobVO[] getJobStatuses([XmlElement("getJobStatuses", Namespace = Namespace)] getJobStatuses getJobStatuses1)
        {
            return (desJobVO[])this.Invoke("getJobStatuses", new object[] { getJobStatuses1 })[0];
        }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("downloadJobResponse", Namespace = Namespace)]
        public downloadJobResponse downloadJob([XmlElement("downloadJob", Namespace = Namespace)] downloadJob downloadJob1)
        {
            return (downloadJobResponse)this.Invoke("downloadJob", new object[] { downloadJob1 })[0];
        }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("markJobsDownloadedResponse", Namespace = Namespace)]
        public markJobsDownloadedResponse markJobsDownloaded([XmlElement("markJobsDownloaded", Namespace = Namespace)] markJobsDownloaded markJobsDownloaded1)
        {
            return (markJobsDownloadedResponse)this.Invoke("markJobsDownloaded", new object[] { markJobsDownloaded1 })[0];
        }

        [SoapDocumentMethod("", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("sendMailerResponse", Namespace = Namespace)]
        public sendMailerResponse sendMailer([XmlElement("sendMailer", Namespace = Namespace)] sendMailer sendMailer1)
        {
            return (sendMailerResponse)this.Invoke("sendMailer", new object[] { sendMailer1 })[0];
        }
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class submitJob
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        /// <summary>The adapter that is to process the job (the setting DESAdapterId).</summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string arg1;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public desJobVO arg2;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class submitJobResponse
    {
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)] public desJobVO @return;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class getJobStatus
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string arg1;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class getJobStatusResponse
    {
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)] public desJobVO @return;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class getJobStatuses
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public desJobQueryVO arg1;
    }

    /// <summary>
    /// Which jobs a status query selects: an empty list does not filter.
    /// </summary>
    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class desJobQueryVO
    {
        [XmlElement("jobStatuses", Form = XmlSchemaForm.Unqualified)] public string[] jobStatuses;
        [XmlElement("jobIds", Form = XmlSchemaForm.Unqualified)] public string[] jobIds;
        [XmlElement("adapterIds", Form = XmlSchemaForm.Unqualified)] public string[] adapterIds;
        [XmlElement("clientIds", Form = XmlSchemaForm.Unqualified)] public string[] clientIds;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class downloadJob
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string arg1;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class downloadJobResponse
    {
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)] public desJobVO @return;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class markJobsDownloaded
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("jobIds", Form = XmlSchemaForm.Unqualified)] public string[] arg1;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class markJobsDownloadedResponse
    {
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class sendMailer
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public desMailerRequestVO arg1;
    }

    [Serializable, XmlType(Namespace = DES.Namespace)]
    public class sendMailerResponse
    {
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)] public desMailerResponseVO @return;
    }
}
