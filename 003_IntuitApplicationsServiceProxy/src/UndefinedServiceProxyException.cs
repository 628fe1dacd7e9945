/*
 * A service failure that no translator recognised; ExceptionTranslator wraps the original in it.
 */
using System;

namespace Intuit.Applications.ServiceProxy
{
    public class UndefinedServiceProxyException : ServiceProxyException
    {
        public UndefinedServiceProxyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
