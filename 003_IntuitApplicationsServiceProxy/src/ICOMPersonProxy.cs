/*
 * COM view of a person: id, SSN, names, e-mail and phone. Addresses are added one at a time
 * through addAddress and read by index from zero to addressCount minus one.
 */
using System;
using System.Runtime.InteropServices;
    
namespace Intuit.Applications.ServiceProxy
{
    [Guid("E1D78634-E0E8-4045-A127-469299D9C31A")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMPersonProxy
    {
        string PersonId { get; set; }
        string SSN {get; set;}
        string FirstName {get; set;}
        string LastName {get; set;}
        string EmailAddress {get; set;}
        string PhoneNumber {get; set;}
        
        int addressCount { get; }
        void addAddress(ICOMAddressProxy address);
        ICOMAddressProxy getAddress(int index);
    }
}
