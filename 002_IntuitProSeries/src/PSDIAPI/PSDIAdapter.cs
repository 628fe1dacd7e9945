/*
 * Wraps the native client-database library in managed methods that the COM-visible PSTaxAPI calls.
 * DataAccess declares the native entry points, and PSDIAdapter calls them in a fixed order. Most
 * calls are bracketed by DB_Init and DB_Release and serialized by the static Const.SyncLock. The
 * client list is built by walking the native record cursor with DB_GetNextRecord and reading the
 * current record's fields into an XmlDocument. Import files are moved into the native temp folder
 * under a numbered name that no existing file uses. Job statuses are translated to the native
 * status strings.
 */
using System;
using System.IO;
using System.Xml;

using Intuit.ProSeries.Const;

namespace Intuit.ProSeries.PSDIAPI
{
    /// <summary>
    /// Job states a caller reports through SetJobStatus. None, Processing and Imported reach the
    /// native library as their integer text ("0", "1", "2"). Failed and MultActiveJobs are replaced
    /// by the codes in Const.kPSFailedStatus and Const.kPSMultActiveJobsStatus.
    /// </summary>
    public enum TaxAPIJobStatus
    {
        None = 0,
        Processing = 1,
        Imported = 2,
        Failed = 3,
        MultActiveJobs = 4,
    }

    /// <summary>
    /// Its methods that use the native database lock Const.SyncLock for the whole DB_Init to
    /// DB_Release span. The native field getters take no arguments and read whatever record the
    /// last DB_GetNextRecord or client lookup selected, so interleaved calls from two threads would
    /// read the wrong record.
    /// </summary>
    public class PSDIAdapter
    {
        /// <summary>
        /// Returns the file name produced by the native GetProformaFileName. The input is
        /// "&lt;uniqueClientId&gt;.exm" in the OBIR temp folder. For example, an id "A1" is looked
        /// up as "&lt;temp&gt;\A1.exm", and the native call gets that full path and "A1".
        /// </summary>
        internal string GetProformaData(string uniqueClientId)
        {
            lock (Const.SyncLock)
            {
                //locate proforma file on local disk
                string fullPath = Path.Combine(DataAccess.GetProSeriesOBIRTempFolder(), uniqueClientId + ".exm");
                // Fails before any native call when the encrypted input file is absent, so the
                // native decrypt step only ever sees an existing path.
                if (!File.Exists(fullPath))
                {
                    throw new Exception("Could not locate the encrypted ProSeries Proforma file for client: " +
                                        uniqueClientId + ".");
                }

                // Starts at zero and is passed by ref, so the native call can report an error code
                // through it.
                int iError = 0;
                string outputFile = DataAccess.GetProformaFileName(ref iError, fullPath, uniqueClientId);
                // Any nonzero error code, a null name or an empty name is treated as failure and
                // becomes an exception that names the client.
                if (iError != 0 || outputFile == null || outputFile.Equals(string.Empty))
                {
                    throw new Exception("Could not create ProSeries Proforma file for client: " + uniqueClientId + ".");
                }

                return  outputFile;
            }
        }

