/*
 * Host tax product; one value makes TIPEngine skip automatic prior-year issuer linking.
 */
#region

#endregion

namespace Intuit.Applications.TIP
{
    public enum Product
    {
        Lacerte,
        ProSeries
    }
}
