/*
 * The plans a firm can buy; Bundle150 is sold for Lacerte, Bundle100 for ProSeries.
 */
namespace Intuit.Applications.PTIBilling
{
    public enum CustomerOffering
    {
        Unlimited,
        Bundle50,
        Bundle100,
        Bundle150,
        PPC
    }
}
