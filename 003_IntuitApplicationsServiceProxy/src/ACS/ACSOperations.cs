/*
 * The blocking forms of the account-service operations that the IACSService wrappers in ACS.cs
 * call, and the Completed events of the operations whose handlers are in
 * Intuit.Applications.ServiceProxy.ACS.cs. Same document/literal wrapped layout as the generated
 * methods beside them: the request element is named after the operation, the arguments are the
 * unqualified elements arg0..argN and the reply value is the unqualified element return.
 */
namespace Intuit.Applications.ServiceProxy.ACS {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;


    internal partial class ACS : System.Web.Services.Protocols.SoapHttpClientProtocol, IACSService {
        /// <remarks/>
        public event getClientsModifiedSinceCompletedEventHandler getClientsModifiedSinceCompleted;
        
        /// <remarks/>
        public event createOrderCompletedEventHandler createOrderCompleted;
        
        /// <remarks/>
        public event getEmployeeByEmployeeIdAndFirmIdCompletedEventHandler getEmployeeByEmployeeIdAndFirmIdCompleted;
        
        /// <remarks/>
        public event getFirmByFirmIdCompletedEventHandler getFirmByFirmIdCompleted;
        
        /// <remarks/>
        public event getEngagementsByClientIdAndSourceCompletedEventHandler getEngagementsByClientIdAndSourceCompleted;
        
        /// <remarks/>
        public event getAllThinClientsCompletedEventHandler getAllThinClientsCompleted;
        
        /// <remarks/>
        public event getEmployeeCompletedEventHandler getEmployeeCompleted;
        
