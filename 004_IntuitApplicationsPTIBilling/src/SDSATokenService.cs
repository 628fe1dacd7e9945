#pragma warning disable 1591

namespace Intuit.Applications.PTIBilling {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SDSATokenServiceSOAPBinding", Namespace="http://sdsa.example/ias/sdsa-token/wsdl/1.0")]
    public class SDSATokenService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public Guid InstanceGuid {get;set;}

        private SDSAHeaderDataType sDSAHeaderField;
        
        private System.Threading.SendOrPostCallback TokenizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupTokenOperationCompleted;
        
        public SDSATokenService(Guid instanceGuid, string url) :
                this() {
            if (url != string.Empty)
            {
                this.Url = url;
            }
            this.InstanceGuid = instanceGuid;
        }

        public SDSATokenService() {
            this.Url = "http://tokens-test.example/TokenServiceHTTP";
        }
        
        /// <summary>
        /// The WS-Security header carrying the user-name token of every request.
        /// </summary>
        public SecurityHeader Security { get; set; }

        public SDSAHeaderDataType SDSAHeader {
            get {
                return this.sDSAHeaderField;
            }
            set {
                this.sDSAHeaderField = value;
            }
        }
        
        public event TokenizeCompletedEventHandler TokenizeCompleted;
        
