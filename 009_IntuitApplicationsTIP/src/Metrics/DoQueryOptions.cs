/*
 * Combinable query flags; for example nvw with sortorder_A gives 3.
 */
#region

using System;

#endregion

namespace Intuit.Applications.TIP.Metrics
{
    [Flags]
    public enum DoQueryOptions
    {
        nvw = 1,
        sortorder_A = 2,
        sortorder_D = 4
    }
}