        /// <remarks/>
        public event addUpdateOfferingCompletedEventHandler addUpdateOfferingCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsSessionContextDTO createFirmSessionWithCustomerAccountNumberAndZIP([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg4, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg5, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg6) {
            // Invoke finds this method's metadata through the name string, so the name must match
            // the method's own name exactly. The array entries are serialized in order as arg0
            // through arg6, which makes the position of each value the only thing that ties it to
            // its element. The call blocks the thread until the reply arrives or the protocol's
            // Timeout elapses. A SOAP fault comes back as SoapException, and a transport failure
            // as WebException.
            object[] results = this.Invoke("createFirmSessionWithCustomerAccountNumberAndZIP", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
            // Invoke returns one entry per output value, and the return element is the only one
            // here, so it sits at index 0. If the reply has no return element, the entry is null
            // and so is the result.
            return ((acsSessionContextDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void validateSession([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // No value is expected back, so the result array is dropped. Success shows only as the
            // absence of an exception: a rejected session or password arrives as a SoapException
            // that Invoke throws.
            this.Invoke("validateSession", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsSessionContextDTO renewSession([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The session context is serialized whole as arg0 and the password string as arg1. The
            // reply is read back from the wire into a new object, so it is not the instance that
            // was passed in.
            object[] results = this.Invoke("renewSession", new object[] {
                        arg0,
                        arg1});
            // The renewed context from the reply is deserialized and returned. Callers that keep a
            // context should take this returned value, since it is what the reply carried.
            return ((acsSessionContextDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEntitlementDTO getEntitlementByEntitlementId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The entitlement id travels as arg1 after the session context. This blocks like the
            // other synchronous forms, and any service-side error surfaces as SoapException from
            // Invoke.
            object[] results = this.Invoke("getEntitlementByEntitlementId", new object[] {
                        arg0,
                        arg1});
            // A reply whose return element is absent yields null, so callers have to test for null
            // before reading fields.
            return ((acsEntitlementDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsClientDTO getClientBySSN([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The social security number is sent as a plain string in arg1; no masking or
            // formatting happens on this side.
            object[] results = this.Invoke("getClientBySSN", new object[] {
                        arg0,
                        arg1});
            // The matching client, or null when the reply has no return element.
            return ((acsClientDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsDocumentDTO getDocumentByDocumentId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The document id is sent as arg1. Only the descriptive record is requested here; this
            // call carries no document content.
            object[] results = this.Invoke("getDocumentByDocumentId", new object[] {
                        arg0,
                        arg1});
            // Null when the reply has no return element, for example when no document has that id.
            return ((acsDocumentDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsClientDTO addUpdateClient([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsClientDTO arg1) {
            // The client DTO is serialized with all the fields XmlSerializer writes for it. An
            // empty entityId reaches the service unchanged.
            object[] results = this.Invoke("addUpdateClient", new object[] {
                        arg0,
                        arg1});
            // The reply's copy of the client is returned, carrying whatever ids the service
            // assigned, and replaces the caller's instance. Callers should keep this result to get
            // the new entityId.
            return ((acsClientDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteClient([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // Deletion returns no value, so the Invoke result is not read. An unknown client id
            // surfaces only as a SoapException thrown here.
            this.Invoke("deleteClient", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsDocumentDTO addUpdateDocument([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsDocumentDTO arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg3) {
            // Four values in order: session context, document DTO, then two id strings as arg2 and
            // arg3. Swapping the two strings would send each under the other's element name
            // without any error on this side.
            object[] results = this.Invoke("addUpdateDocument", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The document as the reply carries it after the update, deserialized into a new
            // instance.
            return ((acsDocumentDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsOfferingDTO[] getOfferingsByOfferingFamily([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The family name is sent as arg1. An array reply is read by the same path as a single
            // value; XmlSerializer gathers the return items into results[0].
            object[] results = this.Invoke("getOfferingsByOfferingFamily", new object[] {
                        arg0,
                        arg1});
            // The cast gives the array of offerings that XmlSerializer built from the return
            // items.
            return ((acsOfferingDTO[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsActivityDTO[] getActivitiesByEntitlementId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The entitlement id is sent as arg1, and every activity in the reply is returned
            // together in a single array.
            object[] results = this.Invoke("getActivitiesByEntitlementId", new object[] {
                        arg0,
                        arg1});
            // Results arrive as one array built from the reply, so nothing is streamed or paged.
            return ((acsActivityDTO[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsEntitlementDTO addUpdateEntitlement([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsEntitlementDTO arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            // The entitlement DTO goes as arg1 and the offering code as the separate string arg2.
            // The service receives both, so the DTO's own offering code field and arg2 can differ
            // on the wire.
            object[] results = this.Invoke("addUpdateEntitlement", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The stored entitlement as the reply reports it, including any entityId and creation
            // date the service filled in.
            return ((acsEntitlementDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsActivityDTO addUpdateActivity([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsActivityDTO arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            // Same three-argument layout as recordActivity: the session context, the activity,
            // then the owning entitlement id as arg2.
            object[] results = this.Invoke("addUpdateActivity", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The returned activity carries the id the service used, so callers should read it
            // from here, not from the argument.
            return ((acsActivityDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteActivity([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The activity id is sent as arg1. Like the other deletes, this call returns nothing,
            // and a missing id comes back only as a fault thrown by Invoke.
            this.Invoke("deleteActivity", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void deleteEntitlement([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // Only the entitlement id is sent. Whatever happens to activities recorded under it is
            // left to the service.
            this.Invoke("deleteEntitlement", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsOrderDTO quoteOrder([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsOrderDTO arg1) {
            // The whole order, including its lines, is serialized as arg1. The priced order comes
            // back in the reply rather than by changing the instance the caller passed in.
            object[] results = this.Invoke("quoteOrder", new object[] {
                        arg0,
                        arg1});
            // Callers read the quote and amount from this returned order; the argument object is
            // left as it was.
            return ((acsOrderDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsActivityDTO recordActivity([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsActivityDTO arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            // Identical in shape to addUpdateActivity, but it goes out under its own operation
            // name, so the service can tell the two calls apart.
            object[] results = this.Invoke("recordActivity", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The recorded activity as deserialized from the reply.
            return ((acsActivityDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsUsageInformationDTO[] getPrepaidUsageBalances([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1) {
            // The offering code is sent as arg1, and the reply lists the balances held for it.
            object[] results = this.Invoke("getPrepaidUsageBalances", new object[] {
                        arg0,
                        arg1});
            // The balances reply is cast to an array of usage records.
            return ((acsUsageInformationDTO[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsActivityDTO recordUsage([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsActivityDTO arg1) {
            // Only two arguments: no entitlement id travels with a usage record, unlike
            // recordActivity.
            object[] results = this.Invoke("recordUsage", new object[] {
                        arg0,
                        arg1});
            // The activity echoed by the service, with the id under which the usage was filed.
            return ((acsActivityDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="com.intuit.services.acs.soap", ResponseNamespace="com.intuit.services.acs.soap", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public acsActivityDTO[] getActivitiesByOfferingCodeAndDescription([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] acsSessionContextDTO arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            // The offering code goes as arg1 and the description as arg2. The order matters,
            // because both are plain strings that the serializer cannot tell apart.
            object[] results = this.Invoke("getActivitiesByOfferingCodeAndDescription", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The filtered activities, cast from the single result entry into an array.
            return ((acsActivityDTO[])(results[0]));
        }
        
    }
}
