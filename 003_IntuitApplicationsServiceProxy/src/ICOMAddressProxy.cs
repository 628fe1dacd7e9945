/*
 * Exposes one address and its id to COM as a dual interface under a fixed interface id, with every
 * field readable and writable.
 */
using System;
using System.Runtime.InteropServices;
    
namespace Intuit.Applications.ServiceProxy
{
    [Guid("588B8B29-000D-4389-8489-81B30CC3116F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMAddressProxy
    {
        string AddressId { get; set; }
        string Address { get; set; }
        string City { get; set; }
        string State { get; set; }
        string ZipCode { get; set; }
    }
}
