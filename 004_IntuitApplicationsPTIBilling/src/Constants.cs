/*
 * Holds compile-time values the billing code keys on: offering codes, display names, catalog item
 * ids and attributes, line-item descriptions, price figures, the trial limit and token-service
 * settings, with one region per product type. PUServices reads MaxTrials and the super-click code
 * directly from here. Every member is const, so other assemblies compiled against these values
 * embed copies and must be rebuilt when one changes.
 */
using System;

namespace Intuit.Applications.PTIBilling
{
    public class Constants
    {
        /// <summary>
        /// The year appears here in two- and four-digit form, but none of the codes, names or
        /// descriptions below are built from these two constants. Each entry spells the year out,
        /// so a year change means editing every entry.
        /// </summary>
        public const string TaxYY = "10";
        public const string TaxYYYY = "2010";

        /// <summary>
        /// Unit-type names for the two product types; they share the PTI. start that the offering
        /// codes below also use.
        /// </summary>
        public const String PTI_LACERTE_UNIT_TYPE = "PTI.LACERTE";
        public const String PTI_PROSERIES_UNIT_TYPE = "PTI.PROSERIES";

        private const String PREFIX = "PTI.";
        private const String DESC_PREFIX = "Intuit Proline Tax Import ";

        internal const string SDSA_QA_Username = "<SDSA_QA_USERNAME>";
        internal const string SDSA_QA_Password = "<SDSA_QA_PASSWORD>";
        internal const string SDSA_PROD_Username = "<SDSA_PROD_USERNAME>";
        internal const string SDSA_PROD_Password = "<SDSA_PROD_PASSWORD>";

        internal const string SDSA_QA_URL = "https://token-qa.example/TokenServiceHTTPS";
        internal const string SDSA_PROD_URL = "https://token.example/TokenServiceHTTPS";

        // Trial constants
        public const int MaxTrials = 5;

        #region PTI_LACERTE
        // Offering Codes and names
        public const String PTI_SUPERCLICK_CODE = "SUPERCLICK.TY10";
        /// <summary>
        /// Unlike the per-product codes, the super-click code and this family code carry only the
        /// two-digit year suffix and no product name. PUServices.IsSuperClickEnabled looks up the
        /// super-click code directly, whatever the product type.
        /// </summary>
        public const String PTI_FAMILY = "PTI.TY10";

        /// <summary>
        /// Both regions use the same string for the pay-per-click name, so a name alone cannot tell
        /// the product types apart; the codes can.
        /// </summary>
        public const String PTI_LACERTE_NAME_CLIENTTRACKER = "PTI 2010 Lacerte Client Tracker";
        public const String PTI_LACERTE_NAME_UNLIMITED = "PTI 2010 Lacerte Unlimited";
        public const String PTI_LACERTE_NAME_BUNDLE = "PTI 2010 Lacerte Bundle";
        public const String PTI_LACERTE_NAME_PPC = "PTI 2010 Pay Per Click";
        public const String PTI_LACERTE_NAME_TRIAL = "PTI 2010 Lacerte Trial";

        /// <summary>
        /// Codes follow PTI.&lt;product&gt;.&lt;year&gt;.&lt;kind&gt;. PUServices.IsLicensedFor
        /// turns any lookup failure into None, so a mistyped code of this form shows up as no
        /// license rather than as an error.
        /// </summary>
        public const String PTI_LACERTE_CODE_CLIENTTRACKER = "PTI.LACERTE.2010.CLIENTTRACKER";
        public const String PTI_LACERTE_CODE_UNLIMITED = "PTI.LACERTE.2010.UNLIMITED";
        public const String PTI_LACERTE_CODE_BUNDLE = "PTI.LACERTE.2010.BUNDLE";
        public const String PTI_LACERTE_CODE_PPC = "PTI.LACERTE.2010.PPC";
        public const String PTI_LACERTE_CODE_TRIAL = "PTI.LACERTE.2010.TRIAL";

        /// <summary>
        /// The unlimited and pay-per-click item ids are the same in both regions; only the bundle
        /// id differs between product types.
        /// </summary>
        public const String PTI_LACERTE_ITEMID_UNLIMITED = "1099837";
        public const String PTI_LACERTE_ITEMID_BUNDLE = "1099815";
        public const String PTI_LACERTE_ITEMID_PPC = "1099838";

        /// <summary>
        /// Attributes are semicolon-separated key=value pairs. The bundle entry carries a single
        /// pair, while the others add tax year and brand.
        /// </summary>
        public const String PTI_LACERTE_ITEMATTRIBUTE_UNLIMITED = "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=Lacerte";
        public const String PTI_LACERTE_ITEMATTRIBUTE_BUNDLE = "Intuit=Intuit";
        public const String PTI_LACERTE_ITEMATTRIBUTE_PPC = "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=Lacerte";

