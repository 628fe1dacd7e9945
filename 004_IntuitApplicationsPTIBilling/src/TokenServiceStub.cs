/*
 * Test double of the card token service, chosen by PTIBillingFactory.UseTokenStub (set by test
 * code only): hands out a fresh token for any non-empty number, "" for an empty one.
 */
using System;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    public class TokenServiceStub : ITokenServiceFactory
    {
        public string Tokenize(string ccNumber)
        {
            if (String.IsNullOrEmpty(ccNumber))
            {
                return String.Empty;
            }
            return Guid.NewGuid().ToString("N");
        }
    }
}
