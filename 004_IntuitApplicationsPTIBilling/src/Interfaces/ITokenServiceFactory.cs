/*
 * Turns a card number into the token that an order carries instead of the number; an empty string
 * means the token service refused the number.
 */
namespace Intuit.Applications.PTIBilling.Interfaces
{
    public interface ITokenServiceFactory
    {
        string Tokenize(string ccNumber);
    }
}
