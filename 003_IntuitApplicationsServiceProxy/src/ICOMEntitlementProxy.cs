/*
 * COM view of an entitlement: its id, license and offering codes, its EntitlementState, and two
 * DateTime values for the last state change and the last modification. COM sees both DateTime
 * values as DATE.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("E9E04FF5-F585-48b2-A9BF-19B3FC39D68C")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMEntitlementProxy
    {
       
        string EntitlementId { get; set; }
        EntitlementState EntitlementState { get; set; }
        DateTime EntitlementStateChangeDate {get; set;}
        DateTime Modified { get; set; }
        string LicenseNumber { get; set; }
        string OfferingCode { get; set; }
        string OfferingFamily { get; set; }
    }
}
