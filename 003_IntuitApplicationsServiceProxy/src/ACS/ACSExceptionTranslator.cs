/*
 * Maps a raw service exception onto the typed ACS exceptions by reading the fault type named in
 * its message. An ACSException passes through unchanged. A message without the service exception
 * prefix yields null, so callers must supply their own fallback.
 */
using System;
using Intuit.Applications.ServiceProxy.Utilities; 

namespace Intuit.Applications.ServiceProxy.ACS
{
    internal sealed class ACSExceptionTranslator : ExceptionTranslator
    {
        public static ACSException Translate(Exception ex, bool showExtExceptionInfo)
        {
            if (ex is ACSException)
                return ex as ACSException;
            string message = ex.Message;
            if(message.Contains("services.acs.exception."))
            {
                // Splits at the first colon only. For example,
                // "services.acs.exception.ACSAuthenticationException: bad login: retry" gives the
                // type text and the message " bad login: retry".
                string[] exDetails = message.Split(":".ToCharArray(), 2);
                if (exDetails.Length != 2)
                    return new ACSException(message, ex);

                string[] exTypes = exDetails[0].Split(".".ToCharArray());
                if (exTypes.Length == 0)
                    return new ACSException(message, ex);

                // The last dot-separated segment, lowered and trimmed, is the key matched below,
                // so "ACSAuthenticationException" becomes "acsauthenticationexception". Unknown
                // keys fall back to a plain ACSException.
                string exType = exTypes[exTypes.Length - 1];
                exType = exType.ToLower().Trim();

                message = exDetails[1];
                if (showExtExceptionInfo)
                    message = GetExtendedMessage(ex);
                
                switch (exType)
                {
                    case "acsauthenticationexception":
                        return new ACSAuthenticationException(message, ex);
                    case "acsdependencyexception":
                        return new ACSDependencyException(message, ex);
                    case "acspaymentfailureexception":
                        return new ACSPaymentFailureException(message, ex);
                    case "acsentitynotfoundexception": 
                        return new ACSEntityNotFoundException(message, ex);
                    default:
                        return new ACSException(message, ex);
                }
            }
            return null;
        }
    }
}
