/*
 * Each test starts a StandInServer on a free loopback port through the StandIn fixture, which
 * writes the server's URLs, credentials and session timings into the static
 * ServiceProxyFactory.Settings. The tests then drive sessions, entitlements, activities, clients,
 * documents, orders and fault mapping through the managed and COM proxies. Because all of them
 * share those static settings, the assembly runs tests one at a time, and the tests that switch
 * the mock service on switch it off again in finally blocks. Some tests reach internal types by
 * reflection, to reset a cached version or to call a private order check directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.ACS;
using ServiceStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Intuit.Applications.ServiceProxy.Tests
{
    // Every test starts its own stand-in on a free local port and points the shared settings at it.
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Exposed so tests can read the calls the server recorded, set the version it reports and
        /// read the signature ids it was told were downloaded.
        /// </summary>
        public readonly StandInServer Server;

        public StandIn()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so that StandInServer can bind the port itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new StandInServer(port);
            ISettingsProxy s = ServiceProxyFactory.Settings;
            s.ACSMockService = false;
            s.ACSServiceUrl = Server.BaseUrl + "acs-soap/soap";
            s.ACSUploadServiceUrl = Server.BaseUrl + "acs-upload";
            s.ACSDownloadServiceUrl = Server.BaseUrl + "acs-download";
            s.ACSAppId = "app";
            s.ACSAppPassword = "secret";
            // The renewal test raises the threshold to 31, above this duration of 30, so that the
            // session counts as near its end.
            s.ACSSessionDuration = 30;
            s.ACSRenewThreshhold = 5;
            s.ConnectivityTimeout = 10;
            s.ESSServiceUrl = Server.BaseUrl + "ess-core/ESSSOAPBean";
            s.DESServiceUrl = Server.BaseUrl + "des-core/DESSOAPBean";
            s.DESAdapterId = "EMC";
        }

        public static ILicenseProxy License()
        {
            ILicenseProxy license = ServiceProxyFactory.CreateLicense();
            // A fresh customer id for every license, so each authenticated proxy acts for a new
            // customer.
            license.CustomerId = Guid.NewGuid().ToString("N");
            license.ZipCode = "94043";
            return license;
        }

        public static IServiceProxy Authenticated()
        {
            IServiceProxy proxy = ServiceProxyFactory.CreateServiceProxy();
            proxy.Authenticate(License());
            return proxy;
        }

        public void Dispose()
        {
            // Only the server is stopped; the settings keep its URLs until the next StandIn
            // overwrites them.
            Server.Dispose();
        }
    }

    public class ServiceProxyTests
    {
        private static string TempFile(string content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void ComHostSessionEntitlementsActivitiesAndClients()
        {
            using (StandIn standIn = new StandIn())
            {
                COMServiceProxyFactory factory = new COMServiceProxyFactory();
                // Sets the COM factory's settings to the same ACS URL that StandIn already wrote.
                factory.Settings.ACSServiceUrl = standIn.Server.BaseUrl + "acs-soap/soap";
                ICOMServiceProxy proxy = factory.CreateServiceProxy();
                ICOMLicenseProxy license = factory.CreateLicenseProxy();
                license.CustomerId = "C-1001";
                license.ZipCode = "94043";
                proxy.Authenticate(license);
                Assert.Equal("Intuit.Applications.ServiceProxy", proxy.Name);
                Assert.False(string.IsNullOrEmpty(proxy.Version));
                Assert.True(proxy.Available());
                // The session context is URL-encoded and carries the ACS session id.
                Assert.Contains("ACSSessionId=", proxy.UrlEncodedSessionContext);

                // Unpaid: the firm owns nothing it did not write.
                ICOMEntitlementProxy none = proxy.GetEntitlementByOffering("PTI");
                // A missing entitlement comes back as an empty id and NONE state, not as an
                // exception.
                Assert.Equal(string.Empty, none.EntitlementId);
                Assert.Equal(EntitlementState.NONE, none.EntitlementState);

                ICOMEntitlementProxy trial = factory.CreateEntitlementProxy();
                trial.EntitlementState = EntitlementState.DEMO;
                // The entitlement is created under the given offering code, and that code then
                // finds it.
                string entitlementId = proxy.AddUpdateEntitlement(trial, "PTI").EntitlementId;
                Assert.Equal(EntitlementState.DEMO, proxy.GetEntitlementById(entitlementId).EntitlementState);
                Assert.Equal(entitlementId, proxy.GetEntitlementByOffering("PTI").EntitlementId);

                ICOMActivityProxy activity = factory.CreateActivityProxy();
                activity.Description = "client-7";
                activity.Usage.UnitAmount = 1;
                Assert.False(string.IsNullOrEmpty(proxy.AddUpdateActivity(activity, entitlementId).ActivityId));

                // ClientExists is false before the client is added and true after it.
                Assert.False(proxy.ClientExists("123-45-6789"));
                ICOMClientProxy client = factory.CreateClientProxy();
                client.Person.SSN = "123-45-6789";
                client.Person.FirstName = "Ann";
                string clientId = proxy.AddUpdateClient(client).ClientId;
                Assert.True(proxy.ClientExists("123-45-6789"));
                ICOMClientProxy found = proxy.GetExistingClientBySSN("123-45-6789");
                Assert.Equal(clientId, found.ClientId);
                Assert.Equal("Ann", found.Person.FirstName);
            }
        }

        [Fact]
        public void ComHostUploadsFourWaysAndDownloadsTheSameBytes()
        {
            using (StandIn standIn = new StandIn())
            {
                COMServiceProxyFactory factory = new COMServiceProxyFactory();
                ICOMServiceProxy proxy = factory.CreateServiceProxy();
                ICOMLicenseProxy license = factory.CreateLicenseProxy();
                license.CustomerId = "C-1002";
                license.ZipCode = "94043";
                proxy.Authenticate(license);
                ICOMClientProxy client = factory.CreateClientProxy();
                client.Person.SSN = "222-33-4444";
                string clientId = proxy.AddUpdateClient(client).ClientId;

                ICOMDocumentProxy doc = factory.CreateDocumentProxy();
                doc.FileName = "w2.txt";
                doc.Description = "W-2";
                doc.MimeType = "text/plain";
                doc.setData("wages 1000\u00e9");
                string id1 = proxy.UploadDocument(clientId, doc).DocumentId;
                Assert.Equal("wages 1000\u00e9", proxy.DownloadDocument(id1).getData());

                IDocumentProxy native = ServiceProxyFactory.CreateDocument();
                native.FileName = "a.bin";
                native.Description = "binary";
                native.MimeType = "application/octet-stream";
                byte[] bytes = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
                native.Data = new MemoryStream(bytes);
                // Second way: a managed document with a stream, uploaded through the COM proxy
                // without a client id.
                string id2 = proxy.UploadDocument(native).DocumentId;

                string path = TempFile("from a file");
                // Third way: upload from a path with a client id; FileName is taken from the
                // path's file name.
                ICOMDocumentProxy fromFile = proxy.UploadDocument(clientId, "1099", "text/plain", path);
                Assert.Equal(Path.GetFileName(path), fromFile.FileName);
                Assert.Equal("from a file", proxy.DownloadDocument(fromFile.DocumentId).getData());
                // Fourth way: the same path, uploaded with no client id.
                Assert.Equal("from a file", proxy.DownloadDocument(proxy.UploadDocument("1098", "text/plain", path).DocumentId).getData());
                File.Delete(path);

                // A new managed proxy downloads the binary document; all 256 byte values must come
                // back in order, which would catch any text conversion.
                IDocumentProxy back = ServiceProxyFactory.CreateServiceProxy().DownloadDocument(id2);
                Assert.Equal(bytes, ((MemoryStream)back.Data).ToArray());
                Assert.Equal("binary", back.Description);
            }
        }

        [Fact]
        public void ComHostGetsServiceErrorsAsComServiceProxyException()
        {
            using (StandIn standIn = new StandIn())
            {
                COMServiceProxyFactory factory = new COMServiceProxyFactory();
                ICOMServiceProxy proxy = factory.CreateServiceProxy();
                ICOMLicenseProxy license = factory.CreateLicenseProxy();
                license.CustomerId = "C-1003";
                license.ZipCode = "94043";
                proxy.Authenticate(license);
                // The COM proxy wraps the service failure in COMServiceProxyException and keeps
                // the ServiceProxyException as InnerException.
                COMServiceProxyException ex = Assert.Throws<COMServiceProxyException>(() => proxy.DownloadDocument("no-such-document"));
                Assert.IsAssignableFrom<ServiceProxyException>(ex.InnerException);
            }
        }

        [Fact]
        public void ManagedOfferingsActivitiesUsageAndDeletes()
        {
            using (StandIn standIn = new StandIn())
            {
                IServiceProxy proxy = StandIn.Authenticated();
                IOfferingProxy offering = ServiceProxyFactory.CreateOffering();
                offering.Code = "PTI";
                offering.Family = "IMPORT";
                offering.UnitTypes = new[] { "CLIENT" };
                proxy.AddUpdateOffering(offering);
                IOfferingProxy listed = proxy.GetOfferingsByOfferingFamily("IMPORT").Single();
                Assert.Equal("PTI", listed.Code);
                // The unit types list survives the round trip through the service.
                Assert.Equal(new[] { "CLIENT" }, listed.UnitTypes);

                IEntitlementProxy trial = ServiceProxyFactory.CreateEntitlement();
                trial.EntitlementState = EntitlementState.DEMO;
                string entitlementId = proxy.AddUpdateEntitlement(trial, "PTI").EntitlementId;
                IActivityProxy activity = ServiceProxyFactory.CreateActivity();
                activity.Description = "client-1";
                activity.Type = ActivityType.USAGE;
                activity.Source = Origin.INTUIT;
                string activityId = proxy.AddUpdateActivity(activity, entitlementId).ActivityId;
                Assert.Equal(activityId, proxy.GetActivitiesByEntitlementId(entitlementId).Single().ActivityId);
                // Activities are looked up by offering code plus description; the same description
                // under another code finds nothing.
                IActivityProxy byCode = proxy.GetActivitiesByOfferingCodeAndDescription("PTI", "client-1").Single();
                Assert.Equal(Origin.INTUIT, byCode.Source);
                Assert.Empty(proxy.GetActivitiesByOfferingCodeAndDescription("OTHER", "client-1"));

                proxy.DeleteActivity(activityId);
                Assert.Empty(proxy.GetActivitiesByEntitlementId(entitlementId));
                proxy.DeleteEntitlement(entitlementId);
                // Once the entitlement is deleted, the offering lookup is back to an empty id.
                Assert.Equal(string.Empty, proxy.GetEntitlementByOffering("PTI").EntitlementId);

                IActivityProxy usage = ServiceProxyFactory.CreateActivity();
                usage.Description = "client-2";
                usage.Usage.UnitAmount = 1;
                usage.Usage.UnitType = "CLIENT";
                // Usage is recorded without naming an entitlement, and the recorded amount matches
                // the amount sent.
                IActivityProxy recorded = proxy.RecordUsage(usage);
                Assert.Equal(1, recorded.Usage.UnitAmount);
                Assert.Empty(proxy.GetPrepaidUsageBalances("PTI"));

                IClientProxy client = ServiceProxyFactory.CreateClient();
                client.Person.SSN = "333-44-5555";
                proxy.DeleteClient(proxy.AddUpdateClient(client).ClientId);
                Assert.False(proxy.ClientExists("333445555"));
            }
        }

        [Fact]
        public void ManagedOrderIsQuotedAndThenRefused()
        {
            using (StandIn standIn = new StandIn())
            {
                IServiceProxy proxy = StandIn.Authenticated();
                IOrderProxy order = proxy.CreateOrder();
                Assert.False(string.IsNullOrEmpty(order.OrderId));
                IOrderItemProxy item = ServiceProxyFactory.CreateOrderItem();
                item.ItemId = "BUNDLE50";
                item.Quantity = 2;
                item.UnitPriceInPennies = 1500;
                order.LineItems.Add(item);
                order.CardType = CreditCardType.VISA;
                IOrderProxy quoted = proxy.QuoteOrder(order);
                // Two items at 1500 pennies each make a quote of 2 × 1500 = 3000 pennies, which is
                // also the order amount.
                Assert.Equal(3000, quoted.Quote.TransactionAmountInPennies);
                Assert.Equal(3000, quoted.AmountInPennies);

                ACSPaymentFailureException refused = Assert.Throws<ACSPaymentFailureException>(() => proxy.ProcessOrder(quoted));
                // The refusal carries both a reason enum and the short code "PNA".
                Assert.Equal(ACSPaymentFailureReason.PaymentNotAuthorized, refused.Reason);
                Assert.Equal("PNA", refused.Code);
                // Quoted values in the fault text keep their commas; error becomes Message and
                // usermessage becomes UserMessage.
                var quotedCommas = new ACSPaymentFailureException("Fault: error=\"Declined, call the bank\",usermessage=\"Not charged, sorry\"");
                Assert.Equal(new[] { "Declined, call the bank", "Not charged, sorry" }, new[] { quotedCommas.Message, quotedCommas.UserMessage });
            }
        }

        [Fact]
        public void MockServiceKeepsWhatIsWrittenAndSellsNothing()
        {
            ISettingsProxy s = ServiceProxyFactory.Settings;
            // No StandIn here: the ACS URL is empty and the ACS mock service handles every call.
            s.ACSServiceUrl = string.Empty;
            s.ACSAppId = "app";
            s.ACSAppPassword = "secret";
            s.ACSMockService = true;
            try
            {
                IServiceProxy proxy = StandIn.Authenticated();
                Assert.Equal(EntitlementState.NONE, proxy.GetEntitlementByOffering("PTI").EntitlementState);
                IEntitlementProxy trial = ServiceProxyFactory.CreateEntitlement();
                trial.EntitlementState = EntitlementState.DEMO;
                string id = proxy.AddUpdateEntitlement(trial, "PTI").EntitlementId;
                Assert.Equal(EntitlementState.DEMO, proxy.GetEntitlementById(id).EntitlementState);
                Assert.Empty(proxy.GetPrepaidUsageBalances("PTI"));

                IClientProxy client = ServiceProxyFactory.CreateClient();
                client.Person.SSN = "444-55-6666";
                proxy.AddUpdateClient(client);
                Assert.True(proxy.ClientExists("444-55-6666"));

                string path = TempFile("mock bytes");
                // Here "txt" is passed in the MIME type position.
                IDocumentProxy uploaded = proxy.UploadDocument("W-2", "txt", path);
                File.Delete(path);
                Assert.Equal("mock bytes", proxy.DownloadDocument(uploaded.DocumentId).GetContentAsString());

                IOrderProxy order = proxy.CreateOrder();
                // The mock refuses to process any order with ACSPaymentFailureException.
                Assert.Throws<ACSPaymentFailureException>(() => proxy.ProcessOrder(order));
            }
            finally
            {
                // Switched off whatever happens, because the flag is static and would affect the
                // following tests.
                s.ACSMockService = false;
            }
        }

        [Fact]
        public void SessionIsRenewedOnlyNearItsExpiry()
        {
            using (StandIn standIn = new StandIn())
            {
                IServiceProxy proxy = StandIn.Authenticated();
                proxy.GetEntitlementByOffering("PTI");
                // Skip(2) below drops the two calls already made; with a threshold of 5 against a
                // duration of 30, no renewal has happened yet.
                Assert.DoesNotContain("renewSession", standIn.Server.Calls);

                // Within the renew threshold of the session's end: renewed, then used.
                ServiceProxyFactory.Settings.ACSRenewThreshhold = 31;
                proxy.GetEntitlementByOffering("PTI");
                Assert.Equal(new[] { "renewSession", "getEntitlementByOfferingCode" }, standIn.Server.Calls.Skip(2).ToArray());

                // Past its end: a new session is created.
                ServiceProxyFactory.Settings.ACSSessionDuration = -1;
                proxy.GetEntitlementByOffering("PTI");
                // Index 4 follows the renewSession and getEntitlementByOfferingCode calls at
                // indexes 2 and 3.
                Assert.Equal("createFirmSessionWithCustomerAccountNumberAndZIP", standIn.Server.Calls[4]);
            }
        }

        [Fact]
        public void EndpointBelowMajorVersionThreeIsRefused()
        {
            // Static field in which ACSServiceFactory caches the endpoint's version; clearing it
            // forces the version to be read again from the server.
            FieldInfo cache = typeof(ServiceProxyFactory).Assembly.GetType("Intuit.Applications.ServiceProxy.ACS.ACSServiceFactory")
                .GetField("_ACSVersion", BindingFlags.NonPublic | BindingFlags.Static);
            using (StandIn standIn = new StandIn())
            {
                standIn.Server.AcsVersion = "2.9.0";
                // Cleared after setting the version to 2.9.0, so the next authentication reads
                // that version; cleared again in finally so later tests read the server's default.
                cache.SetValue(null, null);
                try
                {
                    ACSException ex = Assert.Throws<ACSException>(() => StandIn.Authenticated());
                    Assert.Contains("major version of 3", ex.Message);
                    // The version check refuses the endpoint before any session is requested.
                    Assert.DoesNotContain("createFirmSessionWithCustomerAccountNumberAndZIP", standIn.Server.Calls);
                }
                finally
                {
                    cache.SetValue(null, null);
                }
            }
        }

        [Fact]
        public void ServiceFaultsBecomeTypedExceptions()
        {
            using (StandIn standIn = new StandIn())
            {
                IServiceProxy proxy = StandIn.Authenticated();
                Assert.Throws<ACSEntityNotFoundException>(() => proxy.DeleteEntitlement("missing"));
                // A client without an SSN is refused as ACSDependencyException.
                Assert.Throws<ACSDependencyException>(() => proxy.AddUpdateClient(ServiceProxyFactory.CreateClient()));
                // A null id fails with UndefinedServiceProxyException.
                Assert.Throws<UndefinedServiceProxyException>(() => proxy.GetEntitlementById(null));
                // An empty app password makes authentication fail; the next StandIn sets the
                // password again.
                ServiceProxyFactory.Settings.ACSAppPassword = string.Empty;
                Assert.Throws<ACSAuthenticationException>(() => StandIn.Authenticated());

                // The customer id is required before anything is sent.
                ILicenseProxy noCustomer = StandIn.License();
                noCustomer.CustomerId = null;
                UndefinedServiceProxyException ex = Assert.Throws<UndefinedServiceProxyException>(() => ServiceProxyFactory.CreateServiceProxy().Authenticate(noCustomer));
                Assert.IsType<ArgumentNullException>(ex.InnerException);
            }
        }

        [Fact]
        public void PaymentAuthorizationResultsDecideTheOrder()
        {
            Type integration = typeof(ServiceProxyFactory).Assembly.GetType("Intuit.Applications.ServiceProxy.ACS.ACSIntegration");
            MethodInfo assert = integration.GetMethod("AssertOrderResponse", BindingFlags.NonPublic | BindingFlags.Instance);
            // GetUninitializedObject builds an instance without running a constructor, so the
            // private AssertOrderResponse can be called with no session.
            object target = FormatterServices.GetUninitializedObject(integration);
            // Returns null when the order passes, or the failure reason; a null code leaves its
            // Specified flag false, as if the service sent no code.
            Func<acsavsResponse?, acscvvResponse?, ACSPaymentFailureReason?> check = (avs, cvv) =>
            {
                acsOrderDTO order = new acsOrderDTO { paymentAuthorization = new acsPaymentAuthorizationDTO() };
                order.paymentAuthorization.AVSResponseCodeSpecified = avs.HasValue;
                order.paymentAuthorization.AVSResponseCode = avs.GetValueOrDefault();
                order.paymentAuthorization.CVVResponseCodeSpecified = cvv.HasValue;
                order.paymentAuthorization.CVVResponseCode = cvv.GetValueOrDefault();
                try { assert.Invoke(target, new object[] { order }); return null; }
                catch (TargetInvocationException ex) { return ((ACSPaymentFailureException)ex.InnerException).Reason; }
            };
            // A partial AVS pass with a CVV pass is accepted, and so is an authorization with
            // neither code.
            Assert.Null(check(acsavsResponse.PARTIALAVSPASS, acscvvResponse.PASS));
            Assert.Null(check(null, null));
            // A ZIP code failure maps to AVSZipCode, an issuer failure maps to AVSIssuer even with
            // no CVV code, and a CVV failure maps to CVVSecurityCode.
            Assert.Equal(ACSPaymentFailureReason.AVSZipCode, check(acsavsResponse.ZIPCODEFAILURE, acscvvResponse.PASS));
            Assert.Equal(ACSPaymentFailureReason.AVSIssuer, check(acsavsResponse.ISSUERFAILURE, null));
            Assert.Equal(ACSPaymentFailureReason.CVVSecurityCode, check(acsavsResponse.PARTIALAVSPASS, acscvvResponse.FAIL));
        }
    }
}
