/*
 * Tells whether the online scan service and the Fido service take requests, with the message to
 * show the user when they turn requests away. Each check asks the turn-away service whose address
 * the application's config file names (key Constants.TurnawayServiceURL) with GET <address>/scan or
 * <address>/fido: a non-empty text that comes back is the announced turn-away and its message; an
 * empty one announces nothing. A turn-away service that cannot be reached makes the service count
 * as not available. Without the key no turn-away service is configured and both are available.
 */
using System.Configuration;
using System.Net;
using System.Text;

using NLog;

namespace Intuit.Applications.PTI.Engine
{
    public static class TurnawayService
    {
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();

        public static bool IsScanServiceAvailable(out string turnAwayMessage)
        {
            return IsServiceAvailable("Scan", out turnAwayMessage);
        }

        public static bool IsFidoServiceAvailable(out string turnAwayMessage)
        {
            return IsServiceAvailable("Fido", out turnAwayMessage);
        }

        private static bool IsServiceAvailable(string service, out string turnAwayMessage)
        {
            string url = ConfigurationManager.AppSettings[Constants.TurnawayServiceURL];
            turnAwayMessage = string.Empty;
            if (string.IsNullOrEmpty(url))
            {
                return true;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    turnAwayMessage = client.DownloadString(url.TrimEnd('/') + "/" + service.ToLowerInvariant()).Trim();
                }
            }
            catch (WebException ex)
            {
                m_Logger.LogException(LogLevel.Error, "The turn-away check of the " + service + " service failed", ex);
                turnAwayMessage = "The availability of the " + service + " service could not be checked. Please try again later.";
                return false;
            }
            return turnAwayMessage.Length == 0;
        }
    }
}
