/*
 * Gives callers simple proxy objects for the document-exchange service (DES), as ESSIntegration
 * does for the e-signature service: each call reads the account-service session from the handler
 * attached to GetSessionContext, builds the request message, invokes the IDESService taken from
 * DESServiceFactory and wraps the reply into proxy objects. A job is submitted for the adapter that
 * the setting DESAdapterId names; a status query without adapter ids asks for that adapter's jobs.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy.DES
{
    /// <summary>
    /// Holds no session of its own: a handler must be attached to GetSessionContext before any
    /// call, and each call asks it again, so a session renewed between calls is used at once.
    /// </summary>
    internal class DESIntegration
    {
        private IDESService _Service;
        private ACSGetSessionContextEventHandler _getSessionContext;

        public DESIntegration()
        {
            // The service is taken once and kept, so this instance keeps using the same service
            // object even if the factory would later return another.
            _Service = DESServiceFactory.Service;
        }

        public event ACSGetSessionContextEventHandler GetSessionContext
        {
            add { _getSessionContext += value; }
            remove { _getSessionContext -= value; }
        }

        /// <summary>
        /// Each request reads this once. It throws ArgumentNullException both when no handler is
        /// attached and when the handler returns null. If several handlers are attached, only the
        /// last one's result is used, as with any multicast delegate call.
        /// </summary>
        private acsSessionContextDTO SessionContext
        {
            get
            {
                if (_getSessionContext == null)
                    throw new ArgumentNullException("GetSessionContext", "Error getting the DES session context.  The event handler is invalid or missing.");
                acsSessionContextDTO session = _getSessionContext();
                if (session == null)
                    throw new ArgumentNullException("GetSessionContext", "Error getting the ACS session context.  ACS Integration returned an invalid or missing session object.");
                return session;
            }
        }

        private static JobProxy ToProxy(desJobVO jobVO)
        {
            JobProxy job = new JobProxy();
            job.CopyFrom(jobVO);
            return job;
        }

        /// <summary>
        /// Each status flag set in the query becomes one status name; NONE asks for every status.
        /// </summary>
        internal static string[] StatusNames(DESJobStatus status)
        {
            List<string> names = new List<string>();
            // Example: for SUBMITTED | RECEIVEDRESULTS, each of those members passes the mask test
            // and adds its name, in the order Enum.GetValues gives, which is ascending by value.
            foreach (DESJobStatus flag in Enum.GetValues(typeof(DESJobStatus)))
                if (flag != DESJobStatus.NONE && (status & flag) == flag)
                    names.Add(flag.ToString());
            return names.ToArray();
        }

        public IJobProxy SubmitJob(IJobProxy jobProxy)
        {
            if (jobProxy == null)
                throw new ArgumentNullException("jobProxy");
            submitJob request = new submitJob();
            request.arg0 = SessionContext;
            // The adapter comes from settings, not from the caller's job. The job is first copied
            // into a fresh JobProxy, so the request is built from a JobProxy whatever IJobProxy
            // type the caller passed.
            request.arg1 = ServiceProxyFactory.Settings.DESAdapterId;
            JobProxy job = new JobProxy();
            job.CopyFrom(jobProxy);
            request.arg2 = new desJobVO();
            job.CopyTo(request.arg2);
            // The reply, not the caller's object, is returned, since it carries the id and status
            // the service assigned.
            return ToProxy(_Service.SubmitJob(request));
        }

        public IJobProxy GetJobStatus(string jobId)
        {
            // An empty id is rejected with ArgumentNullException as well, before any session is
            // requested.
            if (string.IsNullOrEmpty(jobId))
                throw new ArgumentNullException("jobId");
            getJobStatus request = new getJobStatus();
            request.arg0 = SessionContext;
            request.arg1 = jobId;
            return ToProxy(_Service.GetJobStatus(request));
        }

        public IList<IJobProxy> GetJobStatuses(IStatusQueryProxy statusQuery)
        {
            if (statusQuery == null)
                throw new ArgumentNullException("statusQuery");
            desJobQueryVO query = new desJobQueryVO();
            query.jobStatuses = StatusNames(statusQuery.Status);
            // Each list is copied into a new array, so the request keeps no reference to the
            // caller's lists; an empty list gives an empty array.
            query.jobIds = new List<string>(statusQuery.JobIds).ToArray();
            query.clientIds = new List<string>(statusQuery.ClientIds).ToArray();
            query.adapterIds = new List<string>(statusQuery.AdapterIds).ToArray();
            // Example: with DESAdapterId "A1" and no adapter ids in the query, adapterIds becomes
            // {"A1"}; if the setting is null or empty, the array stays empty and jobs of any
            // adapter match.
            if (query.adapterIds.Length == 0 && !string.IsNullOrEmpty(ServiceProxyFactory.Settings.DESAdapterId))
                query.adapterIds = new string[] { ServiceProxyFactory.Settings.DESAdapterId };
            getJobStatuses request = new getJobStatuses();
            request.arg0 = SessionContext;
            request.arg1 = query;
            List<IJobProxy> jobs = new List<IJobProxy>();
            // A null reply becomes an empty list, so this method never returns null.
            desJobVO[] reply = _Service.GetJobStatuses(request);
            if (reply != null)
                foreach (desJobVO jobVO in reply)
                    jobs.Add(ToProxy(jobVO));
            return jobs;
        }

        /// <summary>
        /// The job with its result documents listed; their content is fetched by document id.
        /// </summary>
        public IJobProxy DownloadJob(string jobId)
        {
            if (string.IsNullOrEmpty(jobId))
                throw new ArgumentNullException("jobId");
            downloadJob request = new downloadJob();
            request.arg0 = SessionContext;
            request.arg1 = jobId;
            return ToProxy(_Service.DownloadJob(request));
        }

        public void MarkJobDownloaded(IList<string> jobIds)
        {
            if (jobIds == null)
                throw new ArgumentNullException("jobIds");
            markJobsDownloaded request = new markJobsDownloaded();
            request.arg0 = SessionContext;
            // All ids go in one request, and an empty list is still sent.
            request.arg1 = new List<string>(jobIds).ToArray();
            _Service.MarkJobsDownloaded(request);
        }

        public IInviteUsersResponseProxy InviteUsers(IInviteProxy inviteProxy)
        {
            if (inviteProxy == null)
                throw new ArgumentNullException("inviteProxy");
            // The caller's invitation is copied into an InviteProxy, whose CopyTo fills the mailer
            // request; the reply is mapped the same way into a new response proxy.
            InviteProxy invite = new InviteProxy();
            invite.CopyFrom(inviteProxy);
            sendMailer request = new sendMailer();
            request.arg0 = SessionContext;
            request.arg1 = new desMailerRequestVO();
            invite.CopyTo(request.arg1);
            InviteUsersResponseProxy response = new InviteUsersResponseProxy();
            response.CopyFrom(_Service.SendMailer(request));
            return response;
        }
    }
}
