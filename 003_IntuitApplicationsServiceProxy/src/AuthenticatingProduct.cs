/*
 * Product codes visible to COM with fixed numbers; None is zero and the default.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [ComVisible(true)]
    public enum AuthenticatingProduct
    {
        None = 0,
        Lacerte = 1,
        ProSeries = 2
    }
}
