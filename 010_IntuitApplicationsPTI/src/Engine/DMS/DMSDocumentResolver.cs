/*
 * Reads the DMS folder tree for clients. GetSubFolderPathId walks a backslash-separated path of
 * sub-folder display names down from a root folder. GetDocument unlocks a client's root folder,
 * opens the DMS document browser on it and turns each returned document into an in-memory document
 * source.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.PTI.Interfaces;
using DMSAPI;

namespace Intuit.Applications.PTI.Engine.DMS
{
    class DMSDocumentResolver
    {
        private static IDMSFolder GetSubFolder(IDMSFolder folder, string subPath)
        { 
            if (folder == null)
                return null;
            
            // Names are compared case-insensitively, and the first match in index order wins.
            for (int index=0;index < folder.SubFolderCount; index++)
            {
                IDMSFolder subFolder = folder.get_SubFolder(index);
                
                if (subFolder != null && string.Compare(subFolder.DisplayName, subPath, true) == 0)
                    return subFolder;
            }

            return null;
        }

        /// <summary>
        ///     This method will return the specified folders id.  The path to the folder is 
        ///     specified by using escape sequences
        /// </summary>
        /// <param name="rootFolderId"></param>
        /// <param name="subFolderPath">&apos;\&apos; seperateed list of sub folder display names.</param>
        /// <returns></returns>
        internal static Int32 GetSubFolderPathId(Int32 rootFolderId, string subFolderPath)
        {
            IDMSFolder folder = DMSEngine.App.get_RootFolderByID(rootFolderId);
            try
            {
                if (folder == null)
                    throw new ArgumentException(
                        "Error access DMS folder, the root folder ID is invalid.", 
                        "folderId");

                // Empty segments are dropped, so a leading, trailing or doubled backslash changes
                // nothing.
                string[] pathList = subFolderPath.Split("\\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (string path in pathList)
                {
                    IDMSFolder subFolder = GetSubFolder(folder, path);
                    // The walk stops at the first missing name and keeps the deepest folder found:
                    // for A\B\C with no B under A, the ID of A is returned; if the first name is
                    // missing, the root's own ID.
                    if (subFolder == null)
                        break;

                    folder = subFolder;
                }

                return folder == null ? -1 : folder.RecordID;
            }
            finally
            {
                folder = null;
            }
        }

        internal IList<IDocumentSource> GetDocument(DMSClient client, bool multiSelect)
        {
            IList<IDocumentSource> result = new List<IDocumentSource>();

            // FolderId must hold a number; Convert.ToInt32 throws on other text, and a null
            // FolderId gives 0.
            IDMSFolder folder = DMSEngine.App.get_RootFolderByID(Convert.ToInt32(client.FolderId));
            try
            {
                if (folder == null)
                    throw new ArgumentException(
                        "Error access DMS folder, the root folder ID is invalid.",
                        "folderId");

                // The password is tried only on protected folders; a wrong one throws instead of
                // prompting.
                if (folder.IsPasswordProtected && !folder.UnlockEx(client.Password))
                    throw new ArgumentException(
                        "Error access DMS folder, the password is invalid.",
                        "password");

                object documents;
                // The browser gets the folder's record ID, the PDF and TIFF filter and the
                // negation of multiSelect; a null return gives an empty list.
                documents = DMSEngine.App.BrowseForClientsDocuments(folder.RecordID, DMSConstants.c_BrowseFilter, !multiSelect);

                if (documents == null)
                    return result;

                // The result is walked as an Array of IDMSDocument, and each document's data is
                // read as a byte array.
                foreach (IDMSDocument document in (Array)documents)
                {
                    byte[] dataBuffer = document.DataStream as byte[];
                    IDocumentSource dmsSourceDocument = new DMSDocumentSource(document.Name, dataBuffer);
                    result.Add(dmsSourceDocument);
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
