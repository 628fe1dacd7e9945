/*
 * The customer details that Authenticate hands to the account service: the product, the customer
 * account number and its zip code.
 */
namespace Intuit.Applications.ServiceProxy
{
    internal class LicenseProxy : ILicenseProxy
    {
        public AuthenticatingProduct Product { get; set; }
        public string CustomerId { get; set; }
        public string ZipCode { get; set; }
    }
}
