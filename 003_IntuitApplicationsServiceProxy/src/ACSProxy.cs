/*
 * Maps activity, address, person and client records between the desktop proxy objects and the
 * service's acs DTO classes. CopyFrom fills a proxy from a DTO or from another proxy, and CopyTo
 * or ToACSActivityDTO fills a DTO going the other way. ClientProxy passes its work to one
 * PersonProxy that it owns, and PersonProxy passes its work to one AddressProxy per address, so a
 * single call copies the whole client record. Enum fields cross between the two sides by member
 * name rather than by numeric value. The SSN and phone setters clean up every value they receive,
 * whichever path the value arrives by.
 */
namespace Intuit.Applications.ServiceProxy
{
    using System;
    using System.Collections.Generic;
    using Intuit.Applications.ServiceProxy.ACS;

    /// <summary>
    /// Activity record with usage figures, converted to and from acsActivityDTO.
    /// </summary>
    internal class ActivityProxy : IActivityProxy
    {
        /// <summary>
        /// Null strings from the DTO become String.Empty. The enums are looked up by name, ignoring
        /// case, so a DTO source named OFFERING becomes Origin.OFFERING; a name with no matching
        /// member makes Enum.Parse throw ArgumentException. activityDTO itself must not be null.
        /// </summary>
        public void CopyFrom( Intuit.Applications.ServiceProxy.ACS.acsActivityDTO activityDTO )
        {
            ActivityId = activityDTO.entityId != null ? activityDTO.entityId : String.Empty;
            Description = activityDTO.description != null ? activityDTO.description : String.Empty;
            Notes = activityDTO.notes != null ? activityDTO.notes : String.Empty;
            // When sourceSpecified is false, Source is set to the Origin value 0 rather than left
            // as it was.
            Source = activityDTO.sourceSpecified ? ((Origin)System.Enum.Parse( typeof(Origin), activityDTO.source.ToString(), true ) ) : 0;
            Type = activityDTO.typeSpecified ? ((ActivityType)System.Enum.Parse( typeof(ActivityType), activityDTO.type.ToString(), true ) ) : 0;

            // With no usage block, Usage keeps its current values, which are the constructor's ""
            // and -1 on a fresh object.
            if ( activityDTO.usage != null )
            {
                Usage.UnitAmount = activityDTO.usage.unitAmount;
                Usage.UnitType = activityDTO.usage.unitType;
            }
        }

        /// <summary>
        /// Builds a new DTO on every call. The source and type Specified flags are set to true so the
        /// XML serializer writes those value-type fields instead of leaving them out.
        /// </summary>
        internal Intuit.Applications.ServiceProxy.ACS.acsActivityDTO ToACSActivityDTO()
        {
            Intuit.Applications.ServiceProxy.ACS.acsActivityDTO activityDTO = 
                new Intuit.Applications.ServiceProxy.ACS.acsActivityDTO();
            activityDTO.description = Description;
            activityDTO.entityId = ActivityId;
            activityDTO.notes = Notes;
            // Converts Origin to acsOrigin by member name; if acsOrigin has no member of that
            // name, Enum.Parse throws.
            activityDTO.source = (acsOrigin)System.Enum.Parse( typeof(acsOrigin), Source.ToString(), true );
            activityDTO.sourceSpecified = true;
            activityDTO.type = (acsActivityType)System.Enum.Parse( typeof(acsActivityType), Type.ToString(), true );
            activityDTO.typeSpecified = true;
            activityDTO.createdSpecified = false;
            activityDTO.modifiedSpecified = false;
            // Usage information
            activityDTO.usage = new acsUsageInformationDTO();
            // UnitAmount is always marked as present, so an activity whose amount was never set
            // sends -1 from the constructor.
            activityDTO.usage.unitAmount = Usage.UnitAmount;
            activityDTO.usage.unitAmountSpecified = true;
            activityDTO.usage.unitType = Usage.UnitType;
            return activityDTO;
        }

