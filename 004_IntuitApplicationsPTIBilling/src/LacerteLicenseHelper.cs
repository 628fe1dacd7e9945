/*
 * Maps each customer offering to the fixed catalog values a billing request needs: item id,
 * attribute string, quantity, description, offering code and price in pennies. It also supplies
 * trial, tracker, family and usage-unit codes that do not depend on the offering. Every
 * per-offering method is a switch over the same four offerings, so adding an offering means adding
 * a case to each of them. Bundle50 and Bundle150 share one item id, attribute and offering code,
 * and differ only in quantity, description and price.
 */
using System;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    /// <summary>
    /// Holds no state and every answer is a constant, so one instance can serve any number of calls
    /// in any order.
    /// </summary>
    internal class LacerteLicenseHelper : ILicenseHelper
    {
        /// <summary>
        /// The constructor does nothing, so no setup is needed before any method is called.
        /// </summary>
        public LacerteLicenseHelper()
        {
        }

        // parameterless interface
        public string GetTrialCode()
        {
            return "PTI.LACERTE.2010.TRIAL";
        }
        public string GetClientTrackerCode()
        {
            return "PTI.LACERTE.2010.CLIENTTRACKER";
        }
        public string GetFamily()
        {
            return "PTI.TY10";
        }
        public string GetUsageUnit()
        {
            return "PTI.LACERTE";
        }

        // parameterized interface
        public string GetItemId(CustomerOffering offering)
        {
            // Any value outside the four offerings reaches default and throws, as it does in the
            // attribute, description, code and price methods.
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return "1099837";
                case CustomerOffering.Bundle50:
                    return "1099815";
                case CustomerOffering.Bundle150:
                    return "1099815";
                case CustomerOffering.PPC:
                    return "1099838";
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        /// <summary>
        /// Attribute strings are semicolon-separated name=value pairs, and the bundles carry only
        /// the first pair.
        /// </summary>
        public string GetItemAttribute(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=Lacerte";
                case CustomerOffering.Bundle50:
                    return "Intuit=Intuit";
                case CustomerOffering.Bundle150:
                    return "Intuit=Intuit";
                case CustomerOffering.PPC:
                    return "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=Lacerte";
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        public int GetItemQuantity(CustomerOffering offering)
        {
            // Unlike the other switches, the default here returns 1, so Unlimited, PPC and any
            // unrecognized value all give a quantity of one rather than an exception.
            switch (offering)
            {
                case CustomerOffering.Bundle50:
                    return 50;
                case CustomerOffering.Bundle150:
                    return 150;
                default:
                    return 1;
            }
        }
        public string GetItemDescription(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return "Intuit Proline Tax Import Unlimited Lacerte Tax Year 2010";
                case CustomerOffering.Bundle50:
                    return "Intuit Proline Tax Import Bundle 50 Lacerte Tax Year 2010";
                case CustomerOffering.Bundle150:
                    return "Intuit Proline Tax Import Bundle 150 Lacerte Tax Year 2010";
                case CustomerOffering.PPC:
                    return "Intuit Proline Tax Import Pay Per Use Lacerte Tax Year 2010";
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        /// <summary>
        /// The unlimited, bundle and pay-per-use codes share the prefix used by GetTrialCode and
        /// GetClientTrackerCode and differ only in the last dotted segment.
        /// </summary>
        public string GetOfferingCode(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return "PTI.LACERTE.2010.UNLIMITED";
                case CustomerOffering.Bundle50:
                    return "PTI.LACERTE.2010.BUNDLE";
                case CustomerOffering.Bundle150:
                    return "PTI.LACERTE.2010.BUNDLE";
                case CustomerOffering.PPC:
                    return "PTI.LACERTE.2010.PPC";
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
        /// <summary>
        /// Prices are whole pennies: 149900 is $1,499.00, 798 is $7.98 and 999 is $9.99.
        /// </summary>
        public int GetOfferingPriceInPennies(CustomerOffering offering)
        {
            switch (offering)
            {
                case CustomerOffering.Unlimited:
                    return 149900;
                case CustomerOffering.Bundle50:
                    return 798;
                case CustomerOffering.Bundle150:
                    return 666;
                case CustomerOffering.PPC:
                    return 999;
                default:
                    throw new Exception("unexpected customer offering type");
            }
        }
    }
}
