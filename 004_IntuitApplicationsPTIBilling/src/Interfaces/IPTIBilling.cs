/*
 * The billing operations the host calls through COM: the firm, ZIP code, product type and the two
 * service addresses are set first, then usage, offering and purchase are asked for.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTIBilling.Interfaces
{
    [ComVisible(true),
     Guid("ECF0AFC1-A69D-49D3-BB2F-E3706C57A7DE"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPTIBilling
    {
        void SetFirmId(string firmId);
        void SetZipCode(string zipCode);
        bool DoOfferExperience(bool collectPaymentInfo, string fullName, string uniqueClientID);
        IOffering GetProductOffering();
        IDoUsageResults DoUsage(string uniqueClientId, string fullName);
        void SetProductType(ProductType productType);
        void SetACSURL(string acsURL);
        void SetTokenURL(string tokenURL);
    }
}
