/*
 * One product's catalogue: the codes of its trial, client tracker, family and usage unit, and the
 * order line values of each customer offering.
 */
namespace Intuit.Applications.PTIBilling.Interfaces
{
    public interface ILicenseHelper
    {
        string GetTrialCode();
        string GetClientTrackerCode();
        string GetFamily();
        string GetUsageUnit();
        string GetItemId(CustomerOffering offering);
        string GetItemAttribute(CustomerOffering offering);
        int GetItemQuantity(CustomerOffering offering);
        string GetItemDescription(CustomerOffering offering);
        string GetOfferingCode(CustomerOffering offering);
        int GetOfferingPriceInPennies(CustomerOffering offering);
    }
}
