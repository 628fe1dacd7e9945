/*
 * Carries a message and an inner exception, adding nothing beyond Exception's own behaviour.
 */
using System;

namespace Intuit.Applications.PTIBilling.Exceptions
{
    public class PlaceOrderException : Exception
    {
        public PlaceOrderException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
