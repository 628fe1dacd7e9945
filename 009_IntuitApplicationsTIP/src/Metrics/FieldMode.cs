/*
 * Whether a metric field is standard, formula-based or a lookup.
 */
namespace Intuit.Applications.TIP.Metrics
{
    public enum FieldMode
    {
        Standard,
        Formula,
        Lookup
    }
}
