using System;
using PTIBilling;

namespace PTIBilling
{
    /// <summary>
    /// The Credit Card validator is used to validate a credit card number or any credit card number
    /// It follows the algorithm of using digit sequence defined by the ISAN.
    /// <p />
    /// To validate a credit card number the ValidateCardNumber() function has to be called just with the
    /// string value of the card number
    /// </summary>
    public sealed class CreditCardValidator
    {
        // Validate the credit card number
        public static bool ValidateCardNumber(CCType cardType, string cardNumber)
        {
            // byte array to store the credit card digits
            byte[] digits = new byte[16];

            // index is used to loop through the
            // card number strings

            // actual credit card number len
            int nDigits = 0;

            // loop through cardnumber and put only the digits in the
            // digits byte array
            for (int index = 0; index < cardNumber.Length; index++) {
				// if found a digit parse it and put it in the array
                if (Char.IsDigit(cardNumber, index))
                {
                    // fail if the card number is more than 16 characters
                    if (nDigits == 16)
                        return false;

                    digits[nDigits++] = byte.Parse(Convert.ToString(cardNumber[index]));
                }
            }

            // Check if card number has valid starting digits.
            // Check if card number has valid number of digits
            switch (cardType)
            {
                case CCType.MASTERCARD:     // Mastercard
                    if (nDigits != 16)
                        return false;
                    if (digits[0] != 5 || (digits[1] == 0 || digits[1] > 5))
                        return false;
                    break;

                case CCType.VISA:     // Visa
                    // Usually a 13 digit card number but does occur
                    if (nDigits != 16 && nDigits != 13)
                        return false;
                    if (digits[0] != 4)
                        return false;
                    break;

                case CCType.AMERICAN_EXPRESS:     // America Express
                    if (nDigits != 15)
                        return false;
                    if (digits[0] != 3 || (digits[1] != 4 && digits[1] != 7))
                        return false;
                    break;

                case CCType.DISCOVER:     // Discover
                    // Not sure of 13 digit discover numbers
                    if (nDigits != 16)
                        return false;
                    if (digits[0] != 6 || digits[1] != 0 || digits[2] != 1 || digits[3] != 1)
                        return false;
                    break;
            }

            // use the algorithm to checksum the credit card
            // get the digits in reverse order

            int sum = 0;

            // start from the end
            for (int index = nDigits - 1; index >= 0; index--)
            {
                // if it is in odd position
                if (index % 2 == nDigits % 2)
                {
                    int temp = digits[index] * 2;
                    sum += temp / 10 + temp % 10;
                }
                else
                {
                    sum += digits[index];
                }
            }

            // if the sum is a multiple of 10 the credit card is valid
            return (sum % 10 == 0);
        }
    }
}
