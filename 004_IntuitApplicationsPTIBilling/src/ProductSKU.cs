/*
 * The plan a firm holds, as GetProductOffering reports it; None is zero.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTIBilling
{
    [ComVisible(true)]
    public enum ProductSKU
    {
        None = 0,
        Unlimited,
        Bundle,
        PPC
    }
}
