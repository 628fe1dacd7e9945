/*
 * COM view of a client: a settable id and a read-only Person, so callers change the person's
 * fields instead of replacing the person.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("8A53FDCB-230A-43fc-8B05-447454EF70B3")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMClientProxy
    {
        string ClientId { get; set; }
        ICOMPersonProxy Person { get; }
    }
}
