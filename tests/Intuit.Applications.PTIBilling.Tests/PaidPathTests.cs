/*
 * Tests licence decisions and paid orders of the billing component against an in-process service
 * stub and token stub, which are switched on through the object returned by
 * PTIBillingFactory.Instance(). The constructor points that object at a fresh stub and deletes the
 * billing file, and Dispose turns both stubs off and deletes the file again, so no test sees trial
 * counts or saved cards from another. Test parallelization is off for the whole assembly because
 * that factory object and the billing file are shared. Billing builds a configured billing object,
 * Engine places orders, DoUsage spends trials or paid licences per client, and GetProductOffering
 * reads the resulting counts back. A remoting proxy around the stub lets one test make an order
 * succeed while its entitlement never appears.
 */
using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.ACS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Intuit.Applications.PTIBilling.Tests
{
    /// <summary>The licence rules and the paid purchase path, on the product's own ServiceProxyStub
    /// and TokenServiceStub, which only this test code switches on.</summary>
    public class PaidPathTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts with its own stub
        /// holding no entitlements and no failure flags.
        /// </summary>
        private readonly ServiceProxyStub stub = new ServiceProxyStub();

        public PaidPathTests()
        {
            // All three settings must be in place before any billing or engine object is built,
            // since those objects go through the factory.
            PTIBillingFactory.Instance().UseStub = true;
            PTIBillingFactory.Instance().UseTokenStub = true;
            PTIBillingFactory.Instance().Stub = stub;
            // File.Delete raises no error when the file itself is absent, so this also works when
            // no earlier test wrote it.
            File.Delete(BillingFileOps.FilePath);
        }

        public void Dispose()
        {
            // Puts the three factory settings back to their off values so code outside this class
            // does not reach this test's stub.
            PTIBillingFactory.Instance().UseStub = false;
            PTIBillingFactory.Instance().UseTokenStub = false;
            PTIBillingFactory.Instance().Stub = null;
            File.Delete(BillingFileOps.FilePath);
        }

        /// <summary>
        /// The acsUrl and tokenUrl defaults are local addresses; only the product varies between
        /// the tests below.
        /// </summary>
        internal static PTIBilling Billing(ProductType product, string acsUrl = "http://localhost/acs", string tokenUrl = "http://localhost/TokenServiceHTTPS")
        {
            var billing = new PTIBilling();
            // "F" plus the first 8 of the 32 hex digits of a new GUID, e.g. "F3fa85f64", so each
            // billing object gets its own firm id.
            billing.SetFirmId("F" + Guid.NewGuid().ToString("N").Substring(0, 8));
            billing.SetZipCode("94043");
            billing.SetProductType(product);
            billing.SetACSURL(acsUrl);
            billing.SetTokenURL(tokenUrl);
            return billing;
        }

        /// <summary>
        /// The expiry is month 12 of the current year, which has not yet passed on any day the test
        /// runs.
        /// </summary>
        internal static CreditCardInformation Card() => new CreditCardInformation
        {
            Name = "Ann Lee", CCNumber = "4111111111111111", ExpMonth = "12",
            ExpYear = DateTime.Now.Year.ToString(), SecurityCode = "123", BillingZipCode = "94043"
        };

        /// <summary>
        /// Orders are placed for firm "F1". The tests below then read those licences through
        /// billing objects that have other, random firm ids, so they rely on the stub holding
        /// entitlements across firms.
        /// </summary>
        private PUEngine Engine() => new PUEngine("F1", "94043", ProductType.Lacerte);

        [Fact]
        public void BilledAndSuperClickClientsPassWithoutSpendingATrial()
        {
            var billing = Billing(ProductType.Lacerte);
            // Usage for the super-click client succeeds and is flagged as the last use, and the
            // count of 5 trials stays untouched.
            stub.CreateSuperClickEntitlement("SC-1", "TIP, pti ");
            var superClick = billing.DoUsage("SC-1", "Super Click");
            Assert.True(superClick.Success && superClick.IsLastUse);
            Assert.Equal(5, billing.GetProductOffering().TrialClients);
            // The first use for C-1 spends a trial. The repeat as "c-1" matches the same client
            // despite the case, so the count falls from 5 to 4, not 3.
            Assert.True(billing.DoUsage("C-1", "Ann Lee").Success);
            Assert.True(billing.DoUsage("c-1", "Ann Lee").Success);
            Assert.Equal(4, billing.GetProductOffering().TrialClients);
        }

        [Fact]
        public void TrialsGoBeforeABundleThenTheBundleCountsDown()
        {
            var engine = Engine();
            Assert.True(engine.PlaceOrder(CustomerOffering.Bundle150, "", "", Card()).Success);
            var billing = Billing(ProductType.Lacerte);
            var offering = billing.GetProductOffering();
            // All four values are compared as one array, so a single assertion shows every field
            // that differs: bundle SKU, licensed state, 150 bundle clients and 5 trials.
            Assert.Equal(new object[] { ProductSKU.Bundle, OfferingState.Licensed, 150, 5 },
                new object[] { offering.ProductSKU, offering.State, offering.BundleClients, offering.TrialClients });
            // The first five new clients use up the trials, and the bundle count is still 150
            // afterwards.
            for (int i = 1; i <= 5; i++) Assert.True(billing.DoUsage("T" + i, "Trial " + i).Success);
            Assert.Equal(150, billing.GetProductOffering().BundleClients);
            // The sixth client draws on the bundle: success, not last use, and the count goes from
            // 150 to 149.
            var bundled = billing.DoUsage("B1", "Bundle One");
            Assert.True(bundled.Success && !bundled.IsLastUse);
            Assert.Equal(149, billing.GetProductOffering().BundleClients);
        }

        [Fact]
        public void OnlyLicensedAndGraceStatesLicense()
        {
            // After an unlimited order, a new client's usage succeeds without spending one of the
            // 5 trials.
            Assert.True(Engine().PlaceOrder(CustomerOffering.Unlimited, "", "", Card()).Success);
            var billing = Billing(ProductType.Lacerte);
            var usage = billing.DoUsage("U1", "Unlimited One");
            Assert.True(usage.Success && !usage.IsLastUse);
            Assert.Equal(5, billing.GetProductOffering().TrialClients);

            // The test relies on this being the stub's live entitlement, so that setting its state
            // changes what the next GetProductOffering reads.
            var unlimited = stub.GetEntitlementByOffering("PTI.LACERTE.2010.UNLIMITED");
            // Tries every entitlement state: LICENSED maps to Licensed, GRACE to Grace and any
            // other to None. The SKU reads None only when the state is None, and Unlimited
            // otherwise.
            foreach (EntitlementState state in Enum.GetValues(typeof(EntitlementState)))
            {
                unlimited.EntitlementState = state;
                var offering = billing.GetProductOffering();
                var expected = state == EntitlementState.LICENSED ? OfferingState.Licensed
                    : state == EntitlementState.GRACE ? OfferingState.Grace : OfferingState.None;
                Assert.Equal(expected, offering.State);
                Assert.Equal(expected == OfferingState.None ? ProductSKU.None : ProductSKU.Unlimited, offering.ProductSKU);
            }
        }

        [Fact]
        public void PayPerClientOrderLicensesThatClientOnly()
        {
            // A pay-per-client order with an empty client id throws ArgumentNullException instead
            // of returning a failed response.
            Assert.Throws<ArgumentNullException>(() => Engine().PlaceOrder(CustomerOffering.PPC, "", "Ann", Card()));
            var response = Engine().PlaceOrder(CustomerOffering.PPC, "P1", "Ann Lee", Card());
            Assert.True(response.Success);
            var billing = Billing(ProductType.Lacerte);
            // The order was for "P1" and usage asks for "p1": it still matches, spends no trial,
            // and the offering's SKU becomes PPC.
            Assert.True(billing.DoUsage("p1", "Ann Lee").Success);
            Assert.Equal(5, billing.GetProductOffering().TrialClients);
            Assert.Equal(ProductSKU.PPC, billing.GetProductOffering().ProductSKU);
        }

        [Fact]
        public void FailedOrdersReportFailure()
        {
            var noCard = Card();
            // An empty card number alone is enough for the order to fail, before any failure flag
            // is set on the stub.
            noCard.CCNumber = "";
            var untokenised = Engine().PlaceOrder(CustomerOffering.Unlimited, "", "", noCard);
            Assert.False(untokenised.Success);

            // The stub is made to decline with a CVV reason, and the response carries that same
            // reason back. The flag is cleared afterwards so that the last case fails for its own
            // reason.
            stub.ShouldPlaceOrderFail = true;
            stub.OrderResponseCode = ACSPaymentFailureReason.CVVSecurityCode;
            var declined = Engine().PlaceOrder(CustomerOffering.Unlimited, "", "", Card());
            Assert.False(declined.Success);
            Assert.Equal(ACSPaymentFailureReason.CVVSecurityCode, declined.Reason);
            stub.ShouldPlaceOrderFail = false;

            // The proxy forwards the order to the same stub but answers every later entitlement
            // lookup with null. The order is then reported as failed even though the stub
            // processed it.
            PTIBillingFactory.Instance().Stub = (IServiceProxy)new NoEntitlementAfterOrder(stub).GetTransparentProxy();
            var unconfirmed = Engine().PlaceOrder(CustomerOffering.Unlimited, "", "", Card());
            Assert.False(unconfirmed.Success);
        }

        [Fact]
        public void PaidWizardBuysAndKeepsTheCardForNextTime()
        {
            var billing = Billing(ProductType.Lacerte);
            // The month is formatted as two digits because the wizard finds the expiry list items
            // with IndexOf on these exact strings.
            string month = DateTime.Now.Month.ToString("00"), year = DateTime.Now.Year.ToString();
            // Run calls DoOfferExperience on its own thread and drives the window from this one;
            // bought is the bool that call returns.
            bool bought = Wizard.Run(() => billing.DoOfferExperience(true, "Ann Lee", "C1"), w =>
            {
                // Choosing a plan presses Next, and entering the card presses Next again, so the
                // wizard is on tab index 2 before Buy and on 3 once the purchase is done.
                w.Choose("rbLacerteUnlimitedReturns");
                w.EnterCard("4111111111111111", month, year, save: true);
                Assert.Equal(2, w.Page);
                w.Buy();
                Assert.Equal(3, w.Page);
                Assert.Contains("1499", w.Text("lblChargeAmount"));
                w.Click("btnNext");
            });
            Assert.True(bought);
            Assert.Equal(ProductSKU.Unlimited, billing.GetProductOffering().ProductSKU);
            // Ticking save wrote the card number into the billing file.
            Assert.Contains("4111111111111111", File.ReadAllText(BillingFileOps.FilePath));

            // A second run for another client finds the saved number already filled in on the card
            // page. Closing the window without buying makes DoOfferExperience return false.
            bool again = Wizard.Run(() => billing.DoOfferExperience(true, "Bob Ray", "C2"), w =>
            {
                w.Choose("rbLacertePayPerReturn");
                Assert.Equal("4111111111111111", w.Text("txtCreditCardNumber"));
                w.Click("btnClose");
            });
            Assert.False(again);
        }

        /// <summary>Answers like the stub, except that no entitlement is found once an order went through.</summary>
        private sealed class NoEntitlementAfterOrder : RealProxy
        {
            /// <summary>
            /// Every forwarded call runs on this stub through reflection.
            /// </summary>
            private readonly ServiceProxyStub inner;
            /// <summary>
            /// Set by the first ProcessOrder call and never cleared, so every entitlement lookup
            /// after an order returns null.
            /// </summary>
            private bool ordered;

            /// <summary>
            /// Passing IServiceProxy to the base constructor makes GetTransparentProxy return an
            /// object of that interface, and each call on it arrives in Invoke.
            /// </summary>
            public NoEntitlementAfterOrder(ServiceProxyStub inner) : base(typeof(IServiceProxy)) { this.inner = inner; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // With |= the flag stays set once raised; the ProcessOrder call itself is still
                // forwarded below.
                ordered |= call.MethodName == "ProcessOrder";
                if (ordered && call.MethodName == "GetEntitlementByOffering")
                    return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
                // Other calls run on the stub with the message's in-arguments. An exception the
                // stub throws arrives wrapped in TargetInvocationException, so its inner exception
                // is returned instead, and the caller sees what the stub threw.
                try { return new ReturnMessage(call.MethodBase.Invoke(inner, call.InArgs), null, 0, call.LogicalCallContext, call); }
                catch (System.Reflection.TargetInvocationException ex) { return new ReturnMessage(ex.InnerException, call); }
            }
        }
    }
}
