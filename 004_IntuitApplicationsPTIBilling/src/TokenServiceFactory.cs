/*
 * Wraps the SOAP token client, which is configured once in the constructor. It carries WS-Security
 * credentials read from Options and a fixed SDSA header. Options.SDSA_URL must be set beforehand,
 * or the credentials are still unset. Tokenize sends a single card record and returns the first
 * token from the reply.
 */
using System;
using Intuit.Applications.PTIBilling.Interfaces;

namespace Intuit.Applications.PTIBilling
{
    public class TokenServiceFactory : ITokenServiceFactory
    {
        private SDSATokenService m_Service;

        public TokenServiceFactory(string url)
        {
            m_Service = CreateSDSService(url);
        }

        private SDSATokenService CreateSDSService(string url)
        {

            // An empty url keeps the client's built-in default address.
            SDSATokenService service = new SDSATokenService(Guid.NewGuid(),url);
            // Credentials are read once, so changing SDSA_URL later does not affect this instance.
            service.Security = new SecurityHeader(Options.Instance().SDSA_USERNAME, Options.Instance().SDSA_PASSWORD);


            SDSAHeaderDataType header = new SDSAHeaderDataType();
            header.SourceSystem = "pti_billing";
            header.CallerSystem = "pti_billing";
            header.Version = "1.0";

            service.SDSAHeader = header;
            return service;
        }

        public string Tokenize(string ccNumber)
        {
            RecordDataType[] request = new RecordDataType[1];
            RecordDataType[] Response = new RecordDataType[1];

            CreditCardDataType data = new CreditCardDataType();
            data.CC = ccNumber;
            request[0] = data;

            Response = m_Service.Tokenize(request);

            CreditCardDataType cardInfo = (CreditCardDataType)Response[0];

            // Either a null or an empty Error counts as success.
            if (cardInfo.Error == string.Empty || cardInfo.Error == null)
            {
                return cardInfo.CCToken[0];
            }

            // An empty string signals to callers that the service reported an error for the card.
            return string.Empty;

        }
    }


}
