/*
 * The tax product whose licences are asked for; Lacerte is zero and so the default.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTIBilling
{
    [ComVisible(true)]
    public enum ProductType
    {
        Lacerte = 0,
        ProSeries = 1
    }
}
