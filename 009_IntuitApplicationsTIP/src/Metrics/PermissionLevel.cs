/*
 * Permission scope for metrics: none, any or own.
 */
namespace Intuit.Applications.TIP.Metrics
{
    public enum PermissionLevel
    {
        none,
        any,
        own
    }
}
