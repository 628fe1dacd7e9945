/*
 * Value kind of a field, exposed through IField.DataType.
 */
namespace Intuit.Applications.TIP.Interfaces
{
    public enum FieldDataType
    {
        Text,
        Amount,
        Check,
        Date,
        Percentage,
        State,
        Zipcode
    }
}
