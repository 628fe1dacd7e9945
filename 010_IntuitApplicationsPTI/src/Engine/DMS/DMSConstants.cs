/*
 * Holds the registry location of the DMS program, the minimum supported DMS version, the document
 * browse filter and the folder column names used in searches.
 */
namespace Intuit.Applications.PTI.Engine.DMS
{
    sealed class DMSConstants
    {
        public const string c_DMSRegistryRootKeyPath = @"HKEY_CURRENT_USER\Software\Lacerte\DMS";
        public const string c_DMSRegistryProgramKey = @"Program";

        /// <summary>
        /// Together these make 8.0.1 the oldest accepted version.
        /// </summary>
        public const int c_MinSupportedDMSMajorVersion = 8;
        public const int c_MinSupportedDMSMinorVersion = 0;
        public const int c_MinSupportedDMSBuildVersion = 1;

        public const string c_BrowseFilter = "*.pdf;*.tif;*.tiff";

        public const string c_DMSAPIFolderIdKey = "Folder_ID";
        public const string c_DMSAPIUniqueClientIdKey = "Import_ID";
        public const string c_DMSAPISSNKey = "Tax_ID";
        public const string c_DMSAPIClientIdKey = "Client_ID";

    }
}
