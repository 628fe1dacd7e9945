/*
 * A property bag handed to the engine in place of several constructor arguments. Every property is
 * a settable auto-property with no default or check, so any of them may be null when read.
 */
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTI.Engine
{
    /// <summary>
    /// The PTIEngineDependencies is a simple way to "wrap" all of the dependencies we need
    /// so that we don't need a 2-3 argument constructor for a class.
    /// </summary>
    public class PTIEngineDependencies
    {

        /// <summary>
        /// Pass in the options to be used.
        /// </summary>
        public IOptions Options { get; set; }

        /// <summary>
        /// Provide the settings being used.
        /// </summary>
        public IConfiguration Configuration { get; set; }

        /// <summary>
        /// The billing interface, carried with the other dependencies and set by whoever builds
        /// this object.
        /// </summary>
        public IPTIBilling PTIBilling { get; set; }

        /// <summary>
        /// Sets interface for metrics values
        /// </summary>
        public IMetrics Metrics { get; set; }

        /// <summary>
        /// Used for testing so that we can pass in a mocked ServiceProxy
        /// </summary>
        public Intuit.Applications.ServiceProxy.IServiceProxy ServiceProxyOverride { get; set; }
    }
}
