/*
 * COM view of the reply to an invite call: a status, the request id and a message, all as strings.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("688E6E34-1207-44ec-807F-EE6A904F2785")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMInviteUsersResponseProxy
    {
        string Status { get; set; }
        string RequestId { get; set; }
        string Message { get; set; }
    }
}
