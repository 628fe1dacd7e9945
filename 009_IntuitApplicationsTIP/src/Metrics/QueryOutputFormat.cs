/*
 * Query output shape for metrics: flat or structured.
 */
namespace Intuit.Applications.TIP.Metrics
{
    public enum QueryOutputFormat
    {
        Flat,
        Structured
    }
}
