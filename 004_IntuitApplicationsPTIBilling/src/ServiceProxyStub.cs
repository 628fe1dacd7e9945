/*
 * Stands in for the remote billing service by keeping offerings, entitlements, orders and
 * activities in local collections. Reset seeds a fixed catalogue of offerings. CreateOrder and
 * then ProcessOrder turn an order line into an active entitlement on the matching offering.
 * AddUpdateActivity and RecordUsage attach activities to an entitlement by its id. All methods
 * share one prepaid counter, m_Bundles: ProcessOrder sets it, RecordUsage draws it down and
 * GetPrepaidUsageBalances reports it. Public fields let a test force an order failure or inspect
 * and change the catalogue directly.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.PTIBilling
{
    /// <summary>
    /// Lookups are linear scans over the lists and the first match wins, so the order of entries in
    /// OfferingAndEntitlement decides ties.
    /// </summary>
    public class ServiceProxyStub : IServiceProxy
    {
        /// <summary>
        /// Every offering the catalogue creates, in creation order; CreateOffering adds to it only
        /// when a stub entry gets its first Offering.
        /// </summary>
        private List<IOfferingProxy> m_Offerings = new List<IOfferingProxy>();
        /// <summary>
        /// Every entitlement ever issued, including ones a later pay-per-use order has displaced
        /// from their offering; id lookups and MakeAllEntitlementsDelinquentAndInactive scan this
        /// list.
        /// </summary>
        private List<IEntitlementProxy> m_Entitlements = new List<IEntitlementProxy>();
        /// <summary>
        /// Activities keyed by EntitlementId; a key appears only once AddUpdateActivity records the
        /// first activity for that entitlement.
        /// </summary>
        private IDictionary<string, List<IActivityProxy>> m_Activities = new Dictionary<string, List<IActivityProxy>>();
        /// <summary>
        /// One prepaid balance shared by all offerings, not one per offering code. Example: a
        /// bundle order with quantity 10 sets it to 10, usage of 3 leaves 7, and usage of 12 then
        /// clamps it to 0.
        /// </summary>
        private int m_Bundles = 0;

        /// <summary>
        /// Pairs each catalogue offering with the entitlement currently issued for it; searches
        /// walk it in order and return the first hit.
        /// </summary>
        public List<StubOfferingEntitlement> OfferingAndEntitlement = new List<StubOfferingEntitlement>();
        /// <summary>
        /// When true, ProcessOrder throws ACSPaymentFailureException carrying OrderResponseCode
        /// before any validation, even for a null order.
        /// </summary>
        public bool ShouldPlaceOrderFail = false;
        public ACSPaymentFailureReason OrderResponseCode;
        /// <summary>
        /// Orders issued by CreateOrder, keyed by OrderId; ProcessOrder accepts only orders whose
        /// id is present here.
        /// </summary>
        private IDictionary<string, IOrderProxy> m_Orders = new Dictionary<string, IOrderProxy>();

        public ServiceProxyStub()
        {
            // Reset, not the field initialisers, gives a new stub its starting catalogue.
            Reset();
        }

        /// <summary>
        /// Changes every issued entitlement, including displaced pay-per-use ones, so later lookups
        /// see the delinquent state.
        /// </summary>
        public void MakeAllEntitlementsDelinquentAndInactive()
        {
            foreach (IEntitlementProxy entitlement in m_Entitlements)
            {
                entitlement.EntitlementState = EntitlementState.DELINQUENT;
            }
        }

        /// <summary>
        /// Rebuilds the catalogue from scratch and drops all entitlements, activities and orders.
        /// m_Bundles, ShouldPlaceOrderFail and OrderResponseCode keep their values.
        /// </summary>
        public void Reset()
        {
            OfferingAndEntitlement = new List<StubOfferingEntitlement>();
            m_Offerings = new List<IOfferingProxy>();
            m_Entitlements = new List<IEntitlementProxy>();
            m_Activities = new Dictionary<string, List<IActivityProxy>>();
            m_Orders = new Dictionary<string, IOrderProxy>();

            // This entry has no item id or attribute, so it cannot be ordered through
            // ProcessOrder, which rejects a blank item id; CreateSuperClickEntitlement gives it an
            // entitlement directly.
            CreateOffering(String.Empty, String.Empty, "SUPERCLICK.TY10", null, null);

            CreateOffering("PTI.TY10", "PTI 2010 Lacerte Client Tracker", "PTI.LACERTE.2010.CLIENTTRACKER", null, null);
            CreateOffering("PTI.TY10", "PTI 2010 Lacerte Trial", "PTI.LACERTE.2010.TRIAL", null, null);
            // The two unlimited entries share one item id but differ in attribute string, so
            // DoGetStubOfferingByOrderItem tells them apart only by the attribute an order
            // carries.
            CreateOffering("PTI.TY10", "PTI 2010 Lacerte Unlimited", "PTI.LACERTE.2010.UNLIMITED", "1099837", "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=Lacerte", null);
            // Only the two bundle entries pass a unit type, and RecordUsage matches against it to
            // pick the entitlement that usage is charged to.
            CreateOffering("PTI.TY10", "PTI 2010 Lacerte Bundle", "PTI.LACERTE.2010.BUNDLE", "1099815", "Intuit=Intuit", "PTI.LACERTE");
            CreateOffering("PTI.TY10", "PTI 2010 Pay Per Click", "PTI.LACERTE.2010.PPC", "1099838", "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=Lacerte", null);

            CreateOffering("PTI.TY10", "PTI 2010 Proseries Client Tracker", "PTI.PROSERIES.2010.CLIENTTRACKER", null, null);
            CreateOffering("PTI.TY10", "PTI 2010 Proseries Trial", "PTI.PROSERIES.2010.TRIAL", null, null);
            CreateOffering("PTI.TY10", "PTI 2010 Proseries Unlimited", "PTI.PROSERIES.2010.UNLIMITED", "1099837", "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=ProSeries", null);
            CreateOffering("PTI.TY10", "PTI 2010 Proseries Bundle", "PTI.PROSERIES.2010.BUNDLE", "1099814", "Intuit=Intuit", "PTI.PROSERIES");
            CreateOffering("PTI.TY10", "PTI 2010 Pay Per Click", "PTI.PROSERIES.2010.PPC", "1099838", "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=ProSeries", null);


        }

        /// <summary>
        /// Overload for offerings with no unit type.
        /// </summary>
        private void CreateOffering(string family, string name, string code, string itemId, string itemAttrib)
        {
            CreateOffering(family, name, code, itemId, itemAttrib, null);
        }

        /// <summary>
        /// Merges by offering code. A new code gets a new stub entry, a known code with a new item
        /// id gains that id and its attribute, and a known code with a known item id gains only the
        /// attribute. Example: two calls with the same code and item id but attributes A then B
        /// leave one item id and attributes [A, B]; a third call with A throws.
        /// </summary>
        private void CreateOffering(string family, string name, string code, string itemId, string itemAttrib, string unitType)
        {
            // first check and see if we already have an entry
            // if we do, then we can ADD the item id and attrib
            StubOfferingEntitlement offer = DoGetStubOfferingByOfferingCode(code);

            if (offer != null)
            {
                // if the item id exists, then we can't add it and shouldn't add it.
                if (offer.ItemIds.Contains(itemId))
                {
                    if (offer.ItemAttributes.Contains(itemAttrib))
                    {
                        throw new Exception("offering already contains atribute");// it shouldn't
                    }
                    else
                    {
                        // add the item attribute
                        offer.ItemAttributes.Add(itemAttrib);

                        // Returning here keeps the item id list free of duplicates, since the id
                        // is already present.
                        return;     // NOTE!!! don't add anything else
                    }
                }
            }
            else
            {
                offer = new StubOfferingEntitlement();
                OfferingAndEntitlement.Add(offer);
            }

            // Null ids and attributes are stored as they come, which is how the entries that
            // cannot be ordered end up holding null entries.
            offer.ItemIds.Add(itemId);
            offer.ItemAttributes.Add(itemAttrib);

            // Family, name and unit type come only from the first call for a code; later calls add
            // item data only.
            if (offer.Offering == null)
            {
                offer.Offering = ServiceProxyFactory.CreateOffering();
                offer.Offering.EntityId = Guid.NewGuid().ToString();
                offer.Offering.Family = family;
                offer.Offering.Name = name;
                offer.Offering.Code = code;
                if (!String.IsNullOrEmpty(unitType))
                    offer.Offering.UnitTypes = new string[] { unitType };
                m_Offerings.Add(offer.Offering);
            }

            // The array is rewritten on every call so that the offering's ItemIds matches the stub
            // list after a merge.
            offer.Offering.ItemIds = offer.ItemIds.ToArray();

        }

        /// <summary>
        /// Returns null when no id matches. Equals is called on each stored id, so every
        /// entitlement is given an id before it is added to the list.
        /// </summary>
        private IEntitlementProxy DoGetEntitlementByEntitlementId(string entitlementId)
        {
            foreach (IEntitlementProxy entitlement in m_Entitlements)
            {
                if (entitlement.EntitlementId.Equals(entitlementId))
                {
                    return entitlement;
                }
            }

            return null;

        }

        /// <summary>
        /// Exact, case-sensitive match on Offering.Code; returns null for an unknown code.
        /// </summary>
        private StubOfferingEntitlement DoGetStubOfferingByOfferingCode(string offeringCode)
        {
            foreach (StubOfferingEntitlement offer in OfferingAndEntitlement)
            {
                if (offer.Offering.Code.Equals(offeringCode))
                {
                    return offer;
                }
            }

            return null;
        }

        /// <summary>
        /// A null array yields false, and String.Equals treats two nulls as equal, so a null item
        /// matches a null entry.
        /// </summary>
        private bool ArrayContainsItem(string[] items, string item)
        {
            if (items == null)
            {
                return false;
            }

            foreach (string temp in items)
            {
                if (String.Equals(temp, item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The item id and the attribute are checked against the offering's two lists
        /// independently, not as pairs; the first entry containing both wins.
        /// </summary>
        private StubOfferingEntitlement DoGetStubOfferingByOrderItem(IOrderItemProxy orderItem)
        {
            foreach (StubOfferingEntitlement offer in OfferingAndEntitlement)
            {
                if (ArrayContainsItem(offer.Offering.ItemIds, orderItem.ItemId) && ArrayContainsItem(offer.ItemAttributes.ToArray(), orderItem.ItemAttributes))
                {
                    return offer;
                }
            }

            return null;
        }

        /// <summary>
        /// With no ActivityId, the activity gets a new GUID and is appended. With an ActivityId,
        /// only Description and Notes of the stored activity with that id are updated, and the
        /// argument rather than the stored object is returned. An id that is not found throws, so
        /// callers cannot insert under an id of their own.
        /// </summary>
        public IActivityProxy AddUpdateActivity(IActivityProxy activityProxy, string entitlementId)
        {
            if (String.IsNullOrEmpty(entitlementId))
                throw new ArgumentNullException("entitlement");

            if (activityProxy == null)
                throw new ArgumentNullException("activityProxy");

            if (String.IsNullOrEmpty(activityProxy.Description))
                throw new ServiceProxyException();

            IEntitlementProxy entitlement = DoGetEntitlementByEntitlementId(entitlementId);

            if (entitlement == null || String.IsNullOrEmpty(entitlement.EntitlementId))
            {
                throw new Exception("Unable to find entitlement");
            }

            List<IActivityProxy> activities = null;

            // The list for each entitlement is created on first use.
            if (!m_Activities.TryGetValue(entitlement.EntitlementId, out activities))
            {
                activities = new List<IActivityProxy>();
                m_Activities.Add(entitlement.EntitlementId, activities);
            }

            if (String.IsNullOrEmpty(activityProxy.ActivityId))
            {
                activityProxy.ActivityId = Guid.NewGuid().ToString();
                activities.Add(activityProxy);
                return activityProxy;
            }
            else
            {
                foreach (IActivityProxy activity in activities)
                {
                    if (activity.ActivityId.Equals(activityProxy.ActivityId))
                    {
                        activity.Description = activityProxy.Description;
                        activity.Notes = activityProxy.Notes;
                        return activityProxy;
                    }
                }
            }

            throw new Exception("Unable to locate activity.");
        }

        /// <summary>
        /// If the offering already has an entitlement, that entitlement's fields are overwritten
        /// from the argument, and the argument is returned without an EntitlementId being assigned.
        /// Otherwise the argument gets a new id and becomes the offering's entitlement.
        /// </summary>
        public IEntitlementProxy AddUpdateEntitlement(IEntitlementProxy entitlementProxy, string offeringCode)
        {
            if (entitlementProxy == null)
                throw new ArgumentNullException("entitlementProxy");

            if (String.IsNullOrEmpty(offeringCode))
                throw new ArgumentNullException("offeringCode");

            StubOfferingEntitlement offer = DoGetStubOfferingByOfferingCode(offeringCode);

            if (offer == null)
                throw new Exception("Unable to locate offering");

            // if we already have an entitlement, then just set the values
            if (offer.Entitlement != null)
            {
                offer.Entitlement.EntitlementState = entitlementProxy.EntitlementState;
                offer.Entitlement.EntitlementStateChangeDate = entitlementProxy.EntitlementStateChangeDate;
                offer.Entitlement.LicenseNumber = entitlementProxy.LicenseNumber;
                offer.Entitlement.Modified = entitlementProxy.Modified;
                offer.Entitlement.OfferingCode = entitlementProxy.OfferingCode;
                offer.Entitlement.OfferingFamily = entitlementProxy.OfferingFamily;

                return entitlementProxy;
            }

            entitlementProxy.EntitlementId = Guid.NewGuid().ToString();
            offer.Entitlement = entitlementProxy;
            m_Entitlements.Add(entitlementProxy);

            return entitlementProxy;
        }


        /// <summary>
        /// Returns the stored list itself, so a caller's changes to it change the stub. Returns
        /// null when the entitlement exists but has no activities yet, and throws for an unknown
        /// id.
        /// </summary>
        public List<IActivityProxy> GetActivitiesByEntitlementId(string entitlementId)
        {
            IEntitlementProxy entitlement = DoGetEntitlementByEntitlementId(entitlementId);

            if (entitlement == null)
            {
                throw new Exception("unable to locate entitlement");
            }

            List<IActivityProxy> activities = null;

            if (m_Activities.TryGetValue(entitlement.EntitlementId, out activities))
            {
                return activities;
            }

            return null;
        }

        /// <summary>
        /// Filters that entitlement's activities by exact, case-sensitive description. The result
        /// is a new list, empty rather than null when nothing matches.
        /// </summary>
        public List<IActivityProxy> GetActivitiesByOfferingCodeAndDescription(string offeringCode, string description)
        {
            StubOfferingEntitlement offering = DoGetStubOfferingByOfferingCode(offeringCode);

            IEntitlementProxy entitlement = offering.Entitlement;

            if (entitlement == null)
            {
                throw new Exception("unable to locate entitlement");
            }

            List<IActivityProxy> retVal = new List<IActivityProxy>();

            IList<IActivityProxy> activities = GetActivitiesByEntitlementId(entitlement.EntitlementId);

            if (activities != null)
            {
                foreach (IActivityProxy activity in activities)
                {
                    if (activity.Description.Equals(description))
                    {
                        retVal.Add(activity);
                    }
                }
            }

            return retVal;

        }

        /// <summary>
        /// Issues an entitlement on the catalogue entry seeded without item data and records one
        /// activity on it whose description is the client id.
        /// </summary>
        public void CreateSuperClickEntitlement(string uniqueClientID, string activityNotes)
        {
            IEntitlementProxy entitlement = ServiceProxyFactory.CreateEntitlement();
            AddUpdateEntitlement(entitlement, "SUPERCLICK.TY10");
            IActivityProxy activity = ServiceProxyFactory.CreateActivity();
            activity.Description = uniqueClientID;
            activity.Notes = activityNotes;
            AddUpdateActivity(activity, entitlement.EntitlementId);
        }

        /// <summary>
        /// OrderId and OrderNumber are both fresh GUID strings; the order is registered here so
        /// ProcessOrder will accept it.
        /// </summary>
        public IOrderProxy CreateOrder()
        {
            IOrderProxy orderProxy = ServiceProxyFactory.CreateOrder();
            orderProxy.OrderId = Guid.NewGuid().ToString();
            orderProxy.OrderNumber = Guid.NewGuid().ToString();
            m_Orders.Add(orderProxy.OrderId, orderProxy);
            return orderProxy;
        }

        /// <summary>
        /// Validates a single order line and finds the offering by item id and attribute. It then
        /// issues a new active entitlement and stamps reference and authorisation data onto the
        /// order passed in. Non-pay-per-use offerings can be ordered only once. A pay-per-use order
        /// replaces the offering's entitlement, while the earlier entitlement stays in
        /// m_Entitlements.
        /// </summary>
        public IOrderProxy ProcessOrder(IOrderProxy orderProxy)
        {

            #region throw exception if I am supposed to fail
            if (ShouldPlaceOrderFail)
            {
                throw new ACSPaymentFailureException(string.Empty, OrderResponseCode);
            }
            #endregion

            if (orderProxy == null)
                throw new ArgumentNullException("orderProxy");

            IOrderProxy tempOrderProxy = null;

            // This only checks that the id is known; the stored order object is not used further.
            if (!m_Orders.TryGetValue(orderProxy.OrderId, out tempOrderProxy))
            {
                throw new ArgumentException("Invalid order entity id, call create order first.");
            }

            // Exactly one line item is accepted.
            if (orderProxy.LineItems.Count != 1)
            {
                throw new ArgumentException("Invalid number of order Line Items specified.");
            }

            IOrderItemProxy orderItem = orderProxy.LineItems[0];

            if (String.IsNullOrEmpty(orderItem.ItemId))
            {
                throw new Exception("Item Id cannot be blank");
            }

            if (String.IsNullOrEmpty(orderItem.ItemAttributes))
            {
                throw new Exception("Item Id cannot be blank");
            }

            if (orderItem.Quantity == 0)
            {
                throw new Exception("Quanity must be greater than zero");
            }

            if (orderItem.UnitPriceInPennies == 0)
            {
                throw new Exception("UnitPriceInPennies must be greater than zero");
            }

            StubOfferingEntitlement offer = DoGetStubOfferingByOrderItem(orderItem);

            if (offer == null)
            {
                throw new Exception("unable to locate stub offering");
            }

            // The two pay-per-use codes are exempt, so they can be ordered repeatedly.
            if (offer.Entitlement != null && offer.Offering.Code != "PTI.LACERTE.2010.PPC" && offer.Offering.Code != "PTI.PROSERIES.2010.PPC")
            {
                throw new Exception("already ordered");
            }

            IEntitlementProxy entitlement = ServiceProxyFactory.CreateEntitlement();
            entitlement.EntitlementId = Guid.NewGuid().ToString();
            entitlement.EntitlementState = EntitlementState.LICENSED;
            entitlement.OfferingCode = offer.Offering.Code;
            entitlement.OfferingFamily = offer.Offering.Family;

            m_Entitlements.Add(entitlement);
            offer.Entitlement = entitlement;

            // The counter is overwritten, not added to: an order for one of these item ids sets it
            // to the ordered quantity, and any other order resets it to 0. Example: a quantity-10
            // bundle order followed by an unlimited order leaves 0.
            switch (orderItem.ItemId)
            {
                case "1099815":
                case "1099814":
                    m_Bundles = orderItem.Quantity;
                    break;
                default:
                    m_Bundles = 0;
                    break;
            }

            orderProxy.ReferenceNumber = Guid.NewGuid().ToString();
            orderProxy.AuthorizationCode = Guid.NewGuid().ToString();
            orderProxy.AuthorizationDate = DateTime.Now;
            return orderProxy;
        }

        #region IServiceProxy Members

        /// <summary>
        /// Ignores offeringCode and always returns one entry holding the shared m_Bundles count.
        /// </summary>
        public List<IUsageInformationProxy> GetPrepaidUsageBalances(string offeringCode)
        {
            UsageInformationProxy usageProxy = new UsageInformationProxy();
            usageProxy.UnitAmount = m_Bundles;
            usageProxy.UnitType = "doesntmatter";
            List<IUsageInformationProxy> list = new List<IUsageInformationProxy>();
            list.Add(usageProxy);

            return list;
        }

        #endregion

        #region IServiceProxy Members


        /// <summary>
        /// Accepts any licence without checks.
        /// </summary>
        public void Authenticate(ILicenseProxy licenseProxy)
        {
            return;
        }

        #endregion

        #region IServiceProxy Members


        /// <summary>
        /// Returns null for an offering not yet ordered; an unknown code has no stub entry, so the
        /// dereference throws NullReferenceException.
        /// </summary>
        public IEntitlementProxy GetEntitlementByOffering(string offeringCode)
        {
            return DoGetStubOfferingByOfferingCode(offeringCode).Entitlement;
        }

        #endregion

        #region IServiceProxy Members

        public IActivityProxy RecordActivity(IActivityProxy activity, string entitlementId)
        {
            return AddUpdateActivity(activity, entitlementId);
        }

        /// <summary>
        /// Subtracts the usage amount from the shared counter, clamping at 0. It then records the
        /// activity against the entitlement of the first offering whose UnitTypes contains the
        /// usage's unit type, and that offering must already hold an entitlement from an order. The
        /// counter is reduced before the search, so it stays reduced if the search throws. Example:
        /// a counter of 5 and usage of 8 give 0.
        /// </summary>
        public IActivityProxy RecordUsage(IActivityProxy activity)
        {
            m_Bundles = m_Bundles - activity.Usage.UnitAmount;
            if (m_Bundles < 0) { m_Bundles = 0; }
            foreach (StubOfferingEntitlement offerEnt in this.OfferingAndEntitlement)
            {
                // we need to now find the entitlement that we will apply the activity too
                // we do so by seeing if the offering contains the unit type. So, brand an offering to have PTI.LACERTE as 
                // the unit type and the subsequent activity will be applied to it.
                if (ArrayContainsItem(offerEnt.Offering.UnitTypes, activity.Usage.UnitType))
                {
                    return AddUpdateActivity(activity, offerEnt.Entitlement.EntitlementId);
                }
            }

            throw new Exception("unexpected error, should have found an entitlement");
        }

        #endregion

            #region IServiceProxy Members the billing does not call

        public string Name { get { return "ServiceProxyStub"; } }
        public string Version { get { return "1.0"; } }
        public bool Available() { return true; }
        public string UrlEncodedSessionContext { get { return String.Empty; } }
        public UnhandledExceptionEventHandler ServiceException { get; set; }

        public IEntitlementProxy GetEntitlementById(string entitlementId)
        {
            return DoGetEntitlementByEntitlementId(entitlementId);
        }

        public List<IOfferingProxy> GetOfferingsByOfferingFamily(string offeringFamily)
        {
            return m_Offerings.FindAll(delegate(IOfferingProxy offering) { return offering.Family == offeringFamily; });
        }

        public bool ClientExists(string SSN) { throw new NotSupportedException(); }
        public IClientProxy GetExistingClientBySSN(string SSN) { throw new NotSupportedException(); }
        public IDocumentProxy UploadDocument(string clientId, IDocumentProxy docProxy) { throw new NotSupportedException(); }
        public IDocumentProxy UploadDocument(IDocumentProxy docProxy) { throw new NotSupportedException(); }
        public IDocumentProxy UploadDocument(string clientId, string description, string mimeType, string fileName) { throw new NotSupportedException(); }
        public IDocumentProxy UploadDocument(string description, string mimeType, string fileName) { throw new NotSupportedException(); }
        public IDocumentProxy DownloadDocument(string documentId) { throw new NotSupportedException(); }
        public IClientProxy AddUpdateClient(IClientProxy clientProxy) { throw new NotSupportedException(); }
        public void DeleteClient(string clientId) { throw new NotSupportedException(); }
        public IJobProxy SubmitJob(IJobProxy jobProxy) { throw new NotSupportedException(); }
        public IJobProxy DownloadJob(string jobId) { throw new NotSupportedException(); }
        public void MarkJobDownloaded(string jobId) { throw new NotSupportedException(); }
        public void MarkJobDownloaded(IList<string> jobIds) { throw new NotSupportedException(); }
        public IJobProxy GetJobStatus(string jobId) { throw new NotSupportedException(); }
        public IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery) { throw new NotSupportedException(); }
        public IOfferingProxy AddUpdateOffering(IOfferingProxy offeringProxy) { throw new NotSupportedException(); }
        public void DeleteActivity(string activityId) { throw new NotSupportedException(); }
        public void DeleteEntitlement(string entitlementId) { throw new NotSupportedException(); }
        public IOrderProxy QuoteOrder(IOrderProxy orderProxy) { throw new NotSupportedException(); }
        public ISignatureRequestProxy ExecuteSignatureRequest(ISignatureRequestInfoProxy sigRequestInfoProxy) { throw new NotSupportedException(); }
        public void CancelSignatureRequest(string taxReturnGuid) { throw new NotSupportedException(); }
        public void CancelSignatureRequestExt(ICancelSignatureRequestInfoProxy cancelSigRequestInfoProxy) { throw new NotSupportedException(); }
        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll, int taxYear) { throw new NotSupportedException(); }
        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll) { throw new NotSupportedException(); }
        public ISignatureDataInfoProxy GetSignatureDataInfo(string taxReturnGuid) { throw new NotSupportedException(); }
        public void MarkSignaturesDownloaded(List<string> sigIds) { throw new NotSupportedException(); }
        public IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy) { throw new NotSupportedException(); }

        #endregion
    }
}