        public const String PTI_LACERTE_DESC_UNLIMITED = "Intuit Proline Tax Import Unlimited " + "Lacerte" + " Tax Year 2010";
        /// <summary>
        /// Sizes 50 and 150 here, and 50 and 100 in the other region, match the multipliers that
        /// PUServices.GetOfferingPriceInPennies applies for Bundle50, Bundle150 and Bundle100.
        /// </summary>
        public const String PTI_LACERTE_DESC_BUNDLE_50 = "Intuit Proline Tax Import Bundle 50 " + "Lacerte" + " Tax Year 2010";
        public const String PTI_LACERTE_DESC_BUNDLE_150 = "Intuit Proline Tax Import Bundle 150 " + "Lacerte" + " Tax Year 2010";
        public const String PTI_LACERTE_DESC_PPC = "Intuit Proline Tax Import Pay Per Use " + "Lacerte" + " Tax Year 2010";

        /// <summary>
        /// Multiplied by their bundle sizes, the bundle figures give 666 × 150 = 99900 and 798 × 50
        /// = 39900, the kind of product GetOfferingPriceInPennies forms for bundles.
        /// </summary>
        public const int PTI_LACERTE_PRICING_UNLIMITED = 149900;
        public const int PTI_LACERTE_PRICING_BUNDLE_150 = 666;
        public const int PTI_LACERTE_PRICING_BUNDLE_50 = 798;
        public const int PTI_LACERTE_PRICING_PPC = 999;
        #endregion

        #region PTI_PROSERIES
        // Offering Codes and names
        public const String PTI_PROSERIES_NAME_CLIENTTRACKER = "PTI 2010 Proseries Client Tracker";
        public const String PTI_PROSERIES_NAME_UNLIMITED = "PTI 2010 Proseries Unlimited";
        public const String PTI_PROSERIES_NAME_BUNDLE = "PTI 2010 Proseries Bundle";
        public const String PTI_PROSERIES_NAME_PPC = "PTI 2010 Pay Per Click";
        public const String PTI_PROSERIES_NAME_TRIAL = "PTI 2010 Proseries Trial";

        public const String PTI_PROSERIES_CODE_CLIENTTRACKER = "PTI.PROSERIES.2010.CLIENTTRACKER";
        public const String PTI_PROSERIES_CODE_UNLIMITED = "PTI.PROSERIES.2010.UNLIMITED";
        public const String PTI_PROSERIES_CODE_BUNDLE = "PTI.PROSERIES.2010.BUNDLE";
        public const String PTI_PROSERIES_CODE_PPC = "PTI.PROSERIES.2010.PPC";
        public const String PTI_PROSERIES_CODE_TRIAL = "PTI.PROSERIES.2010.TRIAL";

        public const String PTI_PROSERIES_ITEMID_UNLIMITED = "1099837";
        public const String PTI_PROSERIES_ITEMID_BUNDLE = "1099814";
        public const String PTI_PROSERIES_ITEMID_PPC = "1099838";

        public const String PTI_PROSERIES_ITEMATTRIBUTE_UNLIMITED = "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=ProSeries";
        public const String PTI_PROSERIES_ITEMATTRIBUTE_BUNDLE = "Intuit=Intuit";
        public const String PTI_PROSERIES_ITEMATTRIBUTE_PPC = "Intuit=Intuit;Tax Year=Tax Year 2010;Brand=ProSeries";

        public const String PTI_PROSERIES_DESC_UNLIMITED = "Intuit Proline Tax Import Unlimited " + "Proseries" + " Tax Year 2010";
        public const String PTI_PROSERIES_DESC_BUNDLE_50 = "Intuit Proline Tax Import Bundle 50 " + "Proseries" + " Tax Year 2010";
        public const String PTI_PROSERIES_DESC_BUNDLE_100 = "Intuit Proline Tax Import Bundle 100 " + "Proseries" + " Tax Year 2010";
        public const String PTI_PROSERIES_DESC_PPC = "Intuit Proline Tax Import Pay Per Use " + "Proseries" + " Tax Year 2010";

        /// <summary>
        /// Likewise 499 × 100 = 49900 and 598 × 50 = 29900.
        /// </summary>
        public const int PTI_PROSERIES_PRICING_UNLIMITED = 99900;
        public const int PTI_PROSERIES_PRICING_BUNDLE_100 = 499;
        public const int PTI_PROSERIES_PRICING_BUNDLE_50 = 598;
        public const int PTI_PROSERIES_PRICING_PPC = 899;
        #endregion

        // common order fields
        public const string PTI_TokenSource = "pti_billing";
        public const string PTI_TokenCaller = "pti_billing";
    }
}