        /// <summary>
        /// build up the client listing XML string
        /// </summary>
        internal string GetClientListXML(out string pathToClients)
        {
            // An out parameter must be assigned on every path. This method never sets it to
            // anything but an empty string.
            pathToClients = "";

            lock (Const.SyncLock)
            {

                string clientListXmlString = "";

                XmlDocument doc = new XmlDocument();
                // The root element stays detached while clients are added. AddClient reaches the
                // document through its OwnerDocument, and the root is attached only after the
                // cursor loop ends.
                XmlNode rootNode = doc.CreateElement(Const.kMainClientListRootTag);

                // Opens the native database session that DB_Release closes after a successful
                // build.
                DataAccess.DB_Init();

                try
                {
                    //get first record
                    bool ret = (DataAccess.DB_GetNextRecord(Const.kFirstRecord) == Const.kTRUE);

                    //get the remaining records
                    while (ret)
                    {
                        //add client node to rootNode
                        AddClient(ref rootNode);

                        // Passing kNextRecord (0) advances the native cursor. The loop stops as
                        // soon as the native call returns anything but kTRUE, so an empty database
                        // yields a root element with no client children.
                        ret = (DataAccess.DB_GetNextRecord(Const.kNextRecord) == Const.kTRUE);
                    }


                    // Databases are closed before serialization, because every field value has
                    // already been copied into the DOM by then.
                    DataAccess.DB_CloseAllDatabases();

                    doc.AppendChild(rootNode);

                    var sw = new StringWriter();
                    // A StringWriter reports UTF-16, so the saved XML declaration names utf-16 as
                    // its encoding.
                    doc.Save(sw);

                    clientListXmlString = sw.ToString();

                }
                catch (Exception ex)
                {
                    // On any failure during the walk or serialization the databases are closed and
                    // the same exception object is rethrown to the caller.
                    DataAccess.DB_CloseAllDatabases();
                    DataAccess.DB_Release();
                    throw (ex);
                }


                // Ends the native session opened by DB_Init once the XML string is built.
                DataAccess.DB_Release();

                return clientListXmlString;

            }
        }

        /// <summary>
        /// Passes the native _GetPartyID string through unchanged.
        /// </summary>
        internal string GetCustomerId()
        {
            return DataAccess._GetPartyID();
        }

        internal string GetCustomerZipcode()
        {
            return DataAccess._GetZipCode();
        }

        /// <summary>
        /// Returns the native lock-check string as-is. dataPath is forwarded as the client GUID
        /// argument and clientNumber as the client number. DB_Release runs on both the success and
        /// the failure path.
        /// </summary>
        internal string IsClientLocked(string dataPath, string clientNumber)
        {
            lock (Const.SyncLock)
            {

                string response = "";

                DataAccess.DB_Init();


                try
                {

                    response = DataAccess.DB_CheckForLockedClient(dataPath, clientNumber);

                }
                catch (Exception ex)
                {
                    DataAccess.DB_Release();
                    throw (ex);
                }

                DataAccess.DB_Release();

                return response;

            }
        }

