/*
 * Drives jobs, status queries, downloads, invitations and signature requests through the managed
 * IServiceProxy and through the COM factory and proxies. Most tests run against a StandInServer
 * that StandIn starts and writes into the static ServiceProxyFactory.Settings. The private helpers
 * form the submit path: Upload writes a temporary file, uploads it and deletes it, Submit attaches
 * that document to a new job and returns the job id, and Query builds a status query from flags
 * and optional ids. Tests that flip the mock flags put them back in finally blocks, because the
 * settings are shared static state.
 */
using System;
using System.IO;
using System.Linq;
using Intuit.Applications.ServiceProxy;
using Intuit.Applications.ServiceProxy.ACS;
using Intuit.Applications.ServiceProxy.ESS;
using Xunit;

namespace Intuit.Applications.ServiceProxy.Tests
{
    public class EssDesTests
    {
        /// <summary>
        /// Union of FAILED, ACCEPTEDBYDES, SUBMITTED and RECEIVEDRESULTS, leaving out DOWNLOADED,
        /// so a job stops matching this mask once it is marked downloaded, as the first test
        /// asserts.
        /// </summary>
        private const DESJobStatus Open = DESJobStatus.FAILED | DESJobStatus.ACCEPTEDBYDES | DESJobStatus.SUBMITTED | DESJobStatus.RECEIVEDRESULTS;

        private static IDocumentProxy Upload(IServiceProxy proxy, string content)
        {
            // A GUID in "N" format (32 hex digits, no dashes) gives every upload its own file
            // name.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            File.WriteAllText(path, content);
            // The finally deletes the file whether or not the upload throws, so the upload has to
            // read the file before it returns.
            try { return proxy.UploadDocument("job input", "application/zip", path); }
            finally { File.Delete(path); }
        }

        private static string Submit(IServiceProxy proxy, string content)
        {
            IJobProxy job = ServiceProxyFactory.CreateJob();
            // Set here so the first test can check that ExtraInfo comes back through GetJobStatus.
            job.ExtraInfo["FirstName"] = "Ann";
            job.InputDocuments.Add(Upload(proxy, content));
            return proxy.SubmitJob(job).JobId;
        }

        /// <summary>
        /// With no ids the query filters only by status, and NONE applies no status filter, as the
        /// adapter test shows.
        /// </summary>
        private static IStatusQueryProxy Query(DESJobStatus status, params string[] jobIds)
        {
            IStatusQueryProxy query = ServiceProxyFactory.CreateStatusQuery();
            query.Status = status;
            foreach (string id in jobIds)
                query.JobIds.Add(id);
            return query;
        }

        private static T Native<T>(object comProxy)
        {
            // Reads the public NativeInterface property by reflection to reach the managed object
            // behind a COM proxy; if the property is absent, GetProperty returns null and the call
            // throws NullReferenceException.
            return (T)comProxy.GetType().GetProperty("NativeInterface").GetValue(comProxy);
        }

        [Fact]
        public void ManagedJobIsSubmittedFinishedDownloadedAndMarked()
        {
            using (new StandIn())
            {
                IServiceProxy proxy = StandIn.Authenticated();
                string jobId = Submit(proxy, "scanned pages");
                IJobProxy status = proxy.GetJobStatus(jobId);
                // Against the StandIn server a job already has results right after submit, unlike
                // the mock service later in this class, which keeps it SUBMITTED until a result
                // file appears.
                Assert.Equal(DESJobStatus.RECEIVEDRESULTS, status.Status);
                Assert.Equal("Ann", status.ExtraInfo["FirstName"]);
                // Single also asserts that the new server holds exactly one open job.
                Assert.Equal(jobId, proxy.GetJobStatuses(Query(Open)).Single().JobId);
                IDocumentProxy result = proxy.DownloadJob(jobId).ResultDocuments.Single();
                // The result document carries the same text as the uploaded input.
                Assert.Equal("scanned pages", new StreamReader(result.Data).ReadToEnd());
                proxy.MarkJobDownloaded(jobId);
                // Marking moves the job to DOWNLOADED, which the Open mask excludes.
                Assert.Empty(proxy.GetJobStatuses(Query(Open)));
                Assert.Equal(DESJobStatus.DOWNLOADED, proxy.GetJobStatus(jobId).Status);
            }
        }

