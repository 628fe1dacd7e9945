/*
 * Holds the general timeouts, the connection and mock settings for the ACS, DES and ESS services,
 * and a signature array with its date. Each property is a plain get/set over a private field with
 * a default. Only the DESMockService setter has logic: it refuses to turn DES mocking on unless
 * ACS mocking is already on, so callers must set ACSMockService first. Every other setter stores
 * its value without checks, so ranges, nulls and empty URLs are left to the caller. The class is
 * internal and reaches callers through ISettingsProxy.
 */
using System;

namespace Intuit.Applications.ServiceProxy
{
    internal class SettingsProxy : ISettingsProxy
    {
        /// <summary>
        /// This is the default for ConnectivityTimeout. The download and upload defaults below are
        /// ten times it: 300 against 30.
        /// </summary>
        private int _ConnectivityTimeout = 30;

        private int _DownloadTimeout = 300;

        private int _UploadTimeout = 300;

        #region ACS

        private string _ACSServiceUrl = string.Empty;
        private string _ACSUploadServiceUrl = string.Empty;
        private string _ACSDownloadServiceUrl = string.Empty;

        /// <summary>
        /// This is the default for ACSTransferBufferSize. The setter accepts any int, including
        /// zero or a negative number.
        /// </summary>
        private int _ACSTransferBufferSize = 10240;

        private int _ACSSessionDuration = 30;

        /// <summary>
        /// The default of 5 is smaller than the ACSSessionDuration default of 30, but nothing here
        /// keeps the threshold below the duration once either is set.
        /// </summary>
        private int _ACSRenewThreshhold = 5;

        private string _ACSAppId = string.Empty;
        private string _ACSAppPassword = string.Empty;
        private bool _ACSMockService = false;

        #endregion

        #region DES

        private string _DESServiceUrl = string.Empty;
        private string _DESAdapterId = string.Empty;
        /// <summary>
        /// Starts false and can only become true through the setter while _ACSMockService is true.
        /// </summary>
        private bool _DESMockService = false;

        /// <summary>
        /// The default for DESMockResultExt keeps its leading dot and upper case exactly as given.
        /// </summary>
        private string _DESMockResultExt = ".DOC";
        #endregion

        #region ESS

        private string _ESSServiceUrl = string.Empty;

        #endregion

        #region Signature Table Stamp

        /// <summary>
        /// Stays null until Signature is set. SignatureDate starts at DateTime.MinValue, so an
        /// unset date reads the same as that value.
        /// </summary>
        private int[] _Signature = null;
        private DateTime _SignatureDate = DateTime.MinValue;

        #endregion

        #region ISettingsProxy Members

        public int ConnectivityTimeout
        {
            get { return _ConnectivityTimeout; }
            set { _ConnectivityTimeout = value; }
        }

        public int DownloadTimeout
        {
            get { return _DownloadTimeout; }
            set { _DownloadTimeout = value; }
        }

        public int UploadTimeout
        {
            get { return _UploadTimeout; }
            set { _UploadTimeout = value; }
        }

        #region ACS

        public string ACSServiceUrl
        {
            get { return _ACSServiceUrl; }
            set { _ACSServiceUrl = value; }
        }

        public string ACSUploadServiceUrl
        {
            get { return _ACSUploadServiceUrl; }
            set { _ACSUploadServiceUrl = value; }
        }

        public string ACSDownloadServiceUrl
        {
            get { return _ACSDownloadServiceUrl; }
            set { _ACSDownloadServiceUrl = value; }
        }

        public int ACSTransferBufferSize
        {
            get { return _ACSTransferBufferSize; }
            set { _ACSTransferBufferSize = value; }
        }

        public int ACSSessionDuration
        {
            get { return _ACSSessionDuration; }
            set { _ACSSessionDuration = value; }
        }

        public int ACSRenewThreshhold
        {
            get { return _ACSRenewThreshhold; }
            set { _ACSRenewThreshhold = value; }
        }

        public string ACSAppId
        {
            get { return _ACSAppId; }
            set { _ACSAppId = value; }
        }

        public string ACSAppPassword
        {
            get { return _ACSAppPassword; }
            set { _ACSAppPassword = value; }
        }

        public bool ACSMockService
        {
            get { return _ACSMockService; }
            set { _ACSMockService = value; }
        }

        #endregion

        #region DES

        public string DESServiceUrl
        {
            get { return _DESServiceUrl; }
            set { _DESServiceUrl = value; }
        }

        public string DESAdapterId
        {
            get { return _DESAdapterId; }
            set { _DESAdapterId = value; }
        }

        public bool DESMockService
        {
            get { return _DESMockService; }
            set
            {
                // Only switching on is checked. If ACSMockService is false, assigning true throws
                // an ArgumentException naming DESMockService and leaves the field unchanged;
                // assigning false always succeeds.
                if (value && !ACSMockService)
                {
                    throw new ArgumentException("DES Mock Service requires the use of ACSMockService also.", "DESMockService");
                }
                _DESMockService = value;
            }
        }

        public string DESMockResultExt
        {
            get { return _DESMockResultExt; }
            set { _DESMockResultExt = value; }
        }

        #endregion

        #region ESS

        public string ESSServiceUrl
        {
            get { return _ESSServiceUrl; }
            set { _ESSServiceUrl = value; }
        }

        #endregion

        #region Signature Table Stamp

        public int[] Signature
        {
            get { return _Signature; }
            // Stores the array reference as given, so later changes the caller makes to that array
            // show through the getter.
            set { _Signature = value; }
        }

        public DateTime SignatureDate
        {
            get { return _SignatureDate; }
            set { _SignatureDate = value; }
        }

        #endregion

        #endregion
    }
}
