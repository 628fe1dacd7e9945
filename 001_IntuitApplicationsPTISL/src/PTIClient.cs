/*
 * Carries a client's identity fields set by a COM caller and turns them into the engine's Client
 * type.
 */
using Intuit.Applications.PTI.Engine;
using Intuit.Applications.PTI.Util;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("CF1422F0-C57D-4C23-B9F1-46FA0B3CED0C")]
    public class PTIClient : IPTIClient
    {
        public string FirstName             { get; set; }
        public string LastName              { get; set; }
        public string ClientNumber          { get; set; }
        public string Path                  { get; set; }
        public string SSN                   { get; set; }
        public string UniqueClientId        { get; set; }        

        /// <summary>
        /// Builds a new Client on each call and copies the six properties across, so later changes
        /// to this object do not reach a Client already returned.
        /// </summary>
        public Client GetInternalClient()
        {
            Client  client = new Client();
            client.FirstName        = FirstName;
            client.LastName         = LastName;
            client.ClientNumber     = ClientNumber;
            client.Path             = Path;
            client.SSN              = SSN;
            client.UniqueClientId   = UniqueClientId;
            return client;
        }
    }
}
