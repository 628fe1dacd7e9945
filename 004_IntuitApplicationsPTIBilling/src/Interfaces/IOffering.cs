/*
 * What the firm owns for the product: the plan, prepaid clients left, trial clients left and the
 * state of the plan.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTIBilling.Interfaces
{
    [ComVisible(true),
     Guid("D751F93B-5D86-4B15-BA87-E3F016B36149"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOffering
    {
        ProductSKU ProductSKU { get; }
        int BundleClients { get; }
        int TrialClients { get; }
        OfferingState State { get; }
    }
}
