/*
 * Returns a success flag and a last-use flag to COM callers, and both read false until they are
 * set.
 */
using System;
using System.Web.Services.Protocols;
using Intuit.Applications.PTIBilling.Interfaces;
using System.Runtime.InteropServices;

namespace Intuit.Applications.PTIBilling
{
    /// <summary>
    /// The fixed Guid keeps the COM class id stable, and ClassInterfaceType.None exposes members
    /// only through IDoUsageResults.
    /// </summary>
    [Guid("682138B8-F9BA-4d1b-8EEB-4114F66503A3")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DoUsageResults : IDoUsageResults
    {
        public bool IsLastUse
        {
            get { return m_IsLastUse; }
            set { m_IsLastUse = value; }
        }

        public bool Success
        {
            get { return m_Success; }
            set { m_Success = value; }
        }

        private bool m_IsLastUse;
        private bool m_Success;
    }
}