        [Fact]
        public void ComHostSubmitsDownloadsAndMarksAJobAndInvitesClients()
        {
            using (StandIn standIn = new StandIn())
            {
                COMServiceProxyFactory factory = new COMServiceProxyFactory();
                ICOMServiceProxy proxy = factory.CreateServiceProxy();
                ICOMLicenseProxy license = factory.CreateLicenseProxy();
                license.CustomerId = "C-2001";
                license.ZipCode = "94043";
                proxy.Authenticate(license);
                ICOMJobProxy job = factory.CreateJobProxy();
                // The COM job is filled through its wrapped managed job, with a document uploaded
                // by a separate managed proxy that is never authenticated here.
                Native<IJobProxy>(job).InputDocuments.Add(Upload(ServiceProxyFactory.CreateServiceProxy(), "pages"));
                string jobId = proxy.SubmitJob(job).JobId;
                Assert.Equal(DESJobStatus.RECEIVEDRESULTS, proxy.GetJobStatus(jobId).Status);
                ICOMStatusQueryProxy query = factory.CreateStatusQueryProxy();
                // Only the job id is set on this query, and it is reused after marking, when it
                // still finds the job, now DOWNLOADED.
                query.addJobId(jobId);
                Assert.Equal(1, proxy.GetJobStatuses(query).JobCount);
                Assert.Equal("pages", proxy.DownloadJob(jobId).getResultDocument(0).getData());
                proxy.MarkJobDownloaded(jobId);
                Assert.Equal(DESJobStatus.DOWNLOADED, proxy.GetJobStatuses(query).getJob(0).Status);

                ICOMInviteProxy invite = factory.CreateInviteProxy();
                invite.FirmName = "Lee & Co";
                // Two clients are added, so the response message is expected to count two
                // invitations.
                foreach (string email in new[] { "ann@example.com", "bob@example.com" })
                {
                    ICOMInviteClientProxy client = factory.CreateInviteClientProxy();
                    client.EmailAddress = email;
                    invite.addClient(client);
                }
                ICOMInviteUsersResponseProxy sent = proxy.InviteUsers(invite);
                Assert.Equal("SUCCESS", sent.Status);
                Assert.False(string.IsNullOrEmpty(sent.RequestId));
                // The substring matches either "2 invitation" or "2 invitations".
                Assert.Contains("2 invitation", sent.Message);
            }
        }

