/*
 * Wraps a SOAP web service and offers every operation in three shapes that all go through the base
 * SoapHttpClientProtocol. The blocking form passes the operation name and a positional argument
 * array to Invoke and casts element 0 of the reply. The Begin/End pair hands the same name and
 * array to BeginInvoke and EndInvoke. The Async form calls InvokeAsync with a SendOrPostCallback
 * created on first use; its handler repackages the InvokeCompletedEventArgs into an
 * operation-specific object and raises the operation's Completed event when it has handlers. The
 * session object returned by createFirmSessionWithCustomerAccountNumber is the type every other
 * operation takes as arg0, so a caller opens a session first.
 */
namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        
        /// <remarks/>
        public void getNotesByStateAsync(acsSessionContextDTO arg0, acsNoteState arg1, bool arg1Specified, object userState) {
            // The callback is built on the first event-based call and kept in its field, so every
            // later getNotesByState call reuses one SendOrPostCallback instead of allocating a new
            // one.
            if ((this.getNotesByStateOperationCompleted == null)) {
                this.getNotesByStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNotesByStateOperationCompleted);
            }
            // The three values must stay in the operation's parameter order. InvokeAsync returns
            // at once, and the outcome arrives later through the callback, posted to the
            // synchronization context that was current when this call was made.
            this.InvokeAsync("getNotesByState", new object[] {
                        arg0,
                        arg1,
                        arg1Specified}, this.getNotesByStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback once the call ends, whether it succeeded, failed or
        /// was cancelled.
        /// </summary>
        private void OngetNotesByStateOperationCompleted(object arg) {
            // While getNotesByStateCompleted has no handler nothing is raised, and the result and any Error of the call are
            // dropped without notice.
            if ((this.getNotesByStateCompleted != null)) {
                // InvokeAsync always hands this method an InvokeCompletedEventArgs, so the cast
                // holds for every call routed here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results keeps the raw response array with the return value at index 0. Error
                // carries the exception of a failed call, and Cancelled is true after CancelAsync
                // is called with this call's userState.
                this.getNotesByStateCompleted(this, new getNotesByStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document/literal, wrapped: the request is one element named after the method in the
        /// given namespace, holding each parameter as an unqualified child element. The reply's
        /// value is read from an unqualified element named return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEntitlementDTO getEntitlementByOfferingCode([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // Invoke looks up this method's SOAP layout by the name string, so the string must
            // match the method name exactly. It serializes the array positionally against the
            // parameters, blocks until the reply arrives, and throws a SoapException if the
            // service returns a fault.
            object[] results = this.Invoke("getEntitlementByOfferingCode", new object[] {
                        arg0,
                        arg1});
            // Index 0 holds the unwrapped return element. The reference-type cast lets a missing
            // value come back as null, while a value of another type would throw
            // InvalidCastException.
            return ((acsEntitlementDTO)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetEntitlementByOfferingCode(acsSessionContextDTO arg0, string arg1, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The IAsyncResult must later go to
            // EndgetEntitlementByOfferingCode, and callback may run on a worker thread rather than
            // on the caller's thread.
            return this.BeginInvoke("getEntitlementByOfferingCode", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsEntitlementDTO EndgetEntitlementByOfferingCode(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished yet and rethrows any fault or transport
            // error here, so failures of the Begin form surface only at this point.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEntitlementDTO)(results[0]));
        }
        
        /// <remarks/>
        public void getEntitlementByOfferingCodeAsync(acsSessionContextDTO arg0, string arg1) {
            // Passes null as userState, so the completion arguments carry no caller state.
            this.getEntitlementByOfferingCodeAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getEntitlementByOfferingCodeAsync(acsSessionContextDTO arg0, string arg1, object userState) {
            // Created on first use and reused, like every OperationCompleted field in this class;
            // it points back at the private handler below.
            if ((this.getEntitlementByOfferingCodeOperationCompleted == null)) {
                this.getEntitlementByOfferingCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEntitlementByOfferingCodeOperationCompleted);
            }
            // Returns before the reply is read, so the entitlement reaches callers only through
            // the completion handler.
            this.InvokeAsync("getEntitlementByOfferingCode", new object[] {
                        arg0,
                        arg1}, this.getEntitlementByOfferingCodeOperationCompleted, userState);
        }
        
        private void OngetEntitlementByOfferingCodeOperationCompleted(object arg) {
            // The field is read when the call completes, not when it starts, so subscribing to getEntitlementByOfferingCodeCompleted after
            // starting a call still delivers that call's result.
            if ((this.getEntitlementByOfferingCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The new object wraps the same four values unchanged; turning Results into a
                // typed entitlement is left to getEntitlementByOfferingCodeCompletedEventArgs.
                this.getEntitlementByOfferingCodeCompleted(this, new getEntitlementByOfferingCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEngagementDTO[] getEngagementsModifiedSince([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime arg1, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool arg1Specified) {
            // arg1Specified is marked XmlIgnore, so it is never sent itself. By the XmlSerializer
            // Specified convention, false leaves arg1 out of the request and true sends it. The
            // Kind of arg1 decides how the xs:dateTime text carries a time zone: a Local value is
            // written with this machine's offset and a Utc value with Z.
            object[] results = this.Invoke("getEngagementsModifiedSince", new object[] {
                        arg0,
                        arg1,
                        arg1Specified});
            // A reply with no return elements leaves nothing to cast, so callers should handle
            // null as well as an empty array.
            return ((acsEngagementDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetEngagementsModifiedSince(acsSessionContextDTO arg0, System.DateTime arg1, bool arg1Specified, System.AsyncCallback callback, object asyncState) {
            // The flag takes the same position as in the blocking call; the array order must match
            // the parameter order of getEngagementsModifiedSince, because BeginInvoke finds the
            // layout by that name.
            return this.BeginInvoke("getEngagementsModifiedSince", new object[] {
                        arg0,
                        arg1,
                        arg1Specified}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsEngagementDTO[] EndgetEngagementsModifiedSince(System.IAsyncResult asyncResult) {
            // Pair each call with exactly one result from BegingetEngagementsModifiedSince. It
            // blocks until that call is done and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEngagementDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getEngagementsModifiedSinceAsync(acsSessionContextDTO arg0, System.DateTime arg1, bool arg1Specified) {
            // Forwards with a null userState; the date and its flag pass through unchanged.
            this.getEngagementsModifiedSinceAsync(arg0, arg1, arg1Specified, null);
        }
        
        /// <remarks/>
        public void getEngagementsModifiedSinceAsync(acsSessionContextDTO arg0, System.DateTime arg1, bool arg1Specified, object userState) {
            if ((this.getEngagementsModifiedSinceOperationCompleted == null)) {
                this.getEngagementsModifiedSinceOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEngagementsModifiedSinceOperationCompleted);
            }
            // The DateTime is boxed into the array at this point, so changing the caller's
            // variable afterwards has no effect on the request.
            this.InvokeAsync("getEngagementsModifiedSince", new object[] {
                        arg0,
                        arg1,
                        arg1Specified}, this.getEngagementsModifiedSinceOperationCompleted, userState);
        }
        
        private void OngetEngagementsModifiedSinceOperationCompleted(object arg) {
            // While k is null, the engagements from this call are lost at completion.
            if ((this.getEngagementsModifiedSinceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through unchanged, so a handler learns of a failure
                // only through these arguments; no exception is thrown on this path.
                this.getEngagementsModifiedSinceCompleted(this, new getEngagementsModifiedSinceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsFirmDTO[] getEmployeeFirmsByAuthId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // arg1 is sent as element text. Under XmlSerializer's handling of non-nillable
            // elements, a null string is left out of the request rather than sent as an empty
            // element.
            object[] results = this.Invoke("getEmployeeFirmsByAuthId", new object[] {
                        arg0,
                        arg1});
            // Each firm in the array is deserialized from the reply; null is possible when the
            // reply holds no return elements.
            return ((acsFirmDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetEmployeeFirmsByAuthId(acsSessionContextDTO arg0, string arg1, System.AsyncCallback callback, object asyncState) {
            // asyncState comes back as AsyncState on the returned IAsyncResult, which lets the
            // callback recover its own context.
            return this.BeginInvoke("getEmployeeFirmsByAuthId", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsFirmDTO[] EndgetEmployeeFirmsByAuthId(System.IAsyncResult asyncResult) {
            // Blocks the calling thread if the request is still running.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsFirmDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getEmployeeFirmsByAuthIdAsync(acsSessionContextDTO arg0, string arg1) {
            this.getEmployeeFirmsByAuthIdAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getEmployeeFirmsByAuthIdAsync(acsSessionContextDTO arg0, string arg1, object userState) {
            // Both Async overloads for this operation share this one callback field, so all of
            // their calls finish in OngetEmployeeFirmsByAuthIdOperationCompleted.
            if ((this.getEmployeeFirmsByAuthIdOperationCompleted == null)) {
                this.getEmployeeFirmsByAuthIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEmployeeFirmsByAuthIdOperationCompleted);
            }
            this.InvokeAsync("getEmployeeFirmsByAuthId", new object[] {
                        arg0,
                        arg1}, this.getEmployeeFirmsByAuthIdOperationCompleted, userState);
        }
        
        private void OngetEmployeeFirmsByAuthIdOperationCompleted(object arg) {
            // Without l set, completion does nothing.
            if ((this.getEmployeeFirmsByAuthIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEmployeeFirmsByAuthIdCompleted(this, new getEmployeeFirmsByAuthIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsNoteDTO[] getNotesByClientIdAndEngagementId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            // arg1 and arg2 are both strings sent in this order. Swapping them still gives a
            // well-formed request that asks for something else, so the order in this array is the
            // only guard.
            object[] results = this.Invoke("getNotesByClientIdAndEngagementId", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The array is returned exactly as the reply holds it; no filtering or ordering is
            // applied here.
            return ((acsNoteDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetNotesByClientIdAndEngagementId(acsSessionContextDTO arg0, string arg1, string arg2, System.AsyncCallback callback, object asyncState) {
            // Uses the same three values in the same order as the blocking form.
            return this.BeginInvoke("getNotesByClientIdAndEngagementId", new object[] {
                        arg0,
                        arg1,
                        arg2}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsNoteDTO[] EndgetNotesByClientIdAndEngagementId(System.IAsyncResult asyncResult) {
            // Any fault from the service is rethrown here rather than at
            // BegingetNotesByClientIdAndEngagementId.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsNoteDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getNotesByClientIdAndEngagementIdAsync(acsSessionContextDTO arg0, string arg1, string arg2) {
            this.getNotesByClientIdAndEngagementIdAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void getNotesByClientIdAndEngagementIdAsync(acsSessionContextDTO arg0, string arg1, string arg2, object userState) {
            if ((this.getNotesByClientIdAndEngagementIdOperationCompleted == null)) {
                this.getNotesByClientIdAndEngagementIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNotesByClientIdAndEngagementIdOperationCompleted);
            }
            // The strings are captured in the array now; the reply is delivered later to
            // OngetNotesByClientIdAndEngagementIdOperationCompleted.
            this.InvokeAsync("getNotesByClientIdAndEngagementId", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.getNotesByClientIdAndEngagementIdOperationCompleted, userState);
        }
        
        private void OngetNotesByClientIdAndEngagementIdOperationCompleted(object arg) {
            // m is checked only at completion time.
            if ((this.getNotesByClientIdAndEngagementIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNotesByClientIdAndEngagementIdCompleted(this, new getNotesByClientIdAndEngagementIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsNoteDTO[] getNotes([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0) {
            // Only the session context is sent; this call carries no other filter argument.
            object[] results = this.Invoke("getNotes", new object[] {
                        arg0});
            return ((acsNoteDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetNotes(acsSessionContextDTO arg0, System.AsyncCallback callback, object asyncState) {
            // A single-element array, matching the single parameter of getNotes.
            return this.BeginInvoke("getNotes", new object[] {
                        arg0}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsNoteDTO[] EndgetNotes(System.IAsyncResult asyncResult) {
            // Casts the same index 0 as the blocking form; null is possible when the reply holds
            // no notes.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsNoteDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getNotesAsync(acsSessionContextDTO arg0) {
            this.getNotesAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getNotesAsync(acsSessionContextDTO arg0, object userState) {
            // Shares the lazy-callback pattern; the handler it points to is
            // OngetNotesOperationCompleted.
            if ((this.getNotesOperationCompleted == null)) {
                this.getNotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNotesOperationCompleted);
            }
            this.InvokeAsync("getNotes", new object[] {
                        arg0}, this.getNotesOperationCompleted, userState);
        }
        
        private void OngetNotesOperationCompleted(object arg) {
            // While n is null, the notes of a finished call are discarded.
            if ((this.getNotesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNotesCompleted(this, new getNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEntitlementDTO[] getEntitlements([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0) {
            // Same single-argument shape as getNotes; only the name string and the result cast
            // differ.
            object[] results = this.Invoke("getEntitlements", new object[] {
                        arg0});
            // Because Invoke returns object, a wrong cast would throw at run time rather than fail
            // to compile.
            return ((acsEntitlementDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetEntitlements(acsSessionContextDTO arg0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEntitlements", new object[] {
                        arg0}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsEntitlementDTO[] EndgetEntitlements(System.IAsyncResult asyncResult) {
            // Rethrows here any error raised while BegingetEntitlements was running.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEntitlementDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getEntitlementsAsync(acsSessionContextDTO arg0) {
            this.getEntitlementsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getEntitlementsAsync(acsSessionContextDTO arg0, object userState) {
            // Created once and kept for all later getEntitlements calls on this proxy.
            if ((this.getEntitlementsOperationCompleted == null)) {
                this.getEntitlementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEntitlementsOperationCompleted);
            }
            this.InvokeAsync("getEntitlements", new object[] {
                        arg0}, this.getEntitlementsOperationCompleted, userState);
        }
        
        private void OngetEntitlementsOperationCompleted(object arg) {
            // o is read when completion runs, on the context captured when the call started.
            if ((this.getEntitlementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEntitlementsCompleted(this, new getEntitlementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsDocumentContentDTO addUpdateDocumentContent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsDocumentContentDTO arg1) {
            // arg1 is read when the request is serialized during this call, so changes made to it
            // afterwards are not sent.
            object[] results = this.Invoke("addUpdateDocumentContent", new object[] {
                        arg0,
                        arg1});
            // The returned content is a new object read from the reply, separate from arg1, so any
            // values the service sets appear only in the result.
            return ((acsDocumentContentDTO)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddUpdateDocumentContent(acsSessionContextDTO arg0, acsDocumentContentDTO arg1, System.AsyncCallback callback, object asyncState) {
            // arg1 is placed in the array by reference, so it should stay unchanged until the
            // request has been sent.
            return this.BeginInvoke("addUpdateDocumentContent", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsDocumentContentDTO EndaddUpdateDocumentContent(System.IAsyncResult asyncResult) {
            // Blocks until the upload finishes, then rethrows any failure or returns the service's
            // content object.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsDocumentContentDTO)(results[0]));
        }
        
        /// <remarks/>
        public void addUpdateDocumentContentAsync(acsSessionContextDTO arg0, acsDocumentContentDTO arg1) {
            this.addUpdateDocumentContentAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void addUpdateDocumentContentAsync(acsSessionContextDTO arg0, acsDocumentContentDTO arg1, object userState) {
            if ((this.addUpdateDocumentContentOperationCompleted == null)) {
                this.addUpdateDocumentContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddUpdateDocumentContentOperationCompleted);
            }
            // The completion arguments later carry the service's version of the document, not the
            // object passed in here.
            this.InvokeAsync("addUpdateDocumentContent", new object[] {
                        arg0,
                        arg1}, this.addUpdateDocumentContentOperationCompleted, userState);
        }
        
        private void OnaddUpdateDocumentContentOperationCompleted(object arg) {
            // With p null, the result of the upload is not reported anywhere.
            if ((this.addUpdateDocumentContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addUpdateDocumentContentCompleted(this, new addUpdateDocumentContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEngagementDTO[] getEngagements([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0) {
            // Unlike getEngagementsModifiedSince, no date is sent, so this call carries no time
            // filter.
            object[] results = this.Invoke("getEngagements", new object[] {
                        arg0});
            // The cast passes a missing return value through as null.
            return ((acsEngagementDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetEngagements(acsSessionContextDTO arg0, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getEngagements", new object[] {
                        arg0}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsEngagementDTO[] EndgetEngagements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((acsEngagementDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getEngagementsAsync(acsSessionContextDTO arg0) {
            this.getEngagementsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getEngagementsAsync(acsSessionContextDTO arg0, object userState) {
            if ((this.getEngagementsOperationCompleted == null)) {
                this.getEngagementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEngagementsOperationCompleted);
            }
            this.InvokeAsync("getEngagements", new object[] {
                        arg0}, this.getEngagementsOperationCompleted, userState);
        }
        
        private void OngetEngagementsOperationCompleted(object arg) {
            if ((this.getEngagementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getEngagementsCompleted(this, new getEngagementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsOrderDTO processOrder([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsOrderDTO arg1) {
            // The order is sent once per call and Invoke does not retry, so a timeout leaves the
            // caller unable to tell from here whether the service acted on it.
            object[] results = this.Invoke("processOrder", new object[] {
                        arg0,
                        arg1});
            // The returned order is read from the reply and is not the arg1 instance, so any
            // status set by the service appears only here.
            return ((acsOrderDTO)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginprocessOrder(acsSessionContextDTO arg0, acsOrderDTO arg1, System.AsyncCallback callback, object asyncState) {
            // Both the session and the order are captured in the array; the result is available
            // only from EndprocessOrder.
            return this.BeginInvoke("processOrder", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsOrderDTO EndprocessOrder(System.IAsyncResult asyncResult) {
            // Any fault raised while processing the order surfaces here, not at BeginprocessOrder.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsOrderDTO)(results[0]));
        }
        
        /// <remarks/>
        public void processOrderAsync(acsSessionContextDTO arg0, acsOrderDTO arg1) {
            this.processOrderAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void processOrderAsync(acsSessionContextDTO arg0, acsOrderDTO arg1, object userState) {
            if ((this.processOrderOperationCompleted == null)) {
                this.processOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprocessOrderOperationCompleted);
            }
            // Cancelling this call through CancelAsync stops the proxy from reporting a result,
            // but the request may already have reached the service.
            this.InvokeAsync("processOrder", new object[] {
                        arg0,
                        arg1}, this.processOrderOperationCompleted, userState);
        }
        
        private void OnprocessOrderOperationCompleted(object arg) {
            // r is read only at completion; while it is null, the processed order is dropped.
            if ((this.processOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.processOrderCompleted(this, new processOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsSessionContextDTO createFirmSessionWithCustomerAccountNumber([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg4, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg5) {
            // The six strings travel as positional child elements, so each must keep its place. A
            // null string is left out of the request rather than sent empty.
            object[] results = this.Invoke("createFirmSessionWithCustomerAccountNumber", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5});
            // This method returns the session without keeping it, so the caller must pass it as
            // arg0 to each later call.
            return ((acsSessionContextDTO)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincreateFirmSessionWithCustomerAccountNumber(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, System.AsyncCallback callback, object asyncState) {
            // Begin form for opening a session; the session object is available only from
            // EndcreateFirmSessionWithCustomerAccountNumber.
            return this.BeginInvoke("createFirmSessionWithCustomerAccountNumber", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsSessionContextDTO EndcreateFirmSessionWithCustomerAccountNumber(System.IAsyncResult asyncResult) {
            // Rethrows any failure to open the session; on success the returned object is what
            // later operations take as arg0.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsSessionContextDTO)(results[0]));
        }
        
        /// <remarks/>
        public void createFirmSessionWithCustomerAccountNumberAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5) {
            // Forwards all six strings in order with a null userState.
            this.createFirmSessionWithCustomerAccountNumberAsync(arg0, arg1, arg2, arg3, arg4, arg5, null);
        }
        
        /// <remarks/>
        public void createFirmSessionWithCustomerAccountNumberAsync(string arg0, string arg1, string arg2, string arg3, string arg4, string arg5, object userState) {
            if ((this.createFirmSessionWithCustomerAccountNumberOperationCompleted == null)) {
                this.createFirmSessionWithCustomerAccountNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateFirmSessionWithCustomerAccountNumberOperationCompleted);
            }
            // Other operations need the session object from this call, so they can start only
            // after its completion handler has run.
            this.InvokeAsync("createFirmSessionWithCustomerAccountNumber", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5}, this.createFirmSessionWithCustomerAccountNumberOperationCompleted, userState);
        }
        
        private void OncreateFirmSessionWithCustomerAccountNumberOperationCompleted(object arg) {
            // While t is null, the new session is not handed to anyone and cannot be used.
            if ((this.createFirmSessionWithCustomerAccountNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createFirmSessionWithCustomerAccountNumberCompleted(this, new createFirmSessionWithCustomerAccountNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsDocumentDTO[] getDocuments([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0) {
            // Only the session is sent; the reply's documents come back as one array.
            object[] results = this.Invoke("getDocuments", new object[] {
                        arg0});
            // Callers should handle null as well as an empty array when the reply holds no
            // documents.
            return ((acsDocumentDTO[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetDocuments(acsSessionContextDTO arg0, System.AsyncCallback callback, object asyncState) {
            // Follows the same single-argument shape as the other session-only operations.
            return this.BeginInvoke("getDocuments", new object[] {
                        arg0}, callback, asyncState);
        }
        
        /// <remarks/>
        public acsDocumentDTO[] EndgetDocuments(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BegingetDocuments; it blocks until the reply
            // arrives.
            object[] results = this.EndInvoke(asyncResult);
            return ((acsDocumentDTO[])(results[0]));
        }
        
        /// <remarks/>
        public void getDocumentsAsync(acsSessionContextDTO arg0) {
            this.getDocumentsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getDocumentsAsync(acsSessionContextDTO arg0, object userState) {
            // Created on the first event-based getDocuments call and reused for every later one.
            if ((this.getDocumentsOperationCompleted == null)) {
                this.getDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentsOperationCompleted);
            }
            this.InvokeAsync("getDocuments", new object[] {
                        arg0}, this.getDocumentsOperationCompleted, userState);
        }
        
        private void OngetDocumentsOperationCompleted(object arg) {
            // u is checked when the call completes; while it is null, the documents are discarded.
            if ((this.getDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the four completion values on unchanged inside
                // getDocumentsCompletedEventArgs.
                this.getDocumentsCompleted(this, new getDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
