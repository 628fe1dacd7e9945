/*
 * Extends the client record with the DMS folder ID, database path and folder password. A record
 * can be copied from any Client, and the DMS fields come along when the source is itself a
 * DMSClient. The merge methods fill one record from another.
 */
using System.Linq;

namespace Intuit.Applications.PTI.Engine.DMS
{
    public class DMSClient : Client
    {
        public string FolderId = string.Empty;
        public string DMSPath = string.Empty;
        public string Password = string.Empty;

        public DMSClient(Client client)
            : base()
        {
            Init(client);
        }

        public DMSClient()
            : base()
        {
        }

        /// <summary>
        /// The type check lets a plain Client be copied too; the DMS fields then keep their empty
        /// defaults.
        /// </summary>
        private void Init(Client client)
        {
            this.ClientNumber = client.ClientNumber;
            this.FirstName = client.FirstName;
            this.LastName = client.LastName;
            this.Path = client.Path;
            this.SSN = client.SSN;
            this.UniqueClientId = client.UniqueClientId;

            if (client is DMSClient) 
            {
                DMSClient dmsClient = client as DMSClient;
                this.DMSPath = dmsClient.DMSPath;
                this.FolderId = dmsClient.FolderId;
                this.Password = dmsClient.Password;
            }
        }

        /// <summary>
        ///  This method will merge entries in fromClient into this client.  Values
        ///  from fromClient will populate fields in this client if this client's 
        ///  correspoind field is blank.
        /// </summary>
        /// <param name="fromClient"></param>
        public void MergeToThisDMSClient(DMSClient fromClient)
        {
            // Base fields merge first. Each field is copied whenever fromClient's value is
            // non-empty, whatever this client holds, while null or empty source fields leave the
            // current value: merging FolderId "12" into a client with FolderId "7" gives "12", but
            // an empty source FolderId keeps "7".
            MergeToThisClient(fromClient);

            if (fromClient.FolderId != null && fromClient.FolderId.Length > 0)
                this.FolderId = fromClient.FolderId;

            if (fromClient.DMSPath != null && fromClient.DMSPath.Length > 0)
                this.DMSPath = fromClient.DMSPath;

            if (fromClient.Password != null && fromClient.Password.Length > 0)
                this.Password = fromClient.Password;
        }

        /// <summary>
        ///  This method will merge entries in fromClient into this client.  Values
        ///  from fromClient will populate fields in this client if this client's 
        ///  correspoind field is blank.
        /// </summary>
        /// <param name="fromClient"></param>
        public void MergeToThisClient(Client fromClient)
        {
            // Same rule as the DMS fields: a non-empty source value replaces this one; a null
            // fromClient throws on the first read.
            if (fromClient.FirstName != null && fromClient.FirstName.Length > 0)
                this.FirstName = fromClient.FirstName;
            
            if (fromClient.LastName != null && fromClient.LastName.Length > 0)
                this.LastName = fromClient.LastName;

            if (fromClient.ClientNumber != null && fromClient.ClientNumber.Length > 0)
                this.ClientNumber = fromClient.ClientNumber;

            if (fromClient.Path != null && fromClient.Path.Length > 0)
                this.Path = fromClient.Path;

            if (fromClient.SSN != null && fromClient.SSN.Length > 0)
                this.SSN = fromClient.SSN;

            if (fromClient.UniqueClientId != null && fromClient.UniqueClientId.Length > 0)
                this.UniqueClientId = fromClient.UniqueClientId;
        }
    }
}
