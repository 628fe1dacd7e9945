/*
 * The e-signature service as ESSIntegration calls it (IESSService, implemented explicitly by the
 * generated ESS client), and the factory that builds that client from the settings: the service
 * address ESSServiceUrl and the ConnectivityTimeout in seconds. There is no e-signature mock.
 */
using System;
using System.Diagnostics;

namespace Intuit.Applications.ServiceProxy.ESS
{
    internal interface IESSService
    {
        executeSignatureRequestResponse ExecuteSignatureRequest(executeSignatureRequest executeSignatureRequest1);
        cancelSignatureRequestResponse CancelSignatureRequest(cancelSignatureRequest cancelSignatureRequest1);
        cancelSignatureRequestExtResponse CancelSignatureRequestExt(cancelSignatureRequestExt cancelSignatureRequestExt1);
        signatureDataInfoVO[] GetUpdatedSignatureDataInfo(getUpdatedSignatureDataInfo getUpdatedSignatureDataInfo1);
        signatureDataInfoVO[] GetUpdatedSignatureDataInfoExt(getUpdatedSignatureDataInfoExt getUpdatedSignatureDataInfoExt1);
        getSignatureDataInfoResponse GetSignatureDataInfo(getSignatureDataInfo getSignatureDataInfo1);
        markSignaturesDownloadedResponse MarkSignaturesDownloaded(markSignaturesDownloaded markSigsDownloaded);
    }

    internal static class ESSServiceFactory
    {
        /// <summary>
        /// A new client on every read, pointed at ESSServiceUrl.
        /// </summary>
        public static IESSService Service
        {
            get
            {
                string essServiceUrl = ServiceProxyFactory.Settings.ESSServiceUrl;
                Trace.WriteLine("Creating ESS Service ; " + essServiceUrl);
                if (string.IsNullOrEmpty(essServiceUrl))
                    throw new ArgumentNullException("ESSServiceUrl", "The ESS Service Url is invalid or missing.");
                ESS essService = new ESS();
                essService.Url = essServiceUrl;
                essService.Timeout = ServiceProxyFactory.Settings.ConnectivityTimeout * 1000;
                return essService;
            }
        }
    }
}
