/*
 * Combinable prior-year lookup flags stored in a short; NoIssuer with NoEnityId gives 0x0006.
 */
#region

using System;

#endregion

namespace Intuit.Applications.TIP.Inputs
{
    [Flags]
    public enum PriorYearFilterOptions : short
    {
        None = 0,
        ValidateKeys = 0x0001,
        NoIssuer = 0x0002,
        NoEnityId = 0x0004,
        IssuerName = 0x0008,
        IssuerIdAndName = 0x0010,
        IssuerIdOrName = 0x0020
    }
}
