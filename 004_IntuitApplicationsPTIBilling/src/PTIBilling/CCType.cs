/*
 * Card types in the order the purchase form lists them; the form's list index is the value.
 */
namespace PTIBilling
{
    public enum CCType
    {
        VISA,
        MASTERCARD,
        DISCOVER,
        AMERICAN_EXPRESS
    }
}
