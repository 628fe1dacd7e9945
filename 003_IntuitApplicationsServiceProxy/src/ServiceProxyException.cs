/*
 * Base exception for the proxy layer; it only forwards the standard constructors, so callers can
 * catch every proxy failure through one type.
 */
using System;

namespace Intuit.Applications.ServiceProxy
{
    public class ServiceProxyException : Exception
    {
        public ServiceProxyException()
            : base()
        {
        }
        public ServiceProxyException(string message)
            : base(message)
        {
        }
        public ServiceProxyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
