/*
 * Decides whether a client's use of the product is allowed and counted, and places orders. All
 * lookups and records are delegated to a PUServices built from the firm id, ZIP code and product
 * type. AddUsage checks conditions in a fixed order: a client already billed or super-click
 * enabled, an unlimited SKU, remaining trial clients, remaining bundle clients, and otherwise
 * failure. PlaceOrder tokenizes the card number first and passes only the token on with the order.
 */
using System;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    public class PUEngine
    { 
        PUServices m_PUServices;

        public PUEngine(string firmId, string zipCode, ProductType productType)
        {
            m_PUServices = new PUServices(firmId, zipCode, productType);
        }

        public IDoUsageResults AddUsage(string uniqueClientId, string fullName)
        {
            IDoUsageResults usageResults = new DoUsageResults();

            // Clients already billed, or super-click enabled, succeed without consuming any
            // allowance.
            if(m_PUServices.HasClientBeenBilled(uniqueClientId) || m_PUServices.IsSuperClickEnabled(uniqueClientId))
            {
                usageResults.IsLastUse = true;
                usageResults.Success = true;
                return usageResults;
            }
            
            IOffering offering = m_PUServices.GetProductOffering();
            
            // An unlimited SKU records the activity but never marks the client as billed or
            // decrements a count.
            if(offering.ProductSKU == ProductSKU.Unlimited)
            {
                usageResults.IsLastUse = false;
                usageResults.Success = true;
                m_PUServices.AddUnlimitedUsageActivity(uniqueClientId, fullName);
                return usageResults;
            }
            
            // Trials are checked before bundles, so trial clients are used up first. Example: with
            // TrialClients at 1, IsLastUse is true. The client is marked billed even if
            // DecrementTrialCount reports failure.
            if(offering.TrialClients > 0 )
            {
                usageResults.IsLastUse = offering.TrialClients == 1;
                usageResults.Success = m_PUServices.DecrementTrialCount(uniqueClientId, fullName);
                m_PUServices.MarkClientAsBilled(uniqueClientId, fullName);
                return usageResults;
            }

            // Unlike the trial branch, the client is marked billed only when the bundle decrement
            // succeeds.
            if(offering.ProductSKU == ProductSKU.Bundle && offering.BundleClients > 0)
            {
                usageResults.IsLastUse = offering.BundleClients == 1;
                usageResults.Success = m_PUServices.DecrementBundleCount(uniqueClientId, fullName);

                if(usageResults.Success)
                {
                    m_PUServices.MarkClientAsBilled(uniqueClientId, fullName);
                }

                return usageResults;
            }

            // Reached when no allowance remains, or when the SKU is neither unlimited nor a bundle
            // and trials are exhausted.
            usageResults.IsLastUse = false;
            usageResults.Success = false;

            return usageResults;
        }

        public double GetOfferingPricing(CustomerOffering offering)
        {
            // Converts pennies to whole currency units. For example, 4999 becomes 49.99.
            return (m_PUServices.GetOfferingPriceInPennies(offering) / 100.0);
        }

        public IOffering GetProductOffering()
        {
            return m_PUServices.GetProductOffering();
        }

        public string GetToken(string ccNumber)
        {
            return m_PUServices.GetToken(ccNumber);
        }

        /// <summary>
        /// Place an order for the offering, paid with the given credit card.
        /// </summary>
        /// <param name="offering">The offering being ordered.</param>
        /// <param name="uniqueClientId">A unique identifier for the client being billed.</param>
        /// <param name="fullName">The full name of the client being billed.</param>
        /// <param name="ccInfo">Credit card information.</param>
        /// <returns>OrderResponse</returns>
        public OrderResponse PlaceOrder(CustomerOffering offering, string uniqueClientId, string fullName, CreditCardInformation ccInfo)
        {
            // A PPC order must name the client being billed.
            if (offering == CustomerOffering.PPC && string.IsNullOrEmpty(uniqueClientId))
            {
                throw new ArgumentNullException("UniqueClientID");
            }

            // ccInfo must not be null.
            string token = GetToken(ccInfo.CCNumber);
            // If tokenize failed, return a failure response.
            if (token == string.Empty)
            {
                // An empty token means tokenization failed, so no order is sent and a failure
                // response is returned instead.
                OrderResponse Response = new OrderResponse();
                Response.Reason = Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown;
                Response.Success = false;
                Response.Message = "Failed to tokenize credit card.";
                return Response;
            }
            return m_PUServices.PlaceOrder(offering, token, uniqueClientId, ccInfo, fullName);
        }

   }
}