        /// <summary>
        /// Only the value kTRUE (1) maps to true. Every other native return, not only kFALSE, gives
        /// false.
        /// </summary>
        internal bool IsProSeriesInstalled()
        {
            if (DataAccess.IsProSeriesInstalled() == Const.kTRUE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Any exception from the native lookup is swallowed and turns into an empty string.
        /// Callers therefore get the same result for a failed lookup and for an empty path, and
        /// DB_Release always runs.
        /// </summary>
        internal string GetTaxClientPathFromProSeriesClientGUID(string dataPath)
        {
            lock (Const.SyncLock)
            {
                string retStr = "";

                DataAccess.DB_Init();

                try
                {
                    retStr = DataAccess.DB_GetClientPathFromGUID(dataPath);
                }
                catch (Exception)
                {
                    retStr = "";
                }

                DataAccess.DB_Release();

                return retStr;

            }
        }

        /// <summary>
        /// Same mapping as IsProSeriesInstalled: only a native kTRUE gives true.
        /// </summary>
        internal bool UseDMSIntegrationForTaxImport()
        {
            if (DataAccess.UseDMSIntegrationForTaxImport() == Const.kTRUE)
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// Moves the caller's import file into the OBIR temp folder under a name from
        /// GetZipFileName and returns that new full name. The target client is checked by dataPath,
        /// and clientNumber only appears in the error message.
        /// </summary>
        internal string SaveImportData(string clientNumber, string importDataFilename, string dataPath)
        {
            lock (Const.SyncLock)
            {

                // A missing source file fails before the temp folder is touched or a native
                // session is opened.
                if (!File.Exists(importDataFilename))
                {
                    throw new System.Exception("Unable to locate passed in importDataFilename.");
                }

                // The folder is resolved and created before DB_Init, so a folder failure throws
                // with no native session left open.
                var zipFolder = GetZipFolderName();

                DataAccess.DB_Init();


                try
                {
                    //ensure in proper context for this client
                    if (DataAccess.DB_IsClientFound(dataPath) == Const.kFALSE)
                    {
                        throw new System.Exception("Could not locate ProSeries client: " + clientNumber + ".");
                    }

                    //build zip file name
                    var zipFileName = GetZipFileName(zipFolder, dataPath);
                    // The copy and delete together act as a move. The source is deleted only after
                    // the copy succeeds, so a failed copy leaves the caller's file in place.
                    // Overwrite is allowed, but GetZipFileName already picked a name that did not
                    // exist.
                    File.Copy(importDataFilename, zipFileName, true);
                    File.Delete(importDataFilename);
                    return zipFileName;

                }
                finally
                {
                    // Runs after the return value is computed as well as after any throw, so every
                    // DB_Init here is paired with a release.
                    DataAccess.DB_Release();
                }

            }
        }

        /// <summary>
        /// Translates the job status to the native status string and writes it for the client
        /// identified by dataPath. clientNumber is used only in the error text.
        /// </summary>
        internal void SetJobStatus(string clientNumber, string dataPath, TaxAPIJobStatus taxAPIJobStatus)
        {

            lock (Const.SyncLock)
            {

                DataAccess.DB_Init();


                try
                {
                    var statusInd = "";

                    // Failed and MultActiveJobs do not use their enum numbers (3 and 4). They are
                    // sent as the native codes from Const instead.
                    if (TaxAPIJobStatus.Failed == taxAPIJobStatus)
                    {
                        statusInd = Const.kPSFailedStatus;
                    }
                    else if (TaxAPIJobStatus.MultActiveJobs == taxAPIJobStatus)
                    {
                        statusInd = Const.kPSMultActiveJobsStatus;
                    }
                    else
                    {
                        // All other values are sent as their integer text. For example, Imported
                        // becomes "2" and None becomes "0".
                        statusInd = ((int)taxAPIJobStatus).ToString();
                    }

                    // A native kFALSE means the status was not stored and becomes an exception.
                    // Any other return is taken as success.
                    if (DataAccess.DB_UpdateStatus(dataPath, statusInd) == Const.kFALSE)
                    {
                        throw new System.Exception("Could not update the ProSeries Status for client: " + clientNumber + ".");
                    }
                }
                catch (Exception ex)
                {
                    // Releases the session before rethrowing, because the release after the try
                    // block would be skipped.
                    DataAccess.DB_Release();

                    throw (ex);
                }

                DataAccess.DB_Release();

            }
        }

        /// <summary>
        /// Returns the folder path the native library reports for saved scanned documents, creating
        /// the folder if it does not exist. This does not open a native database session or take
        /// the lock.
        /// </summary>
        internal string GetDefaultDocumentFolder()
        {
            string path = DataAccess.GetProSeriesOBSaveLocation();


            if (String.IsNullOrEmpty(path))
            {
                throw new Exception("Could not get the Scanned Documents save Path from ProSeries.");
            }

            if (!Directory.Exists(path))
            {
                var dir = Directory.CreateDirectory(path);
                if (dir == null)
                {
                    throw new Exception("Could not create the ProSeries Scanned Documents save path.");
                }
            }

            return path;
        }

        #region Private Helpers

        /// <summary>
        /// get folder to utilize for import Zip file
        /// </summary>
        /// <returns></returns>
        private string GetZipFolderName()
        {
            // This is the same temp folder GetProformaData reads ".exm" files from. GetZipFileName
            // appends dataPath to this string with no separator, so the file lands inside the
            // folder only when the returned path ends with one.
            string strPath = DataAccess.GetProSeriesOBIRTempFolder();

            if (String.IsNullOrEmpty(strPath))
            {
                throw new Exception("Ini entry for target zip file folder missing.");
            }

            if (!Directory.Exists(strPath))
            {
                var dir = Directory.CreateDirectory(strPath);
                if (dir == null)
                {
                    throw new Exception("CreateDirectory for target zip file folder failed.");
                }
            }

            return strPath;
        }

        /// <summary>
        /// builds zip file name
        /// also tests if it already exists
        /// </summary>
        /// <param name="zipFolderName"></param>
        /// <param name="dataPath"></param>
        /// <returns></returns>
        private string GetZipFileName(string zipFolderName, string dataPath)
        {
            // Numbers start at 1. For example, folder "C:\t\" and dataPath "G" give "C:\t\G.z1"
            // and "C:\t\G.iz1". If either exists, both become ".z2" and ".iz2", and so on.
            var uiExtNum = (uint)1;
            var strZipName = string.Format("{0}{1}.{2}{3}", zipFolderName, dataPath, "z", uiExtNum.ToString());
            var strIZipName = string.Format("{0}{1}.{2}{3}", zipFolderName, dataPath, "iz", uiExtNum.ToString());

            // A number is taken only when neither the ".z" nor the ".iz" file exists for it. Only
            // the ".z" name is returned.
            while(File.Exists(strZipName) || File.Exists(strIZipName))
            {
                uiExtNum = uiExtNum + 1;
                strZipName = string.Format("{0}{1}.{2}{3}", zipFolderName, dataPath, "z", uiExtNum.ToString());
                strIZipName = string.Format("{0}{1}.{2}{3}", zipFolderName, dataPath, "iz", uiExtNum.ToString());
            }

            return strZipName;
        }

        /// <summary>
        /// add a client's data to the xml dom
        /// </summary>
        /// <param name="rootNode"></param>
        private void AddClient(ref System.Xml.XmlNode rootNode)
        {
            // Builds one client element from the record the native cursor is on. The child order
            // is fixed by the order of the calls below, and that order is the element order in the
            // XML.
            System.Xml.XmlDocument doc = rootNode.OwnerDocument;
            System.Xml.XmlNode clientNode = doc.CreateElement(Const.kClientTag);
            //build up the attributes
            clientNode.AppendChild(GetClientNode(ref doc, Const.kClientIDTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kUniqueClientIdTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kDisplayNameTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kTPFirstNameTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kTPMiddleNameTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kTPLastNameTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kTPSuffixTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kTPSSNTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kSPFirstNameTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kSPMiddleNameTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kSPLastNameTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kSPSuffixTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kSPSSNTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kDMSClientPasswordTag));
            clientNode.AppendChild(GetClientNode(ref doc, Const.kPasswordProtectedTag));
            //add the client node to the root
            rootNode.AppendChild(clientNode);
        }

        /// <summary>
        /// create xml for each client data item
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="clientTag"></param>
        /// <returns></returns>
        private System.Xml.XmlNode GetClientNode(ref XmlDocument doc, string clientTag)
        {
            // Chooses the native getter by tag. A tag not listed leaves the value empty, so the
            // element is still written with no text.
            System.Xml.XmlNode clientNode = doc.CreateElement(clientTag);

            string strValue = "";

            switch (clientTag)
            {
                case Const.kClientIDTag:
                    strValue = DataAccess.DB_GetClientID();
                    break;
                case Const.kUniqueClientIdTag:
                    strValue = DataAccess.DB_GetClientGUID();
                    break;
                case Const.kDisplayNameTag:
                    strValue = DataAccess.DB_GetDisplayName();
                    break;
                case Const.kTPFirstNameTag:
                    strValue = DataAccess.DB_GetTPFirstName();
                    break;
                case Const.kTPMiddleNameTag:
                    strValue = DataAccess.DB_GetTPMiddleName();
                    break;
                case Const.kTPLastNameTag:
                    strValue = DataAccess.DB_GetTPLastName();
                    break;
                case Const.kTPSuffixTag:
                    strValue = DataAccess.DB_GetTPSuffix();
                    break;
                case Const.kTPSSNTag:
                    strValue = DataAccess.DB_GetTPSSN();
                    break;
                case Const.kSPFirstNameTag:
                    strValue = DataAccess.DB_GetSPFirstName();
                    break;
                case Const.kSPMiddleNameTag:
                    strValue = DataAccess.DB_GetSPMiddleName();
                    break;
                case Const.kSPLastNameTag:
                    strValue = DataAccess.DB_GetSPLastName();
                    break;
                case Const.kSPSuffixTag:
                    strValue = DataAccess.DB_GetSPSuffix();
                    break;
                case Const.kSPSSNTag:
                    strValue = DataAccess.DB_GetSPSSN();
                    break;
                case Const.kDMSClientPasswordTag:
                    strValue = ""; //we intentionally do not provide this information
                    break;
                case Const.kPasswordProtectedTag:
                    // The native int becomes the text "True" or "False". Any value other than
                    // kTRUE reads as "False".
                    strValue = DataAccess.DB_GetPassword() == Const.kTRUE ? "True" : "False";
                    break;
            }

            // InnerText escapes XML special characters, so name values cannot break the document
            // structure.
            clientNode.InnerText = strValue;

            return clientNode;
        }


        #endregion

        /// <summary>
        /// Returns false only when the native lookup returns exactly kFALSE. Any other value counts
        /// as found. The finally block releases the session on both the early return and the normal
        /// return.
        /// </summary>
        internal bool IsClientFound(string uniqueClientId)
        {
            lock (Const.SyncLock)
            {
                DataAccess.DB_Init();

                try
                {
                    //ensure in proper context for this client
                    if (DataAccess.DB_IsClientFound(uniqueClientId) == Const.kFALSE)
                    {
                        return false;
                    }
                }
                finally
                {
                    DataAccess.DB_Release();
                }


                return true;
            }
        }


    }

    /// <summary>
    /// P/Invoke declarations for the native library named by Const.kDBAccess, using default
    /// marshaling. Int results are compared against Const.kTRUE and Const.kFALSE by the adapter.
    /// </summary>
    internal class DataAccess
    {

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern int DB_UpdateStatus(String sClientID,
                                                  String sStatusInd);


        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern int DB_GetPassword();

        /// <summary>
        /// Takes Const.kFirstRecord (1) to start the walk and Const.kNextRecord (0) to advance it.
        /// It returns kTRUE while a record is current.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern int DB_GetNextRecord(int bFirstRecord);

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern int DB_LookUpClient(String sTPLastName, String sTPSSN, String sClientGUID);

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern void DB_CloseAllDatabases();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern string _GetZipCode();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern string _GetPartyID();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern string _GetFirmName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String GetProSeriesOBIRTempFolder();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String GetProSeriesOBSaveLocation();

        /// <summary>
        /// Reports failure through iError and returns the name of the produced file.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern string GetProformaFileName(ref int iError, string sEncryptedPath, string sDecryptedFileName);

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String FullyQualifiedToRelative(String sPath);


        //all the methods we need to make DB calls to build the client list
        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetClientGUID();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetClientID();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetDisplayName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetSPFirstName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetSPLastName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetSPMiddleName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetSPSSN();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetSPSuffix();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetTPFirstName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetTPLastName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetTPMiddleName();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetTPSSN();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetTPSuffix();

        /// <summary>
        /// Opens the native session. Adapter methods pair each call with DB_Release.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern void DB_Init();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern void DB_Release();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern int IsProSeriesInstalled();

        /// <summary>
        /// The adapter passes its dataPath argument as sClientGUID.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_CheckForLockedClient(String sClientGUID, String sClientNumber);

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern int DB_IsClientFound(String sClientGUID);

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern int UseDMSIntegrationForTaxImport();

        [System.Runtime.InteropServices.DllImport(Const.kDBAccess)]
        public static extern String DB_GetClientPathFromGUID(String sClientGUID);
    }
}
