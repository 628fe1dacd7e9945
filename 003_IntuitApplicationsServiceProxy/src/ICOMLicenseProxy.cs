/*
 * COM view of license details: an AuthenticatingProduct, a customer id and a zip code, all
 * settable.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("E54F194E-9C56-440b-A5D9-77E5948CEE2E")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMLicenseProxy
    {
        AuthenticatingProduct Product { get; set; }
        string CustomerId { get; set; }
        string ZipCode { get; set; }
    }
}
