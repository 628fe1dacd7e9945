/*
 * Keeps an in-memory registry of uploaded documents and clients, and stores each document's bytes
 * in an ACS folder under the mock data path. Each stored file is named by a generated id plus the
 * upload's extension. All public members are static and reach one lazily created instance, so the
 * registry lasts as long as the process. Creating that instance empties the folder first.
 * UploadDocument records the entry and writes the file, and DownloadDocument rebuilds the same
 * file name from the stored entry and reads it back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.Utilities;

namespace Intuit.Applications.ServiceProxy.ACS
{
    internal class ACSMockDataStore
    {
        private static ACSMockDataStore _Instance = null;
        private static object _CriticalLock = new object();

        private string _ACSFirmId = System.Guid.NewGuid().ToString();
        private Dictionary<string, acsClientDTO> _ClientList = new Dictionary<string, acsClientDTO>();
        private ConcurrentDictionary<string, acsDocumentDTO> _DocList = new ConcurrentDictionary<string, acsDocumentDTO>();

        private const string MOCK_DOC_EXT = ".doc";

        /// <summary>
        /// Runs once, on first access through Instance. Only top-level files are removed, and each
        /// failed delete is swallowed so a locked file does not stop startup.
        /// </summary>
        private ACSMockDataStore()
        {
            //cleanup ACS Directory
            System.Diagnostics.Trace.WriteLine("ACS Mock Serivce : Cleaning up data store directory " + ACSMockDataStorePath);
            string[] fileList = Directory.GetFiles(ACSMockDataStorePath, "*.*");
            foreach (string fileName in fileList)
                try { File.Delete(fileName); }
                catch {}
        }

        /// <summary>
        /// Evaluated on every access, so the folder is recreated if it disappears while running.
        /// The constructor relies on this, since GetFiles throws on a missing folder.
        /// </summary>
        private static string ACSMockDataStorePath
        {
            get
            {
                string path = Path.Combine(FileUtils.MockDataPath, "ACS");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }

        private static ACSMockDataStore Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test stops two
                // threads that both saw null from each building an instance and clearing the
                // folder.
                if (_Instance == null)
                    lock (_CriticalLock)
                        if (_Instance == null)
                            _Instance = new ACSMockDataStore();
                return _Instance;
            }
        }

        //document helper functions
        public static string UploadDocument(string fileName, string docDescription, string docType, Stream documentStream)
        {
            acsDocumentDTO newDocument = new acsDocumentDTO();
            newDocument.entityId = System.Guid.NewGuid().ToString();
            newDocument.created = System.DateTime.Now.ToUniversalTime();
            newDocument.createdSpecified = true;
            // Reading Length requires a seekable stream, and the size is captured as text before
            // the bytes are written.
            newDocument.size = documentStream.Length.ToString();
            newDocument.description = docDescription;

            // Strips any directory part, e.g. C:\in\report.pdf becomes report.pdf. A null or empty
            // name, or one ending in a separator, falls back to the id plus .doc.
            fileName = Path.GetFileName(fileName);
            if (String.IsNullOrEmpty(fileName))
                fileName = newDocument.entityId + MOCK_DOC_EXT;
            newDocument.name = fileName;

            //replace the extension with our own
            if (String.IsNullOrEmpty(docType))
                docType = Path.GetExtension(fileName).Replace(".", String.Empty);

            newDocument.mimeType = docType;
            // The stored name keeps only the id and the original extension, e.g. the id plus .pdf,
            // so two uploads with the same name get separate files.
            fileName = Path.ChangeExtension(newDocument.entityId, Path.GetExtension(fileName));

            //write the file to the directory and record the document in our list
            fileName = Path.Combine(ACSMockDataStorePath, fileName);
            System.Diagnostics.Trace.WriteLine("ACS Mock Service : Uploading Document to " + fileName);
            FileUtils.WriteStreamToFile(fileName, documentStream);

            // Recorded only after the file write returns, so a write that throws leaves no entry.
            DocList.TryAdd(newDocument.entityId, newDocument);
            return newDocument.entityId;
        }
        public static Stream DownloadDocument(string documentId)
        {
            acsDocumentDTO doc = null;
            // Ids are only known from uploads in this process, since the dictionary starts empty
            // with the store.
            if (DocList.TryGetValue(documentId, out doc) == false)
                throw new System.Exception("Invalid Document Id specified on DownloadDocument.");

            //the stored file is named after the doc id
            string fileName = Path.ChangeExtension(doc.entityId, Path.GetExtension(doc.name));
            fileName = Path.Combine(ACSMockDataStorePath, fileName);

            if (File.Exists(fileName) == false)
                throw new System.Exception(string.Format("Document does not exist. {0}.", fileName));

            System.Diagnostics.Trace.WriteLine("ACS Mock Service : Downloading Document from " + fileName);

            //else return the file stream
            MemoryStream stream = FileUtils.ReadFileToStream(fileName);
            // Rewound so the caller reads from the first byte, whatever position the read left it
            // at.
            stream.Position = 0;
            return stream;
        }

        //simulate persitence with static properties
        public static string ACSFirmId
        {
            // Generated once per store instance, so every session built in the process reports the
            // same firm id.
            get { return Instance._ACSFirmId; }
        }
        public static Dictionary<string, acsClientDTO> ClientList
        {
            // Returns the live dictionary rather than a copy, so callers add and look up entries
            // in the shared store directly.
            get { return Instance._ClientList; }
        }
        public static ConcurrentDictionary<string, acsDocumentDTO> DocList
        {
            get { return Instance._DocList; }
        }
    }
}
