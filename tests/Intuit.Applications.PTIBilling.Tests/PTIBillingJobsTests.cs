using System;
using System.Net;
using System.Net.Sockets;
using Intuit.Applications.PTIBilling.Interfaces;
using ServiceStandIn;
using Xunit;

namespace Intuit.Applications.PTIBilling.Tests
{
    /// <summary>The host's jobs through PTIBilling, against the local stand-in of the account and
    /// card-token services, which answers unpaid.</summary>
    public class PTIBillingJobsTests : IDisposable
    {
        private readonly StandInServer server;

        public PTIBillingJobsTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new StandInServer(port);
        }

        public void Dispose() => server.Dispose();

        /// <summary>
        /// Each call builds a new PTIBilling pointed at this test's server.
        /// </summary>
        private PTIBilling Billing(ProductType product) =>
            PaidPathTests.Billing(product, server.BaseUrl + "acs-soap/soap", server.BaseUrl + "TokenServiceHTTPS");

        [Fact]
        public void DoUsage_FiveTrialClientsThenRefused()
        {
            var billing = Billing(ProductType.Lacerte);
            for (int i = 1; i <= 5; i++)
            {
                IDoUsageResults usage = billing.DoUsage("C" + i, "Client " + i);
                Assert.True(usage.Success);
                // IsLastUse is true only for the fifth trial client.
                Assert.Equal(i == 5, usage.IsLastUse);
            }
            Assert.False(billing.DoUsage("C6", "Client 6").Success);
            // A sixth new client is refused. C3 given again in lower case still succeeds, so an
            // already-counted client, matched without regard to case, uses no new trial.
            Assert.True(billing.DoUsage("c3", "Client 3").Success);
        }

        [Fact]
        public void GetProductOffering_NothingOwnedAndTheTrialsLeft()
        {
            var billing = Billing(ProductType.ProSeries);
            IOffering offering = billing.GetProductOffering();
            // The values are compared as one array, so a failure shows all four at once.
            Assert.Equal(new object[] { ProductSKU.None, OfferingState.None, 0, 5 },
                new object[] { offering.ProductSKU, offering.State, offering.BundleClients, offering.TrialClients });
            billing.DoUsage("P1", "Pat One");
            Assert.Equal(4, billing.GetProductOffering().TrialClients);
            // The ProSeries use leaves Lacerte's trials at 5.
            Assert.Equal(5, Billing(ProductType.Lacerte).GetProductOffering().TrialClients);
        }

        [Fact]
        public void Configuration_IsRequiredAndTheTokenServiceMustBeKnown()
        {
            var unset = new PTIBilling();
            unset.SetZipCode("94043");
            // A zip code alone is not enough: GetProductOffering throws a plain Exception until
            // SetFirmId is called, and an empty firm ID raises ArgumentNullException.
            Assert.Equal("SetFirmId must be called prior to usage.", Assert.Throws<Exception>(() => unset.GetProductOffering()).Message);
            Assert.Throws<ArgumentNullException>(() => unset.SetFirmId(""));
            var elsewhere = PaidPathTests.Billing(ProductType.Lacerte, server.BaseUrl + "acs-soap/soap", "https://tokens.elsewhere.example/TokenServiceHTTPS");
            // An unknown token URL is refused on the first DoUsage, not when the instance is
            // built.
            Assert.Equal("Unrecognized Token Service URL", Assert.Throws<Exception>(() => elsewhere.DoUsage("C1", "Ann")).Message);
        }

        [Fact]
        public void Tokenize_AnswersATokenOnlyForAWellFormedNumber()
        {
            // The token URL goes into Options.Instance() before the factory is built from it.
            Options.Instance().SDSA_URL = server.BaseUrl + "TokenServiceHTTPS";
            var tokens = new TokenServiceFactory(Options.Instance().SDSA_URL);
            Assert.NotEqual("", tokens.Tokenize("4111111111111111"));
            // A number failing the checksum gets an empty string rather than a token.
            Assert.Equal("", tokens.Tokenize("4111111111111112"));
        }

        [Theory]
        [InlineData(ProductType.Lacerte, "rbLacerteBundle50")]
        [InlineData(ProductType.ProSeries, "rbPSUnlimitedReturns")]
        public void DoOfferExperience_RefusesBadCardsAndTheUnpaidOrder(ProductType product, string plan)
        {
            var billing = Billing(product);
            DateTime now = DateTime.Now;
            string year = now.Year.ToString();
            // Wizard.Run shows the offer dialog and the lambda steps through its pages. The result
            // is whether a purchase went through.
            bool bought = Wizard.Run(() => billing.DoOfferExperience(true, "Ann Lee", "C1"), w =>
            {
                w.Choose(plan);
                Assert.Equal(1, w.Page);
                // A bad checksum keeps the wizard on page 1.
                w.EnterCard("4111111111111112", now.Month.ToString("00"), year);
                Assert.Equal(1, w.Page);
                // Last month can only be tried after January; in January it would be month 0.
                if (now.Month > 1)
                {
                    w.EnterCard("4111111111111111", (now.Month - 1).ToString("00"), year);
                    Assert.Equal(1, w.Page);
                }
                // A valid card with this month's expiry moves to page 2, which shows the full
                // number.
                w.EnterCard("4111111111111111", now.Month.ToString("00"), year);
                Assert.Equal(2, w.Page);
                Assert.Equal("4111111111111111", w.Text("lblCCNumber"));
                w.Buy();
                Assert.Equal(1, w.Page);
                Assert.NotEqual("", w.Text("labelAVSFailureMessage"));
                w.Click("btnClose");
            });
            // Nothing was bought, and the product offering still has no SKU.
            Assert.False(bought);
            Assert.Equal(ProductSKU.None, billing.GetProductOffering().ProductSKU);
        }
    }
}
