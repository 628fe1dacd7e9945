/*
 * Builds fallback exception text for service failures. Translate wraps any exception in an
 * UndefinedServiceProxyException. Its message is either a fixed line naming this assembly's
 * product and version or, when extended info is requested, every message and stack trace in the
 * inner-exception chain. Subclasses reuse the protected helpers to build their own extended
 * messages.
 */
using System;
using System.Reflection;
using System.Diagnostics;

namespace Intuit.Applications.ServiceProxy.Utilities
{
    class ExceptionTranslator
    {
        /// <summary>
        /// Recurses to the innermost exception first, so messages end up ordered outermost to
        /// innermost while stack traces run innermost to outermost. For example, outer "A" with
        /// inner "B" gives exMsg "A B". A null exception ends the recursion and leaves both strings
        /// unchanged.
        /// </summary>
        protected static void RollupInnerException(Exception ex, ref string exMsg, ref string traceMsg)
        {
            if (ex == null)
                return;
            RollupInnerException(ex.InnerException, ref exMsg, ref traceMsg);

            exMsg = string.Format("{0} {1}", ex.Message, exMsg).Trim();
            if (!string.IsNullOrEmpty(ex.StackTrace))
                traceMsg = string.Format("{0} {1}", traceMsg, ex.StackTrace).Trim();
        }
        protected static string GetExtendedMessage(Exception ex)
        {
            string exMsg = string.Empty;
            string traceMsg = string.Empty;
            RollupInnerException(ex, ref exMsg, ref traceMsg);
            return string.Format("{0} {1}", exMsg, traceMsg);
        }
        public static ServiceProxyException Translate(Exception ex, bool showExtExceptionInfo)
        {
            string message = string.Format("{0} version {1} raised an undefined service exception.", ProductName, ProductVersion);
            if (showExtExceptionInfo)
                message = GetExtendedMessage(ex);
            return new UndefinedServiceProxyException(message, ex);
        }
        /// <summary>
        /// Read from the file version resource of the assembly holding this code, and looked up
        /// again on every access, as is ProductVersion.
        /// </summary>
        public static string ProductName
        {
            get
            {
                string assembly = Assembly.GetExecutingAssembly().Location;
                FileVersionInfo fvInfo = FileVersionInfo.GetVersionInfo(assembly);
                return fvInfo.ProductName;
            }
        }
        public static string ProductVersion
        {
            get
            {
                string assembly = Assembly.GetExecutingAssembly().Location;
                FileVersionInfo fvInfo = FileVersionInfo.GetVersionInfo(assembly);
                return fvInfo.ProductVersion;
            }
        }
    }
}
