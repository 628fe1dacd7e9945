/*
 * The account-service transfer types that ACSClientDataTypes.cs and the generated client name but
 * that are not held there: the common base, the session context, and the entitlement, person,
 * document, offering, activity, usage, order (with its payment authorization, lines and quote)
 * records, with the members the proxies map. Same shape as ACSClientDataTypes.cs: public
 * properties over private fields, unqualified elements, and a ...Specified flag beside each
 * optional value.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace Intuit.Applications.ServiceProxy.ACS
{
    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class abstractDomainObject
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsNameDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsNameDTOBase : abstractDomainObject
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsEmployeeDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsEmployeeDTOBase : abstractDomainObject
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsSessionContextDTO : abstractDomainObject
    {
        private string ACSAppIdField;

        private string ACSFirmIdField;

        private string ACSSessionIdField;

        private string ACSTicketField;

        private string ACSUserIdField;

        private string IAMAuthIdField;

        private string IAMRealmIdField;

        private string IAMTicketField;

        private System.DateTime IAMTicketLastValidatedField;

        private bool IAMTicketLastValidatedFieldSpecified;

        private System.DateTime issuedField;

        private bool issuedFieldSpecified;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string ACSAppId
        {
            get { return this.ACSAppIdField; }
            set { this.ACSAppIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string ACSFirmId
        {
            get { return this.ACSFirmIdField; }
            set { this.ACSFirmIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string ACSSessionId
        {
            get { return this.ACSSessionIdField; }
            set { this.ACSSessionIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string ACSTicket
        {
            get { return this.ACSTicketField; }
            set { this.ACSTicketField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string ACSUserId
        {
            get { return this.ACSUserIdField; }
            set { this.ACSUserIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string IAMAuthId
        {
            get { return this.IAMAuthIdField; }
            set { this.IAMAuthIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string IAMRealmId
        {
            get { return this.IAMRealmIdField; }
            set { this.IAMRealmIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string IAMTicket
        {
            get { return this.IAMTicketField; }
            set { this.IAMTicketField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime IAMTicketLastValidated
        {
            get { return this.IAMTicketLastValidatedField; }
            set { this.IAMTicketLastValidatedField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool IAMTicketLastValidatedSpecified
        {
            get { return this.IAMTicketLastValidatedFieldSpecified; }
            set { this.IAMTicketLastValidatedFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime issued
        {
            get { return this.issuedField; }
            set { this.issuedField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool issuedSpecified
        {
            get { return this.issuedFieldSpecified; }
            set { this.issuedFieldSpecified = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsEntitlementDTO : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private acsEntitlementState entitlementStateField;

        private bool entitlementStateFieldSpecified;

        private System.DateTime entitlementStateChangeDateField;

        private bool entitlementStateChangeDateFieldSpecified;

        private string entityIdField;

        private string licenseNumberField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private string offeringCodeField;

        private string offeringFamilyField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get { return this.createdField; }
            set { this.createdField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get { return this.createdFieldSpecified; }
            set { this.createdFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsEntitlementState entitlementState
        {
            get { return this.entitlementStateField; }
            set { this.entitlementStateField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool entitlementStateSpecified
        {
            get { return this.entitlementStateFieldSpecified; }
            set { this.entitlementStateFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime entitlementStateChangeDate
        {
            get { return this.entitlementStateChangeDateField; }
            set { this.entitlementStateChangeDateField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool entitlementStateChangeDateSpecified
        {
            get { return this.entitlementStateChangeDateFieldSpecified; }
            set { this.entitlementStateChangeDateFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string licenseNumber
        {
            get { return this.licenseNumberField; }
            set { this.licenseNumberField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get { return this.modifiedField; }
            set { this.modifiedField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get { return this.modifiedFieldSpecified; }
            set { this.modifiedFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string offeringCode
        {
            get { return this.offeringCodeField; }
            set { this.offeringCodeField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string offeringFamily
        {
            get { return this.offeringFamilyField; }
            set { this.offeringFamilyField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsPersonDTO : abstractDomainObject
    {
        private acsAddressDTO[] addressesField;

        private string emailAddressField;

        private string entityIdField;

        private string firstNameField;

        private string lastNameField;

        private string phoneNumberField;

        private string SSNField;

        [XmlElementAttribute("addresses", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsAddressDTO[] addresses
        {
            get { return this.addressesField; }
            set { this.addressesField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string emailAddress
        {
            get { return this.emailAddressField; }
            set { this.emailAddressField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string firstName
        {
            get { return this.firstNameField; }
            set { this.firstNameField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string lastName
        {
            get { return this.lastNameField; }
            set { this.lastNameField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string phoneNumber
        {
            get { return this.phoneNumberField; }
            set { this.phoneNumberField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string SSN
        {
            get { return this.SSNField; }
            set { this.SSNField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsDocumentDTO : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string descriptionField;

        private string entityIdField;

        private string mimeTypeField;

        private string nameField;

        private string sizeField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get { return this.createdField; }
            set { this.createdField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get { return this.createdFieldSpecified; }
            set { this.createdFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string mimeType
        {
            get { return this.mimeTypeField; }
            set { this.mimeTypeField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string size
        {
            get { return this.sizeField; }
            set { this.sizeField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsDocumentContentDTO : abstractDomainObject
    {
        private string entityIdField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsOfferingDTO : abstractDomainObject
    {
        private string codeField;

        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string[] EOCsField;

        private string entityIdField;

        private string familyField;

        private string[] itemIdsField;

        private string nameField;

        private string[] unitTypesField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get { return this.createdField; }
            set { this.createdField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get { return this.createdFieldSpecified; }
            set { this.createdFieldSpecified = value; }
        }

        [XmlElementAttribute("EOCs", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string[] EOCs
        {
            get { return this.EOCsField; }
            set { this.EOCsField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string family
        {
            get { return this.familyField; }
            set { this.familyField = value; }
        }

        [XmlElementAttribute("itemIds", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string[] itemIds
        {
            get { return this.itemIdsField; }
            set { this.itemIdsField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElementAttribute("unitTypes", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public string[] unitTypes
        {
            get { return this.unitTypesField; }
            set { this.unitTypesField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsActivityDTO : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string descriptionField;

        private string entityIdField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private string notesField;

        private acsOrigin sourceField;

        private bool sourceFieldSpecified;

        private acsActivityType typeField;

        private bool typeFieldSpecified;

        private acsUsageInformationDTO usageField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get { return this.createdField; }
            set { this.createdField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get { return this.createdFieldSpecified; }
            set { this.createdFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get { return this.modifiedField; }
            set { this.modifiedField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get { return this.modifiedFieldSpecified; }
            set { this.modifiedFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string notes
        {
            get { return this.notesField; }
            set { this.notesField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsOrigin source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool sourceSpecified
        {
            get { return this.sourceFieldSpecified; }
            set { this.sourceFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsActivityType type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool typeSpecified
        {
            get { return this.typeFieldSpecified; }
            set { this.typeFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsUsageInformationDTO usage
        {
            get { return this.usageField; }
            set { this.usageField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsUsageInformationDTO : abstractDomainObject
    {
        private int unitAmountField;

        private bool unitAmountFieldSpecified;

        private string unitTypeField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int unitAmount
        {
            get { return this.unitAmountField; }
            set { this.unitAmountField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool unitAmountSpecified
        {
            get { return this.unitAmountFieldSpecified; }
            set { this.unitAmountFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string unitType
        {
            get { return this.unitTypeField; }
            set { this.unitTypeField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsOrderDTO : abstractDomainObject
    {
        private int amountInPenniesField;

        private bool amountInPenniesFieldSpecified;

        private string authorizationCodeField;

        private System.DateTime authorizationDateField;

        private bool authorizationDateFieldSpecified;

        private int cardExpirationMonthField;

        private bool cardExpirationMonthFieldSpecified;

        private int cardExpirationYearField;

        private bool cardExpirationYearFieldSpecified;

        private string cardNumberField;

        private acsCreditCardType cardTypeField;

        private bool cardTypeFieldSpecified;

        private string cardVerificationValueField;

        private string cardholderNameField;

        private string entityIdField;

        private acsOrderLineDTO[] orderLinesField;

        private string orderNumberField;

        private acsPaymentAuthorizationDTO paymentAuthorizationField;

        private string postalCodeField;

        private string promoCodeField;

        private acsQuoteDTO quoteField;

        private string referenceNumberField;

        private acsOrigin sourceField;

        private bool sourceFieldSpecified;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int amountInPennies
        {
            get { return this.amountInPenniesField; }
            set { this.amountInPenniesField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool amountInPenniesSpecified
        {
            get { return this.amountInPenniesFieldSpecified; }
            set { this.amountInPenniesFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string authorizationCode
        {
            get { return this.authorizationCodeField; }
            set { this.authorizationCodeField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime authorizationDate
        {
            get { return this.authorizationDateField; }
            set { this.authorizationDateField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool authorizationDateSpecified
        {
            get { return this.authorizationDateFieldSpecified; }
            set { this.authorizationDateFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int cardExpirationMonth
        {
            get { return this.cardExpirationMonthField; }
            set { this.cardExpirationMonthField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool cardExpirationMonthSpecified
        {
            get { return this.cardExpirationMonthFieldSpecified; }
            set { this.cardExpirationMonthFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int cardExpirationYear
        {
            get { return this.cardExpirationYearField; }
            set { this.cardExpirationYearField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool cardExpirationYearSpecified
        {
            get { return this.cardExpirationYearFieldSpecified; }
            set { this.cardExpirationYearFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string cardNumber
        {
            get { return this.cardNumberField; }
            set { this.cardNumberField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsCreditCardType cardType
        {
            get { return this.cardTypeField; }
            set { this.cardTypeField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool cardTypeSpecified
        {
            get { return this.cardTypeFieldSpecified; }
            set { this.cardTypeFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string cardVerificationValue
        {
            get { return this.cardVerificationValueField; }
            set { this.cardVerificationValueField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string cardholderName
        {
            get { return this.cardholderNameField; }
            set { this.cardholderNameField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }

        [XmlElementAttribute("orderLines", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsOrderLineDTO[] orderLines
        {
            get { return this.orderLinesField; }
            set { this.orderLinesField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string orderNumber
        {
            get { return this.orderNumberField; }
            set { this.orderNumberField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsPaymentAuthorizationDTO paymentAuthorization
        {
            get { return this.paymentAuthorizationField; }
            set { this.paymentAuthorizationField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string postalCode
        {
            get { return this.postalCodeField; }
            set { this.postalCodeField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string promoCode
        {
            get { return this.promoCodeField; }
            set { this.promoCodeField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsQuoteDTO quote
        {
            get { return this.quoteField; }
            set { this.quoteField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string referenceNumber
        {
            get { return this.referenceNumberField; }
            set { this.referenceNumberField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsOrigin source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool sourceSpecified
        {
            get { return this.sourceFieldSpecified; }
            set { this.sourceFieldSpecified = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsPaymentAuthorizationDTO : abstractDomainObject
    {
        private acsavsResponse AVSResponseCodeField;

        private bool AVSResponseCodeFieldSpecified;

        private acscvvResponse CVVResponseCodeField;

        private bool CVVResponseCodeFieldSpecified;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsavsResponse AVSResponseCode
        {
            get { return this.AVSResponseCodeField; }
            set { this.AVSResponseCodeField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool AVSResponseCodeSpecified
        {
            get { return this.AVSResponseCodeFieldSpecified; }
            set { this.AVSResponseCodeFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acscvvResponse CVVResponseCode
        {
            get { return this.CVVResponseCodeField; }
            set { this.CVVResponseCodeField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool CVVResponseCodeSpecified
        {
            get { return this.CVVResponseCodeFieldSpecified; }
            set { this.CVVResponseCodeFieldSpecified = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsOrderLineDTO : abstractDomainObject
    {
        private string descriptionField;

        private string ERSEntitlementIdField;

        private string ERSLicenseIdField;

        private string itemAttributesField;

        private string itemIdField;

        private string promoCodeField;

        private int quantityField;

        private bool quantityFieldSpecified;

        private int unitPriceInPenniesField;

        private bool unitPriceInPenniesFieldSpecified;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string ERSEntitlementId
        {
            get { return this.ERSEntitlementIdField; }
            set { this.ERSEntitlementIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string ERSLicenseId
        {
            get { return this.ERSLicenseIdField; }
            set { this.ERSLicenseIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string itemAttributes
        {
            get { return this.itemAttributesField; }
            set { this.itemAttributesField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string itemId
        {
            get { return this.itemIdField; }
            set { this.itemIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string promoCode
        {
            get { return this.promoCodeField; }
            set { this.promoCodeField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int quantity
        {
            get { return this.quantityField; }
            set { this.quantityField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool quantitySpecified
        {
            get { return this.quantityFieldSpecified; }
            set { this.quantityFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int unitPriceInPennies
        {
            get { return this.unitPriceInPenniesField; }
            set { this.unitPriceInPenniesField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool unitPriceInPenniesSpecified
        {
            get { return this.unitPriceInPenniesFieldSpecified; }
            set { this.unitPriceInPenniesFieldSpecified = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsQuoteDTO : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private int discountAmountInPenniesField;

        private bool discountAmountInPenniesFieldSpecified;

        private string entityIdField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private int salesTaxAmountInPenniesField;

        private bool salesTaxAmountInPenniesFieldSpecified;

        private int transactionAmountInPenniesField;

        private bool transactionAmountInPenniesFieldSpecified;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get { return this.createdField; }
            set { this.createdField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get { return this.createdFieldSpecified; }
            set { this.createdFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int discountAmountInPennies
        {
            get { return this.discountAmountInPenniesField; }
            set { this.discountAmountInPenniesField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool discountAmountInPenniesSpecified
        {
            get { return this.discountAmountInPenniesFieldSpecified; }
            set { this.discountAmountInPenniesFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get { return this.modifiedField; }
            set { this.modifiedField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get { return this.modifiedFieldSpecified; }
            set { this.modifiedFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int salesTaxAmountInPennies
        {
            get { return this.salesTaxAmountInPenniesField; }
            set { this.salesTaxAmountInPenniesField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool salesTaxAmountInPenniesSpecified
        {
            get { return this.salesTaxAmountInPenniesFieldSpecified; }
            set { this.salesTaxAmountInPenniesFieldSpecified = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public int transactionAmountInPennies
        {
            get { return this.transactionAmountInPenniesField; }
            set { this.transactionAmountInPenniesField = value; }
        }

        [XmlIgnoreAttribute()]
        public bool transactionAmountInPenniesSpecified
        {
            get { return this.transactionAmountInPenniesFieldSpecified; }
            set { this.transactionAmountInPenniesFieldSpecified = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsEngagementDTO : abstractDomainObject
    {
        private string entityIdField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsNoteDTO : abstractDomainObject
    {
        private string entityIdField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsFirmDTO : abstractDomainObject
    {
        private string entityIdField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsThinClientDTO : abstractDomainObject
    {
        private string entityIdField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get { return this.entityIdField; }
            set { this.entityIdField = value; }
        }
    }
}
