/*
 * Pairs a client with a saved document's path; the client is copied into a new DMSClient, and a
 * null client leaves Client null.
 */
namespace Intuit.Applications.PTI.Engine.DMS
{
    public class DMSClientDocument
    {
        public DMSClient Client;
        public string FullFileName;
        public bool IsDMSFileSelected;

        public DMSClientDocument(Client client, string fullFileName, bool isDMSFileSelected)
        {
            if (client != null)
            {
                Client = new DMSClient(client);
            }
            FullFileName = fullFileName;
            IsDMSFileSelected = isDMSFileSelected;
        }
    }
}
