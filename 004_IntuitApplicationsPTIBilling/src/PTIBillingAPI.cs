/*
 * The billing object behind the COM facade PTIBilling (and the engine's own purchase step): it
 * hands the service addresses to Options, builds one PUEngine for the firm, ZIP code and product,
 * and answers usage, offering and the purchase wizard from it.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Intuit.Applications.PTIBilling.Interfaces;
using Intuit.Applications.PTIBilling.UI;

namespace Intuit.Applications.PTIBilling
{
    public class PTIBillingAPI
    {
        /// <summary>
        /// Work for the one single-threaded apartment thread that shows the windows of callers
        /// that are not on such a thread themselves; one thread for all of them, because the
        /// windows' background work reports back to the thread that first showed a window.
        /// </summary>
        private static BlockingCollection<ThreadStart> s_WindowWork;

        private PUEngine m_Engine;
        private ProductType m_ProductType;

        public PTIBillingAPI(string firmId, string zipCode, ProductType productType, string acsUrl, string tokenUrl)
        {
            Options.Instance().ACS_URL = acsUrl;
            Options.Instance().SDSA_URL = tokenUrl;
            m_ProductType = productType;
            m_Engine = new PUEngine(firmId, zipCode, productType);
        }

        public IDoUsageResults DoUsage(string uniqueClientId, string fullName)
        {
            return m_Engine.AddUsage(uniqueClientId, fullName);
        }

        public IOffering GetProductOffering()
        {
            return m_Engine.GetProductOffering();
        }

        /// <summary>
        /// Shows the purchase wizard modally (on a single-threaded apartment thread, as windows
        /// need) and returns whether the order went through.
        /// </summary>
        public bool StartOfferExperience(bool collectPaymentInfo, string fullName, string uniqueClientID)
        {
            PUPresenter presenter = new PUPresenter(m_Engine, uniqueClientID);
            ThreadStart show = delegate
            {
                using (PTIPurchaseForm form = new PTIPurchaseForm(presenter, m_ProductType, collectPaymentInfo, fullName))
                {
                    form.ShowDialog();
                }
            };

            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                show();
            }
            else
            {
                RunOnWindowThread(show);
            }

            return presenter.OrderResponse.Success;
        }

        private static void RunOnWindowThread(ThreadStart work)
        {
            lock (typeof(PTIBillingAPI))
            {
                if (s_WindowWork == null)
                {
                    s_WindowWork = new BlockingCollection<ThreadStart>();
                    Thread thread = new Thread(delegate()
                    {
                        foreach (ThreadStart item in s_WindowWork.GetConsumingEnumerable())
                        {
                            item();
                        }
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                }
            }

            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                s_WindowWork.Add(delegate
                {
                    try { work(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.WaitOne();
            }
            if (error != null)
            {
                throw error;
            }
        }
    }
}
