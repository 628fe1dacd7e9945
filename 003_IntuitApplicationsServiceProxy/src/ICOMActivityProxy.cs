/*
 * Exposes the activity members to COM as a dual interface, callable both through the vtable and
 * through IDispatch. The fixed Guid is the interface id that COM clients bind to, so changing it
 * breaks registered callers.
 */
using System;
using System.Runtime.InteropServices;
    
namespace Intuit.Applications.ServiceProxy
{
    [Guid("0DDCB7AA-10AB-4210-AC1C-C08A72CF8592")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMActivityProxy
    {
        string ActivityId { get; set; }
        string Description { get; set; }
        string Notes { get; set; }
        Origin Source { get; set; }
        ActivityType Type { get; set; }
        IUsageInformationProxy Usage { get; set; }            
    }
}
