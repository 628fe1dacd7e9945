/*
 * One catalogue entry of ServiceProxyStub: the offering, the entitlement issued for it (null until
 * ordered) and the item ids and attributes an order line may name.
 */
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy;

namespace Intuit.Applications.PTIBilling
{
    public class StubOfferingEntitlement
    {
        public IOfferingProxy Offering;
        public IEntitlementProxy Entitlement;
        public List<string> ItemIds = new List<string>();
        public List<string> ItemAttributes = new List<string>();
    }
}
