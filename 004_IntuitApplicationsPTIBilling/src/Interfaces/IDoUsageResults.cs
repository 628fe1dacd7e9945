/*
 * The answer to a usage request: whether the client's import is licensed, and whether this was
 * the last use the firm has left.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTIBilling.Interfaces
{
    [ComVisible(true),
     Guid("6F48AD61-2436-4D7B-87CE-92F1A58EF4A9"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDoUsageResults
    {
        bool IsLastUse { get; set; }
        bool Success { get; set; }
    }
}
