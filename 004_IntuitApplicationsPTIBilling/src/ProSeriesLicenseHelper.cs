/*
 * The ProSeries catalogue for billing requests, taken from the PTI_PROSERIES values in Constants:
 * trial, tracker, family and usage-unit codes, and per offering the item id, attribute string,
 * quantity, description, offering code and price in pennies. Bundle50 and Bundle100 share one
 * item id, attribute and offering code.
 */
using System;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    /// <summary>
    /// For Bundle150, every method except GetItemQuantity reaches its default case and throws;
    /// GetItemQuantity returns 1 for it.
    /// </summary>
    internal class ProSeriesLicenseHelper : ILicenseHelper
    {
        public string GetTrialCode()
        {
            return Constants.PTI_PROSERIES_CODE_TRIAL;
        }
        public string GetClientTrackerCode()
        {
            return Constants.PTI_PROSERIES_CODE_CLIENTTRACKER;
        }
        public string GetFamily()
        {
            // The family comes from the shared PTI_FAMILY constant, not a ProSeries-specific one,
            // unlike the other three codes.
            return Constants.PTI_FAMILY;
        }
        public string GetUsageUnit()
        {
            return Constants.PTI_PROSERIES_UNIT_TYPE;
        }

        public string GetItemId(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return Constants.PTI_PROSERIES_ITEMID_UNLIMITED;
                case CustomerOffering.Bundle50:
                // Bundle50 and Bundle100 fall through to one item id; the order line tells them
                // apart only by GetItemQuantity (50 or 100) and by their descriptions and prices.
                case CustomerOffering.Bundle100:
                    return Constants.PTI_PROSERIES_ITEMID_BUNDLE;
                case CustomerOffering.PPC:
                    return Constants.PTI_PROSERIES_ITEMID_PPC;
                // Bundle150, and any integer cast to CustomerOffering outside the declared values,
                // ends here with a plain Exception rather than an empty id.
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        public string GetItemAttribute(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return Constants.PTI_PROSERIES_ITEMATTRIBUTE_UNLIMITED;
                case CustomerOffering.Bundle50:
                case CustomerOffering.Bundle100:
                    // As with the item id, both bundle sizes share one attribute string.
                    return Constants.PTI_PROSERIES_ITEMATTRIBUTE_BUNDLE;
                case CustomerOffering.PPC:
                    return Constants.PTI_PROSERIES_ITEMATTRIBUTE_PPC;
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        /// <summary>
        /// This is the only method here that never throws; Unlimited, PPC, Bundle150 and any
        /// undeclared value all get quantity 1.
        /// </summary>
        public int GetItemQuantity(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Bundle50:
                    return 50;
                case CustomerOffering.Bundle100:
                    return 100;
                default:
                    return 1;
            }
        }
        /// <summary>
        /// The descriptions differ by bundle size, although the item id, attribute and offering
        /// code are shared.
        /// </summary>
        public string GetItemDescription(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return Constants.PTI_PROSERIES_DESC_UNLIMITED;
                case CustomerOffering.Bundle50:
                    return Constants.PTI_PROSERIES_DESC_BUNDLE_50;
                case CustomerOffering.Bundle100:
                    return Constants.PTI_PROSERIES_DESC_BUNDLE_100;
                case CustomerOffering.PPC:
                    return Constants.PTI_PROSERIES_DESC_PPC;
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        public string GetOfferingCode(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return Constants.PTI_PROSERIES_CODE_UNLIMITED;
                case CustomerOffering.Bundle50:
                case CustomerOffering.Bundle100:
                    // Both bundle sizes report the same offering code, so a firm holding either is
                    // described by one code.
                    return Constants.PTI_PROSERIES_CODE_BUNDLE;
                case CustomerOffering.PPC:
                    return Constants.PTI_PROSERIES_CODE_PPC;
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        /// <summary>
        /// Prices are whole pennies in an int, so a constant of 12345 stands for 123.45.
        /// </summary>
        public int GetOfferingPriceInPennies(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return Constants.PTI_PROSERIES_PRICING_UNLIMITED;
                // Each bundle size has its own price, even though both share the item id and
                // offering code above.
                case CustomerOffering.Bundle50:
                    return Constants.PTI_PROSERIES_PRICING_BUNDLE_50;
                case CustomerOffering.Bundle100:
                    return Constants.PTI_PROSERIES_PRICING_BUNDLE_100;
                case CustomerOffering.PPC:
                    return Constants.PTI_PROSERIES_PRICING_PPC;
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
    }
}
