/*
 * Converts entitlement data in both directions between this proxy and the service's
 * acsEntitlementDTO. ToACSEntitlementDTO builds an outgoing DTO, and CopyFrom fills the proxy from
 * an incoming one. DateTime.MinValue stands for "no date" on the proxy side and maps to the DTO's
 * matching Specified flag being false. Null strings from the DTO become empty strings, so the
 * proxy's string properties are never null after a copy.
 */
using System;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// An proxy object to allow communication of entitlement info for a signed-in Intuit Anywhere user.  
    /// This class should be seen as an "Intuit Anywhere Entitlement DTO" object.
    /// </summary>
    internal class EntitlementProxy : IEntitlementProxy
    {
        #region Constructors
        /// <summary>
        /// The defaults give a new proxy the same shape CopyFrom produces: empty strings, and dates
        /// at the MinValue marker so they convert as "not set".
        /// </summary>
        public EntitlementProxy(){
            EntitlementId = string.Empty;
            EntitlementState = Intuit.Applications.ServiceProxy.EntitlementState.NONE;
            EntitlementStateChangeDate = DateTime.MinValue;
            Modified = DateTime.MinValue;
            LicenseNumber = string.Empty;
            OfferingCode = string.Empty;
            OfferingFamily = string.Empty;
        }

        #endregion // Constructors

        #region Methods

        /// <summary>
        /// Convert an EntitlementProxy object to an ACS entitlement.
        /// </summary>
        /// <returns>The converted ACS entitlement</returns>
        internal acsEntitlementDTO ToACSEntitlementDTO()
        {
            var acsEntitlementDTO = new acsEntitlementDTO();
            // The state is matched by member name, ignoring case, so a NONE state needs an
            // acsEntitlementState member spelled NONE in any case. If no member has that name,
            // Enum.Parse throws ArgumentException.
            var state = (acsEntitlementState) Enum.Parse(typeof(acsEntitlementState), EntitlementState.ToString(), true);
            acsEntitlementDTO.entitlementState = state;
            // The Specified flag is always set, so the state is always sent, even when it is NONE.
            acsEntitlementDTO.entitlementStateSpecified = true;
            acsEntitlementDTO.entityId = EntitlementId;
            // A MinValue date clears the Specified flag instead of sending MinValue as a real
            // date.
            if (EntitlementStateChangeDate != DateTime.MinValue)
            {
                acsEntitlementDTO.entitlementStateChangeDate = EntitlementStateChangeDate;
                acsEntitlementDTO.entitlementStateChangeDateSpecified = true;
            }
            else
            {
                acsEntitlementDTO.entitlementStateChangeDateSpecified = false;
            }

            // Same MinValue-to-Specified rule as the state change date.
            if (Modified != DateTime.MinValue)
            {
                acsEntitlementDTO.modified = Modified;
                acsEntitlementDTO.modifiedSpecified = true;
            }
            else
            {
                acsEntitlementDTO.modifiedSpecified = false;
            }

            // Strings are copied as they are; the constructor's empty defaults mean they are empty
            // rather than null unless a caller assigned null.
            acsEntitlementDTO.licenseNumber = LicenseNumber;
            acsEntitlementDTO.offeringCode = OfferingCode;
            acsEntitlementDTO.offeringFamily = OfferingFamily;

            return acsEntitlementDTO;
        }

        /// <summary>
        /// Copy from an ACS entitlement to the proxy entitlement.
        /// </summary>
        /// <param name="entitlementDTO">The acs entitlement to convert.</param>
        public void CopyFrom(acsEntitlementDTO entitlementDTO)
        {
            // A null DTO is ignored and leaves every property unchanged.
            if (entitlementDTO != null)
            {
                EntitlementId = entitlementDTO.entityId != null ? entitlementDTO.entityId : string.Empty;
                // An unspecified state becomes the enum's zero value. A specified state is matched
                // by name, ignoring case, and throws ArgumentException if no EntitlementState
                // member has that name.
                EntitlementState = entitlementDTO.entitlementStateSpecified? (EntitlementState)Enum.Parse(typeof(EntitlementState), entitlementDTO.entitlementState.ToString(), true):0;
                // Specified dates are converted with ToLocalTime. Unspecified dates return to
                // MinValue, so converting back with ToACSEntitlementDTO leaves them unset again.
                EntitlementStateChangeDate = entitlementDTO.entitlementStateChangeDateSpecified ? entitlementDTO.entitlementStateChangeDate.ToLocalTime() : DateTime.MinValue;
                Modified = entitlementDTO.modifiedSpecified ? entitlementDTO.modified.ToLocalTime() : DateTime.MinValue;
                // Null strings are replaced with empty strings here and on the next two lines.
                LicenseNumber = entitlementDTO.licenseNumber != null ? entitlementDTO.licenseNumber : string.Empty;
                OfferingCode = entitlementDTO.offeringCode != null ? entitlementDTO.offeringCode : string.Empty;
                OfferingFamily = entitlementDTO.offeringFamily != null ? entitlementDTO.offeringFamily : string.Empty;
            }
        }

        #endregion // Methods

        #region Properties

        /// <summary>
        /// ID of the entitlement
        /// </summary>
        public string EntitlementId { get; set; }

        /// <summary>
        /// State of the entitlement
        /// </summary>
        public EntitlementState EntitlementState { get; set; }

        /// <summary>
        /// Date the state of the entitlement changed
        /// </summary>
        public DateTime EntitlementStateChangeDate { get; set; }

        /// <summary>
        /// Date the entitlement was modified
        /// </summary>
        public DateTime Modified { get; set; }

        /// <summary>
        /// License ID of the entitlement
        /// </summary>
        public string LicenseNumber { get; set; }

        /// <summary>
        /// Optional Offering code of the entitlement
        /// </summary>
        public string OfferingCode { get; set; }

        /// <summary>
        /// Optional Offering family of the entitlement
        /// </summary>
        public string OfferingFamily { get; set; }

        #endregion // Properties
    }
}
