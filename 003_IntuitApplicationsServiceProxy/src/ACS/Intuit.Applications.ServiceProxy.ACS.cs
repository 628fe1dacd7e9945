/*
 * Wraps each remote operation as a document/literal SOAP call through the SoapHttpClientProtocol
 * base and offers it in three forms: a blocking call, a Begin/End pair, and an Async method with
 * an optional userState. Every form passes the same operation name and argument array, in
 * parameter order, to the base class. The base class writes the arguments into one wrapper element
 * and hands back the response values as an object array whose first entry is the typed result.
 * Each Async form lazily creates one cached SendOrPostCallback per operation, whose On...Completed
 * method rewraps the base completion data and raises the operation's Completed event. CancelAsync
 * cancels pending Async calls by their userState.
 */
#pragma warning disable 1591

namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <summary>
        /// Wrapped literal style puts all arguments inside one request element named after the
        /// operation in the request namespace. Unqualified form writes each child element without a
        /// namespace, and the typed result is read from the response element named return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsClientDTO[] getClientsModifiedSince([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool arg1Specified) {
            // Invoke looks up this method's SOAP settings by the name string, so it must match the
            // method name exactly, and the array order must match the parameter order. Under the
            // XmlSerializer Specified convention, arg1Specified is not written as an element:
            // false leaves arg1 out of the request, so no date is sent. A SOAP fault from the
            // server surfaces here as a SoapException.
            object[] results = this.Invoke("getClientsModifiedSince", new object[] {
                        arg0,
                        arg1,
                        arg1Specified});
            // results[0] is the deserialized return element, cast to the client array type; any
            // other return values would follow it in the array.
            return ((acsClientDTO[])(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. The callback runs when the
        /// reply arrives, and EndgetClientsModifiedSince must then be called with the returned
        /// IAsyncResult to get the array.
        /// </summary>
        public System.IAsyncResult BegingetClientsModifiedSince(acsSessionContextDTO arg0, System.DateTime arg1, bool arg1Specified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getClientsModifiedSince", new object[] {
                        arg0,
                        arg1,
                        arg1Specified}, callback, asyncState);
        }
        
        public acsClientDTO[] EndgetClientsModifiedSince(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished, and rethrows any failure of the call
            // here rather than in BeginInvoke.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsClientDTO[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion carries no caller token and two such calls in
        /// flight cannot be told apart when they complete.
        /// </summary>
        public void getClientsModifiedSinceAsync(acsSessionContextDTO arg0, System.DateTime arg1, bool arg1Specified) {
            this.getClientsModifiedSinceAsync(arg0, arg1, arg1Specified, null);
        }
        
        public void getClientsModifiedSinceAsync(acsSessionContextDTO arg0, System.DateTime arg1, bool arg1Specified, object userState) {
            // The delegate is built on first use and kept in the field, so later calls reuse it.
            // InvokeAsync posts it back through the synchronization context current when the call
            // started, for example a UI thread.
            if ((this.getClientsModifiedSinceOperationCompleted == null)) {
                this.getClientsModifiedSinceOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClientsModifiedSinceOperationCompleted);
            }
            // Returns without waiting; the result, an error or a cancellation arrives only through
            // OngetClientsModifiedSinceOperationCompleted.
            this.InvokeAsync("getClientsModifiedSince", new object[] {
                        arg0,
                        arg1,
                        arg1Specified}, this.getClientsModifiedSinceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base InvokeCompletedEventArgs. When getClientsModifiedSinceCompleted is null nothing further happens.
        /// Otherwise Results, Error, Cancelled and UserState are copied into
        /// getClientsModifiedSinceCompletedEventArgs and passed to getClientsModifiedSinceCompleted with this proxy as sender.
        /// </summary>
        private void OngetClientsModifiedSinceOperationCompleted(object arg) {
            if ((this.getClientsModifiedSinceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getClientsModifiedSinceCompleted(this, new getClientsModifiedSinceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the session context, as the single arg0 child of the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsOrderDTO createOrder([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0) {
            object[] results = this.Invoke("createOrder", new object[] {
                        arg0});
            // The order object built from the response; the call takes nothing but the session, so
            // any order details come from the server's reply.
            return ((acsOrderDTO)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; EndcreateOrder must be called with the returned IAsyncResult to get
        /// the order or the error.
        /// </summary>
        public System.IAsyncResult BegincreateOrder(acsSessionContextDTO arg0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createOrder", new object[] {
                        arg0}, callback, asyncState);
        }
        
        public acsOrderDTO EndcreateOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsOrderDTO)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void createOrderAsync(acsSessionContextDTO arg0) {
            this.createOrderAsync(arg0, null);
        }
        
        public void createOrderAsync(acsSessionContextDTO arg0, object userState) {
            // Created once and reused for every later createOrderAsync call on this instance.
            if ((this.createOrderOperationCompleted == null)) {
                this.createOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateOrderOperationCompleted);
            }
            this.InvokeAsync("createOrder", new object[] {
                        arg0}, this.createOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips everything when createOrderCompleted is null; otherwise it wraps the base completion data in
        /// createOrderCompletedEventArgs for createOrderCompleted.
        /// </summary>
        private void OncreateOrderOperationCompleted(object arg) {
            if ((this.createOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createOrderCompleted(this, new createOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The employee id goes in arg1 and the firm id in arg2, in that order. A null string is
        /// left out of the request rather than sent as an empty element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEmployeeDTO getEmployeeByEmployeeIdAndFirmId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            // The name string must stay identical to the method name, because Invoke finds the
            // SOAP settings through it.
            object[] results = this.Invoke("getEmployeeByEmployeeIdAndFirmId", new object[] {
                        arg0,
                        arg1,
                        arg2});
            return ((acsEmployeeDTO)(results[0]));
        }
        
        public System.IAsyncResult BegingetEmployeeByEmployeeIdAndFirmId(acsSessionContextDTO arg0, string arg1, string arg2, System.AsyncCallback callback, object asyncState) {
            // Same argument order as the blocking call; the callback and asyncState are handed
            // straight to BeginInvoke.
            return this.BeginInvoke("getEmployeeByEmployeeIdAndFirmId", new object[] {
                        arg0,
                        arg1,
                        arg2}, callback, asyncState);
        }
        
        public acsEmployeeDTO EndgetEmployeeByEmployeeIdAndFirmId(System.IAsyncResult asyncResult) {
            // Blocks until done if needed, then rethrows a failed call's error or returns
            // results[0] as the employee.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEmployeeDTO)(results[0]));
        }
        
        public void getEmployeeByEmployeeIdAndFirmIdAsync(acsSessionContextDTO arg0, string arg1, string arg2) {
            this.getEmployeeByEmployeeIdAndFirmIdAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// The userState is the key that later CancelAsync calls use to find this request, so it
        /// should differ between requests in flight.
        /// </summary>
        public void getEmployeeByEmployeeIdAndFirmIdAsync(acsSessionContextDTO arg0, string arg1, string arg2, object userState) {
            if ((this.getEmployeeByEmployeeIdAndFirmIdOperationCompleted == null)) {
                this.getEmployeeByEmployeeIdAndFirmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeByEmployeeIdAndFirmIdOperationCompleted);
            }
            this.InvokeAsync("getEmployeeByEmployeeIdAndFirmId", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.getEmployeeByEmployeeIdAndFirmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completion to getEmployeeByEmployeeIdAndFirmIdCompleted only when getEmployeeByEmployeeIdAndFirmIdCompleted is non-null, wrapped in
        /// getEmployeeByEmployeeIdAndFirmIdCompletedEventArgs.
        /// </summary>
        private void OngetEmployeeByEmployeeIdAndFirmIdOperationCompleted(object arg) {
            if ((this.getEmployeeByEmployeeIdAndFirmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeByEmployeeIdAndFirmIdCompleted(this, new getEmployeeByEmployeeIdAndFirmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the session context and a firm id string; a null id is omitted from the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsFirmDTO getFirmByFirmId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            object[] results = this.Invoke("getFirmByFirmId", new object[] {
                        arg0,
                        arg1});
            // The single firm object read from the return element.
            return ((acsFirmDTO)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form; pair it with EndgetFirmByFirmId on the same IAsyncResult.
        /// </summary>
        public System.IAsyncResult BegingetFirmByFirmId(acsSessionContextDTO arg0, string arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFirmByFirmId", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public acsFirmDTO EndgetFirmByFirmId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsFirmDTO)(results[0]));
        }
        
        public void getFirmByFirmIdAsync(acsSessionContextDTO arg0, string arg1) {
            this.getFirmByFirmIdAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The cached callback is shared by all getFirmByFirmIdAsync calls; each call is told apart
        /// only by its userState.
        /// </summary>
        public void getFirmByFirmIdAsync(acsSessionContextDTO arg0, string arg1, object userState) {
            if ((this.getFirmByFirmIdOperationCompleted == null)) {
                this.getFirmByFirmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFirmByFirmIdOperationCompleted);
            }
            this.InvokeAsync("getFirmByFirmId", new object[] {
                        arg0,
                        arg1}, this.getFirmByFirmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the rewrapped completion to getFirmByFirmIdCompleted when getFirmByFirmIdCompleted is non-null.
        /// </summary>
        private void OngetFirmByFirmIdOperationCompleted(object arg) {
            if ((this.getFirmByFirmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFirmByFirmIdCompleted(this, new getFirmByFirmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The client id goes in arg1 and the source in arg2; the reply is an array of engagements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEngagementDTO[] getEngagementsByClientIdAndSource([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            object[] results = this.Invoke("getEngagementsByClientIdAndSource", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Casts results[0] to the engagement array.
            return ((acsEngagementDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetEngagementsByClientIdAndSource(acsSessionContextDTO arg0, string arg1, string arg2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEngagementsByClientIdAndSource", new object[] {
                        arg0,
                        arg1,
                        arg2}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BegingetEngagementsByClientIdAndSource; EndInvoke
        /// rethrows a failed call's error here.
        /// </summary>
        public acsEngagementDTO[] EndgetEngagementsByClientIdAndSource(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEngagementDTO[])(results[0]));
        }
        
        public void getEngagementsByClientIdAndSourceAsync(acsSessionContextDTO arg0, string arg1, string arg2) {
            this.getEngagementsByClientIdAndSourceAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Starts the call without blocking; the result reaches getEngagementsByClientIdAndSourceCompleted through
        /// OngetEngagementsByClientIdAndSourceOperationCompleted.
        /// </summary>
        public void getEngagementsByClientIdAndSourceAsync(acsSessionContextDTO arg0, string arg1, string arg2, object userState) {
            if ((this.getEngagementsByClientIdAndSourceOperationCompleted == null)) {
                this.getEngagementsByClientIdAndSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEngagementsByClientIdAndSourceOperationCompleted);
            }
            this.InvokeAsync("getEngagementsByClientIdAndSource", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.getEngagementsByClientIdAndSourceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the completion when getEngagementsByClientIdAndSourceCompleted is null; otherwise it passes
        /// getEngagementsByClientIdAndSourceCompletedEventArgs to getEngagementsByClientIdAndSourceCompleted.
        /// </summary>
        private void OngetEngagementsByClientIdAndSourceOperationCompleted(object arg) {
            if ((this.getEngagementsByClientIdAndSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEngagementsByClientIdAndSourceCompleted(this, new getEngagementsByClientIdAndSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes nothing but the session context; no filter is sent, so the reply lists everything
        /// the server returns for that session.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsThinClientDTO[] getAllThinClients([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0) {
            object[] results = this.Invoke("getAllThinClients", new object[] {
                        arg0});
            // Casts results[0] to the thin client array.
            return ((acsThinClientDTO[])(results[0]));
        }
        
        public System.IAsyncResult BegingetAllThinClients(acsSessionContextDTO arg0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAllThinClients", new object[] {
                        arg0}, callback, asyncState);
        }
        
        public acsThinClientDTO[] EndgetAllThinClients(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsThinClientDTO[])(results[0]));
        }
        
        public void getAllThinClientsAsync(acsSessionContextDTO arg0) {
            this.getAllThinClientsAsync(arg0, null);
        }
        
        /// <summary>
        /// Builds the cached callback on first use, then queues the call.
        /// </summary>
        public void getAllThinClientsAsync(acsSessionContextDTO arg0, object userState) {
            if ((this.getAllThinClientsOperationCompleted == null)) {
                this.getAllThinClientsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllThinClientsOperationCompleted);
            }
            this.InvokeAsync("getAllThinClients", new object[] {
                        arg0}, this.getAllThinClientsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to getAllThinClientsCompleted, if set, with getAllThinClientsCompletedEventArgs.
        /// </summary>
        private void OngetAllThinClientsOperationCompleted(object arg) {
            if ((this.getAllThinClientsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllThinClientsCompleted(this, new getAllThinClientsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike getEmployeeByEmployeeIdAndFirmId, no identifier is sent here, only arg0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEmployeeDTO getEmployee([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0) {
            object[] results = this.Invoke("getEmployee", new object[] {
                        arg0});
            // The single employee object from the return element.
            return ((acsEmployeeDTO)(results[0]));
        }
        
        public System.IAsyncResult BegingetEmployee(acsSessionContextDTO arg0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEmployee", new object[] {
                        arg0}, callback, asyncState);
        }
        
        public acsEmployeeDTO EndgetEmployee(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEmployeeDTO)(results[0]));
        }
        
        public void getEmployeeAsync(acsSessionContextDTO arg0) {
            this.getEmployeeAsync(arg0, null);
        }
        
        /// <summary>
        /// Same lazy callback and InvokeAsync pattern as the other operations.
        /// </summary>
        public void getEmployeeAsync(acsSessionContextDTO arg0, object userState) {
            if ((this.getEmployeeOperationCompleted == null)) {
                this.getEmployeeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeOperationCompleted);
            }
            this.InvokeAsync("getEmployee", new object[] {
                        arg0}, this.getEmployeeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the rewrapped completion to getEmployeeCompleted when getEmployeeCompleted is non-null.
        /// </summary>
        private void OngetEmployeeOperationCompleted(object arg) {
            if ((this.getEmployeeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeCompleted(this, new getEmployeeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the offering as the arg1 element after the session context.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.so" +
            "ap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsOfferingDTO addUpdateOffering([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsOfferingDTO arg1) {
            object[] results = this.Invoke("addUpdateOffering", new object[] {
                        arg0,
                        arg1});
            // The returned offering is a separate object deserialized from the response; the arg1
            // instance passed in is not changed by the call.
            return ((acsOfferingDTO)(results[0]));
        }
        
        public System.IAsyncResult BeginaddUpdateOffering(acsSessionContextDTO arg0, acsOfferingDTO arg1, System.AsyncCallback callback, object asyncState) {
            // Both arguments are written when the request is built, so changing arg1 after this
            // call has no defined effect on what is sent.
            return this.BeginInvoke("addUpdateOffering", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public acsOfferingDTO EndaddUpdateOffering(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsOfferingDTO)(results[0]));
        }
        
        public void addUpdateOfferingAsync(acsSessionContextDTO arg0, acsOfferingDTO arg1) {
            this.addUpdateOfferingAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Queues the save without blocking; the saved offering or error reaches addUpdateOfferingCompleted through
        /// OnaddUpdateOfferingOperationCompleted.
        /// </summary>
        public void addUpdateOfferingAsync(acsSessionContextDTO arg0, acsOfferingDTO arg1, object userState) {
            if ((this.addUpdateOfferingOperationCompleted == null)) {
                this.addUpdateOfferingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddUpdateOfferingOperationCompleted);
            }
            this.InvokeAsync("addUpdateOffering", new object[] {
                        arg0,
                        arg1}, this.addUpdateOfferingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips everything when addUpdateOfferingCompleted is null; otherwise it passes
        /// addUpdateOfferingCompletedEventArgs to addUpdateOfferingCompleted.
        /// </summary>
        private void OnaddUpdateOfferingOperationCompleted(object arg) {
            if ((this.addUpdateOfferingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addUpdateOfferingCompleted(this, new addUpdateOfferingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the base, which cancels the pending Async call registered under this
        /// userState; its completion then reports Cancelled as true. Calls started with Begin or
        /// the blocking form are not registered there and are not affected.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
