/*
 * Mutable holder with public fields Firm, Message and Stacktrace and no logic.
 */
using Intuit.Applications.PTI.Util;

namespace Intuit.Applications.PTI.Engine
{
    internal class ExceptionParams
    {
        public string Firm;
        public string Message;
        public string Stacktrace;
    }
}
