/*
 * Settable fields of one postal address and its id, matching ICOMAddressProxy member for member.
 */
namespace Intuit.Applications.ServiceProxy
{
    public interface IAddressProxy
    {
        string AddressId { get; set; }
        string Address { get; set; }
        string City { get; set; }
        string State { get; set; }
        string ZipCode { get; set; }
    }
}
