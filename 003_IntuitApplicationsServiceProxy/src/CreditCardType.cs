/*
 * Card types numbered implicitly from zero in declaration order, so reordering changes their
 * values.
 */
namespace Intuit.Applications.ServiceProxy
{
    public enum CreditCardType
    {
        VISA,
        MASTERCARD,
        DISCOVER,
        AMERICAN_EXPRESS
    }
}
