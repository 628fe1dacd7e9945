namespace Intuit.Applications.PTI.Interfaces
{
    using Intuit.Applications.PTI.Engine;

    /// <summary>
    /// Public interface for the Configuration.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// Gets or sets the Tax Product. See the Intuit.Applications.PTI.Engine.Constants.TaxProduct enumeration.
        /// </summary>
        Constants.TaxProduct Product { get; set; }

        /// <summary>
        /// Gets or sets the TaxYYYY string
        /// </summary>
        string TaxYYYY { get; set; }

        /// <summary>
        /// Gets or sets the CustomerId string
        /// </summary>
        string CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the CustomerZipcode string
        /// </summary>
        string CustomerZipcode { get; set; }

        /// <summary>
        /// Gets or sets the DefaultDocumentFolder string
        /// </summary>
        string DefaultDocumentFolder { get; set; }

        /// <summary>
        /// Gets or sets the DownloadFolder string
        /// </summary>
        string DownloadFolder { get; set; }

        /// <summary>
        /// Gets or sets the ACSServiceURL string
        /// </summary>
        string ACSServiceURL { get; set; }

        /// <summary>
        /// Gets or sets the ACSUploadURL string
        /// </summary>
        string ACSUploadURL { get; set; }

        /// <summary>
        /// Gets or sets the ACSDownloadURL string
        /// </summary>
        string ACSDownloadURL { get; set; }

        /// <summary>
        /// Gets or sets the DESServiceURL string
        /// </summary>
        string DESServiceURL { get; set; }

        /// <summary>
        /// Validates the configuration values. Throws exceptions on error.
        /// </summary>
        void Validate();
    }
}
