/*
 * Checks and updates a firm's billing state for one product type through a remote service proxy:
 * which offering it holds, how many trial or bundle clients remain, whether a client was already
 * billed, and placing card orders. InitializeServiceProxy builds the proxy lazily: it fills the
 * settings, writes a time-based signature and authenticates with the firm id and zip code, then
 * caches the result on the instance. Usage is recorded as activities attached to entitlements, and
 * the counting methods read those activities back. A pending order object survives failed
 * PlaceOrder calls so it can be resubmitted, and is dropped once an order resolves to a licensed
 * or grace entitlement.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using PTIBilling;

using Intuit.Applications.ServiceProxy;

using Intuit.Applications.PTIBilling.Interfaces;
using Intuit.Applications.PTIBilling;

namespace Intuit.Applications.PTIBilling
{
    public class PUServices
    {
        // Constants
        private const string _SignatureString = "{0,4}y%!9,{1,2}#v^~|{2,2}Z&m,_{3,2}D@l^]{4,2}#*G;?{5,2}";

        // Private Data
        private string m_FirmId = null;
        /// <summary>
        /// Sent with the firm id on the license used to authenticate; the constructor accepts it
        /// unchecked, including null.
        /// </summary>
        private string m_ZipCode;
        private ProductType m_ProductType;
        private Options m_Options;
        private IOrderProxy m_OrderProxy;
        /// <summary>
        /// Null until InitializeServiceProxy first runs, and reused for the life of the instance
        /// after that.
        /// </summary>
        private Intuit.Applications.ServiceProxy.IServiceProxy m_ServiceProxy;
        private ILicenseHelper m_LicenseHelper;
        /// <summary>
        /// Public, so a token service assigned from outside is kept: InitializeTokenService only
        /// creates one while this is null.
        /// </summary>
        public ITokenServiceFactory m_TokenService;

        /// <summary>
        /// Only firmId is validated, and both null and empty throw ArgumentNullException.
        /// LicenseHelper.Create picks the helper that supplies the product-specific codes, prices
        /// and item data used below.
        /// </summary>
        public PUServices(string firmId, string zipCode, ProductType productType)
        {
            if (String.IsNullOrEmpty(firmId))
            {
                throw new ArgumentNullException();
            }

            m_FirmId = firmId;
            m_ZipCode = zipCode;
            m_ProductType = productType;

            m_Options = Options.Instance();

            m_LicenseHelper = LicenseHelper.Create(productType);
        }

        /// <summary>
        /// The helper's figure is scaled by the bundle size for the three bundle offerings and
        /// returned unchanged otherwise; for example, a Bundle50 figure of 798 becomes 39900.
        /// PlaceOrder does not call this method: it sends the helper's unit figure together with a
        /// separate quantity from GetItemQuantity.
        /// </summary>
        public int GetOfferingPriceInPennies(CustomerOffering offering)
        {
            int price0count = m_LicenseHelper.GetOfferingPriceInPennies(offering);

            switch (offering)
            {
                case CustomerOffering.Bundle150:
                    price0count *= 150;
                    break;

                case CustomerOffering.Bundle100:
                    price0count *= 100;
                    break;

                case CustomerOffering.Bundle50:
                    price0count *= 50;
                    break;
            }

            return price0count;
        }

        /// <summary>
        /// The body runs once per instance. Settings and the signature are written before the proxy
        /// is created and authenticated, and later calls return at the null check, so the signature
        /// date stays the one from the first call.
        /// </summary>
        private void InitializeServiceProxy()
        {
            if (m_ServiceProxy != null)
            {
                return;
            }

            ISettingsProxy settings = LoadSettings();
            ILicenseProxy license = CreateLicenseProxy();
            CreateSignature(settings);

            m_ServiceProxy = PTIBillingFactory.Instance().CreateServiceProxy();
            m_ServiceProxy.Authenticate(license);
        }

        private void InitializeTokenService()
        {
            if (m_TokenService != null)
            {
                return;
            }

            m_TokenService = PTIBillingFactory.Instance().CreateTokenServiceProxy(m_Options.SDSA_URL);
        }

        private static void CreateSignature(ISettingsProxy settings)
        {
            //So here is the deal : the ServiceProxy needs to create a signature to include in every soap message it sends.
            //For some reason we send over too much unnecessary information ; things like full firm address & contact are sent because...?
            //Anyhow, educated guesses were made and some level of encryption was designed to cover the document.
            //
            //The current encryption is a simple bitshift of the characters contained in the signature string above.
            //If this string is ever changed or we want to up the level of encryption the N_value can be increased
            //or further calculations can be applied above to obfuscate, and encrypt this string.
            //
            //If this signature count is changed please consult with the ServiceProxy team!

            //To support the date field required we create an N_value based off of what values are available.
            DateTime signatureDate = System.DateTime.Now;

            // Each term has a fixed range: day%7+1 is 1–7, hour%6+1 is 1–6, and minute/15+1 and
            // second/15+1 are 1–4, so the sum runs 4–21. For day 15 at 10:47:30 it is 2 + 5 + 4 +
            // 3 = 14.
            int N_value = ((signatureDate.Day % 7) + 1) + ((signatureDate.Hour % 6) + 1) + ((signatureDate.Minute / 15) + 1) + ((signatureDate.Second / 15) + 1);

            // Given those ranges, the upper clamp changes only a sum of 21.
            N_value = Math.Min(N_value, 20); // no more than 20
            N_value = Math.Max(N_value, 4);  // no less than 4

            // _SignatureString is a composite format whose placeholders 0 to 5 receive year,
            // month, day, second, hour and minute in that order. Each value is right-aligned and
            // space-padded to at least four or two characters, so a month of 3 becomes " 3".
            string sig = string.Format(_SignatureString, signatureDate.Year, signatureDate.Month, signatureDate.Day, signatureDate.Second, signatureDate.Hour, signatureDate.Minute);

            int[] encodedSignature = new int[sig.Length];

            for (int i = 0; i < encodedSignature.Length; i++)
            {
                // Each character code is shifted left by N_value, e.g. 65 << 14 = 1064960. Only
                // the shifted codes and signatureDate are stored, not N_value, which follows from
                // that date's day, hour, minute and second.
                encodedSignature[i] = sig[i] << N_value;
            }

            settings.Signature = encodedSignature;
            settings.SignatureDate = signatureDate;
        }

        /// <summary>
        /// Throws for any product type other than the two mapped ones. The firm id and zip code
        /// given to the constructor go on the license that InitializeServiceProxy authenticates
        /// with.
        /// </summary>
        private ILicenseProxy CreateLicenseProxy()
        {
            ILicenseProxy lic = ServiceProxyFactory.CreateLicense();

            if (m_ProductType == ProductType.Lacerte)
            {
                lic.Product = AuthenticatingProduct.Lacerte;
            }
            else if (m_ProductType == ProductType.ProSeries)
            {
                lic.Product = AuthenticatingProduct.ProSeries;
            }
            else
            {
                throw new Exception("Unexpected product in CreateLicenseProxy!");
            }

            lic.CustomerId = m_FirmId;
            lic.ZipCode = m_ZipCode;

            return lic;
        }

        /// <summary>
        /// Fills the object from ServiceProxyFactory.Settings with fixed ACS values and timeouts;
        /// only the service URL comes from Options.
        /// </summary>
        private ISettingsProxy LoadSettings()
        {
            ISettingsProxy settings = ServiceProxyFactory.Settings;

            settings.ACSAppId = "<ACS_APP_ID>";
            settings.ACSAppPassword = "<ACS_APP_PASSWORD>";
            settings.ACSRenewThreshhold = 15;
            settings.ACSSessionDuration = 30;

            settings.ACSServiceUrl = m_Options.ACS_URL;

            settings.ConnectivityTimeout = 3000;
            settings.DownloadTimeout = 3000;
            settings.UploadTimeout = 3000;

            settings.DESAdapterId = "EMC";

            return settings;
        }

        /// <summary>
        /// Unlike GetClientTrackerEntitlement, this has no exception handling, so a failed lookup
        /// propagates to the caller.
        /// </summary>
        private IEntitlementProxy GetTrialEntitlement()
        {
            return m_ServiceProxy.GetEntitlementByOffering(m_LicenseHelper.GetTrialCode());
        }

        /// <summary>
        /// The entitlement returned by AddUpdateEntitlement is discarded; GetTrialClientsRemaining
        /// returns MaxTrials right after this without looking it up again.
        /// </summary>
        private void CreateTrialEntitlement()
        {
            IEntitlementProxy license = ServiceProxyFactory.CreateEntitlement();

            license.EntitlementState = EntitlementState.LICENSED;
            license.OfferingFamily = m_LicenseHelper.GetFamily();
            license.OfferingCode = m_LicenseHelper.GetTrialCode();

            m_ServiceProxy.AddUpdateEntitlement(license, m_LicenseHelper.GetTrialCode());
        }

        /// <summary>
        /// Remaining trials are MaxTrials minus the number of activities on the trial entitlement,
        /// floored at 0. With MaxTrials 5, two activities leave 3, seven leave 0, and a null list
        /// leaves 5. A missing entitlement is created as a side effect, so even this read can
        /// write.
        /// </summary>
        public int GetTrialClientsRemaining()
        {
            InitializeServiceProxy();

            IEntitlementProxy license = GetTrialEntitlement();
            if (license == null || String.IsNullOrEmpty(license.EntitlementId))
            {
                // Create the trial license, it doesn't exist yet.
                CreateTrialEntitlement();
                return Constants.MaxTrials;
            }

            List<IActivityProxy> activities = m_ServiceProxy.GetActivitiesByEntitlementId(license.EntitlementId);
            int remaining = Constants.MaxTrials;
            if (activities != null)
            {
                remaining = Constants.MaxTrials - activities.Count;
            }

            if (remaining < 0)
            {
                remaining = 0;
            }
            return remaining;
        }

        /// <summary>
        /// Reads prepaid balances for the Bundle50 offering code only. Exactly one balance yields
        /// its unit amount, while none or several give 0.
        /// </summary>
        public int GetBundleClientsRemaining()
        {
            InitializeServiceProxy();

            List<IUsageInformationProxy> balances = m_ServiceProxy.GetPrepaidUsageBalances(m_LicenseHelper.GetOfferingCode(CustomerOffering.Bundle50));

            if (balances.Count != 1)
            {
                return 0;
            }

            return balances[0].UnitAmount;
        }

        /// <summary>
        /// Any exception from the lookup, a null entitlement, and any state besides LICENSED or
        /// GRACE all map to None, so a connectivity error reads the same as no license.
        /// </summary>
        private OfferingState IsLicensedFor(string offeringCode)
        {
            InitializeServiceProxy();

            IEntitlementProxy license = null;

            try
            {
                license = m_ServiceProxy.GetEntitlementByOffering(offeringCode);
            }
            catch
            {
                // Opps, the offering isn't known on the remote proxy server, so assume it's not licensed
                return OfferingState.None;
            }


            if (license == null)
            {
                // we didn't find a license
                return OfferingState.None;
            }

            switch (license.EntitlementState)
            {
                case EntitlementState.LICENSED:
                    return OfferingState.Licensed;

                case EntitlementState.GRACE:
                    return OfferingState.Grace;

                case EntitlementState.NONE:
                    return OfferingState.None;
            }

            // we didn't find a license
            return OfferingState.None;
        }

        /// <summary>
        /// Checks offerings in a fixed priority: Unlimited, then Bundle (through the Bundle50
        /// code), then PPC. It returns on the first that is licensed or in grace, so a firm holding
        /// several is reported by the highest. TrialClients is filled first in every case, which
        /// may create the trial entitlement.
        /// </summary>
        public Offering GetProductOffering()
        {
            InitializeServiceProxy();

            Offering offering = new Offering();
            offering.ProductSKU = ProductSKU.None;
            // we can override this one below.  TrialClients is the only thing that
            // we'll have to do two, independent license checks on.
            offering.BundleClients = 0;

            offering.State = OfferingState.None;
            offering.TrialClients = GetTrialClientsRemaining();

            OfferingState state = IsLicensedFor(m_LicenseHelper.GetOfferingCode(CustomerOffering.Unlimited));
            if (state == OfferingState.Grace || state == OfferingState.Licensed)
            {
                offering.ProductSKU = ProductSKU.Unlimited;
                offering.State = state;
                return offering;
            }
            
            state = IsLicensedFor(m_LicenseHelper.GetOfferingCode(CustomerOffering.Bundle50));
            if (state == OfferingState.Grace || state == OfferingState.Licensed)
            {
                offering.ProductSKU = ProductSKU.Bundle;
                // Bundle is the only SKU whose remaining count is fetched; the other SKUs leave
                // BundleClients at 0.
                offering.BundleClients = GetBundleClientsRemaining();
                offering.State = state;
                return offering;
            }

            state = IsLicensedFor(m_LicenseHelper.GetOfferingCode(CustomerOffering.PPC));
            if (state == OfferingState.Grace || state == OfferingState.Licensed)
            {
                offering.ProductSKU = ProductSKU.PPC;
                offering.State = state;
                return offering;
            }

            // No license found for any offering
            return offering;
        }

        /// <summary>
        /// This is private and called only from HasClientBeenBilled after the proxy is initialized.
        /// The entitlement returned by AddUpdateEntitlement replaces the local one, so the caller
        /// reads EntitlementId from the saved copy rather than the unsaved one.
        /// </summary>
        private IEntitlementProxy SetUpClientTracker()
        {
            IEntitlementProxy license = GetClientTrackerEntitlement();
            if (license == null || String.IsNullOrEmpty(license.EntitlementId))
            {
                // First time, create and save the new entitlement
                license = ServiceProxyFactory.CreateEntitlement();

                license.EntitlementState = EntitlementState.LICENSED;
                license.OfferingFamily = m_LicenseHelper.GetFamily();
                license.OfferingCode = m_LicenseHelper.GetClientTrackerCode();

                license = m_ServiceProxy.AddUpdateEntitlement(license, m_LicenseHelper.GetClientTrackerCode());
            }
            return license;
        }

        /// <summary>
        /// Swallows every exception and returns null, which SetUpClientTracker treats as a missing
        /// tracker and answers by adding one.
        /// </summary>
        private IEntitlementProxy GetClientTrackerEntitlement()
        {
            try
            {
                return m_ServiceProxy.GetEntitlementByOffering(m_LicenseHelper.GetClientTrackerCode());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Nothing is decremented locally: a usage activity is added to the trial entitlement, and
        /// GetTrialClientsRemaining counts those activities. Returns false without recording if the
        /// trial entitlement does not exist, since this method does not create it. No limit is
        /// checked here.
        /// </summary>
        public bool DecrementTrialCount(string uniqueClientId, string fullName)
        {
            InitializeServiceProxy();

            IActivityProxy activity = ServiceProxyFactory.CreateActivity();
            activity.Description = uniqueClientId;
            activity.Notes = "Trial: " + fullName;
            activity.Source = Origin.INTUIT;
            activity.Type = ActivityType.USAGE;

            IEntitlementProxy license = m_ServiceProxy.GetEntitlementByOffering(m_LicenseHelper.GetTrialCode());
            if (license == null || String.IsNullOrEmpty(license.EntitlementId))
            {
                return false;
            }

            m_ServiceProxy.AddUpdateActivity(activity, license.EntitlementId);

            return true;
        }

        /// <summary>
        /// Repeat calls for the same client add nothing. The HasClientBeenBilled check also creates
        /// the tracker entitlement when it is missing, so the lookup below normally finds it. The
        /// description is stored upper-cased to match that method's comparison.
        /// </summary>
        public void MarkClientAsBilled(string uniqueClientId, string fullName)
        {
            InitializeServiceProxy();

            if (HasClientBeenBilled(uniqueClientId))
            {
                return;
            }

            IEntitlementProxy license = m_ServiceProxy.GetEntitlementByOffering(m_LicenseHelper.GetClientTrackerCode());
            if (license == null || String.IsNullOrEmpty(license.EntitlementId))
            {
                throw new Exception("Unexpected null entitlement!");
            }

            IActivityProxy activity = Intuit.Applications.ServiceProxy.ServiceProxyFactory.CreateActivity();
            activity.Description = uniqueClientId.ToUpper();
            activity.Notes = "Billed: " + fullName;
            activity.Source = Intuit.Applications.ServiceProxy.Origin.INTUIT;
            activity.Type = Intuit.Applications.ServiceProxy.ActivityType.USAGE;

            m_ServiceProxy.AddUpdateActivity(activity, license.EntitlementId);
        }

        /// <summary>
        /// Scans every activity on the tracker entitlement and compares descriptions upper-cased,
        /// so ids differing only in letter case count as the same client. The work grows with the
        /// number of billed clients.
        /// </summary>
        public bool HasClientBeenBilled(string uniqueClientId)
        {
            InitializeServiceProxy();

            uniqueClientId = uniqueClientId.ToUpper();

            IEntitlementProxy license = SetUpClientTracker();

            // Loop through all activities for this client, and try and find a match
            // on the unique client id.
            List<IActivityProxy> activities = m_ServiceProxy.GetActivitiesByEntitlementId(license.EntitlementId);
            if (activities != null)
            {
                foreach (IActivityProxy activity in activities)
                {
                    if (activity.Description.ToUpper().Equals(uniqueClientId.ToUpper()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Needs both an entitlement for the super-click offering and an activity with this
        /// client's description whose comma-separated Notes contain PTI in any case. For example,
        /// Notes "abc, pti ,xyz" matches because each item is trimmed and upper-cased.
        /// </summary>
        public bool IsSuperClickEnabled(string uniqueClientId)
        {
            InitializeServiceProxy();

            IEntitlementProxy license = m_ServiceProxy.GetEntitlementByOffering(Constants.PTI_SUPERCLICK_CODE);
            if (license == null || String.IsNullOrEmpty(license.EntitlementId))
            {
                return false;
            }

            List<IActivityProxy> activities = m_ServiceProxy.GetActivitiesByOfferingCodeAndDescription(Constants.PTI_SUPERCLICK_CODE, uniqueClientId);
            if (activities == null || activities.Count == 0)
            {
                return false;
            }

            foreach (IActivityProxy activity in activities)
            {
                if (activity.Notes != null)
                {
                    string[] items = activity.Notes.Split(',');
                    foreach (string item in items)
                    {
                        if (item.ToUpper().Trim().Equals("PTI"))
                        {
                            // found it!
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Records one unit of the helper's usage unit type through RecordUsage without naming an
        /// entitlement. It returns true whenever RecordUsage returns, so failures reach the caller
        /// only as exceptions.
        /// </summary>
        public bool DecrementBundleCount(string uniqueClientId, string fullName)
        {
            InitializeServiceProxy();

            IActivityProxy activity = ServiceProxyFactory.CreateActivity();
            activity.Usage.UnitAmount = 1;
            activity.Usage.UnitType = m_LicenseHelper.GetUsageUnit();
            activity.Description = uniqueClientId;
            activity.Notes = "Bundle: " + fullName;
            activity.Source = Origin.INTUIT;  // only valid per current QA
            activity.Type = ActivityType.USAGE;
                                
            m_ServiceProxy.RecordUsage(activity);

            return true;
        }

        /// <summary>
        /// The returned token, not the card number, is what PlaceOrder later puts in the order's
        /// CardNumber.
        /// </summary>
        public string GetToken(string ccNumber)
        {
            InitializeTokenService();

            return m_TokenService.Tokenize(ccNumber);
        }

        /// <summary>
        /// Reuses the pending order when one is left from an earlier failed call. Card details are
        /// rewritten every time, but a line item is added only when the order has none, so a retry
        /// keeps the first call's item even if the offering argument changes.
        /// </summary>
        public OrderResponse PlaceOrder(CustomerOffering offering, string token, string uniqueClientId, CreditCardInformation ccInfo, string fullName)
        {
            OrderResponse response = new OrderResponse();

            InitializeServiceProxy();

            if (m_OrderProxy == null)
            {
                // I don't like this, but since the order is created in the ServiceProxy not via a creator,
                // we'll have to check for null.
                m_OrderProxy = m_ServiceProxy.CreateOrder();
            }

            CollectCreditCardInformation(token, ccInfo);
            m_OrderProxy.Source = Intuit.Applications.ServiceProxy.Origin.INTUIT;

            if (m_OrderProxy.LineItems.Count == 0)
            {
                IOrderItemProxy orderItem = ServiceProxyFactory.CreateOrderItem();
                orderItem.Description = m_LicenseHelper.GetItemDescription(offering);
                orderItem.Quantity = m_LicenseHelper.GetItemQuantity(offering);
                orderItem.UnitPriceInPennies = m_LicenseHelper.GetOfferingPriceInPennies(offering);
                orderItem.ItemId = m_LicenseHelper.GetItemId(offering);
                orderItem.ItemAttributes = m_LicenseHelper.GetItemAttribute(offering);

                m_OrderProxy.LineItems.Add(orderItem);
            }

            IEntitlementProxy license = null;

            try
            {
                try
                {
                    // ProcessOrder's result replaces the pending order. On the three handled
                    // failures below, the method returns before that assignment, leaving the
                    // previous order in place for a retry.
                    m_OrderProxy = m_ServiceProxy.ProcessOrder(m_OrderProxy);
                }
                catch (Intuit.Applications.ServiceProxy.ACS.ACSDependencyException)
                {
                    response.Reason = Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown;
                    response.Message = "We currently cannot process your order.  Please try again later.";
                    response.Success = false;
                    return response;
                }
                catch (Intuit.Applications.ServiceProxy.ACS.ACSEntityNotFoundException)
                {
                    response.Reason = Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown;
                    response.Message = "We currently cannot process your order.  The item requested was not found in our back office system.";
                    response.Success = false;
                    return response;
                }
                catch (Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureException ppfe)
                {
                    response.Reason = ppfe.Reason;
                    response.Message = ppfe.UserMessage;
                    response.Code = ppfe.Code;
                    response.Success = false;
                    return response;
                }

                string code = m_LicenseHelper.GetOfferingCode(offering);
                // The entitlement lookup sits in the outer try, so a ServiceProxyException from
                // it, as well as any from ProcessOrder not caught above, gets the retry message.
                license = m_ServiceProxy.GetEntitlementByOffering(code);
            }
            catch (Intuit.Applications.ServiceProxy.ServiceProxyException)
            {
                // In case we lost connectivity
                response.Reason = Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown;
                response.Message = "We currently cannot process your order.  Please try again.";
                response.Success = false;
                return response;
            }

            // A missing entitlement after a processed order fails without a message, as does the
            // unsolved case below.
            if (license == null || String.IsNullOrEmpty(license.EntitlementId))
            {
                response.Reason = Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown;
                response.Success = false;
                return response;
            }

            // Looks like you got your license, now we should do any local updates
            bool orderSolved = license.EntitlementState == EntitlementState.LICENSED ||
                license.EntitlementState == EntitlementState.GRACE;

            // Only PPC records usage here: one activity on the PPC entitlement, plus the billed
            // mark on the tracker, which is skipped if the client is already marked.
            if (orderSolved && offering == CustomerOffering.PPC)
            {
                // PPC does not get its activity recorded until the system guarantees payment
                // and the client is displayed in the list.
                //
                // Side note: We have a race condition here, since we allow the user to press
                // the download button BEFORE we place the order.  (We do this to handle the case
                // of card declined, or for those who didn't read the warning banner.

                // So since we haven't recorded the activity yet, this order could get
                // declined, or something bad might happen
                AddPPCActivity(license.EntitlementId, uniqueClientId, fullName);
                MarkClientAsBilled(uniqueClientId, fullName);
            }

            // Clearing the pending order only on success is what makes the next call start a new
            // order, while an unsolved order is kept for resubmission.
            if (orderSolved)
            {
                m_OrderProxy = null;
            }

            if (orderSolved)
            {
                response.Success = true;
            }
            else
            {
                response.Reason = Intuit.Applications.ServiceProxy.ACS.ACSPaymentFailureReason.Unknown;
                response.Success = false;
            }
            return response;
        }

        /// <summary>
        /// Called before ProcessOrder and outside PlaceOrder's try blocks, so an unmapped card type
        /// throws a plain Exception out of PlaceOrder before the order is submitted.
        /// </summary>
        private void CollectCreditCardInformation(string token, CreditCardInformation ccInfo)
        {
            m_OrderProxy.CardExpirationMonth = Convert.ToInt32(ccInfo.ExpMonth);
            m_OrderProxy.CardExpirationYear = Convert.ToInt32(ccInfo.ExpYear);
            m_OrderProxy.CardholderName = ccInfo.Name;
            m_OrderProxy.CardNumber = token;
            m_OrderProxy.CardVerificationValue = ccInfo.SecurityCode;
            m_OrderProxy.PostalCode = ccInfo.BillingZipCode;

            switch (ccInfo.CreditCardType)
            {
                case CCType.VISA:
                    m_OrderProxy.CardType = Intuit.Applications.ServiceProxy.CreditCardType.VISA;
                    break;

                case CCType.MASTERCARD:
                    m_OrderProxy.CardType = Intuit.Applications.ServiceProxy.CreditCardType.MASTERCARD;
                    break;

                case CCType.DISCOVER:
                    m_OrderProxy.CardType = Intuit.Applications.ServiceProxy.CreditCardType.DISCOVER;
                    break;

                case CCType.AMERICAN_EXPRESS:
                    m_OrderProxy.CardType = Intuit.Applications.ServiceProxy.CreditCardType.AMERICAN_EXPRESS;
                    break;

                default:
                    throw new Exception("Unexpected Credit Card Type");
            }
        }

        /// <summary>
        /// The description keeps the caller's case, whereas MarkClientAsBilled stores it
        /// upper-cased. The entitlement id comes from PlaceOrder's lookup of the PPC entitlement.
        /// </summary>
        private void AddPPCActivity(string entitlementId, string uniqueId, string fullName)
        {
            IActivityProxy activity = Intuit.Applications.ServiceProxy.ServiceProxyFactory.CreateActivity();
            activity.Description = uniqueId;
            activity.Notes = "PPC: " + fullName;
            activity.Source = Intuit.Applications.ServiceProxy.Origin.INTUIT;
            activity.Type = Intuit.Applications.ServiceProxy.ActivityType.USAGE;

            m_ServiceProxy.AddUpdateActivity(activity, entitlementId);
        }

        /// <summary>
        /// Does not call InitializeServiceProxy, so it relies on an earlier call on this instance
        /// having built the proxy. It throws if no unlimited entitlement exists rather than
        /// creating one.
        /// </summary>
        internal void AddUnlimitedUsageActivity(string uniqueClientId, string fullName)
        {
            IEntitlementProxy license = m_ServiceProxy.GetEntitlementByOffering(m_LicenseHelper.GetOfferingCode(CustomerOffering.Unlimited));
            if (license == null || String.IsNullOrEmpty(license.EntitlementId))
            {
                throw new Exception("unexpected null entitlement");
            }

            IActivityProxy activity = ServiceProxyFactory.CreateActivity();
            activity.Description = uniqueClientId;
            activity.Notes = "UNLIMITED: " + fullName;
            activity.Source = Origin.INTUIT;
            activity.Type = ActivityType.USAGE;

            m_ServiceProxy.AddUpdateActivity(activity, license.EntitlementId);
        }
    }
}
