/*
 * Connects the purchase form to the engine for one client: places the order the form collects
 * and keeps the response, which reads as not successful until an order succeeds.
 */
namespace Intuit.Applications.PTIBilling
{
    public class PUPresenter
    {
        private PUEngine m_Engine;
        private string m_UniqueClientId;
        private OrderResponse m_OrderResponse;

        public PUPresenter(PUEngine engine, string uniqueClientId)
        {
            m_Engine = engine;
            m_UniqueClientId = uniqueClientId;
            m_OrderResponse = new OrderResponse();
            m_OrderResponse.Success = false;
        }

        public OrderResponse OrderResponse
        {
            get { return m_OrderResponse; }
        }

        public void Purchase(CustomerOffering offering, CreditCardInformation ccInfo, string fullName)
        {
            m_OrderResponse = m_Engine.PlaceOrder(offering, m_UniqueClientId, fullName, ccInfo);
        }

        public double GetPriceByOffering(CustomerOffering offering)
        {
            return m_Engine.GetOfferingPricing(offering);
        }
    }
}
