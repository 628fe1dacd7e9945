/*
 * The managed entry point: one shared settings object for every proxy in the process, the service
 * proxy itself, and the empty argument objects that callers fill before passing them in.
 */
namespace Intuit.Applications.ServiceProxy
{
    public static class ServiceProxyFactory
    {
        /// <summary>
        /// The field is readonly and initialised once with the class, so every read of Settings
        /// returns this same object; it can be changed through its members but never replaced.
        /// </summary>
        private static readonly ISettingsProxy _Settings = new SettingsProxy();

        public static ISettingsProxy Settings { get { return _Settings; } }

        /// <summary>
        /// Each call builds a new ServiceProxy, and its ESS and DES integrations belong to that
        /// instance, so two proxies never share them.
        /// </summary>
        public static IServiceProxy CreateServiceProxy() { return new ServiceProxy(); }

        /// <summary>
        /// Each Create method returns a new object typed as its interface, which is how code
        /// outside the assembly obtains these types, as it does for the internal ServiceProxy.
        /// </summary>
        public static ILicenseProxy CreateLicense() { return new LicenseProxy(); }

        public static IClientProxy CreateClient() { return new ClientProxy(); }

        public static IAddressProxy CreateAddress() { return new AddressProxy(); }

        public static IDocumentProxy CreateDocument() { return new DocumentProxy(); }

        public static IJobProxy CreateJob() { return new JobProxy(); }

        public static IInviteProxy CreateInvite() { return new InviteProxy(); }

        public static IInviteClientProxy CreateInviteClient() { return new InviteClientProxy(); }

        public static IStatusQueryProxy CreateStatusQuery() { return new StatusQueryProxy(); }

        public static IEntitlementProxy CreateEntitlement() { return new EntitlementProxy(); }

        public static IActivityProxy CreateActivity() { return new ActivityProxy(); }

        public static IOfferingProxy CreateOffering() { return new OfferingProxy(); }

        public static IOrderProxy CreateOrder() { return new OrderProxy(); }

        public static IOrderItemProxy CreateOrderItem() { return new OrderItemProxy(); }
    }
}