        [Fact]
        public void ComHostSignatureRequestIsExecutedReadCancelledAndMarked()
        {
            using (StandIn standIn = new StandIn())
            {
                COMServiceProxyFactory factory = new COMServiceProxyFactory();
                ICOMServiceProxy proxy = factory.CreateServiceProxy();
                ICOMLicenseProxy license = factory.CreateLicenseProxy();
                license.CustomerId = "C-2002";
                license.ZipCode = "94043";
                proxy.Authenticate(license);
                // Every request shares one plan id, EIN and tax year and differs only by return
                // id, which is what lets the plan-wide cancel below reach R-2.
                Func<string, ISignatureRequestProxy> execute = returnId =>
                {
                    ISignatureRequestInfoProxy info = factory.CreateSignatureRequestInfo();
                    info.TaxReturnId = returnId;
                    info.PlanId = "P-1";
                    info.PlanEIN = "12-3456789";
                    info.TaxYear = 2010;
                    ISigneeInfoProxy signee = factory.CreateSigneeInfoProxy();
                    signee.SigneeEmail = "ann@example.com";
                    signee.SigneeName = "Ann Lee";
                    info.addSigneeInfo(signee);
                    return proxy.ExecuteSignatureRequest(info);
                };
                Assert.False(string.IsNullOrEmpty(execute("R-1").RequestId));
                ISignatureDataInfoProxy data = proxy.GetSignatureDataInfo("R-1");
                Assert.Equal(SignatureRequestState.NEW, data.RequestState);
                Assert.Equal("ann@example.com", data.getSigneeSignatureData(0).SigneeInfo.SigneeEmail);

                // The one-argument form is on the class, not on ICOMServiceProxy; the managed proxy has both.
                IServiceProxy managed = ServiceProxyFactory.CreateServiceProxy();
                // With false the request is reported once and then not again, while true reports
                // it again.
                Assert.Equal(1, managed.GetUpdatedSignatureDataInfo(false).getSignatureDataInfoCount);
                Assert.Equal(0, managed.GetUpdatedSignatureDataInfo(false).getSignatureDataInfoCount);
                Assert.Equal(1, managed.GetUpdatedSignatureDataInfo(true).getSignatureDataInfoCount);
                // The two-argument form takes a tax year; the request was made for a different
                // year, so nothing matches even with true.
                Assert.Equal(0, proxy.GetUpdatedSignatureDataInfo(true, 2011).getSignatureDataInfoCount);

                // Cancelling by return id changes RequestState to CANCELED.
                proxy.CancelSignatureRequest("R-1");
                Assert.Equal(SignatureRequestState.CANCELED, proxy.GetSignatureDataInfo("R-1").RequestState);
                execute("R-2");
                ICancelSignatureRequestInfoProxy cancel = factory.CreateCancelSignatureRequestInfo();
                cancel.PlanId = "P-1";
                cancel.PlanEIN = "12-3456789";
                cancel.TaxYear = 2010;
                // The plan-level cancel is keyed by plan id, EIN and tax year rather than by
                // return id, and its effect is checked on ReviewState, not RequestState.
                proxy.CancelSignatureRequestExt(cancel);
                Assert.Equal(ReviewState.CANCELED, proxy.GetSignatureDataInfo("R-2").ReviewState);

                IDownloadedSigIdsProxy ids = factory.CreateDownloadedSigIdsProxy();
                ids.addSigId("S-1");
                proxy.MarkSignaturesDownloaded(ids);
                // The server records every signature id it is told was downloaded.
                Assert.Equal(new[] { "S-1" }, standIn.Server.DownloadedSignatures);
            }
        }

        [Fact]
        public void StatusFlagsIdsAndTheAdapterSelectTheJobs()
        {
            using (new StandIn())
            {
                IServiceProxy proxy = StandIn.Authenticated();
                string done = Submit(proxy, "a");
                // This overload takes an array of job ids.
                proxy.MarkJobDownloaded(new[] { done });
                string open = Submit(proxy, "b");
                // The third job is submitted under another adapter; the default is restored before
                // the queries, so they run under "EMC".
                ServiceProxyFactory.Settings.DESAdapterId = "OTHER";
                string other = Submit(proxy, "c");
                ServiceProxyFactory.Settings.DESAdapterId = "EMC";

                // Sorting the ids keeps the comparisons from depending on the order the server
                // returns jobs in.
                Func<IStatusQueryProxy, string[]> ids = q => proxy.GetJobStatuses(q).Select(j => j.JobId).OrderBy(i => i).ToArray();
                // NONE applies no status filter, yet the job under "OTHER" is still left out
                // because its adapter differs.
                Assert.Equal(new[] { done, open }.OrderBy(i => i), ids(Query(DESJobStatus.NONE)));
                Assert.Equal(new[] { done }, ids(Query(DESJobStatus.DOWNLOADED | DESJobStatus.FAILED)));
                Assert.Equal(new[] { open }, ids(Query(DESJobStatus.SUBMITTED | DESJobStatus.RECEIVEDRESULTS)));
                // Naming the job's id is not enough: without its adapter id it is still filtered
                // out.
                Assert.Empty(ids(Query(DESJobStatus.NONE, other)));
                IStatusQueryProxy byAdapter = Query(DESJobStatus.NONE, other, open);
                // Adding "OTHER" replaces the default adapter filter, so the open job under "EMC"
                // drops out even though its id is listed.
                byAdapter.AdapterIds.Add("OTHER");
                Assert.Equal(new[] { other }, ids(byAdapter));
            }
        }

