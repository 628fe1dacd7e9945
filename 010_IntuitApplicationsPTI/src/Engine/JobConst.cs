/*
 * Key strings for job information values, all with the "TI." prefix. As const fields they are
 * copied into calling code when compiled, so changing a value takes effect only after callers are
 * rebuilt.
 */
namespace Intuit.Applications.PTI.Engine {
    /// <summary>
    /// Keys of the job information values.
    /// </summary>
    public static class JobConst {
        public const string c_JobInfoApplication = "TI.Application";
        public const string c_ApplicationID = "TI.V3";
        public const string c_JobInfoFirstName = "TI.FirstName";
        public const string c_JobInfoLastName = "TI.LastName";
        public const string c_JobInfoClientNumber = "TI.ClientNumber";
        public const string c_JobInfoUniqueClientId = "TI.UniqueClientId";
        public const string c_JobInfoDataPath = "TI.DataPath";
        public const string c_JobInfoDocumentName = "TI.DocumentName";
        public const string c_JobInfoTaxYYYY = "TI.TaxYYYY";
        public const string c_JobInfoTaxProduct = "TI.TaxProduct";
        public const string c_JobInfoDMSFolderId = "TI.DMSFolderId";
        public const string c_JobInfoDMSPath = "TI.DMSPath";
        public const string c_JobInfoDMSPassword = "TI.DMSPassword";
    }
}
