namespace Intuit.Applications.PTI.Engine.DMS {
    /// <summary>
    /// Result Status for calls to Resolve DMS Folder
    /// </summary>
    public enum ResolveDMSFolderStatus {
        /// <summary>
        /// DMS Folder was found or created at the given path
        /// </summary>
        FoundDMSFolder,

        /// <summary>
        /// User canceled the operation
        /// </summary>
        UserCancel,

        /// <summary>
        /// Operation failed
        /// </summary>
        Failed
    }
}
