/*
 * The e-signature (ESS) and document-exchange (DES) members of ServiceProxy. Each goes through one
 * ESSIntegration or DESIntegration, made on first use and handed the current account-service
 * session through its GetSessionContext event; errors are translated as the account-service ones.
 * DownloadJob fetches the content of each result document from the account service.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.DES;
using Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal partial class ServiceProxy
    {
        /// <summary>
        /// Both fields stay null until ESSService or DESService is first read; after that this
        /// ServiceProxy keeps the same integration object for its lifetime, so each ServiceProxy
        /// instance has its own pair.
        /// </summary>
        private ESSIntegration _ESS;
        private DESIntegration _DES;

        private ESSIntegration ESSService
        {
            get
            {
                if (_ESS == null)
                {
                    _ESS = new ESSIntegration();
                    // The lambda reads ACSService.SessionContext each time the event is raised,
                    // not when it is subscribed, so the integration always receives the session
                    // the account service holds at that moment, including one set after this
                    // object was made.
                    _ESS.GetSessionContext += () => ACSService.SessionContext;
                }
                return _ESS;
            }
        }

        private DESIntegration DESService
        {
            get
            {
                if (_DES == null)
                {
                    _DES = new DESIntegration();
                    // As for ESS, the handler fetches the session only when invoked, so a later
                    // change of session is still seen.
                    _DES.GetSessionContext += () => ACSService.SessionContext;
                }
                return _DES;
            }
        }

        /// <summary>
        /// Every member below hands its work to Execute as a lambda, so DESService or ESSService is
        /// first read inside Execute and a failure while creating the integration is handled the
        /// same way as a failure of the call itself.
        /// </summary>
        public IJobProxy SubmitJob(IJobProxy jobProxy) { return Execute(() => DESService.SubmitJob(jobProxy)); }

        public IJobProxy DownloadJob(string jobId)
        {
            // The DES download and every document download run inside one Execute, so if any
            // single document fails, the whole call fails and no job is returned.
            return Execute(() =>
            {
                IJobProxy job = DESService.DownloadJob(jobId);
                // One account-service request is made per result document, one after another; a
                // job with no result documents makes no further requests, and each document's Data
                // is replaced by the downloaded content.
                foreach (IDocumentProxy result in job.ResultDocuments)
                    result.Data = ACSService.DownloadDocument(result.DocumentId).Data;
                return job;
            });
        }

        /// <summary>
        /// The single id is wrapped in a one-element list, so both overloads send
        /// DESService.MarkJobDownloaded a list.
        /// </summary>
        public void MarkJobDownloaded(string jobId) { Execute(() => DESService.MarkJobDownloaded(new List<string> { jobId })); }

        public void MarkJobDownloaded(IList<string> jobIds) { Execute(() => DESService.MarkJobDownloaded(jobIds)); }

        public IJobProxy GetJobStatus(string jobId) { return Execute(() => DESService.GetJobStatus(jobId)); }

        public IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery) { return Execute(() => DESService.GetJobStatuses(statusQuery)); }

        public IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy) { return Execute(() => DESService.InviteUsers(inviteProxy)); }

        public ISignatureRequestProxy ExecuteSignatureRequest(ISignatureRequestInfoProxy sigRequestInfoProxy) { return Execute(() => ESSService.ExecuteSignatureRequest(sigRequestInfoProxy)); }

        public void CancelSignatureRequest(string taxReturnGuid) { Execute(() => ESSService.CancelSignatureRequest(taxReturnGuid)); }

        public void CancelSignatureRequestExt(ICancelSignatureRequestInfoProxy cancelSigRequestInfoProxy) { Execute(() => ESSService.CancelSignatureRequestExt(cancelSigRequestInfoProxy)); }

        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll, int taxYear) { return Execute(() => ESSService.GetUpdatedSignatureDataInfo(forceAll, taxYear)); }

        /// <summary>
        /// Unlike the overload above, this one passes no tax year, leaving that choice to
        /// ESSIntegration.
        /// </summary>
        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll) { return Execute(() => ESSService.GetUpdatedSignatureDataInfo(forceAll)); }

        public ISignatureDataInfoProxy GetSignatureDataInfo(string taxReturnGuid) { return Execute(() => ESSService.GetSignatureDataInfo(taxReturnGuid)); }

        public void MarkSignaturesDownloaded(List<string> sigIds) { Execute(() => ESSService.MarkSignaturesDownloaded(sigIds)); }
    }
}
