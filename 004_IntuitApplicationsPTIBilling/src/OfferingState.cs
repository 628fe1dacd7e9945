/*
 * The state of the plan a firm holds; None (zero) means not licensed.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTIBilling
{
    [ComVisible(true)]
    public enum OfferingState
    {
        None = 0,
        Licensed,
        Grace
    }
}
