namespace Intuit.Applications.ServiceProxy.ESS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ESSBinding", Namespace="http://soap.service.ess.services.intuit.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractDomainObject))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ESS : System.Web.Services.Protocols.SoapHttpClientProtocol, IESSService {
        private System.Threading.SendOrPostCallback cancelSignatureRequestOperationCompleted;
        private System.Threading.SendOrPostCallback cancelSignatureRequestExtOperationCompleted;
        private System.Threading.SendOrPostCallback checkValidSigneeOperationCompleted;
        private System.Threading.SendOrPostCallback checkValidSigneeExtOperationCompleted;
        private System.Threading.SendOrPostCallback executeSignatureRequestOperationCompleted;
        private System.Threading.SendOrPostCallback getSignatureDataInfoOperationCompleted;
        private System.Threading.SendOrPostCallback getSigneeReviewInfoOperationCompleted;
        private System.Threading.SendOrPostCallback getUpdatedSignatureDataInfoOperationCompleted;
        private System.Threading.SendOrPostCallback getUpdatedSignatureDataInfoExtOperationCompleted;
        private System.Threading.SendOrPostCallback markSignaturesDownloadedOperationCompleted;
        private System.Threading.SendOrPostCallback submitSignatureOperationCompleted;

        executeSignatureRequestResponse IESSService.ExecuteSignatureRequest(executeSignatureRequest executeSignatureRequest1) {
            return this.executeSignatureRequest(executeSignatureRequest1);
        }

        cancelSignatureRequestResponse IESSService.CancelSignatureRequest(cancelSignatureRequest cancelSignatureRequest1) {
            return this.cancelSignatureRequest(cancelSignatureRequest1);
        }

        cancelSignatureRequestExtResponse IESSService.CancelSignatureRequestExt(cancelSignatureRequestExt cancelSignatureRequestExt1) {
            return this.cancelSignatureRequestExt(cancelSignatureRequestExt1);
        }

        signatureDataInfoVO[] IESSService.GetUpdatedSignatureDataInfo(getUpdatedSignatureDataInfo getUpdatedSignatureDataInfo1) {
            return this.getUpdatedSignatureDataInfo(getUpdatedSignatureDataInfo1);
        }

        signatureDataInfoVO[] IESSService.GetUpdatedSignatureDataInfoExt(getUpdatedSignatureDataInfoExt getUpdatedSignatureDataInfoExt1) {
            return this.getUpdatedSignatureDataInfoExt(getUpdatedSignatureDataInfoExt1);
        }

        getSignatureDataInfoResponse IESSService.GetSignatureDataInfo(getSignatureDataInfo getSignatureDataInfo1) {
            return this.getSignatureDataInfo(getSignatureDataInfo1);
        }

        markSignaturesDownloadedResponse IESSService.MarkSignaturesDownloaded(markSignaturesDownloaded markSigsDownloaded) {
            return this.markSignaturesDownloaded(markSigsDownloaded);
        }

        /// <remarks/>
        public ESS() {
            this.Url = "http://localhost:8080/ess-core/ESSSOAPBean";
        }
        /// <remarks/>
        public event cancelSignatureRequestCompletedEventHandler cancelSignatureRequestCompleted;
        /// <remarks/>
        public event cancelSignatureRequestExtCompletedEventHandler cancelSignatureRequestExtCompleted;
        /// <remarks/>
        public event checkValidSigneeCompletedEventHandler checkValidSigneeCompleted;
        /// <remarks/>
        public event checkValidSigneeExtCompletedEventHandler checkValidSigneeExtCompleted;
        /// <remarks/>
        public event executeSignatureRequestCompletedEventHandler executeSignatureRequestCompleted;
        /// <remarks/> 
        public event getSignatureDataInfoCompletedEventHandler getSignatureDataInfoCompleted;
        /// <remarks/> 
        public event getSigneeReviewInfoCompletedEventHandler getSigneeReviewInfoCompleted;
        /// <remarks/> 
        public event getUpdatedSignatureDataInfoCompletedEventHandler getUpdatedSignatureDataInfoCompleted;
        public event getUpdatedSignatureDataInfoExtCompletedEventHandler getUpdatedSignatureDataInfoExtCompleted;
        /// <remarks/>
        public event markSignaturesDownloadedCompletedEventHandler markSignaturesDownloadedCompleted;
        /// <remarks/>
        public event submitSignatureCompletedEventHandler submitSignatureCompleted;
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("executeSignatureRequestResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public executeSignatureRequestResponse executeSignatureRequest([System.Xml.Serialization.XmlElementAttribute("executeSignatureRequest", Namespace="http://soap.service.ess.services.intuit.com/")] executeSignatureRequest executeSignatureRequest1) {
            object[] results = this.Invoke("executeSignatureRequest", new object[] {
                        executeSignatureRequest1});
            return ((executeSignatureRequestResponse)(results[0]));
        }
        /// <remarks/>
        public System.IAsyncResult BeginexecuteSignatureRequest(executeSignatureRequest executeSignatureRequest1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeSignatureRequest", new object[] {
                        executeSignatureRequest1}, callback, asyncState);
        }
        /// <remarks/>
        public executeSignatureRequestResponse EndexecuteSignatureRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((executeSignatureRequestResponse)(results[0]));
        }
        /// <remarks/>
        public void executeSignatureRequestAsync(executeSignatureRequest executeSignatureRequest1) {
            this.executeSignatureRequestAsync(executeSignatureRequest1, null);
        }
        /// <remarks/>
        public void executeSignatureRequestAsync(executeSignatureRequest executeSignatureRequest1, object userState) {
            if ((this.executeSignatureRequestOperationCompleted == null)) {
                this.executeSignatureRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexecuteSignatureRequestOperationCompleted);
            }
            this.InvokeAsync("executeSignatureRequest", new object[] {
                        executeSignatureRequest1}, this.executeSignatureRequestOperationCompleted, userState);
        }
        private void OnexecuteSignatureRequestOperationCompleted(object arg) {
            if ((this.executeSignatureRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.executeSignatureRequestCompleted(this, new executeSignatureRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("cancelSignatureRequestResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public cancelSignatureRequestResponse cancelSignatureRequest([System.Xml.Serialization.XmlElementAttribute("cancelSignatureRequest", Namespace="http://soap.service.ess.services.intuit.com/")] cancelSignatureRequest cancelSignatureRequest1) {
            object[] results = this.Invoke("cancelSignatureRequest", new object[] {
                        cancelSignatureRequest1});
            return ((cancelSignatureRequestResponse)(results[0]));
        }
        public System.IAsyncResult BegincancelSignatureRequest(cancelSignatureRequest cancelSignatureRequest1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("cancelSignatureRequest", new object[] {
                        cancelSignatureRequest1}, callback, asyncState);
        }
        public cancelSignatureRequestResponse EndcancelSignatureRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cancelSignatureRequestResponse)(results[0]));
        }

        public void cancelSignatureRequestAsync(cancelSignatureRequest cancelSignatureRequest1) {
            this.cancelSignatureRequestAsync(cancelSignatureRequest1, null);
        }
        public void cancelSignatureRequestAsync(cancelSignatureRequest cancelSignatureRequest1, object userState) {
            if ((this.cancelSignatureRequestOperationCompleted == null)) {
                this.cancelSignatureRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelSignatureRequestOperationCompleted);
            }
            this.InvokeAsync("cancelSignatureRequest", new object[] {
                        cancelSignatureRequest1}, this.cancelSignatureRequestOperationCompleted, userState);
        }

        private void OncancelSignatureRequestOperationCompleted(object arg) {
            if ((this.cancelSignatureRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cancelSignatureRequestCompleted(this, new cancelSignatureRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("cancelSignatureRequestExtResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public cancelSignatureRequestExtResponse cancelSignatureRequestExt([System.Xml.Serialization.XmlElementAttribute("cancelSignatureRequestExt", Namespace="http://soap.service.ess.services.intuit.com/")] cancelSignatureRequestExt cancelSignatureRequestExt1) {
            object[] results = this.Invoke("cancelSignatureRequestExt", new object[] {
                        cancelSignatureRequestExt1});
            return ((cancelSignatureRequestExtResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegincancelSignatureRequestExt(cancelSignatureRequestExt cancelSignatureRequestExt1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("cancelSignatureRequestExt", new object[] {
                        cancelSignatureRequestExt1}, callback, asyncState);
        }

        /// <remarks/>
        public cancelSignatureRequestExtResponse EndcancelSignatureRequestExt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cancelSignatureRequestExtResponse)(results[0]));
        }

        /// <remarks/>
        public void cancelSignatureRequestExtAsync(cancelSignatureRequestExt cancelSignatureRequestExt1) {
            this.cancelSignatureRequestExtAsync(cancelSignatureRequestExt1, null);
        }

        /// <remarks/>
        public void cancelSignatureRequestExtAsync(cancelSignatureRequestExt cancelSignatureRequestExt1, object userState) {
            if ((this.cancelSignatureRequestExtOperationCompleted == null)) {
                this.cancelSignatureRequestExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelSignatureRequestExtOperationCompleted);
            }
            this.InvokeAsync("cancelSignatureRequestExt", new object[] {
                        cancelSignatureRequestExt1}, this.cancelSignatureRequestExtOperationCompleted, userState);
        }

        private void OncancelSignatureRequestExtOperationCompleted(object arg) {
            if ((this.cancelSignatureRequestExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cancelSignatureRequestExtCompleted(this, new cancelSignatureRequestExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("submitSignatureResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public submitSignatureResponse submitSignature([System.Xml.Serialization.XmlElementAttribute("submitSignature", Namespace="http://soap.service.ess.services.intuit.com/")] submitSignature submitSignature1) {
            object[] results = this.Invoke("submitSignature", new object[] {
                        submitSignature1});
            return ((submitSignatureResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginsubmitSignature(submitSignature submitSignature1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitSignature", new object[] {
                        submitSignature1}, callback, asyncState);
        }

        /// <remarks/>
        public submitSignatureResponse EndsubmitSignature(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((submitSignatureResponse)(results[0]));
        }

        /// <remarks/>
        public void submitSignatureAsync(submitSignature submitSignature1) {
            this.submitSignatureAsync(submitSignature1, null);
        }

        /// <remarks/>
        public void submitSignatureAsync(submitSignature submitSignature1, object userState) {
            if ((this.submitSignatureOperationCompleted == null)) {
                this.submitSignatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitSignatureOperationCompleted);
            }
            this.InvokeAsync("submitSignature", new object[] {
                        submitSignature1}, this.submitSignatureOperationCompleted, userState);
        }

        private void OnsubmitSignatureOperationCompleted(object arg) {
            if ((this.submitSignatureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitSignatureCompleted(this, new submitSignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("checkValidSigneeResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public checkValidSigneeResponse checkValidSignee([System.Xml.Serialization.XmlElementAttribute("checkValidSignee", Namespace="http://soap.service.ess.services.intuit.com/")] checkValidSignee checkValidSignee1) {
            object[] results = this.Invoke("checkValidSignee", new object[] {
                        checkValidSignee1});
            return ((checkValidSigneeResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegincheckValidSignee(checkValidSignee checkValidSignee1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkValidSignee", new object[] {
                        checkValidSignee1}, callback, asyncState);
        }

        /// <remarks/>
        public checkValidSigneeResponse EndcheckValidSignee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((checkValidSigneeResponse)(results[0]));
        }

        /// <remarks/>
        public void checkValidSigneeAsync(checkValidSignee checkValidSignee1) {
            this.checkValidSigneeAsync(checkValidSignee1, null);
        }

        /// <remarks/>
        public void checkValidSigneeAsync(checkValidSignee checkValidSignee1, object userState) {
            if ((this.checkValidSigneeOperationCompleted == null)) {
                this.checkValidSigneeOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckValidSigneeOperationCompleted);
            }
            this.InvokeAsync("checkValidSignee", new object[] {
                        checkValidSignee1}, this.checkValidSigneeOperationCompleted, userState);
        }

        private void OncheckValidSigneeOperationCompleted(object arg) {
            if ((this.checkValidSigneeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkValidSigneeCompleted(this, new checkValidSigneeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("checkValidSigneeExtResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public checkValidSigneeExtResponse checkValidSigneeExt([System.Xml.Serialization.XmlElementAttribute("checkValidSigneeExt", Namespace="http://soap.service.ess.services.intuit.com/")] checkValidSigneeExt checkValidSigneeExt1) {
            object[] results = this.Invoke("checkValidSigneeExt", new object[] {
                        checkValidSigneeExt1});
            return ((checkValidSigneeExtResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegincheckValidSigneeExt(checkValidSigneeExt checkValidSigneeExt1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkValidSigneeExt", new object[] {
                        checkValidSigneeExt1}, callback, asyncState);
        }

        /// <remarks/>
        public checkValidSigneeExtResponse EndcheckValidSigneeExt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((checkValidSigneeExtResponse)(results[0]));
        }

        /// <remarks/>
        public void checkValidSigneeExtAsync(checkValidSigneeExt checkValidSigneeExt1) {
            this.checkValidSigneeExtAsync(checkValidSigneeExt1, null);
        }

        /// <remarks/>
        public void checkValidSigneeExtAsync(checkValidSigneeExt checkValidSigneeExt1, object userState) {
            if ((this.checkValidSigneeExtOperationCompleted == null)) {
                this.checkValidSigneeExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckValidSigneeExtOperationCompleted);
            }
            this.InvokeAsync("checkValidSigneeExt", new object[] {
                        checkValidSigneeExt1}, this.checkValidSigneeExtOperationCompleted, userState);
        }

        private void OncheckValidSigneeExtOperationCompleted(object arg) {
            if ((this.checkValidSigneeExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkValidSigneeExtCompleted(this, new checkValidSigneeExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markSignaturesDownloadedResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public markSignaturesDownloadedResponse markSignaturesDownloaded([System.Xml.Serialization.XmlElementAttribute("markSignaturesDownloaded", Namespace="http://soap.service.ess.services.intuit.com/")] markSignaturesDownloaded markSignaturesDownloaded1) {
            object[] results = this.Invoke("markSignaturesDownloaded", new object[] {
                        markSignaturesDownloaded1});
            return ((markSignaturesDownloadedResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginmarkSignaturesDownloaded(markSignaturesDownloaded markSignaturesDownloaded1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("markSignaturesDownloaded", new object[] {
                        markSignaturesDownloaded1}, callback, asyncState);
        }

        /// <remarks/>
        public markSignaturesDownloadedResponse EndmarkSignaturesDownloaded(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((markSignaturesDownloadedResponse)(results[0]));
        }

        /// <remarks/>
        public void markSignaturesDownloadedAsync(markSignaturesDownloaded markSignaturesDownloaded1) {
            this.markSignaturesDownloadedAsync(markSignaturesDownloaded1, null);
        }

        /// <remarks/>
        public void markSignaturesDownloadedAsync(markSignaturesDownloaded markSignaturesDownloaded1, object userState) {
            if ((this.markSignaturesDownloadedOperationCompleted == null)) {
                this.markSignaturesDownloadedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkSignaturesDownloadedOperationCompleted);
            }
            this.InvokeAsync("markSignaturesDownloaded", new object[] {
                        markSignaturesDownloaded1}, this.markSignaturesDownloadedOperationCompleted, userState);
        }

        private void OnmarkSignaturesDownloadedOperationCompleted(object arg) {
            if ((this.markSignaturesDownloadedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.markSignaturesDownloadedCompleted(this, new markSignaturesDownloadedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }


        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getUpdatedSignatureDataInfoResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public signatureDataInfoVO[] getUpdatedSignatureDataInfo([System.Xml.Serialization.XmlElementAttribute("getUpdatedSignatureDataInfo", Namespace="http://soap.service.ess.services.intuit.com/")] getUpdatedSignatureDataInfo getUpdatedSignatureDataInfo1) {
            object[] results = this.Invoke("getUpdatedSignatureDataInfo", new object[] {
                        getUpdatedSignatureDataInfo1});
            return ((signatureDataInfoVO[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetUpdatedSignatureDataInfo(getUpdatedSignatureDataInfo getUpdatedSignatureDataInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdatedSignatureDataInfo", new object[] {
                        getUpdatedSignatureDataInfo1}, callback, asyncState);
        }

        /// <remarks/>
        public signatureDataInfoVO[] EndgetUpdatedSignatureDataInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((signatureDataInfoVO[])(results[0]));
        }

        /// <remarks/>
        public void getUpdatedSignatureDataInfoAsync(getUpdatedSignatureDataInfo getUpdatedSignatureDataInfo1) {
            this.getUpdatedSignatureDataInfoAsync(getUpdatedSignatureDataInfo1, null);
        }

        /// <remarks/>
        public void getUpdatedSignatureDataInfoAsync(getUpdatedSignatureDataInfo getUpdatedSignatureDataInfo1, object userState) {
            if ((this.getUpdatedSignatureDataInfoOperationCompleted == null)) {
                this.getUpdatedSignatureDataInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdatedSignatureDataInfoOperationCompleted);
            }
            this.InvokeAsync("getUpdatedSignatureDataInfo", new object[] {
                        getUpdatedSignatureDataInfo1}, this.getUpdatedSignatureDataInfoOperationCompleted, userState);
        }

        private void OngetUpdatedSignatureDataInfoOperationCompleted(object arg) {
            if ((this.getUpdatedSignatureDataInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUpdatedSignatureDataInfoCompleted(this, new getUpdatedSignatureDataInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("getUpdatedSignatureDataInfoExtResponse", Namespace = "http://soap.service.ess.services.intuit.com/")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public signatureDataInfoVO[] getUpdatedSignatureDataInfoExt([System.Xml.Serialization.XmlElementAttribute("getUpdatedSignatureDataInfoExt", Namespace="http://soap.service.ess.services.intuit.com/")] getUpdatedSignatureDataInfoExt getUpdatedSignatureDataInfoExt1) {
            object[] results = this.Invoke("getUpdatedSignatureDataInfoExt", new object[] {
                        getUpdatedSignatureDataInfoExt1});
            return ((signatureDataInfoVO[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetUpdatedSignatureDataInfoExt(getUpdatedSignatureDataInfoExt getUpdatedSignatureDataInfoExt1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUpdatedSignatureDataInfoExt", new object[] {
                        getUpdatedSignatureDataInfoExt1}, callback, asyncState);
        }

        /// <remarks/>
        public signatureDataInfoVO[] EndgetUpdatedSignatureDataInfoExt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((signatureDataInfoVO[])(results[0]));
        }

        /// <remarks/>
        public void getUpdatedSignatureDataInfoExtAsync(getUpdatedSignatureDataInfoExt getUpdatedSignatureDataInfoExt1) {
            this.getUpdatedSignatureDataInfoExtAsync(getUpdatedSignatureDataInfoExt1, null);
        }

        /// <remarks/>
        public void getUpdatedSignatureDataInfoExtAsync(getUpdatedSignatureDataInfoExt getUpdatedSignatureDataInfoExt1, object userState) {
            if ((this.getUpdatedSignatureDataInfoExtOperationCompleted == null)) {
                this.getUpdatedSignatureDataInfoExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUpdatedSignatureDataInfoExtOperationCompleted);
            }
            this.InvokeAsync("getUpdatedSignatureDataInfoExt", new object[] {
                        getUpdatedSignatureDataInfoExt1}, this.getUpdatedSignatureDataInfoExtOperationCompleted, userState);
        }

        private void OngetUpdatedSignatureDataInfoExtOperationCompleted(object arg) {
            if ((this.getUpdatedSignatureDataInfoExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUpdatedSignatureDataInfoExtCompleted(this, new getUpdatedSignatureDataInfoExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSigneeReviewInfoResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public getSigneeReviewInfoResponse getSigneeReviewInfo([System.Xml.Serialization.XmlElementAttribute("getSigneeReviewInfo", Namespace="http://soap.service.ess.services.intuit.com/")] getSigneeReviewInfo getSigneeReviewInfo1) {
            object[] results = this.Invoke("getSigneeReviewInfo", new object[] {
                        getSigneeReviewInfo1});
            return ((getSigneeReviewInfoResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetSigneeReviewInfo(getSigneeReviewInfo getSigneeReviewInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSigneeReviewInfo", new object[] {
                        getSigneeReviewInfo1}, callback, asyncState);
        }

        /// <remarks/>
        public getSigneeReviewInfoResponse EndgetSigneeReviewInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getSigneeReviewInfoResponse)(results[0]));
        }

        /// <remarks/>
        public void getSigneeReviewInfoAsync(getSigneeReviewInfo getSigneeReviewInfo1) {
            this.getSigneeReviewInfoAsync(getSigneeReviewInfo1, null);
        }

        /// <remarks/>
        public void getSigneeReviewInfoAsync(getSigneeReviewInfo getSigneeReviewInfo1, object userState) {
            if ((this.getSigneeReviewInfoOperationCompleted == null)) {
                this.getSigneeReviewInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSigneeReviewInfoOperationCompleted);
            }
            this.InvokeAsync("getSigneeReviewInfo", new object[] {
                        getSigneeReviewInfo1}, this.getSigneeReviewInfoOperationCompleted, userState);
        }

        private void OngetSigneeReviewInfoOperationCompleted(object arg) {
            if ((this.getSigneeReviewInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSigneeReviewInfoCompleted(this, new getSigneeReviewInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSignatureDataInfoResponse", Namespace="http://soap.service.ess.services.intuit.com/")]
        public getSignatureDataInfoResponse getSignatureDataInfo([System.Xml.Serialization.XmlElementAttribute("getSignatureDataInfo", Namespace="http://soap.service.ess.services.intuit.com/")] getSignatureDataInfo getSignatureDataInfo1) {
            object[] results = this.Invoke("getSignatureDataInfo", new object[] {
                        getSignatureDataInfo1});
            return ((getSignatureDataInfoResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BegingetSignatureDataInfo(getSignatureDataInfo getSignatureDataInfo1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getSignatureDataInfo", new object[] {
                        getSignatureDataInfo1}, callback, asyncState);
        }

        /// <remarks/>
        public getSignatureDataInfoResponse EndgetSignatureDataInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((getSignatureDataInfoResponse)(results[0]));
        }

        /// <remarks/>
        public void getSignatureDataInfoAsync(getSignatureDataInfo getSignatureDataInfo1) {
            this.getSignatureDataInfoAsync(getSignatureDataInfo1, null);
        }

        /// <remarks/>
        public void getSignatureDataInfoAsync(getSignatureDataInfo getSignatureDataInfo1, object userState) {
            if ((this.getSignatureDataInfoOperationCompleted == null)) {
                this.getSignatureDataInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSignatureDataInfoOperationCompleted);
            }
            this.InvokeAsync("getSignatureDataInfo", new object[] {
                        getSignatureDataInfo1}, this.getSignatureDataInfoOperationCompleted, userState);
        }

        private void OngetSignatureDataInfoOperationCompleted(object arg) {
            if ((this.getSignatureDataInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSignatureDataInfoCompleted(this, new getSignatureDataInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
