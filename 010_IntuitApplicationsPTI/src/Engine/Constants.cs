/*
 * Shared names: the status lock file name, product and job status enums, and string keys for
 * service addresses, the status interval, phase switches and DMS integration. All string values
 * are static fields, not constants, so any code can reassign them at run time.
 */
namespace Intuit.Applications.PTI.Engine {
    using Intuit.Applications.PTI.Engine.DMS;
    using Intuit.Applications.PTI.Util;

    using iTextSharp.text.pdf;
    
    public class Constants {
        public static string StatusLockFileName = "status.lok";
        public enum TaxProduct { Lacerte, ProSeries };
        /// <summary>
        /// None is 0 and so the default value of a TaxAPIJobStatus field.
        /// </summary>
        public enum TaxAPIJobStatus { None, Processing, Imported, Failed };

        public static string ProductName = "Tax Import";

        // Configuration Info
        public static string ACSServiceURL = "ACSServiceURL";
        public static string ACSUploadServiceURL = "ACSUploadServiceURL";
        public static string ACSDownloadServiceURL = "ACSDownloadServiceURL";
        public static string DESServiceURL = "DESServiceURL";
        public static string StatusInterval = "StatusInterval";
        public static string TokenServiceURL = "TokenServiceURL";
        public static string TurnawayServiceURL = "TurnawayServiceURL";

        // ESD Phase Status
        public static string Esd_EnableTestPhase = "Esd.EnableTestPhase";
        public static string Esd_EnableVerifiedPhase = "Esd.EnableVerifiedPhase";
        public static string Esd_EnableLivePhase = "Esd.EnableLivePhase";

        // DMS Integration
        public static string DMSIntegrationChecked = "DMSIntegrationChecked";
     }
}
