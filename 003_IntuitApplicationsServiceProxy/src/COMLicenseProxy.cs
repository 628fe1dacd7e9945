/*
 * COM wrapper of a license; COMServiceProxy.Authenticate reads NativeInterface.
 */
namespace Intuit.Applications.ServiceProxy
{
    /// <summary>
    /// Holds no values of its own: every property reads and writes the wrapped ILicenseProxy, so a
    /// change made through this wrapper or through NativeInterface is seen by both.
    /// </summary>
    internal class COMLicenseProxy : ICOMLicenseProxy
    {
        public COMLicenseProxy( ILicenseProxy LP ) { m_LP = LP; }

        public ILicenseProxy NativeInterface { get { return m_LP; } }

        public AuthenticatingProduct Product { get { return m_LP.Product; } set { m_LP.Product = value; } }
        public string CustomerId { get { return m_LP.CustomerId; } set { m_LP.CustomerId = value; } }
        public string ZipCode { get { return m_LP.ZipCode; } set { m_LP.ZipCode = value; } }

        private ILicenseProxy m_LP;
    }
}
