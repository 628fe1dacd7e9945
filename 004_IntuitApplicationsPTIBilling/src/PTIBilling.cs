/*
 * Exposes billing operations to COM and .NET callers by collecting settings through setters and
 * handing each operation to a PTIBillingAPI instance. Firm id, ZIP code, ACS URL and token URL
 * must all be set before the first operation. Each operation calls Initialize, which checks those
 * settings and builds the API object once. Product type is not checked and keeps its enum default
 * if never set. Because the API object is built only on first use, setter calls made afterwards do
 * not reach it.
 */
using System;
using System.Runtime.InteropServices;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    /// <summary>
    /// Provides PTI Billing functionality via COM and .NET API
    /// </summary>
    [ComVisible(true),
     Guid("51B38FD7-F0F5-48e2-B861-F65662665599"),
     ClassInterface(ClassInterfaceType.None)]
    public class PTIBilling : IPTIBilling
    {
        /// <summary>
        /// Null until SetFirmId is called; Initialize treats null and empty alike.
        /// </summary>
        private string m_FirmId = null;
        private string m_ZipCode;
        private string m_ACSURL;
        private string m_TokenURL;
        private ProductType m_ProductType;
        /// <summary>
        /// Built once by Initialize and reused for the life of this object.
        /// </summary>
        private PTIBillingAPI m_BillingAPI = null;

        public PTIBilling()
        {
        }

        /// <summary>
        /// Checks the four required settings in a fixed order and reports the first one missing.
        /// The API object is created only if none exists yet, so settings changed later are not
        /// applied to it.
        /// </summary>
        private void Initialize()
        {
            if (string.IsNullOrEmpty(m_FirmId))
            {
                throw new Exception("SetFirmId must be called prior to usage.");
            }

            if (string.IsNullOrEmpty(m_ZipCode))
            {
                throw new Exception("SetZipCode must be called prior to usage.");
            }

            if (string.IsNullOrEmpty(m_ACSURL))
            {
                throw new Exception("SetACSURL must be called prior to usage.");
            }

            if (string.IsNullOrEmpty(m_TokenURL))
            {
                throw new Exception("SetTokenURL must be called prior to usage.");
            }

            if (m_BillingAPI == null)
            {
                m_BillingAPI = new PTIBillingAPI(m_FirmId, m_ZipCode, m_ProductType, m_ACSURL, m_TokenURL);
            }
        }

        /// <summary>
        /// Empty input is rejected as well as null, and the stored value is then left unchanged.
        /// </summary>
        public void SetFirmId(string firmId)
        {
            try
            {
                if (string.IsNullOrEmpty(firmId))
                {
                    throw new ArgumentNullException("firmId");
                }
                m_FirmId = firmId;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public void SetZipCode(string zipCode)
        {
            try
            {
                if (string.IsNullOrEmpty(zipCode))
                {
                    throw new ArgumentNullException("zipCode");
                }
                m_ZipCode = zipCode;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Used to manage customer licenses.  This method will determine what action should be taken: present an offer page, 
        /// start a trial or inform user a license has already been activated.
        /// </summary>
        /// <remarks>
        /// Exceptions thrown based on the following conditions.<br></br>
        /// 1. There is a problem with the ZIP code provided. PTIBillingException.BadZipCode<br></br>
        /// 2. Error encountered when submitting the billing XML. ServiceProxyException.ServiceError<br></br>
        /// </remarks>
        /// <param name="collectPaymentInfo">True/False to indicate whether customer has entered payments
        /// and forms are ready to send. Always false only for activate license.</param>
        /// <param name="fullName"></param>
        /// <param name="uniqueClientID"></param>
        /// <returns>
        /// True indicates the payment forms should be sent.
        /// False indicates that an offer experience is in progress and the operator needs to re-enter the firm information.
        /// </returns>
        public bool DoOfferExperience(bool collectPaymentInfo, string fullName, string uniqueClientID)
        {
            try
            {
                Initialize();
                // The arguments pass through unchanged; the returned flag comes from the API
                // object.
                return m_BillingAPI.StartOfferExperience(collectPaymentInfo, fullName, uniqueClientID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Used to manage customer licenses.  This method will determine what action should be taken: present an offer page, 
        /// start a trial or inform user a license has already been activated.
        /// </summary>
        /// <remarks>
        /// Exceptions thrown based on the following conditions.<br></br>
        /// 1. There is a problem with the ZIP code provided. PTIBillingException.BadZipCode<br></br>
        /// 2. Error encountered when submitting the billing XML. ServiceProxyException.ServiceError<br></br>
        /// </remarks>
        /// <returns>Returns an instance of an offering class that includes the status: trial, bundles purchased, unlimted</returns>
        public IOffering GetProductOffering()
        {
            try
            {
                Initialize();
                return m_BillingAPI.GetProductOffering();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Records usage for a client.
        /// </summary>
        /// <param name="uniqueClientId"></param>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public IDoUsageResults DoUsage(string uniqueClientId, string fullName)
        {
            try
            {
                Initialize();
                // Goes to the API object built on first use, so usage is recorded under the firm,
                // ZIP code and product type in effect at that time.
                return m_BillingAPI.DoUsage(uniqueClientId, fullName);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Sets the product type to differentiate billing and usage between products.
        /// </summary>
        /// <param name="productType"></param>
        public void SetProductType(ProductType productType)
        {
            // No validation. The value is read only when Initialize first builds the API object,
            // so it must be set before the first operation to take effect.
            m_ProductType = productType;
        }

        /// <summary>
        /// Null and empty are both rejected with ArgumentNullException; the URL is read only when
        /// the API object is first built.
        /// </summary>
        public void SetACSURL(string acsURL)
        {
            if (string.IsNullOrEmpty(acsURL))
            {
                throw new ArgumentNullException("acsURL");
            }

            m_ACSURL = acsURL;
        }

        public void SetTokenURL(string tokenURL)
        {
            if (string.IsNullOrEmpty(tokenURL))
            {
                throw new ArgumentNullException("tokenURL");
            }

            m_TokenURL = tokenURL;
        }

    }

}
