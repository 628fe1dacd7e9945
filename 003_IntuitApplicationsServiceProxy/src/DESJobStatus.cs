/*
 * Each job state is a single bit in a short, so a value can hold several states at once: FAILED |
 * CANCELLED is 17.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [ComVisible(true)]
    [Flags]
    public enum DESJobStatus : short
    {
        NONE = 0,
        FAILED = 1,
        ACCEPTEDBYDES = 2,
        SUBMITTED = 4,
        RECEIVEDRESULTS = 8,
        CANCELLED = 16,
        DOWNLOADED = 32,
    }
}
