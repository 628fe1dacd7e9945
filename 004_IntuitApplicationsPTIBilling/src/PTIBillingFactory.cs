/*
 * A process-wide singleton that decides whether the service proxy and token service come from real
 * implementations or stubs. The UseStub and UseTokenStub flags must be set, or Stub and tokenStub
 * assigned, before the Create methods are called. A stub is created once, on first request, and
 * reused afterwards. Without the token flag, each call builds a new TokenServiceFactory.
 */
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    public class PTIBillingFactory
    {
        private static PTIBillingFactory m_PTIBillingFactory;

        public bool UseStub = false;
        public bool UseTokenStub = false;

        public IServiceProxy Stub;
        public ITokenServiceFactory tokenStub;

        private PTIBillingFactory()
        {

        }

        public static PTIBillingFactory Instance()
        {
            if (m_PTIBillingFactory == null)
            {
                m_PTIBillingFactory = new PTIBillingFactory();
            }
            return m_PTIBillingFactory;
        }

        public IServiceProxy CreateServiceProxy()
        {
            if (UseStub)
            {
                if (Stub == null)
                {
                    Stub = new ServiceProxyStub();
                }
                return Stub;
            }

            return ServiceProxyFactory.CreateServiceProxy();
        }

        /// <summary>
        /// When UseTokenStub is set, url is ignored.
        /// </summary>
        public ITokenServiceFactory CreateTokenServiceProxy(string url)
        {
            if (UseTokenStub)
            {
                if (tokenStub == null)
                {
                    tokenStub = new TokenServiceStub();
                }
                return tokenStub;
            }

            return new TokenServiceFactory(url);
        }
    }
}
