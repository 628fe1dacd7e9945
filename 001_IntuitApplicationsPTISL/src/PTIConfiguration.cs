/*
 * Exposes an IConfiguration object to COM callers by forwarding every property to it, so reads and
 * writes act on the wrapped object and both views always show the same values. The two folder
 * setters make sure the folder exists on disk before storing the path, and Validate checks the
 * wrapped values through the same getters.
 */
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Util;
using System.IO;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("244038D8-8BE9-4F02-B4AA-CED9423FBE83")]
    public class PTIConfiguration : IPTIConfiguration
    {
        /// <summary>
        /// Set once by the constructor and never replaced; it is the only storage this class has,
        /// and the constructor does not check it, so a null here makes every property access throw
        /// NullReferenceException.
        /// </summary>
        private IConfiguration m_Configuration;

        public string TaxYYYY       
        {
            get { return m_Configuration.TaxYYYY;  }
            set { m_Configuration.TaxYYYY = value; }            
        }        

        public PTIConstants.TaxProduct Product
        {
            get { return (PTIConstants.TaxProduct)m_Configuration.Product; }
            set { m_Configuration.Product = (Intuit.Applications.PTI.Engine.Constants.TaxProduct)value; }            
        }

        public string CustomerId
        {
            get { return m_Configuration.CustomerId; }
            set { m_Configuration.CustomerId = value; }            
        }
        
        public string CustomerZipcode
        {
            get { return m_Configuration.CustomerZipcode; }
            set { m_Configuration.CustomerZipcode = value; }            
        }
        
        public string DefaultDocumentFolder
        {
            get
            {
                return m_Configuration.DefaultDocumentFolder;
            }
            // Creates the folder first, with any missing parent folders, so a path like
            // C:\Docs\2015 works even when C:\Docs is absent; if creation throws, for example on a
            // null or empty path, the old value is kept.
            set
            {
                if (!Directory.Exists(value))
                {
                    Directory.CreateDirectory(value);
                }

                m_Configuration.DefaultDocumentFolder = value;
            }
        }

        public string ACSServiceURL
        {
            get { return m_Configuration.ACSServiceURL; }
            set { m_Configuration.ACSServiceURL = value; }
        }

        public string ACSUploadURL
        {
            get { return m_Configuration.ACSUploadURL; }
            set { m_Configuration.ACSUploadURL = value; }
        }

        public string ACSDownloadURL
        {
            get { return m_Configuration.ACSDownloadURL; }
            set { m_Configuration.ACSDownloadURL = value; }
        }

        public string DESServiceURL
        {
            get { return m_Configuration.DESServiceURL; }
            set { m_Configuration.DESServiceURL = value; }
        }
                
        public string DownloadFolder
        {
            get
            {
                return m_Configuration.DownloadFolder;
            }
            // Same rule as DefaultDocumentFolder: the folder is created before the path is stored,
            // so a stored path named an existing folder at the time it was set.
            set
            {
                if (!Directory.Exists(value))
                {
                    Directory.CreateDirectory(value);
                }

                m_Configuration.DownloadFolder = value;
            }
        }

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

        public PTIConfiguration(IConfiguration configuration)
		{
            m_Configuration = configuration;
        }        
    }
}
