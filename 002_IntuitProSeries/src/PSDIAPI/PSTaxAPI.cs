/*
 * Exposes the adapter to COM callers. Each method checks its required string arguments for null or
 * empty, then delegates to PSDIAdapter. SetJobStatus traces errors instead of throwing them, while
 * the other methods let exceptions reach the caller.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace Intuit.ProSeries.PSDIAPI
{
    /// <summary>
    /// Only CreateProformaFile belongs to the declared COM interface. The other public methods are
    /// reachable through the class itself.
    /// </summary>
    [ComVisible(true)]
    [Guid("13AC0F03-E31E-422a-8622-DEA4DBAB9949"),]
    public class PSTaxAPI : IProSeriesAPI
    {
        /// <summary>
        /// The adapter holds no fields. Thread ordering comes from the static Const.SyncLock, which
        /// is shared by every PSTaxAPI instance.
        /// </summary>
        private PSDIAdapter DIAdapter = new PSDIAdapter();

        public string CreateProformaFile(string uniqueClientId)
        { 
            // An empty id is rejected with ArgumentNullException too, the same as null.
            if(String.IsNullOrEmpty(uniqueClientId))
            {
                throw new ArgumentNullException("uniqueClientId");
            }

            return DIAdapter.GetProformaData(uniqueClientId);
        }

        public string IsClientLocked(string dataPath, string clientNumber)
        {
            if(dataPath == null || dataPath.Equals(string.Empty))
            {
                throw new ArgumentNullException("dataPath");
            }

            if (clientNumber == null || clientNumber.Equals(string.Empty))
            {
                throw new ArgumentNullException("clientNumber");
            }

            return DIAdapter.IsClientLocked(dataPath, clientNumber);
        }

        /// <summary>
        /// Unlike its neighbours, this passes dataPath on without a null or empty check.
        /// </summary>
        public string GetTaxClientPathFromProSeriesClientGUID(string dataPath)
        {
            return DIAdapter.GetTaxClientPathFromProSeriesClientGUID(dataPath);
        }


        public bool UseDMSIntegrationForTaxImport()
        {
            return DIAdapter.UseDMSIntegrationForTaxImport();
        }



        public string ProcessImportData(string clientNumber, string importDataFilename, string dataPath)
        {
            if (importDataFilename == null || importDataFilename.Equals(string.Empty))
            {
                throw new ArgumentNullException("importDataFilename");
            }

            if(dataPath == null || dataPath.Equals(string.Empty))
            {
                throw new ArgumentNullException("dataPath");
            }

            var uploadFileName = DIAdapter.SaveImportData(clientNumber, importDataFilename, dataPath);
            
            // A zero-length result is treated as failure even though the adapter either returns a
            // built name or throws.
            if(uploadFileName.Length <= 0)
            {
                throw new Exception("PSTaxAPI:ProcessImportData failed.");
            }

            return uploadFileName;
        }

        public void SetJobStatus(string clientNumber, string dataPath, TaxAPIJobStatus taxAPIJobStatus)
        {
            if (dataPath == null || dataPath.Equals(string.Empty))
            {
                throw new ArgumentNullException("dataPath");
            }

            // Adapter failures, including a rejected status update, are written to Trace and not
            // thrown, so the COM caller is not told the status was not stored.
            try
            {
                DIAdapter.SetJobStatus(clientNumber, dataPath,taxAPIJobStatus);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

        public string GetDefaultDocumentFolder()
        {
            return DIAdapter.GetDefaultDocumentFolder();
        }

        public bool IsClientFound(string uniqueClientId)
        {
            if (String.IsNullOrEmpty(uniqueClientId))
            {
                throw new ArgumentNullException("uniqueClientId");
            }

            return DIAdapter.IsClientFound(uniqueClientId);
        }
    }
}
