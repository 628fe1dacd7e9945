/*
 * The IServiceProxy that ServiceProxyFactory.CreateServiceProxy returns. Authenticate hands the
 * license to the account service factory and opens a session; every account-service call then
 * goes through one ACSIntegration, which keeps and renews that session. A failure is translated
 * into a ServiceProxyException (a typed ACS exception where the service named one), offered to the
 * ServiceException handler if one is set, and thrown. The e-signature and document-exchange
 * members are in ServiceProxyESSDES.cs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Intuit.Applications.ServiceProxy.ACS;
using Intuit.Applications.ServiceProxy.Utilities;

namespace Intuit.Applications.ServiceProxy
{
    internal partial class ServiceProxy : IServiceProxy
    {
        /// <summary>
        /// Null until the first account-service call or Authenticate, and Authenticate replaces it
        /// with a new one.
        /// </summary>
        private ACSIntegration _ACS;

        /// <summary>
        /// The handler receives the translated exception, with IsTerminating false, just before
        /// Execute throws it, and it cannot stop the throw.
        /// </summary>
        public UnhandledExceptionEventHandler ServiceException { get; set; }

        // Created on first use, so the settings may still change between CreateServiceProxy and the
        // first call.
        private ACSIntegration ACSService
        {
            get
            {
                if (_ACS == null)
                    _ACS = new ACSIntegration();
                return _ACS;
            }
        }

        /// <summary>
        /// The account-service translator goes first; when it returns null, the general translator
        /// gives the result.
        /// </summary>
        private ServiceProxyException Translate(Exception ex)
        {
            ServiceProxyException translated = ACSExceptionTranslator.Translate(ex, false);
            if (translated == null)
                translated = ExceptionTranslator.Translate(ex, false);
            return translated;
        }

        /// <summary>
        /// Every public member runs through here, so a failed call reaches the caller as the
        /// translated ServiceProxyException.
        /// </summary>
        private T Execute<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (Exception ex)
            {
                ServiceProxyException translated = Translate(ex);
                // Copying the handler first means a change to ServiceException from another thread
                // cannot null it between the check and the call.
                UnhandledExceptionEventHandler handler = ServiceException;
                if (handler != null)
                    handler(this, new UnhandledExceptionEventArgs(translated, false));
                throw translated;
            }
        }

        private void Execute(Action call)
        {
            // Void calls are wrapped to return null, so they share the same translation and
            // handler path.
            Execute<object>(() => { call(); return null; });
        }

        /// <summary>
        /// Name and Version report the product values held by ExceptionTranslator.
        /// </summary>
        public string Name { get { return ExceptionTranslator.ProductName; } }

        public string Version { get { return ExceptionTranslator.ProductVersion; } }

        /// <summary>
        /// Reports availability without throwing: any exception gives false.
        /// </summary>
        public bool Available()
        {
            try
            {
                // The mock needs no server; otherwise the service answers when its version file is read.
                if (!ServiceProxyFactory.Settings.ACSMockService)
                    return ACSServiceFactory.ACSVersion != null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The null check sits inside Execute, so even an ArgumentNullException is translated and
        /// offered to ServiceException.
        /// </summary>
        public void Authenticate(ILicenseProxy licenseProxy)
        {
            Execute(() =>
            {
                if (licenseProxy == null)
                    throw new ArgumentNullException("licenseProxy");
                // The license reaches the factory before the new integration reads SessionContext,
                // so the session that read opens is for this license.
                ACSServiceFactory.License = licenseProxy;
                // A new integration drops any session of an earlier license.
                _ACS = new ACSIntegration();
                // The context itself is discarded because reading it is what opens the session. If
                // the read fails, _ACS still holds the new integration.
                return _ACS.SessionContext;
            });
        }

        /// <summary>
        /// Like every member below, reading ACSService creates the integration on first use when
        /// Authenticate has not run.
        /// </summary>
        public string UrlEncodedSessionContext { get { return Execute(() => ACSService.UrlEncodedSessionContext); } }

        public IEntitlementProxy GetEntitlementById(string entitlementId) { return Execute(() => ACSService.GetEntitlementById(entitlementId)); }

        public IEntitlementProxy GetEntitlementByOffering(string offeringCode) { return Execute(() => ACSService.GetEntitlementByOffering(offeringCode)); }

        public bool ClientExists(string SSN) { return Execute(() => ACSService.ClientExists(SSN)); }

        public IClientProxy GetExistingClientBySSN(string SSN) { return Execute(() => ACSService.GetExistingClientBySSN(SSN)); }

        public IDocumentProxy UploadDocument(string clientId, IDocumentProxy docProxy) { return Execute(() => ACSService.UploadDocument(clientId, docProxy)); }

        public IDocumentProxy UploadDocument(IDocumentProxy docProxy) { return Execute(() => ACSService.UploadDocument(docProxy)); }

        public IDocumentProxy UploadDocument(string clientId, string description, string mimeType, string fileName)
        {
            // ReadDocument runs inside Execute, so a missing file also surfaces as a translated
            // exception.
            return Execute(() => ACSService.UploadDocument(clientId, ReadDocument(description, mimeType, fileName)));
        }

        public IDocumentProxy UploadDocument(string description, string mimeType, string fileName)
        {
            return Execute(() => ACSService.UploadDocument(ReadDocument(description, mimeType, fileName)));
        }

        /// <summary>
        /// Builds an upload from a file on disk. The file name keeps only its last part, so
        /// C:\docs\w2.pdf becomes w2.pdf, and Size is the byte length of the stream read from the
        /// file.
        /// </summary>
        private static IDocumentProxy ReadDocument(string description, string mimeType, string fileName)
        {
            // The check comes first so that the FileNotFoundException carries the path.
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The document to upload does not exist.", fileName);
            DocumentProxy document = new DocumentProxy();
            document.Description = description;
            document.MimeType = mimeType;
            document.FileName = Path.GetFileName(fileName);
            document.Data = FileUtils.ReadFileToStream(fileName);
            document.Size = document.Data.Length;
            return document;
        }

        public IDocumentProxy DownloadDocument(string documentId) { return Execute(() => ACSService.DownloadDocument(documentId)); }

        public IClientProxy AddUpdateClient(IClientProxy clientProxy) { return Execute(() => ACSService.AddUpdateClient(clientProxy)); }

        /// <summary>
        /// Delete calls return nothing and go through the void form of Execute.
        /// </summary>
        public void DeleteClient(string clientId) { Execute(() => ACSService.DeleteClient(clientId)); }

        public List<IOfferingProxy> GetOfferingsByOfferingFamily(string offeringFamily) { return Execute(() => ACSService.GetOfferingsByOfferingFamily(offeringFamily)); }

        public List<IActivityProxy> GetActivitiesByEntitlementId(string entitlementId) { return Execute(() => ACSService.GetActivitiesByEntitlementId(entitlementId)); }

        public IEntitlementProxy AddUpdateEntitlement(IEntitlementProxy entitlementProxy, string offeringCode) { return Execute(() => ACSService.AddUpdateEntitlement(entitlementProxy, offeringCode)); }

        public IActivityProxy AddUpdateActivity(IActivityProxy activityProxy, string entitlementId) { return Execute(() => ACSService.AddUpdateActivity(activityProxy, entitlementId)); }

        public IOfferingProxy AddUpdateOffering(IOfferingProxy offeringProxy) { return Execute(() => ACSService.AddUpdateOffering(offeringProxy)); }

        public void DeleteActivity(string activityId) { Execute(() => ACSService.DeleteActivity(activityId)); }

        public void DeleteEntitlement(string entitlementId) { Execute(() => ACSService.DeleteEntitlement(entitlementId)); }

        public IOrderProxy CreateOrder() { return Execute(() => ACSService.CreateOrder()); }

        public IOrderProxy QuoteOrder(IOrderProxy orderProxy) { return Execute(() => ACSService.QuoteOrder(orderProxy)); }

        public IOrderProxy ProcessOrder(IOrderProxy orderProxy) { return Execute(() => ACSService.ProcessOrder(orderProxy)); }

        public List<IUsageInformationProxy> GetPrepaidUsageBalances(string offeringCode) { return Execute(() => ACSService.GetPrepaidUsageBalances(offeringCode)); }

        public IActivityProxy RecordUsage(IActivityProxy activity) { return Execute(() => ACSService.RecordUsage(activity)); }

        /// <summary>
        /// Both filters, the offering code and the description, pass straight through to the
        /// integration.
        /// </summary>
        public List<IActivityProxy> GetActivitiesByOfferingCodeAndDescription(string offeringCode, string description) { return Execute(() => ACSService.GetActivitiesByOfferingCodeAndDescription(offeringCode, description)); }
    }
}
