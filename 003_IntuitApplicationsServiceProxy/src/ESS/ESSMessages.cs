/*
 * The request and reply messages of the e-signature service (document/literal, bare): each request
 * carries the session as arg0 and the call's payload as arg1, each reply its value as "return".
 * The operations that no caller uses (submitSignature, checkValidSignee(Ext), getSigneeReviewInfo)
 * keep empty messages. Also the completion delegates of the generated client and the event
 * arguments that the other ...CompletedEventArgs files do not hold.
 */
namespace Intuit.Applications.ServiceProxy.ESS
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class executeSignatureRequest
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public signatureRequestInfoVO arg1;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class executeSignatureRequestResponse
    {
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)] public signatureRequestDTO @return;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class cancelSignatureRequest
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string arg1;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class cancelSignatureRequestResponse
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class cancelSignatureRequestExt
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public cancelSignatureRequestVO arg1;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class cancelSignatureRequestExtResponse
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class getUpdatedSignatureDataInfo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool arg1;
        [XmlIgnore] public bool arg1Specified;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class getUpdatedSignatureDataInfoExt
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public updatedSigDataRequestVO arg1;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class getSignatureDataInfo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string arg1;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class getSignatureDataInfoResponse
    {
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)] public signatureDataInfoVO @return;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class markSignaturesDownloaded
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public acsSessionContextDTO arg0;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public signaturesDownloadedVO arg1;
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class markSignaturesDownloadedResponse
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class submitSignature
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class submitSignatureResponse
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class checkValidSignee
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class checkValidSigneeResponse
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class checkValidSigneeExt
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class checkValidSigneeExtResponse
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class getSigneeReviewInfo
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432"), Serializable, XmlType(Namespace = "http://soap.service.ess.services.intuit.com/")]
    public class getSigneeReviewInfoResponse
    {
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void cancelSignatureRequestCompletedEventHandler(object sender, cancelSignatureRequestCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void cancelSignatureRequestExtCompletedEventHandler(object sender, cancelSignatureRequestExtCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void checkValidSigneeCompletedEventHandler(object sender, checkValidSigneeCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void checkValidSigneeExtCompletedEventHandler(object sender, checkValidSigneeExtCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void executeSignatureRequestCompletedEventHandler(object sender, executeSignatureRequestCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getSignatureDataInfoCompletedEventHandler(object sender, getSignatureDataInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getSigneeReviewInfoCompletedEventHandler(object sender, getSigneeReviewInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getUpdatedSignatureDataInfoCompletedEventHandler(object sender, getUpdatedSignatureDataInfoCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void getUpdatedSignatureDataInfoExtCompletedEventHandler(object sender, getUpdatedSignatureDataInfoExtCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void markSignaturesDownloadedCompletedEventHandler(object sender, markSignaturesDownloadedCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public delegate void submitSignatureCompletedEventHandler(object sender, submitSignatureCompletedEventArgs e);

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public partial class cancelSignatureRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal cancelSignatureRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public cancelSignatureRequestResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((cancelSignatureRequestResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public partial class cancelSignatureRequestExtCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal cancelSignatureRequestExtCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public cancelSignatureRequestExtResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((cancelSignatureRequestExtResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public partial class checkValidSigneeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal checkValidSigneeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public checkValidSigneeResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((checkValidSigneeResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public partial class checkValidSigneeExtCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal checkValidSigneeExtCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public checkValidSigneeExtResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((checkValidSigneeExtResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCode("wsdl", "2.0.50727.1432")]
    public partial class executeSignatureRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal executeSignatureRequestCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public executeSignatureRequestResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((executeSignatureRequestResponse)(this.results[0]));
            }
        }
    }
}
