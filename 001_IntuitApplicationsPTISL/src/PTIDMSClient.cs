/*
 * Wraps an engine DMSClient for COM callers by copying its nine fields into settable properties at
 * construction; no reference to the source is kept, so later changes on either side stay separate.
 */
using Intuit.Applications.PTI.Engine.DMS;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("03C5374D-56EA-4971-88B4-FEA8E76365CE")]
    public class PTIDMSClient : IPTIDMSClient, IPTIClient
    {
        public string FirstName             { get; set; }
        public string LastName              { get; set; }
        public string ClientNumber          { get; set; }
        public string Path                  { get; set; }
        public string SSN                   { get; set; }
        public string UniqueClientId        { get; set; }

        /// <summary>
        /// A null dmsClient is allowed and leaves every property null; the class also implements
        /// IPTIClient, so it can be used where a plain client is expected.
        /// </summary>
        public PTIDMSClient(DMSClient dmsClient)
        {
            if (dmsClient != null)
            {
                this.FirstName          = dmsClient.FirstName; 
                this.LastName           = dmsClient.LastName;
                this.ClientNumber       = dmsClient.ClientNumber;
                this.Path               = dmsClient.Path;
                this.SSN                = dmsClient.SSN;
                this.UniqueClientId     = dmsClient.UniqueClientId;
                this.FolderId           = dmsClient.FolderId;
                this.DMSPath            = dmsClient.DMSPath;
                this.Password           = dmsClient.Password;
            }
        }

        public string FolderId { get; set; }
        public string DMSPath { get; set; }
        public string Password { get; set; }
    }
}
