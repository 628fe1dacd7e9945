/*
 * Checks CreditCardValidator.ValidateCardNumber on well-known test numbers. Each valid number
 * passes for its own type, with spaces allowed. A changed last digit, a Visa number checked as
 * MasterCard, or one extra digit fails.
 */
using global::PTIBilling;
using Xunit;

namespace Intuit.Applications.PTIBilling.Tests
{
    public class CardValidationTests
    {
        [Fact]
        public void CardNumbersNeedTheTypesPrefixLengthAndChecksum()
        {
            Assert.True(CreditCardValidator.ValidateCardNumber(CCType.VISA, "4111 1111 1111 1111"));
            Assert.True(CreditCardValidator.ValidateCardNumber(CCType.VISA, "4222222222222"));
            Assert.True(CreditCardValidator.ValidateCardNumber(CCType.MASTERCARD, "5555555555554444"));
            Assert.True(CreditCardValidator.ValidateCardNumber(CCType.AMERICAN_EXPRESS, "378282246310005"));
            Assert.True(CreditCardValidator.ValidateCardNumber(CCType.DISCOVER, "6011111111111117"));

            // Only the last digit differs from the valid Visa number, so the checksum no longer
            // holds.
            Assert.False(CreditCardValidator.ValidateCardNumber(CCType.VISA, "4111111111111112"));
            Assert.False(CreditCardValidator.ValidateCardNumber(CCType.MASTERCARD, "4111111111111111"));
            Assert.False(CreditCardValidator.ValidateCardNumber(CCType.AMERICAN_EXPRESS, "3782822463100050"));
            // This is one digit longer than the valid Visa number above.
            Assert.False(CreditCardValidator.ValidateCardNumber(CCType.VISA, "41111111111111110"));
        }
    }
}
