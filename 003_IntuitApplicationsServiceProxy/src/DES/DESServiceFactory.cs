/*
 * Builds the document-exchange client from the settings: the DES mock when DESMockService is set
 * (which the settings allow only together with ACSMockService), else a SOAP client pointed at
 * DESServiceUrl with the ConnectivityTimeout in seconds.
 */
using System;
using System.Diagnostics;

namespace Intuit.Applications.ServiceProxy.DES
{
    internal static class DESServiceFactory
    {
        public static IDESService Service
        {
            get
            {
                if (ServiceProxyFactory.Settings.DESMockService)
                {
                    Trace.WriteLine("Creating DES Mock Service");
                    return new DESMockService();
                }
                string desServiceUrl = ServiceProxyFactory.Settings.DESServiceUrl;
                Trace.WriteLine("Creating DES Service ; " + desServiceUrl);
                if (string.IsNullOrEmpty(desServiceUrl))
                    throw new ArgumentNullException("DESServiceUrl", "The DES Service Url is invalid or missing.");
                DES desService = new DES();
                desService.Url = desServiceUrl;
                desService.Timeout = ServiceProxyFactory.Settings.ConnectivityTimeout * 1000;
                return desService;
            }
        }
    }
}
