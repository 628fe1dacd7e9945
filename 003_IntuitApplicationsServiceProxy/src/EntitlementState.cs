/*
 * Entitlement states visible to COM, numbered implicitly from zero, so inserting a member
 * renumbers every later one.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [ComVisible(true)]
    public enum EntitlementState
    {
        NONE,
        GRACE,
        DEMO,
        LICENSED,
        CANCELLED,
        DELINQUENT,
        EXPIRED
    }
}
