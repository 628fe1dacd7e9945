/*
 * The engine's own exceptions: PTIException is the base of the errors the engine raises itself,
 * and PTINotConnectedToInternetException tells that a call needs the internet and there is none.
 */
using System;

namespace Intuit.Applications.PTI.Exceptions
{
    public class PTIException : Exception
    {
        public PTIException(string message)
            : base(message)
        {
        }

        public PTIException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class PTINotConnectedToInternetException : PTIException
    {
        public PTINotConnectedToInternetException(string message)
            : base(message)
        {
        }
    }
}
