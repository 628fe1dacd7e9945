/*
 * COM view of the shared settings: every property reads and writes ServiceProxyFactory.Settings,
 * so COM and managed callers see the same values.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// With ClassInterfaceType.None and ComDefaultInterface, COM clients reach only the members
    /// declared on ICOMSettingsProxy, so a property added here must also be declared on that
    /// interface before COM can use it.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(ICOMSettingsProxy))]
    public class COMSettingsProxy : ICOMSettingsProxy
    {
        /// <summary>
        /// This is read again on every access and never cached, so if ServiceProxyFactory.Settings
        /// is replaced, later calls through an existing instance use the new object.
        /// </summary>
        private ISettingsProxy S { get { return ServiceProxyFactory.Settings; } }

        public int ConnectivityTimeout { get { return S.ConnectivityTimeout; } set { S.ConnectivityTimeout = value; } }
        public int DownloadTimeout { get { return S.DownloadTimeout; } set { S.DownloadTimeout = value; } }
        public int UploadTimeout { get { return S.UploadTimeout; } set { S.UploadTimeout = value; } }
        public string ACSServiceUrl { get { return S.ACSServiceUrl; } set { S.ACSServiceUrl = value; } }
        public int ACSSessionDuration { get { return S.ACSSessionDuration; } set { S.ACSSessionDuration = value; } }
        public int ACSRenewThreshhold { get { return S.ACSRenewThreshhold; } set { S.ACSRenewThreshhold = value; } }
        public string ACSAppId { get { return S.ACSAppId; } set { S.ACSAppId = value; } }
        public string ACSAppPassword { get { return S.ACSAppPassword; } set { S.ACSAppPassword = value; } }
        public string ACSUploadServiceUrl { get { return S.ACSUploadServiceUrl; } set { S.ACSUploadServiceUrl = value; } }
        public string ACSDownloadServiceUrl { get { return S.ACSDownloadServiceUrl; } set { S.ACSDownloadServiceUrl = value; } }
        public int ACSTransferBufferSize { get { return S.ACSTransferBufferSize; } set { S.ACSTransferBufferSize = value; } }
        public bool ACSMockService { get { return S.ACSMockService; } set { S.ACSMockService = value; } }
        public string DESServiceUrl { get { return S.DESServiceUrl; } set { S.DESServiceUrl = value; } }
        /// <summary>
        /// Every submitted job is sent with this adapter id, and it is the adapter filter when a
        /// status query lists no adapters; a null or empty value leaves such a query unfiltered by
        /// adapter.
        /// </summary>
        public string DESAdapterId { get { return S.DESAdapterId; } set { S.DESAdapterId = value; } }
        public bool DESMockService { get { return S.DESMockService; } set { S.DESMockService = value; } }
        /// <summary>
        /// The mock compares this case-insensitively with Path.GetExtension, which includes the
        /// dot: ".pdf" matches "out.PDF", while "pdf" matches no file.
        /// </summary>
        public string DESMockResultExt { get { return S.DESMockResultExt; } set { S.DESMockResultExt = value; } }
        public string ESSServiceUrl { get { return S.ESSServiceUrl; } set { S.ESSServiceUrl = value; } }
        /// <summary>
        /// The array reference is passed to and from Settings unchanged, with no copy or length
        /// check here.
        /// </summary>
        public int[] Signature { get { return S.Signature; } set { S.Signature = value; } }
        public DateTime SignatureDate { get { return S.SignatureDate; } set { S.SignatureDate = value; } }
    }
}
