/*
 * The account-service operations of the mock, over the session helpers in ACSMockService.cs and
 * the shared ACSMockDataStore. Sessions check the app id and password; clients and documents live
 * in the data store; entitlements, offerings and activities that the client writes are kept in
 * this process. The mock sells nothing: the firm owns only the entitlements it wrote itself, its
 * prepaid balances are empty and every order is refused as not authorized.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Intuit.Applications.ServiceProxy.ACS
{
    internal sealed partial class ACSMockService
    {
        /// <summary>
        /// Entitlements keyed by entityId, written only by AddUpdateEntitlement and removed by
        /// DeleteEntitlement. The field is static, so every ACSMockService instance in the process
        /// reads and writes the same entries, and they last until the process ends.
        /// </summary>
        private static Dictionary<string, acsEntitlementDTO> _Entitlements = new Dictionary<string, acsEntitlementDTO>();
        /// <summary>
        /// Offerings keyed by entityId. Lookups by family scan all values, so the key is used only
        /// for add-or-replace.
        /// </summary>
        private static Dictionary<string, acsOfferingDTO> _Offerings = new Dictionary<string, acsOfferingDTO>();
        // Activity id -> (entitlement id, activity).
        private static Dictionary<string, KeyValuePair<string, acsActivityDTO>> _Activities = new Dictionary<string, KeyValuePair<string, acsActivityDTO>>();

        /// <summary>
        /// Passes only when a session exists and the caller's ACSSessionId equals that of the
        /// current _Session. A null context, or a call made before any session was created, throws
        /// ACSAuthenticationException. Every operation below calls this first, so no store is
        /// touched on a bad session.
        /// </summary>
        private void CheckSession(acsSessionContextDTO sessionContext)
        {
            if (_Session == null || sessionContext == null || sessionContext.ACSSessionId != _Session.ACSSessionId)
                throw new ACSAuthenticationException("Invalid ACS session.");
        }

        /// <summary>
        /// Add-or-replace rule shared by the writers below: null or "" becomes a fresh GUID string,
        /// so the record is added; any other id is kept, so a record already under that key is
        /// replaced. For example, "" gives a new GUID, while "abc" stays "abc" and overwrites entry
        /// "abc".
        /// </summary>
        private static string NewId(string id)
        {
            return string.IsNullOrEmpty(id) ? Guid.NewGuid().ToString() : id;
        }

        public acsSessionContextDTO CreateFirmSessionWithCustomerAccountNumberAndZIP(string appId, string appPassword, string customerId, string zipCode, string scheme, string schemeSeed, string schemeToken)
        {
            // The app id is checked before the password, and the session is created only after
            // both checks have returned.
            CheckAppId(appId);
            CheckAppPassword(appPassword);
            CreateSession(appId);
            _AppPasswordUsed = appPassword;
            return _Session;
        }

        public void ValidateSession(acsSessionContextDTO sessionContext, string appPassword)
        {
            // The password is checked before the session context.
            CheckAppPassword(appPassword);
            CheckSession(sessionContext);
        }

        public acsSessionContextDTO RenewSession(acsSessionContextDTO sessionContext, string appPassword)
        {
            // Validation runs first, so only the current session can be renewed.
            ValidateSession(sessionContext, appPassword);
            // Renewal moves only the issue time, to the current UTC time. The same session object
            // and id are returned, so contexts that callers already hold stay valid for
            // CheckSession.
            _Session.issued = DateTime.Now.ToUniversalTime();
            return _Session;
        }

        public acsEntitlementDTO GetEntitlementByOfferingCode(acsSessionContextDTO sessionContext, string offeringCode)
        {
            CheckSession(sessionContext);
            // Returns the first match in dictionary enumeration order, or null when none matches.
            // If several entitlements share an offering code, which one comes back is not defined
            // by Dictionary.
            return _Entitlements.Values.FirstOrDefault(e => e.offeringCode == offeringCode);
        }

        public acsEntitlementDTO GetEntitlementByEntitlementId(acsSessionContextDTO sessionContext, string entitlementId)
        {
            CheckSession(sessionContext);
            acsEntitlementDTO entitlement;
            // An unknown id leaves entitlement at its default, so the caller gets null rather than
            // an exception, unlike DeleteEntitlement. A null id throws ArgumentNullException from
            // the dictionary.
            _Entitlements.TryGetValue(entitlementId, out entitlement);
            return entitlement;
        }

        public acsEntitlementDTO AddUpdateEntitlement(acsSessionContextDTO sessionContext, acsEntitlementDTO entitlement, string offeringCode)
        {
            CheckSession(sessionContext);
            // A blank entityId marks a new record; any other id updates or adds under that id.
            if (string.IsNullOrEmpty(entitlement.entityId))
            {
                // A new record gets the id and creation date of a mock entitlement, and keeps the
                // state that the client wrote.
                acsEntitlementDTO created = GetMockEntitlement();
                entitlement.entityId = created.entityId;
                entitlement.created = created.created;
                entitlement.createdSpecified = true;
            }
            // The offering code argument overrides whatever the DTO carried, so
            // GetEntitlementByOfferingCode finds the record under the code passed here.
            entitlement.offeringCode = offeringCode;
            _Entitlements[entitlement.entityId] = entitlement;
            return entitlement;
        }

        public void DeleteEntitlement(acsSessionContextDTO sessionContext, string entitlementId)
        {
            CheckSession(sessionContext);
            // Remove returns false for an unknown id, which is reported as
            // ACSEntityNotFoundException. Activities recorded against the entitlement stay in
            // _Activities. GetActivitiesByOfferingCodeAndDescription skips them because it checks
            // ContainsKey.
            if (!_Entitlements.Remove(entitlementId))
                throw new ACSEntityNotFoundException("Entitlement not found: " + entitlementId);
        }

        public acsClientDTO GetClientBySSN(acsSessionContextDTO sessionContext, string SSN)
        {
            CheckSession(sessionContext);
            // Clients without a person are skipped. The first match in the shared ClientList is
            // returned, or null when none matches.
            return ACSMockDataStore.ClientList.Values.FirstOrDefault(c => c.person != null && c.person.SSN == SSN);
        }

        public acsClientDTO AddUpdateClient(acsSessionContextDTO sessionContext, acsClientDTO client)
        {
            CheckSession(sessionContext);
            // The client and its person get separate ids. A null person throws
            // NullReferenceException on the next line, after the client id is set but before
            // anything is stored.
            client.entityId = NewId(client.entityId);
            client.person.entityId = NewId(client.person.entityId);
            ACSMockDataStore.ClientList[client.entityId] = client;
            return client;
        }

        public void DeleteClient(acsSessionContextDTO sessionContext, string clientId)
        {
            CheckSession(sessionContext);
            if (!ACSMockDataStore.ClientList.Remove(clientId))
                throw new ACSEntityNotFoundException("Client not found: " + clientId);
        }

        public string UploadDocument(acsSessionContextDTO sessionContext, string fileName, string docDescription, string docType, Stream documentStream)
        {
            CheckSession(sessionContext);
            // Rewinds the stream so the store reads it from the start even when the caller has
            // just written it. A stream that cannot seek throws NotSupportedException here.
            documentStream.Position = 0;
            return ACSMockDataStore.UploadDocument(fileName, docDescription, docType, documentStream);
        }

        public Stream DownloadDocument(acsSessionContextDTO sessionContext, string documentId)
        {
            CheckSession(sessionContext);
            return ACSMockDataStore.DownloadDocument(documentId);
        }

        public acsDocumentDTO AddUpdateDocument(acsSessionContextDTO sessionContext, acsDocumentDTO document, string clientId, string engagementId)
        {
            CheckSession(sessionContext);
            acsDocumentDTO stored;
            // This only updates documents that are already in DocList, such as those added through
            // UploadDocument; an unknown id is rejected rather than created.
            if (!ACSMockDataStore.DocList.TryGetValue(document.entityId, out stored))
                throw new ACSEntityNotFoundException("Document not found: " + document.entityId);
            // Merge rule: each field is overwritten only when the incoming value is non-empty, so
            // null or "" keeps the stored value. The stored record, not the argument, is returned.
            if (!string.IsNullOrEmpty(document.description))
                stored.description = document.description;
            if (!string.IsNullOrEmpty(document.name))
                stored.name = document.name;
            if (!string.IsNullOrEmpty(document.mimeType))
                stored.mimeType = document.mimeType;
            return stored;
        }

        public acsDocumentDTO GetDocumentByDocumentId(acsSessionContextDTO sessionContext, string documentId)
        {
            CheckSession(sessionContext);
            acsDocumentDTO document;
            ACSMockDataStore.DocList.TryGetValue(documentId, out document);
            return document;
        }

        public acsOfferingDTO[] GetOfferingsByOfferingFamily(acsSessionContextDTO sessionContext, string offeringFamily)
        {
            CheckSession(sessionContext);
            // Exact, case-sensitive match on family. No match gives an empty array, not null.
            return _Offerings.Values.Where(o => o.family == offeringFamily).ToArray();
        }

        public acsOfferingDTO AddUpdateOffering(acsSessionContextDTO sessionContext, acsOfferingDTO offering)
        {
            CheckSession(sessionContext);
            offering.entityId = NewId(offering.entityId);
            _Offerings[offering.entityId] = offering;
            return offering;
        }

        public acsActivityDTO[] GetActivitiesByEntitlementId(acsSessionContextDTO sessionContext, string entitlementId)
        {
            CheckSession(sessionContext);
            // Linear scan over all activities. Usage recorded by RecordUsage is filed under "", so
            // asking for entitlement "" returns those records.
            return _Activities.Values.Where(a => a.Key == entitlementId).Select(a => a.Value).ToArray();
        }

        public acsActivityDTO[] GetActivitiesByOfferingCodeAndDescription(acsSessionContextDTO sessionContext, string offeringCode, string description)
        {
            CheckSession(sessionContext);
            // An activity matches when its description equals the argument and its entitlement
            // still exists with that offering code. For example, an activity under E1, with E1's
            // offeringCode "X", is returned for ("X", description) only while E1 is in
            // _Entitlements.
            return _Activities.Values.Where(a => a.Value.description == description && _Entitlements.ContainsKey(a.Key) && _Entitlements[a.Key].offeringCode == offeringCode).Select(a => a.Value).ToArray();
        }

        public acsActivityDTO AddUpdateActivity(acsSessionContextDTO sessionContext, acsActivityDTO activity, string entitlementId)
        {
            CheckSession(sessionContext);
            // The entitlement must be stored first, so AddUpdateEntitlement has to run before any
            // activity is added under it.
            if (!_Entitlements.ContainsKey(entitlementId))
                throw new ACSEntityNotFoundException("Entitlement not found: " + entitlementId);
            activity.entityId = NewId(activity.entityId);
            // The whole pair is replaced, so updating an existing activity id with another
            // entitlementId moves it to that entitlement.
            _Activities[activity.entityId] = new KeyValuePair<string, acsActivityDTO>(entitlementId, activity);
            return activity;
        }

        public acsActivityDTO RecordActivity(acsSessionContextDTO sessionContext, acsActivityDTO activity, string entitlementId)
        {
            // Same path as AddUpdateActivity, including the session check and the check that the
            // entitlement exists.
            return AddUpdateActivity(sessionContext, activity, entitlementId);
        }

        public void DeleteActivity(acsSessionContextDTO sessionContext, string activityId)
        {
            CheckSession(sessionContext);
            if (!_Activities.Remove(activityId))
                throw new ACSEntityNotFoundException("Activity not found: " + activityId);
        }

        public acsUsageInformationDTO[] GetPrepaidUsageBalances(acsSessionContextDTO sessionContext, string offeringCode)
        {
            CheckSession(sessionContext);
            // Always empty, whatever the offering code and whatever usage has been recorded.
            return new acsUsageInformationDTO[0];
        }

        public acsActivityDTO RecordUsage(acsSessionContextDTO sessionContext, acsActivityDTO activity)
        {
            CheckSession(sessionContext);
            // The usage is kept as an activity of no entitlement; with nothing bought there is no
            // balance to draw it from, so the balances stay empty.
            activity.entityId = NewId(activity.entityId);
            // The empty key keeps this record out of the offering-code query unless an entitlement
            // is stored under "".
            _Activities[activity.entityId] = new KeyValuePair<string, acsActivityDTO>(string.Empty, activity);
            return activity;
        }

        public acsOrderDTO CreateOrder(acsSessionContextDTO sessionContext)
        {
            CheckSession(sessionContext);
            acsOrderDTO order = new acsOrderDTO();
            // Each call gets a fresh id. The order is not stored, so QuoteOrder and ProcessOrder
            // never look it up.
            order.entityId = Guid.NewGuid().ToString();
            return order;
        }

        public acsOrderDTO QuoteOrder(acsSessionContextDTO sessionContext, acsOrderDTO order)
        {
            CheckSession(sessionContext);
            // The total is computed in whole pennies over all lines, for example 3 × 1999 + 1 ×
            // 500 = 6497. A null orderLines gives 0.
            int total = 0;
            if (order.orderLines != null)
                foreach (acsOrderLineDTO line in order.orderLines)
                    total += line.quantity * line.unitPriceInPennies;
            // Each quote replaces any earlier one. The *Specified flags are set so that
            // XmlSerializer writes the amounts, which it leaves out while a flag is false.
            order.quote = new acsQuoteDTO();
            order.quote.entityId = Guid.NewGuid().ToString();
            order.quote.transactionAmountInPennies = total;
            order.quote.transactionAmountInPenniesSpecified = true;
            order.amountInPennies = total;
            order.amountInPenniesSpecified = true;
            return order;
        }

        public acsOrderDTO ProcessOrder(acsSessionContextDTO sessionContext, acsOrderDTO order)
        {
            CheckSession(sessionContext);
            // Every order with a valid session ends here. Callers see ACSPaymentFailureException
            // with reason PaymentNotAuthorized. An invalid session throws the authentication
            // exception first.
            throw new ACSPaymentFailureException("The payment was not authorized.", ACSPaymentFailureReason.PaymentNotAuthorized);
        }
    }
}
