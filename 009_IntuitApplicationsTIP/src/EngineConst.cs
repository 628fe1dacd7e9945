/*
 * Holds two fixed string constants that engine code refers to by name.
 */
namespace Intuit.Applications.TIP
{
    sealed class EngineConst
    {
        public const string MetricDbUserId       = "METRIC_DB_USER_ID";
        public const string MetricDbUserPassword = "METRIC_DB_USER_PASSWORD";
    }
}
