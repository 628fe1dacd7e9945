/*
 * Tests the service layer's jobs as a host calls them, against a StandInServer started on a free
 * loopback port for each test instance. The constructor sets the year, product, a random customer
 * id and folders under a private temporary directory, and points the four service URLs at the
 * server. Most tests call Authenticate before anything that talks to it. Submit builds a small PDF
 * from a generated TIFF, adds a proforma file and submits both; the job id it returns is what
 * later calls download, mark, store or look up in the job cache. Dispose stops the server and
 * deletes the directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Intuit.Applications.PTI.Tests;
using ServiceStandIn;
using Xunit;

namespace Intuit.Applications.PTISL.Tests
{
    /// <summary>The jobs of PTIServiceLayer as the host calls them, against the stand-in server.</summary>
    public class PTIServiceLayerTests : IDisposable
    {
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ptisl-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly StandInServer m_Server;
        private readonly PTIServiceLayer m_Pti = new PTIServiceLayer();

        public PTIServiceLayerTests()
        {
            // Binding port 0 makes the system pick a free port; the listener is stopped so the
            // server can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_Server = new StandInServer(port);
            IPTIConfiguration c = m_Pti.Configuration;
            c.TaxYYYY = "2010";
            c.Product = PTIConstants.TaxProduct.Lacerte;
            c.CustomerId = Guid.NewGuid().ToString("N");
            c.CustomerZipcode = "92121";
            c.DefaultDocumentFolder = F("docs");
            c.DownloadFolder = F("downloads");
            c.ACSServiceURL = m_Server.BaseUrl + "acs-soap/soap";
            c.ACSUploadURL = m_Server.BaseUrl + "acs-upload";
            c.ACSDownloadURL = m_Server.BaseUrl + "acs-download";
            c.DESServiceURL = m_Server.BaseUrl + "des-core/DESSOAPBean";
        }

        public void Dispose() { m_Server.Dispose(); Directory.Delete(m_Dir, true); }

        private string F(string name) { return Path.Combine(m_Dir, name); }

        /// <summary>
        /// Copies a job list into an array by index, from 0 to Count - 1.
        /// </summary>
        private static IPTIJob[] Jobs(IPTIJobList list) { return Enumerable.Range(0, list.Count).Select(list.GetJob).ToArray(); }

        private string Submit(string client, string uniqueId)
        {
            // Each client gets its own PDF name, e.g. scan42.pdf for client 42, which the cache
            // and archive checks look for. The TIFF is written to the same path on each call.
            string pdf = TestFiles.Pdf(F("scan" + client + ".pdf"), TestFiles.BilevelTiff(F("scan.tif"), 85, 110, 300), 24f);
            File.WriteAllText(F("proforma.xml"), "<CLIENT><NAME>Lee</NAME></CLIENT>");
            // Returns the new job id.
            return m_Pti.SubmitJob(client, "Ann", "Lee", "123-45-6789", uniqueId, F("data"), "", "", "", pdf, F("proforma.xml"));
        }

        [Fact]
        public void Authenticate_OpensASession_AndRefusesAMissingValue()
        {
            m_Pti.Authenticate();
            Assert.NotEmpty(m_Server.Calls);
            // With an empty zip code, Authenticate throws NullReferenceException whose message is
            // the setting's name, and no request reaches the server.
            int calls = m_Server.Calls.Count;
            m_Pti.Configuration.CustomerZipcode = "";
            Assert.Equal("CustomerZipcode", Assert.Throws<NullReferenceException>(() => m_Pti.Authenticate()).Message);
            Assert.Equal(calls, m_Server.Calls.Count);
        }

        [Fact]
        public void CheckAndBuildPdfs()
        {
            string bw = TestFiles.BilevelTiff(F("bw.tif"), 850, 1100, 300);
            string colour = TestFiles.ColourTiff(F("colour.tif"), 150);
            Assert.Equal(PTIScannableStatus.ValidPdf, m_Pti.IsPdfScannable(TestFiles.Pdf(F("bw.pdf"), bw, 24f)));
            // A PDF built with permissions 0 is reported as not printable.
            Assert.Equal(PTIScannableStatus.PrintingNotAllowed, m_Pti.IsPdfScannable(TestFiles.Pdf(F("np.pdf"), bw, 24f, permissions: 0)));
            Assert.Equal(PTIScannedImageQuality.ValidImage, m_Pti.GetScannedImageQuality(F("bw.pdf"))[0][0]);

            // A bilevel and a colour image give a two-page PDF with one quality entry per page:
            // valid, then not black and white.
            m_Pti.CreatePdfFromImages(new[] { bw, colour }, F("made.pdf"));
            Assert.Equal(PTIScannableStatus.ValidPdf, m_Pti.IsPdfScannable(F("made.pdf")));
            PTIScannedImageQuality[][] pages = m_Pti.GetScannedImageQuality(F("made.pdf"));
            Assert.Equal(new[] { PTIScannedImageQuality.ValidImage, PTIScannedImageQuality.NotBlackAndWhite }, pages.Select(page => page.Single()).ToArray());
            // A missing input image throws ArgumentException.
            Assert.Throws<ArgumentException>(() => m_Pti.CreatePdfFromImages(new[] { F("missing.tif") }, F("x.pdf")));
        }

        [Fact]
        public void SubmitJob_ForTwoClients_CachesEachAsProcessing()
        {
            // Lists temporary files named tmp*.tmp that begin with the two bytes checked.
            // Comparing the list before and after shows that submitting leaves no such file
            // behind.
            Func<string[]> tempZips = () => Directory.GetFiles(Path.GetTempPath(), "tmp*.tmp").Where(f => File.ReadAllBytes(f).Take(2).SequenceEqual(new byte[] { 0x50, 0x4B })).ToArray();
            string[] zipsBefore = tempZips();
            m_Pti.Authenticate();
            string first = Submit("42", "U1"), second = Submit("43", "U2");
            // Each submission gets its own job id and is cached as Processing under its client
            // number and unique id.
            Assert.NotEqual(first, second);
            Assert.Empty(tempZips().Except(zipsBefore));
            Assert.Equal("Processing", m_Pti.GetCachedJobForClient("42", "U1", first).Status);
            IPTIJob cached = m_Pti.GetCachedJobForClient("43", "U2", second);
            Assert.Equal("Processing", cached.Status);
            Assert.Equal("scan43.pdf", cached.DocumentName);
        }

        [Fact]
        public void GetStatuses_GroupsByClient_OnlyThisYearAndProduct()
        {
            m_Pti.Authenticate();
            string done = Submit("42", "U1");
            // This job is downloaded and marked downloaded, so it no longer appears in the
            // statuses.
            m_Pti.DownloadJob(done);
            m_Pti.MarkJobDownloaded(done);
            string open = Submit("42", "U1"), other = Submit("43", "U2");
            // Jobs submitted for another year or another product are left out of GetStatuses.
            m_Pti.Configuration.TaxYYYY = "2009";
            Submit("42", "U1");
            m_Pti.Configuration.TaxYYYY = "2010";
            m_Pti.Configuration.Product = PTIConstants.TaxProduct.ProSeries;
            Submit("42", "U1");
            m_Pti.Configuration.Product = PTIConstants.TaxProduct.Lacerte;

            // One list per unique client id: U1 holds only the open job, whose status reads
            // RECEIVEDRESULTS, and U2 holds the other client's job.
            IPTIClientJobs statuses = m_Pti.GetStatuses();
            var byClient = Enumerable.Range(0, statuses.Count).Select(statuses.GetJobs).ToDictionary(list => list.UniqueClientId);
            Assert.Equal(2, byClient.Count);
            IPTIJob job = Jobs(byClient["U1"]).Single();
            Assert.Equal(new[] { open, "RECEIVEDRESULTS", "Lee", "scan42.pdf", "42" }, new[] { job.JobId, job.Status, job.LastName, job.DocumentName, byClient["U1"].ClientNumber });
            Assert.Equal(other, Jobs(byClient["U2"]).Single().JobId);
            // Reading the show-completed option first filled the default document folder.
            Assert.True(Directory.Exists(PTI.Engine.Options.GetInstance().DocumentSaveLocation));
        }

        [Fact]
        public void StatusUpdateLock_IsHeldUntilReleasedOrTwoHoursOld()
        {
            FileStream held = m_Pti.ObtainStatusUpdateLock();
            Assert.NotNull(held);
            // A second request while the lock is held returns null.
            Assert.Null(m_Pti.ObtainStatusUpdateLock());
            m_Pti.ReleaseStatusUpdateLock(held);
            FileStream again = m_Pti.ObtainStatusUpdateLock();
            Assert.NotNull(again);
            // Closing without releasing leaves status.lok in the downloads folder, which is the
            // stale case tested next.
            again.Close();

            // Dating the file three hours back makes it older than the two-hour limit, so a new
            // request succeeds although the file is still there.
            File.SetLastWriteTime(F("downloads/status.lok"), DateTime.Now.AddHours(-3));
            File.SetCreationTime(F("downloads/status.lok"), DateTime.Now.AddHours(-3));
            FileStream stale = m_Pti.ObtainStatusUpdateLock();
            Assert.NotNull(stale);
            m_Pti.ReleaseStatusUpdateLock(stale);
        }

        [Fact]
        public void FirmActivation_StartsFromTheServerJobs_ThenKeepsWhatIsSet()
        {
            m_Pti.Authenticate();
            Assert.False(m_Pti.IsFirmPTIActive());
            Submit("42", "U1");
            // After a submit the answer is still false, because the first result is kept in the
            // CustomerId + "Active.PTI" file. Deleting that file makes the check ask the server
            // again, which now has a job.
            Assert.False(m_Pti.IsFirmPTIActive());
            File.Delete(F("downloads/" + m_Pti.Configuration.CustomerId + "Active.PTI"));
            Assert.True(m_Pti.IsFirmPTIActive());
            // A value set explicitly is what the next check returns.
            m_Pti.SetFirmPTIActive(false);
            Assert.False(m_Pti.IsFirmPTIActive());
        }

        [Fact]
        public void DownloadMarkDownloadedAndImported()
        {
            m_Pti.Authenticate();
            string jobId = Submit("42", "U1");
            // The archive is saved in the downloads folder as the job id plus ".job". It is a zip
            // holding the PDF and a proforma.xml that contains <VERSION>2</VERSION>.
            string archive = m_Pti.DownloadJob(jobId);
            Assert.Equal(F("downloads/" + jobId + ".job"), archive);
            Assert.Equal(archive, m_Pti.GetJobArchiveFileName(jobId));
            using (var zip = new ZipFile(archive))
            {
                Assert.NotNull(zip.GetEntry("scan42.pdf"));
                Assert.Contains("<VERSION>2</VERSION>", new StreamReader(zip.GetInputStream(zip.GetEntry("proforma.xml"))).ReadToEnd());
            }
            // DownloadJob2 saves the same archive name into the given folder.
            Assert.Equal(F("elsewhere/" + jobId + ".job"), m_Pti.DownloadJob2(jobId, F("elsewhere")));

            // Once marked downloaded, the job drops out of GetStatuses. Marking it imported
            // deletes the archive, and the file-name lookup then returns an empty string.
            m_Pti.MarkJobDownloaded(jobId);
            Assert.Equal(0, m_Pti.GetStatuses().Count);
            m_Pti.MarkJobImported(jobId);
            Assert.False(File.Exists(archive));
            Assert.Equal("", m_Pti.GetJobArchiveFileName(jobId));
        }

        [Theory]
        [InlineData(PTIConstants.TaxProduct.Lacerte, "Lee, Ann (42)")]
        [InlineData(PTIConstants.TaxProduct.ProSeries, "42")]
        public void StoreProcessedDocuments_IntoTheClientsFolder(PTIConstants.TaxProduct product, string clientFolder)
        {
            m_Pti.Authenticate();
            string archive = m_Pti.DownloadJob(Submit("42", "U1"));
            // The product is switched after downloading, so only storing follows it: one product
            // files by "Last, First (number)", the other by client number.
            m_Pti.Configuration.Product = product;
            // A folder whose name holds ".PDF" must not cut the file name short.
            m_Pti.Configuration.DefaultDocumentFolder = F("old.PDF files");

            // Path names the client folder, and an empty DMSFolderId means no DMS folder.
            var job = new PTIJob { FirstName = "Ann", LastName = "Lee", ClientNumber = "42", Path = clientFolder, DMSFolderId = "" };
            m_Pti.StoreProcessedDocument(archive, job);
            m_Pti.StoreProcessedDocument2(archive, "Ann", "Lee", "42", "123-45-6789", "U1", "");

            string folder = Path.Combine(F("old.PDF files"), clientFolder);
            // The two stores in one folder get the numbers 01 and 02, with full names ending in
            // .PDF.
            Assert.Equal(new[] { "Lee,Ann_Tax Import2010-01.PDF", "Lee,Ann_Tax Import2010-02.PDF" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void JobCache_GetUpdateOverwriteRuleAndDelete()
        {
            m_Pti.UpdateCachedJob(new PTIJob { JobId = "J9", ClientNumber = "42", UniqueClientId = "U1", Status = "Processing", Product = "Lacerte", TaxYYYY = "2010" });
            m_Pti.UpdateCachedJob(new PTIJob { JobId = "J8", ClientNumber = "42", UniqueClientId = "U1", Status = "Processing", Product = "Lacerte", TaxYYYY = "2010" });
            IPTIJobList cached = m_Pti.GetCachedJobsForClient("42", "U1");
            Assert.Equal(2, cached.Count);
            Assert.Equal("U1", cached.UniqueClientId);

            // Once a job is Import Complete, a later Ready for import does not overwrite it. J8,
            // still Processing, does take the new status.
            m_Pti.UpdateCachedJobStatus("42", "U1", "J9", "Import Complete");
            m_Pti.UpdateCachedJobStatus("42", "U1", "J9", "Ready for import");
            Assert.Equal("Import Complete", m_Pti.GetCachedJobForClient("42", "U1", "J9").Status);
            m_Pti.UpdateCachedJobStatus("42", "U1", "J8", "Ready for import");
            Assert.Equal("Ready for import", m_Pti.GetCachedJobForClient("42", "U1", "J8").Status);

            // Deleting J9 leaves one job cached for the client.
            m_Pti.DeleteCachedJob("42", "U1", "J9");
            Assert.Null(m_Pti.GetCachedJobForClient("42", "U1", "J9"));
            Assert.Equal(1, m_Pti.GetCachedJobsForClient("42", "U1").Count);
        }

        [Fact]
        public void LogMetric()
        {
            // The metric is written as a file under the folder this variable names. The write may
            // happen in the background, so the test waits up to 5 seconds for the file.
            Environment.SetEnvironmentVariable("QUICKBASE_FOLDER", F("metrics"));
            m_Pti.LogMetric("Opened", "from a test");
            string table = F("metrics/METRICS_TABLE_ID.txt");
            for (int i = 0; i < 50 && !File.Exists(table); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("QUICKBASE_FOLDER", null);
            // Each record is tab-separated Key=Value pairs: action, firm (the customer id) and
            // notes.
            Assert.Contains("Action=Opened\tFirm=" + m_Pti.Configuration.CustomerId + "\tNotes=from a test", File.ReadAllText(table));
        }

        [Fact]
        public void ServiceChecks_AskTheTurnawayService()
        {
            // The host's config file names the turn-away service. The checks run in a domain of
            // their own: once a SOAP call has run, Mono hides a test domain's config file.
            File.WriteAllText(F("host.config"), "<configuration><appSettings><add key=\"TurnawayServiceURL\" value=\""
                + m_Server.BaseUrl + "turnaway\" /></appSettings></configuration>");
            // The new domain loads the test's binaries but reads host.config as its configuration
            // file, where the turn-away service URL was written above.
            AppDomain host = AppDomain.CreateDomain("host", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = F("host.config") });
            try
            {
                // The server answers turn-away checks from files in this folder; turnaway-scan.txt
                // gives the scan service its message.
                m_Server.TurnawayFolder = m_Dir;
                File.WriteAllText(F("turnaway-scan.txt"), "Scanning is down for maintenance.");
                // The results come back through the domain's data slot as one string: availability
                // and message for the scan service, then for the other service.
                host.DoCallBack(CheckServices);
                Assert.Equal("False|Scanning is down for maintenance.|True|", host.GetData("checks"));
                // With the server stopped, both checks report unavailable with a
                // could-not-be-checked message.
                m_Server.Dispose();
                host.DoCallBack(CheckServices);
                Assert.Equal("False|The availability of the Scan service could not be checked. Please try again later.|False|The availability of the Fido service could not be checked. Please try again later.", host.GetData("checks"));
            }
            finally
            {
                AppDomain.Unload(host);
            }
        }

        /// <summary>
        /// Being static, with no captured state, is what lets DoCallBack run this method inside the
        /// other domain.
        /// </summary>
        private static void CheckServices()
        {
            PTIServiceLayer pti = new PTIServiceLayer();
            IServiceCheckResult scan = pti.IsScanServiceAvailable(), fido = pti.IsFidoServiceAvailable();
            // string.Join over objects writes the booleans as True or False.
            AppDomain.CurrentDomain.SetData("checks", string.Join("|", scan.IsServiceAvailable, scan.TurnawayMessage, fido.IsServiceAvailable, fido.TurnawayMessage));
        }
    }
}