        [Fact]
        public void DesMockNeedsTheAcsMockAndFinishesJobsFromItsResultFolder()
        {
            ISettingsProxy s = ServiceProxyFactory.Settings;
            s.ACSMockService = false;
            // The DES mock can only be switched on while the ACS mock is on, so this setter
            // throws.
            Assert.Throws<ArgumentException>(() => s.DESMockService = true);
            // Reads the static internal property FileUtils.MockJobResultPath by reflection, hence
            // the null target.
            string folder = (string)typeof(ServiceProxyFactory).Assembly.GetType("Intuit.Applications.ServiceProxy.Utilities.FileUtils")
                .GetProperty("MockJobResultPath").GetValue(null);
            // Path.GetExtension of this name is ".R" plus six random hex digits, so only this
            // run's result file matches DESMockResultExt.
            string result = Path.Combine(folder, "result.R" + Guid.NewGuid().ToString("N").Substring(0, 6));
            // ACS mock goes on before the DES mock, as the check above requires.
            s.ACSMockService = true;
            s.DESMockService = true;
            s.DESMockResultExt = Path.GetExtension(result);
            try
            {
                IServiceProxy proxy = StandIn.Authenticated();
                string jobId = Submit(proxy, "input");
                // Under the DES mock the job stays SUBMITTED until a file with the configured
                // extension exists in the result folder.
                Assert.Equal(DESJobStatus.SUBMITTED, proxy.GetJobStatus(jobId).Status);
                Directory.CreateDirectory(folder);
                File.WriteAllText(result, "mock result");
                // The status query finds the result file and moves the job to RECEIVEDRESULTS; the
                // download below returns that file's text.
                Assert.Equal(DESJobStatus.RECEIVEDRESULTS, proxy.GetJobStatuses(Query(Open, jobId)).Single().Status);
                Assert.Equal("mock result", new StreamReader(proxy.DownloadJob(jobId).ResultDocuments.Single().Data).ReadToEnd());
                proxy.MarkJobDownloaded(jobId);
                Assert.Equal(DESJobStatus.DOWNLOADED, proxy.GetJobStatus(jobId).Status);
            }
            finally
            {
                // Flags are switched off in the reverse order, so the DES mock is never on while
                // the ACS mock is off.
                File.Delete(result);
                s.DESMockService = false;
                s.ACSMockService = false;
            }
        }

        [Fact]
        public void EssAndDesErrorPaths()
        {
            using (StandIn standIn = new StandIn())
            {
                // No request goes out before a session handler is attached.
                Assert.Throws<ArgumentNullException>(() => new ESSIntegration().GetSignatureDataInfo("R-1"));
                Assert.Empty(standIn.Server.Calls);

                IServiceProxy proxy = StandIn.Authenticated();
                IJobProxy job = ServiceProxyFactory.CreateJob();
                IDocumentProxy notUploaded = ServiceProxyFactory.CreateDocument();
                notUploaded.DocumentId = "never-uploaded";
                job.InputDocuments.Add(notUploaded);
                // A document whose id the server never received makes submission fail as not
                // found.
                Assert.Throws<ACSEntityNotFoundException>(() => proxy.SubmitJob(job));
                Assert.Throws<ACSEntityNotFoundException>(() => proxy.GetJobStatus("no-such-job"));

                // An empty ESS URL fails with UndefinedServiceProxyException wrapping an
                // ArgumentNullException.
                ServiceProxyFactory.Settings.ESSServiceUrl = string.Empty;
                UndefinedServiceProxyException ex = Assert.Throws<UndefinedServiceProxyException>(() => ServiceProxyFactory.CreateServiceProxy().GetSignatureDataInfo("R-1"));
                Assert.IsType<ArgumentNullException>(ex.InnerException);
            }
        }
    }
}
