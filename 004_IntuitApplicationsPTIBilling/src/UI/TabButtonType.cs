/*
 * The pages of the purchase form, numbered as its tab pages are added.
 */
namespace Intuit.Applications.PTIBilling.UI
{
    internal enum TabButtonType
    {
        TabButtonType_SelectOptions = 0,
        TabButtonType_EnterCCInfo = 1,
        TabButtonType_VerifyCCInfo = 2,
        TabButtonType_PurchaseDone = 3,
        TabButtonType_CompleteFailure = 4
    }
}
