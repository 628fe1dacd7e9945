/*
 * Mock ACS service backed by the local store. It checks app ids and passwords against the
 * configured settings, builds one fake session of random GUIDs, and makes licensed entitlements on
 * demand. The session is cached per service instance and built only once, so a non-null session
 * marks that instance as authenticated.
 */
using System;

namespace Intuit.Applications.ServiceProxy.ACS
{
    // implementation of our ACS service using local MockData folder
    internal sealed partial class ACSMockService : IACSService
    {
        //cache the session so we can validate it
        acsSessionContextDTO _Session = null;
        string _AppPasswordUsed = string.Empty;

        public ACSMockService()
        {
        }

        private void CheckAppPassword(string appPassword){
            // Exact string comparison with the configured value, and any mismatch throws.
            if (appPassword != ServiceProxyFactory.Settings.ACSAppPassword)
                throw new System.Exception("Invalid ACS App Password.");
        }

        private void CheckAppId(string appId){
            if (appId != ServiceProxyFactory.Settings.ACSAppId)
                throw new System.Exception("Invalid ACS App Id.");
        }

        private void CreateSession(string appId)
        {
            //we only allow one session at a time
            //since we do not expire sessions in mock service
            //if this not null then we are authenticated via app id and password
            if (_Session == null)
            {
                // Only the first call builds the session, so a later call with another appId keeps
                // the first one, e.g. A then B leaves ACSAppId as A.
                _Session = new acsSessionContextDTO();
                _Session.ACSAppId = appId;
                // The firm id comes from the shared store, so it is the same across sessions.
                // Every ticket and id below is a fresh GUID.
                _Session.ACSFirmId = ACSMockDataStore.ACSFirmId;
                _Session.ACSSessionId = System.Guid.NewGuid().ToString();
                _Session.ACSTicket = System.Guid.NewGuid().ToString();
                _Session.IAMAuthId = System.Guid.NewGuid().ToString();
                _Session.IAMRealmId = System.Guid.NewGuid().ToString();
                _Session.IAMTicket = System.Guid.NewGuid().ToString();
                _Session.IAMTicketLastValidated = System.DateTime.Now.ToUniversalTime();
                // The Specified flags tell the XML serializer to emit the matching date values,
                // which are left out without them.
                _Session.IAMTicketLastValidatedSpecified = true;
                _Session.issued = System.DateTime.Now.ToUniversalTime();
                _Session.issuedSpecified = true;
            }
        }

        private acsEntitlementDTO GetMockEntitlement()
        {
            acsEntitlementDTO entitlement = new acsEntitlementDTO();
            entitlement.entityId = System.Guid.NewGuid().ToString();
            // Each call returns a new entitlement with its own id, always LICENSED, and nothing is
            // recorded in the store.
            entitlement.entitlementState = acsEntitlementState.LICENSED;
            entitlement.entitlementStateSpecified = true;
            entitlement.created = System.DateTime.Now.ToUniversalTime();
            entitlement.createdSpecified = true;
            return entitlement;
        }
    }
}