        /// <summary>
        /// Starts with empty strings and a Usage object of its own, so CopyFrom and
        /// ToACSActivityDTO can use Usage without a null check.
        /// </summary>
        public ActivityProxy()
        {
            ActivityId = String.Empty;
            Description = String.Empty;
            Notes = String.Empty;
            Source = Origin.OFFERING;
            Type = ActivityType.USAGE;
            Usage = new UsageInformationProxy();
            Usage.UnitType = "";
            Usage.UnitAmount = -1;
        }

        public string ActivityId { get; set; }

        public string Description { get; set; }

        public string Notes { get; set; }

        public Origin Source { get; set; }

        public ActivityType Type { get; set; }

        public IUsageInformationProxy Usage { get; set; }
    }

    /// <summary>
    /// Address with a single street line, copied to and from acsAddressDTO.
    /// </summary>
    internal class AddressProxy : IAddressProxy
    {
        /// <summary>
        /// Sets only the five mapped fields; any other fields already on addressDTO keep their
        /// values. Nulls pass through unchanged.
        /// </summary>
        public void CopyTo(Intuit.Applications.ServiceProxy.ACS.acsAddressDTO addressDTO )
        {
            addressDTO.entityId = AddressId;
            addressDTO.line1 = Address;
            addressDTO.city = City;
            addressDTO.stateOrProvince = State;
            addressDTO.postalCode = ZipCode;
        }

        public void CopyFrom( Intuit.Applications.ServiceProxy.ACS.acsAddressDTO addressDTO )
        {
            AddressId = addressDTO.entityId;
            Address = addressDTO.line1;
            City = addressDTO.city;
            State = addressDTO.stateOrProvince;
            ZipCode = addressDTO.postalCode;
        }

        /// <summary>
        /// Copies the field values into this object, so the source and this object stay separate
        /// afterwards.
        /// </summary>
        public void CopyFrom( IAddressProxy addressProxy )
        {
            AddressId = addressProxy.AddressId;
            Address = addressProxy.Address;
            City = addressProxy.City;
            State = addressProxy.State;
            ZipCode = addressProxy.ZipCode;
        }

        public string AddressId { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }
    }

    /// <summary>
    /// Person record that owns a list of addresses; the SSN and phone setters clean up their input.
    /// </summary>
    internal class PersonProxy : IPersonProxy
    {
        public void CopyTo( Intuit.Applications.ServiceProxy.ACS.acsPersonDTO personDTO )
        {
            personDTO.entityId = PersonId;
            personDTO.firstName = FirstName;
            personDTO.lastName = LastName;
            personDTO.SSN = SSN;
            personDTO.emailAddress = EmailAddress;
            personDTO.phoneNumber = PhoneNumber;
            List<Intuit.Applications.ServiceProxy.ACS.acsAddressDTO> acsAddresses = new List<Intuit.Applications.ServiceProxy.ACS.acsAddressDTO>();
            // The loop casts each element to AddressProxy, so an address of any other
            // IAddressProxy type throws InvalidCastException here.
            foreach ( AddressProxy pa in _Addresses )
            {
                Intuit.Applications.ServiceProxy.ACS.acsAddressDTO ad = new Intuit.Applications.ServiceProxy.ACS.acsAddressDTO();
                pa.CopyTo( ad );
                acsAddresses.Add( ad );
            }
            // An empty address list becomes an empty array, never null.
            personDTO.addresses = acsAddresses.ToArray();
        }

        /// <summary>
        /// The setters run on SSN and PhoneNumber, so values read from the service are cleaned up
        /// as well.
        /// </summary>
        public void CopyFrom( Intuit.Applications.ServiceProxy.ACS.acsPersonDTO personDTO )
        {
            PersonId = personDTO.entityId;
            FirstName = personDTO.firstName;
            LastName = personDTO.lastName;
            PhoneNumber = personDTO.phoneNumber;
            EmailAddress = personDTO.emailAddress;
            SSN = personDTO.SSN;
            // Existing addresses are discarded first; a null addresses array leaves the list
            // empty.
            _Addresses.Clear();
            if ( personDTO.addresses != null )
            {
                foreach ( Intuit.Applications.ServiceProxy.ACS.acsAddressDTO ad in personDTO.addresses )
                {
                    AddressProxy ap = new AddressProxy();
                    ap.CopyFrom( ad );
                    _Addresses.Add( ap );
                }
            }
        }

