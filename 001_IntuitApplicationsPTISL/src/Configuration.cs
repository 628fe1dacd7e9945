/*
 * Holds the tax year, product, customer identity, the two local folders and four service addresses
 * as plain settable properties, and Validate checks them. The setters store values unchanged, so
 * nothing is checked until Validate runs; a caller sets every string property first and then calls
 * Validate.
 */
using Intuit.Applications.PTI.Interfaces;
using static Intuit.Applications.PTI.Engine.Constants;
using Intuit.Applications.PTI.Util;

namespace Intuit.Applications.PTISL
{
    public class Configuration:IConfiguration
    {
        public string TaxYYYY
        {
            get;set;
        }

        public TaxProduct Product
        {
            get; set;
        }

        public string CustomerId
        {
            get; set;            
        }

        public string CustomerZipcode
        {
            get; set;
        }

        public string DefaultDocumentFolder
        {
            get; set;
        }

        public string DownloadFolder
        {
            get;
            set;
        }

        public  string ACSServiceURL
        {
            get;
            set;
        }

        public string ACSUploadURL
        {
            get;
            set;
        }

        public string ACSDownloadURL
        {
            get;
            set;
        }

        public string DESServiceURL
        {
            get;
            set;
        }

        /// <summary>
        /// Passes each string setting with its own name to Utilities.CheckNullString in a fixed
        /// order, so the first failing setting is the one named; Product is an enum and is not
        /// checked.
        /// </summary>
        public void Validate()
        {
            Utilities.CheckNullString(TaxYYYY, "TaxYYYY");
            Utilities.CheckNullString(CustomerId, "CustomerId");
            Utilities.CheckNullString(CustomerZipcode, "CustomerZipcode");
            Utilities.CheckNullString(DefaultDocumentFolder, "DefaultDocumentFolder");
            Utilities.CheckNullString(DownloadFolder, "DownloadFolder");
            Utilities.CheckNullString(ACSServiceURL, "ACSServiceURL");
            Utilities.CheckNullString(ACSUploadURL, "ACSUploadURL");
            Utilities.CheckNullString(ACSDownloadURL, "ACSDownloadURL");
            Utilities.CheckNullString(DESServiceURL, "DESServiceURL");
        }
    }
}
