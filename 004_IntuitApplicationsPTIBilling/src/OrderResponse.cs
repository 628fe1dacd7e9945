using System;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.PTIBilling
{
    public class OrderResponse
    {
        /// <summary>
        /// Response indicates whether the order processed successfully or if it failed.
        /// </summary>
        public ACSPaymentFailureReason Reason = ACSPaymentFailureReason.Unknown;

        /// <summary>
        /// A flag indicating whether the order was successful or not.
        /// </summary>
        public bool Success = true;

        /// <summary>
        /// A message explaining problems that occurred while trying to place the order.
        /// </summary>
        public string Message = String.Empty;

        /// <summary>
        /// The error code sent by the ETS service.
        /// </summary>
        public string Code = String.Empty;
    }
}
