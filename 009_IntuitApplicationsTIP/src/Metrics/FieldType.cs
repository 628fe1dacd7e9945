/*
 * Data types a metric field can have, from checkbox and date to URL.
 */
namespace Intuit.Applications.TIP.Metrics
{
    public enum FieldType
    {
        Checkbox,
        Dblink,
        Date,
        Duration,
        Email,
        File,
        Float,
        Currency,
        Rating,
        Phone,
        Text,
        Timeofday,
        Url
    }
}