        public event LookupTokenCompletedEventHandler LookupTokenCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdsa.example/ias/sdsa-token/1.0/Tokenize", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Token", IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("TokenizeResponse", Namespace="http://sdsa.example/ias/sdsa-token/wsdl/1.0")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SDSAHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        public RecordDataType[] Tokenize([System.Xml.Serialization.XmlArrayItemAttribute("Source", IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute("Tokenize", Namespace="http://sdsa.example/ias/sdsa-token/wsdl/1.0")] RecordDataType[] Tokenize1) {
            object[] results = this.Invoke("Tokenize", new object[] {
                        Tokenize1});
            return ((RecordDataType[])(results[0]));
        }
        
        public System.IAsyncResult BeginTokenize(RecordDataType[] Tokenize1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Tokenize", new object[] {
                        Tokenize1}, callback, asyncState);
        }
        
        public RecordDataType[] EndTokenize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RecordDataType[])(results[0]));
        }
        
        public void TokenizeAsync(RecordDataType[] Tokenize1) {
            this.TokenizeAsync(Tokenize1, null);
        }
        
        public void TokenizeAsync(RecordDataType[] Tokenize1, object userState) {
            if ((this.TokenizeOperationCompleted == null)) {
                this.TokenizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTokenizeOperationCompleted);
            }
            this.InvokeAsync("Tokenize", new object[] {
                        Tokenize1}, this.TokenizeOperationCompleted, userState);
        }
        
        private void OnTokenizeOperationCompleted(object arg) {
            if ((this.TokenizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TokenizeCompleted(this, new TokenizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdsa.example/ias/sdsa-token/1.0/LookupToken", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Token", IsNullable=false)]
        [return: System.Xml.Serialization.XmlArrayAttribute("LookupTokenResponse", Namespace="http://sdsa.example/ias/sdsa-token/wsdl/1.0")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SDSAHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        public RecordDataType[] LookupToken([System.Xml.Serialization.XmlArrayItemAttribute("Source", IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute("LookupToken", Namespace="http://sdsa.example/ias/sdsa-token/wsdl/1.0")] RecordDataType[] LookupToken1) {
            object[] results = this.Invoke("LookupToken", new object[] {
                        LookupToken1});
            return ((RecordDataType[])(results[0]));
        }
        
        public System.IAsyncResult BeginLookupToken(RecordDataType[] LookupToken1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LookupToken", new object[] {
                        LookupToken1}, callback, asyncState);
        }
        
        public RecordDataType[] EndLookupToken(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RecordDataType[])(results[0]));
        }
        
        public void LookupTokenAsync(RecordDataType[] LookupToken1) {
            this.LookupTokenAsync(LookupToken1, null);
        }
        
        public void LookupTokenAsync(RecordDataType[] LookupToken1, object userState) {
            if ((this.LookupTokenOperationCompleted == null)) {
                this.LookupTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupTokenOperationCompleted);
            }
            this.InvokeAsync("LookupToken", new object[] {
                        LookupToken1}, this.LookupTokenOperationCompleted, userState);
        }
        
        private void OnLookupTokenOperationCompleted(object arg) {
            if ((this.LookupTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupTokenCompleted(this, new LookupTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlRootAttribute("SDSAHeader", Namespace="http://sdsa.example/ias/sdsa-common/1.0", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://sdsa.example/ias/sdsa-common/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SDSAHeaderDataType : System.Web.Services.Protocols.SoapHeader {
        
        private bool sourceMetaDataField;
        
        private bool sourceMetaDataFieldSpecified;
        
        private string correlationIdField;
        
        private System.DateTime creationDateTimeField;
        
        private bool creationDateTimeFieldSpecified;
        
        private string callerSystemField;
        
        private string sourceSystemField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string versionField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public bool SourceMetaData {
            get {
                return this.sourceMetaDataField;
            }
            set {
                this.sourceMetaDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceMetaDataSpecified {
            get {
                return this.sourceMetaDataFieldSpecified;
            }
            set {
                this.sourceMetaDataFieldSpecified = value;
            }
        }
        
        public string CorrelationId {
            get {
                return this.correlationIdField;
            }
            set {
                this.correlationIdField = value;
            }
        }
        
        public System.DateTime CreationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreationDateTimeSpecified {
            get {
                return this.creationDateTimeFieldSpecified;
            }
            set {
                this.creationDateTimeFieldSpecified = value;
            }
        }
        
        public string CallerSystem {
            get {
                return this.callerSystemField;
            }
            set {
                this.callerSystemField = value;
            }
        }
        
        public string SourceSystem {
            get {
                return this.sourceSystemField;
            }
            set {
                this.sourceSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <summary>
    /// wsse:Security with a UsernameToken whose password is sent as plain text.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Security", Namespace=SecurityHeader.WsseNamespace)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=SecurityHeader.WsseNamespace)]
    public class SecurityHeader : System.Web.Services.Protocols.SoapHeader {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string PasswordTextType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        public UsernameTokenType UsernameToken;

        public SecurityHeader() {
        }

        public SecurityHeader(string username, string password) {
            UsernameToken = new UsernameTokenType();
            UsernameToken.Username = username;
            UsernameToken.Password = new PasswordType();
            UsernameToken.Password.Type = PasswordTextType;
            UsernameToken.Password.Value = password;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace=SecurityHeader.WsseNamespace)]
    public class UsernameTokenType {
        public string Username;
        public PasswordType Password;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace=SecurityHeader.WsseNamespace)]
    public class PasswordType {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type;
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreditCardDataType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://sdsa.example/ias/sdsa-common/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class RecordDataType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://sdsa.example/ias/sdsa-common/1.0")]
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreditCardDataType : RecordDataType {
        
        private string ccField;
        
        private string metaDataField;
        
        private string[] cCTokenField;
        
        private string errorField;
        
        public string CC {
            get {
                return this.ccField;
            }
            set {
                this.ccField = value;
            }
        }
        
        public string MetaData {
            get {
                return this.metaDataField;
            }
            set {
                this.metaDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CCToken")]
        public string[] CCToken {
            get {
                return this.cCTokenField;
            }
            set {
                this.cCTokenField = value;
            }
        }
        
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void TokenizeCompletedEventHandler(object sender, TokenizeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TokenizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TokenizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RecordDataType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RecordDataType[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    public delegate void LookupTokenCompletedEventHandler(object sender, LookupTokenCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LookupTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LookupTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RecordDataType[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RecordDataType[])(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
