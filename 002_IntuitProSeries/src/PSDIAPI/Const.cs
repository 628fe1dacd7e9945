/*
 * Collects the shared constants: the native library name, the year-derived names, the native job
 * status codes, the XML tag names used for the client list, the native boolean and cursor values,
 * and the static SyncLock object that serializes every native database session.
 */
using System;
using Intuit.ProSeries.Const;

namespace Intuit.ProSeries.PSDIAPI
{
    internal class Const
    {
        #region Constants
        public const string kDBAccess = "PSDBAccess.dll";
        /// <summary>
        /// Bound to YearDefs, so the tax and product years follow its ksCY_ values.
        /// </summary>
        public const string kTaxYear = Intuit.ProSeries.Const.YearDefs.ksCY_YY;
        public const string kProductYear = Intuit.ProSeries.Const.YearDefs.ksCY_YYYY;
        /// <summary>
        /// Concatenation of two constants is done at compile time, giving the provider name with
        /// the two-digit year appended.
        /// </summary>
        public const string kApplicationProvider = "ProSeriesApplicationProvider" + YearDefs.ksCY_YY;
        public const string kApplicationProviderName = "ProSeriesApplicationProvider";
        public const string kApplicationName = "ProSeries";
        public const string kAppLocation = "";

        // 5 - Job_Error
        // 8 - Overlapping Jobs
        public const string kPSFailedStatus = "5"; 
        public const string kPSMultActiveJobsStatus = "8";

        /// <summary>
        /// The app id for this application
        /// </summary>
        public const string kProSeriesAppID = "00000000-0000-0000-0000-000000000000";

        //The root tag for the client list
        public const string kMainClientListRootTag = "ArrayOfOBIRClient";

        //The per client node tag
        public const string kClientTag = "OBIRClient";

        #region Client Node Element Tags

        //This is the same as the client number in ProSeries - this can be used for searching/sorting key
        public const string kClientIDTag = "ClientId";

        /// <summary>
        /// Filled from DB_GetClientGUID, and passed back in as uniqueClientId by callers.
        /// </summary>
        public const string kUniqueClientIdTag = "UniqueClientId";

        public const string kDisplayNameTag = "DisplayName";
        public const string kTPFirstNameTag = "TPFirstName";
        public const string kTPMiddleNameTag = "TPMiddleName";
        public const string kTPLastNameTag = "TPLastName";
        public const string kTPSuffixTag = "TPSuffix";
        public const string kTPSSNTag = "TPSSN";
        public const string kSPFirstNameTag = "SPFirstName";
        public const string kSPMiddleNameTag = "SPMiddleName";
        public const string kSPLastNameTag = "SPLastName";
        public const string kSPSuffixTag = "SPSuffix";
        public const string kSPSSNTag = "SPSSN";

        //ProSeries does not have a DMS client password
        public const string kDMSClientPasswordTag = "DMSClientPassword";

        //ProSeries has client data encryption - we need to know when a client is password protected
        //so that we ignore/skip those clients
        public const string kPasswordProtectedTag = "PasswordProtected";

        #endregion     

        //Database methods

        public const Int32 kFirstRecord = 1;
        /// <summary>
        /// The argument value for DB_GetNextRecord that advances the cursor, unlike kFirstRecord
        /// (1), which starts the walk.
        /// </summary>
        public const Int32 kNextRecord = 0;

        /// <summary>
        /// The native int booleans. Some adapter checks compare with kTRUE and others with kFALSE,
        /// so a value other than 0 or 1 is read differently depending on the method.
        /// </summary>
        public const Int32 kTRUE = 1;
        public const Int32 kFALSE = 0;

        // sync lock
        public static object SyncLock  = new object();
        #endregion
    }
}
