using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Schema;

namespace Intuit.Applications.ServiceProxy.ACS
{
    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsNameDTO : acsNameDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsProductLinkDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsProductLinkDTOBase : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string entityIdField;

        private string fieldNameField;

        private string offeringField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get
            {
                return this.createdFieldSpecified;
            }
            set
            {
                this.createdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string fieldName
        {
            get
            {
                return this.fieldNameField;
            }
            set
            {
                this.fieldNameField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string offering
        {
            get
            {
                return this.offeringField;
            }
            set
            {
                this.offeringField = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsProductLinkDTO : acsProductLinkDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsAddressDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsAddressDTOBase : abstractDomainObject
    {
        private string cityField;

        private string countryField;

        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string entityIdField;

        private string fieldLabelField;

        private string geoCodeField;

        private string latitudeField;

        private string line1Field;

        private string line2Field;

        private string line3Field;

        private string line4Field;

        private string line5Field;

        private string longitudeField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private string postalCodeField;

        private acsProductLinkDTO[] productLinksField;

        private string stateOrProvinceField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get
            {
                return this.createdFieldSpecified;
            }
            set
            {
                this.createdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string fieldLabel
        {
            get
            {
                return this.fieldLabelField;
            }
            set
            {
                this.fieldLabelField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string geoCode
        {
            get
            {
                return this.geoCodeField;
            }
            set
            {
                this.geoCodeField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string latitude
        {
            get
            {
                return this.latitudeField;
            }
            set
            {
                this.latitudeField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string line1
        {
            get
            {
                return this.line1Field;
            }
            set
            {
                this.line1Field = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string line2
        {
            get
            {
                return this.line2Field;
            }
            set
            {
                this.line2Field = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string line3
        {
            get
            {
                return this.line3Field;
            }
            set
            {
                this.line3Field = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string line4
        {
            get
            {
                return this.line4Field;
            }
            set
            {
                this.line4Field = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string line5
        {
            get
            {
                return this.line5Field;
            }
            set
            {
                this.line5Field = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string longitude
        {
            get
            {
                return this.longitudeField;
            }
            set
            {
                this.longitudeField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get
            {
                return this.modifiedFieldSpecified;
            }
            set
            {
                this.modifiedFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string postalCode
        {
            get
            {
                return this.postalCodeField;
            }
            set
            {
                this.postalCodeField = value;
            }
        }

        [XmlElementAttribute("productLinks", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsProductLinkDTO[] productLinks
        {
            get
            {
                return this.productLinksField;
            }
            set
            {
                this.productLinksField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string stateOrProvince
        {
            get
            {
                return this.stateOrProvinceField;
            }
            set
            {
                this.stateOrProvinceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsAddressDTO : acsAddressDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsEmailAddressDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsEmailAddressDTOBase : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string emailAddressField;

        private string entityIdField;

        private string fieldLabelField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private acsProductLinkDTO[] productLinksField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get
            {
                return this.createdFieldSpecified;
            }
            set
            {
                this.createdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string emailAddress
        {
            get
            {
                return this.emailAddressField;
            }
            set
            {
                this.emailAddressField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string fieldLabel
        {
            get
            {
                return this.fieldLabelField;
            }
            set
            {
                this.fieldLabelField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get
            {
                return this.modifiedFieldSpecified;
            }
            set
            {
                this.modifiedFieldSpecified = value;
            }
        }

        [XmlElementAttribute("productLinks", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsProductLinkDTO[] productLinks
        {
            get
            {
                return this.productLinksField;
            }
            set
            {
                this.productLinksField = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsEmailAddressDTO : acsEmailAddressDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsPhoneNumberDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsPhoneNumberDTOBase : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string entityIdField;

        private string fieldLabelField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private string phoneNumberField;

        private acsProductLinkDTO[] productLinksField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get
            {
                return this.createdFieldSpecified;
            }
            set
            {
                this.createdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string fieldLabel
        {
            get
            {
                return this.fieldLabelField;
            }
            set
            {
                this.fieldLabelField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get
            {
                return this.modifiedFieldSpecified;
            }
            set
            {
                this.modifiedFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string phoneNumber
        {
            get
            {
                return this.phoneNumberField;
            }
            set
            {
                this.phoneNumberField = value;
            }
        }

        [XmlElementAttribute("productLinks", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsProductLinkDTO[] productLinks
        {
            get
            {
                return this.productLinksField;
            }
            set
            {
                this.productLinksField = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsPhoneNumberDTO : acsPhoneNumberDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsEmployeeDTO : acsEmployeeDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsClientDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsClientDTOBase : abstractDomainObject
    {
        private acsPersonDTO[] contactsField;

        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string entityIdField;

        private string groupNameField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private acsOrganizationDTO organizationField;

        private acsPersonDTO personField;

        private acsPropertyDTO[] propertiesField;

        private acsClientState stateField;

        private bool stateFieldSpecified;

        [XmlElementAttribute("contacts", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsPersonDTO[] contacts
        {
            get
            {
                return this.contactsField;
            }
            set
            {
                this.contactsField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get
            {
                return this.createdFieldSpecified;
            }
            set
            {
                this.createdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string groupName
        {
            get
            {
                return this.groupNameField;
            }
            set
            {
                this.groupNameField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get
            {
                return this.modifiedFieldSpecified;
            }
            set
            {
                this.modifiedFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsOrganizationDTO organization
        {
            get
            {
                return this.organizationField;
            }
            set
            {
                this.organizationField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsPersonDTO person
        {
            get
            {
                return this.personField;
            }
            set
            {
                this.personField = value;
            }
        }

        [XmlElementAttribute("properties", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsPropertyDTO[] properties
        {
            get
            {
                return this.propertiesField;
            }
            set
            {
                this.propertiesField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsClientState state
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool stateSpecified
        {
            get
            {
                return this.stateFieldSpecified;
            }
            set
            {
                this.stateFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsClientDTO : acsClientDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    [XmlIncludeAttribute(typeof(acsOrganizationDTO))]
    public abstract class acsOrganizationDTOBase : abstractDomainObject
    {
        private acsAddressDTO[] addressesField;

        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string eINField;

        private acsEmailAddressDTO[] emailAddressesField;

        private string entityIdField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private acsOrganizationNameDTO[] organizationNamesField;

        private acsPhoneNumberDTO[] phoneNumbersField;

        private string realmIdField;

        [XmlElementAttribute("addresses", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsAddressDTO[] addresses
        {
            get
            {
                return this.addressesField;
            }
            set
            {
                this.addressesField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get
            {
                return this.createdFieldSpecified;
            }
            set
            {
                this.createdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string EIN
        {
            get
            {
                return this.eINField;
            }
            set
            {
                this.eINField = value;
            }
        }

        [XmlElementAttribute("emailAddresses", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsEmailAddressDTO[] emailAddresses
        {
            get
            {
                return this.emailAddressesField;
            }
            set
            {
                this.emailAddressesField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get
            {
                return this.modifiedFieldSpecified;
            }
            set
            {
                this.modifiedFieldSpecified = value;
            }
        }

        [XmlElementAttribute("organizationNames", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsOrganizationNameDTO[] organizationNames
        {
            get
            {
                return this.organizationNamesField;
            }
            set
            {
                this.organizationNamesField = value;
            }
        }

        [XmlElementAttribute("phoneNumbers", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsPhoneNumberDTO[] phoneNumbers
        {
            get
            {
                return this.phoneNumbersField;
            }
            set
            {
                this.phoneNumbersField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string realmId
        {
            get
            {
                return this.realmIdField;
            }
            set
            {
                this.realmIdField = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsOrganizationDTO : acsOrganizationDTOBase
    {

        private string emailAddressField;

        private string nameField;

        private acsOrganizationNameDTO organizationNameDTOField;

        private string phoneNumberField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string emailAddress
        {
            get
            {
                return this.emailAddressField;
            }
            set
            {
                this.emailAddressField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public acsOrganizationNameDTO organizationNameDTO
        {
            get
            {
                return this.organizationNameDTOField;
            }
            set
            {
                this.organizationNameDTOField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string phoneNumber
        {
            get
            {
                return this.phoneNumberField;
            }
            set
            {
                this.phoneNumberField = value;
            }
        }
    }


    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsOrganizationNameDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsOrganizationNameDTOBase : abstractDomainObject
    {
        private System.DateTime createdField;

        private bool createdFieldSpecified;

        private string entityIdField;

        private System.DateTime modifiedField;

        private bool modifiedFieldSpecified;

        private string nameField;

        private acsProductLinkDTO[] productLinksField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool createdSpecified
        {
            get
            {
                return this.createdFieldSpecified;
            }
            set
            {
                this.createdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public System.DateTime modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool modifiedSpecified
        {
            get
            {
                return this.modifiedFieldSpecified;
            }
            set
            {
                this.modifiedFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElementAttribute("productLinks", Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public acsProductLinkDTO[] productLinks
        {
            get
            {
                return this.productLinksField;
            }
            set
            {
                this.productLinksField = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsOrganizationNameDTO : acsOrganizationNameDTOBase
    {
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlIncludeAttribute(typeof(acsPropertyDTO))]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public abstract class acsPropertyDTOBase : abstractDomainObject
    {
        private string entityIdField;

        private string nameField;

        private string valueField;

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string entityId
        {
            get
            {
                return this.entityIdField;
            }
            set
            {
                this.entityIdField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified)]
        public string value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "com.intuit.services.acs.soap")]
    public class acsPropertyDTO : acsPropertyDTOBase
    {
    }
}
