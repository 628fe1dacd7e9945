/*
 * A process-wide settings singleton holding the ACS and token service URLs. Setting SDSA_URL also
 * chooses the username and password that the token service client sends. Two known addresses each
 * map to their own credentials. A loopback address gets empty credentials. Any other address
 * throws.
 */
using System;

namespace Intuit.Applications.PTIBilling
{
    public class Options
    {
        private string m_acsURL;
        public string ACS_URL { get { return m_acsURL; } set { m_acsURL = value; } }

        private string m_tokenURL;
        public string SDSA_URL { 
            get { 
                return m_tokenURL; 
            } 
            set 
            { 
                m_tokenURL = value;
                // Both sides are upper-cased, so the match ignores case. A null value throws here.
                if (value.ToUpper() == ("https://gateway.example/TokenServiceHTTPS").ToUpper())
                {
                    m_Username = "pti_billing";
                    m_Password = "<SDSA_PASSWORD>";
                }
                else if (value.ToUpper() == ("https://gateway-e2e.example/TokenServiceHTTPS").ToUpper())
                {
                    m_Username = "pti_billing_e2e";
                    m_Password = "<SDSA_E2E_PASSWORD>";
                }
                else if (new Uri(value).IsLoopback)
                {
                    // A token service on this machine (the local stand-in) takes no credentials.
                    m_Username = String.Empty;
                    m_Password = String.Empty;
                }
                else
                {
                    // m_tokenURL was assigned before this check, so a rejected value stays stored
                    // while the credentials keep their previous values.
                    throw new Exception("Unrecognized Token Service URL");
                }
            } 
        }

        private string m_Username;
        public string SDSA_USERNAME { get { return m_Username; } }
        private string m_Password;
        public string SDSA_PASSWORD { get { return m_Password; } }

        #region Private Instance
        private static Options m_instance;
        protected Options() { }
        #endregion

        /// <summary>
        /// The instance is created lazily on first call. The protected constructor blocks direct
        /// construction from outside.
        /// </summary>
        public static Options Instance()
        {
            if (m_instance == null)
            {
                m_instance = new Options();
            }

            return m_instance;
        }
    }
}
