/*
 * Holds the card details entered for a purchase as public fields, and every string starts as
 * String.Empty, so unset fields read as empty rather than null.
 */
using System;

namespace Intuit.Applications.PTIBilling
{
    public class CreditCardInformation
    {
        public global::PTIBilling.CCType CreditCardType;
        public string Name = String.Empty;
        public string CCNumber = String.Empty;
        public string ExpMonth = String.Empty;
        public string ExpYear = String.Empty;
        public string SecurityCode = String.Empty;
        public string BillingZipCode = String.Empty;
    }
}