        public void CopyFrom( IPersonProxy personProxy )
        {
            PersonId = personProxy.PersonId;
            FirstName = personProxy.FirstName;
            LastName = personProxy.LastName;
            PhoneNumber = personProxy.PhoneNumber;
            EmailAddress = personProxy.EmailAddress;
            SSN = personProxy.SSN;
            _Addresses.Clear();
            // Each address is copied into a new AddressProxy, so later edits to the source person
            // do not reach this one.
            foreach ( IAddressProxy iap in personProxy.Addresses )
            {
                AddressProxy ap = new AddressProxy();
                ap.CopyFrom( iap );
                _Addresses.Add( ap );
            }
        }

        public string PersonId { get; set; }

        private string _SSN;
        /// <summary>
        /// Removes every '-' and then trims, so " 12-3 " is stored as "123"; null is stored as
        /// null.
        /// </summary>
        public string SSN
        { 
            get { return _SSN; }
            set
            {
                if ( value != null )
                {
                    // strip '-' from the ssn and trim
                    value = value.Replace( "-", String.Empty ).Trim();
                }
                _SSN = value;
            }
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        private string _PhoneNumber;
        /// <summary>
        /// The dashes are removed and the ends trimmed first, then the brackets and dots are
        /// removed, but inner spaces stay: "(555) 123-4567" is stored as "555 1234567".
        /// </summary>
        public string PhoneNumber 
        { 
            get { return _PhoneNumber; }
            set
            {
                if ( value != null )
                {
                    // strip out characters known unsupported
                    value = value.Replace( "-", String.Empty ).Trim();
                    value = value.Replace( "(", String.Empty);
                    value = value.Replace( ")", String.Empty);
                    value = value.Replace( ".", String.Empty);
                }
                _PhoneNumber = value;
            }
        }

        private List<IAddressProxy> _Addresses = new List<IAddressProxy>();

        /// <summary>
        /// Returns the live list and not a copy, so callers that add items, as
        /// COMPersonProxy.addAddress does, change this person directly.
        /// </summary>
        public System.Collections.Generic.IList<IAddressProxy> Addresses
        {
            get { return _Addresses; }
        }
    }

    /// <summary>
    /// Client record made of an id and one person that this object owns.
    /// </summary>
    internal class ClientProxy : IClientProxy
    {
        /// <summary>
        /// Reuses clientDTO.person when it is already present, filling it in place; otherwise it
        /// attaches a new acsPersonDTO.
        /// </summary>
        public void CopyTo( Intuit.Applications.ServiceProxy.ACS.acsClientDTO clientDTO )
        {   
            clientDTO.entityId = ClientId;
            if ( clientDTO.person == null )
            {
                clientDTO.person = new acsPersonDTO();
            }
            _Person.CopyTo( clientDTO.person );
        }

        public void CopyFrom( Intuit.Applications.ServiceProxy.ACS.acsClientDTO clientDTO )
        {
            ClientId = clientDTO.entityId;
            // clientDTO.person must be non-null, because PersonProxy.CopyFrom reads its fields
            // without a check.
            _Person.CopyFrom( clientDTO.person );
        }

        public void CopyFrom( IClientProxy clientProxy )
        {
            ClientId = clientProxy.ClientId;
            _Person.CopyFrom( clientProxy.Person );
        }

        public string ClientId { get; set; }

        /// <summary>
        /// Never replaced after construction, so a reference taken from Person stays valid across
        /// every CopyFrom.
        /// </summary>
        private PersonProxy _Person = new PersonProxy();

        public IPersonProxy Person
        {
            get { return _Person; }
        }
    }
}
