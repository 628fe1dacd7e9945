/*
 * Finds a client's root folder in the DMS and unlocks it. ResolveClient searches by import ID
 * first and, failing that, by tax ID; when several folders match the tax ID, the duplicate
 * callback lets the user choose one. A password-protected folder is prompted for until a password
 * unlocks it or the user cancels. On success the caller gets a new DMSClient holding only the
 * folder's record ID, the database path and the password used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Intuit.Applications.PTI.Interfaces;
using DMSAPI;

namespace Intuit.Applications.PTI.Engine.DMS
{
    public class DMSClientResolver
    {
        /// <summary>
        /// Either callback may be null; each is needed only when a search or folder calls for it,
        /// and its absence then gives Failed.
        /// </summary>
        private ResolveClientDuplicateDelegate m_ResolveClientEvent;
        private ClientPasswordPromptDelegate m_ClientPasswordPromptEvent;
        public DMSClientResolver(
            ResolveClientDuplicateDelegate resolveClientEvent,
            ClientPasswordPromptDelegate clientPasswordPromptEvent)
        {
            m_ResolveClientEvent = resolveClientEvent;
            m_ClientPasswordPromptEvent = clientPasswordPromptEvent;
        }

        /// <summary>
        ///     This method will check to see if the DMS folder requires a password.  If the folder 
        ///     is password protected the callback for CLientPasswordPromptEvent will be called to
        ///     prompt the user for the password.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private ResolveDMSFolderStatus UnlockDMSFolder(IDMSFolder folder, ref string password)
        {
            // Reset first so every early return leaves the password empty.
            password = string.Empty;
            if (folder == null)
                return ResolveDMSFolderStatus.Failed;

            if (folder.IsPasswordProtected == false)
                return ResolveDMSFolderStatus.FoundDMSFolder;

            // A protected folder with no prompt handler can't be unlocked.
            if (m_ClientPasswordPromptEvent == null)
                return ResolveDMSFolderStatus.Failed;

            ClientPasswordPromptEventArgs eventArgument = new ClientPasswordPromptEventArgs();
            eventArgument.Canceled = false;
            eventArgument.Password = string.Empty;
            eventArgument.Invalid = false;

            // Repeats the prompt until the folder unlocks or the user cancels; an empty or
            // rejected password sets Invalid, which the handler sees on its next call, and loops
            // again.
            do
            {
                m_ClientPasswordPromptEvent(eventArgument);

                if (eventArgument.Canceled)
                    return ResolveDMSFolderStatus.UserCancel;

                if (string.IsNullOrEmpty(eventArgument.Password))
                {
                    eventArgument.Invalid = true;
                    continue;
                }
                if (folder.Unlock(eventArgument.Password) == false)
                {
                    eventArgument.Invalid = true;
                    continue;
                }
                eventArgument.Invalid = false;
            } while (eventArgument.Invalid);

            if (eventArgument.Invalid == false)
            {
                password = eventArgument.Password;
            }
            return ResolveDMSFolderStatus.FoundDMSFolder;
        }

        private IDMSFolder DoMultiClientResolve(IDMSFolderIDList folderIDList)
        {
            if (folderIDList == null)
                return null;

            if (folderIDList.Count == 0)
                return null;

            // A single match is returned directly without asking the user.
            if (folderIDList.Count == 1)
                return DMSEngine.App.get_RootFolderByID(folderIDList.GetFolderID(0));

            // Without a handler nobody can choose, so no folder is found.
            if (m_ResolveClientEvent == null)
                return null;

            // Names are listed in the order of the ID list, so the returned index maps straight
            // back to a folder ID; with three matches only 0 to 2 are accepted and anything else
            // throws.
            List<string> clientList = new List<string>();
            for (int index = 0; index < folderIDList.Count; index++)
            {
                IDMSFolder folder = DMSEngine.App.get_RootFolderByID(folderIDList.GetFolderID(index));
                clientList.Add(folder.DisplayName);
            }

            int selectedIndex = m_ResolveClientEvent(clientList);
            if (selectedIndex < 0 || selectedIndex >= folderIDList.Count)
                throw new ArgumentException("Invalid client folder index selection.",  "index");

            return DMSEngine.App.get_RootFolderByID(folderIDList.GetFolderID(selectedIndex));
        }

        public ResolveDMSFolderStatus ResolveClient(DMSClient client, out DMSClient resolvedClient)
        {
            resolvedClient = null;
            ResolveDMSFolderStatus result = ResolveDMSFolderStatus.Failed;

            IDMSFolder folder = null;
            try
            {
                string password = string.Empty;
                string colName;
                string colValue;

                // The import-ID lookup runs first; the tax-ID search is the fallback when the ID
                // is empty or finds no folder.
                if (string.IsNullOrEmpty(client.UniqueClientId) == false)
                {
                    colName = DMSConstants.c_DMSAPIUniqueClientIdKey;
                    colValue = "{" + client.UniqueClientId + "}";
                    folder = DMSEngine.App.FindRootFolder(colName, colValue);
                }

                if (folder == null)
                {
                    colName = DMSConstants.c_DMSAPISSNKey;
                    colValue = client.SSN;
                    IDMSFolderIDList idList = DMSEngine.App.FindRootFolders(colName, colValue);
                    // Several clients can share one tax ID, so the user resolves the choice here.
                    folder = DoMultiClientResolve(idList);
                }

                if (folder != null)
                {
                    result = UnlockDMSFolder(folder, ref password);
                    // Only a found and unlocked folder yields a resolved client; UserCancel and
                    // Failed leave resolvedClient null.
                    if (result == ResolveDMSFolderStatus.FoundDMSFolder)
                    {
                        resolvedClient = new DMSClient();
                        // Stored as a decimal string; DMSDocumentResolver.GetDocument turns it
                        // back into an Int32 with Convert.ToInt32.
                        resolvedClient.FolderId = ((Int32)(folder.RecordID)).ToString();
                        resolvedClient.DMSPath = DMSEngine.App.DatabasePath;
                        resolvedClient.Password = password;
                    }
                }
            }
            finally
            {
                folder = null;
            }

            return result;
        }
    }

}
