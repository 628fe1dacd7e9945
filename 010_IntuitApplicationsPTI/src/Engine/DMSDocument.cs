/*
 * Lets the user pick a document from a client's DMS folder and writes it to disk. The engine
 * returns the chosen sources, and only the first is used. If it has data, it is copied into the
 * given directory under its display name, with characters a file name can't hold stripped out. The
 * result is wrapped together with the client.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Intuit.Applications.PTI.Engine.DMS;
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Util;

namespace Intuit.Applications.PTI.Engine
{
    class DMSDocument
    {
        static public DMSClientDocument GetClientDocumentFromDMS(DMSClient client, string documentPath) 
        {
            Utilities.ValidateFilePath(documentPath);
            Utilities.NullCheck(client, "Client is null");

            string fullFileName = null;
            IList<IDocumentSource> docList = PTIEngine.GetDMSDocument(client, false);
            // Nothing is written when the list is empty or the first source has no data;
            // fullFileName then stays null in the returned object.
            if (docList.Count > 0 && docList[0].Data != null && docList[0].Data.Length > 0)
            {
                string filename = EliminateInvalidCharacters(docList[0].DispalyName);
                    
                fullFileName = Path.Combine(documentPath, filename);

                // FileMode.Create overwrites any file of the same name already in documentPath.
                using (FileStream fs = new FileStream(fullFileName, FileMode.Create, FileAccess.Write))
                {
                    StreamUtilities.CopyStream(docList[0].Data, fs);
                }
            }

            return new DMSClientDocument(client, fullFileName, true);
        }

        /// <summary>
        /// Drops, rather than replaces, each character in Path.GetInvalidFileNameChars, so
        /// "a/b:c.pdf" becomes "abc.pdf".
        /// </summary>
        static private string EliminateInvalidCharacters(string filename)
        {
            StringBuilder sbuilder = new StringBuilder();

            char[] invalid = Path.GetInvalidFileNameChars();
            for (int i = 0; i < filename.Length; i++)
            {
                bool match = false;
                foreach (char candidate in invalid)
                {
                    if (filename[i] == candidate)
                    {
                        match = true;
                        break;
                    }
                }

                if (match == false)
                {
                    sbuilder.Append(filename[i]);
                }
            }

            return sbuilder.ToString();
        }
    }
}
