/*
 * The e-signature (ESS) and document-exchange (DES) members of ServiceProxy. Their service clients
 * are not in the build yet, so each member refuses with NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace Intuit.Applications.ServiceProxy
{
    internal partial class ServiceProxy
    {
        private static Exception NotYetAvailable(string service)
        {
            return new NotImplementedException("The " + service + " client is not in this build.");
        }

        public IJobProxy SubmitJob(IJobProxy jobProxy) { throw NotYetAvailable("DES"); }

        public IJobProxy DownloadJob(string jobId) { throw NotYetAvailable("DES"); }

        public void MarkJobDownloaded(string jobId) { throw NotYetAvailable("DES"); }

        public void MarkJobDownloaded(IList<string> jobIds) { throw NotYetAvailable("DES"); }

        public IJobProxy GetJobStatus(string jobId) { throw NotYetAvailable("DES"); }

        public IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery) { throw NotYetAvailable("DES"); }

        public IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy) { throw NotYetAvailable("DES"); }

        public ISignatureRequestProxy ExecuteSignatureRequest(ISignatureRequestInfoProxy sigRequestInfoProxy) { throw NotYetAvailable("ESS"); }

        public void CancelSignatureRequest(string taxReturnGuid) { throw NotYetAvailable("ESS"); }

        public void CancelSignatureRequestExt(ICancelSignatureRequestInfoProxy cancelSigRequestInfoProxy) { throw NotYetAvailable("ESS"); }

        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll, int taxYear) { throw NotYetAvailable("ESS"); }

        public IUpdatedSignatureDataResponseProxy GetUpdatedSignatureDataInfo(bool forceAll) { throw NotYetAvailable("ESS"); }

        public ISignatureDataInfoProxy GetSignatureDataInfo(string taxReturnGuid) { throw NotYetAvailable("ESS"); }

        public void MarkSignaturesDownloaded(List<string> sigIds) { throw NotYetAvailable("ESS"); }
    }
}
