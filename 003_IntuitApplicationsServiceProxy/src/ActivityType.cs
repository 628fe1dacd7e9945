/*
 * Activity kinds visible to COM, with fixed numbers that callers receive as integers.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [ComVisible(true)]
    public enum ActivityType
    {
        NONE = 0,
        USAGE = 1,
        BILLING = 2,
        CREDIT = 3
    }

}
