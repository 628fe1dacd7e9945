/*
 * Tests the service layer's document-management, scanner and dialog jobs by driving their windows
 * the way a user would. Each test instance gets a temporary folder with three client folders, each
 * holding a .dmsfolder file of key=value lines and a TIFF, and points DMS_FOLDER at them. It also
 * removes the DMS program entry from the registry, and Dispose writes back the value read at
 * construction and deletes the folder. Drive runs a job on the test thread while a Windows Forms
 * timer matches the topmost visible window against a list of steps and acts on it, so modal
 * windows the job opens are answered in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Intuit.Applications.PTI.Engine;
using Intuit.Applications.PTI.Tests;
using Intuit.Applications.PTI.View;
using Microsoft.Win32;
using Xunit;

namespace Intuit.Applications.PTISL.Tests
{
    /// <summary>
    /// Classes in this collection never run alongside each other, because they change the registry
    /// entry, environment variables and open windows, which are shared.
    /// </summary>
    [CollectionDefinition("DMS", DisableParallelization = true)]
    public class DmsCollection { }

    /// <summary>
    /// The DMS, scanner and dialog jobs of PTIServiceLayer, the windows driven as a user would. The
    /// DMS program is registered in (Mono's) registry for a test and unregistered after it.
    /// </summary>
    [Collection("DMS")]
    public class DmsAndScannerTests : IDisposable
    {
        private const string DmsKey = @"HKEY_CURRENT_USER\Software\Lacerte\DMS";
        /// <summary>
        /// The test output folder; DMSAPI.dll and the other assemblies registered as DMS programs
        /// are taken from here.
        /// </summary>
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A fresh folder per test instance, holding the client tree, the documents folder and the
        /// downloads folder.
        /// </summary>
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dms-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Read once at construction: null when the value is absent, otherwise put back by Dispose.
        /// </summary>
        private readonly object m_Program = Registry.GetValue(DmsKey, "Program", null);
        private readonly PTIServiceLayer m_Pti = new PTIServiceLayer();

        public DmsAndScannerTests()
        {
            IPTIConfiguration c = m_Pti.Configuration;
            c.TaxYYYY = "2010";
            c.Product = PTIConstants.TaxProduct.Lacerte;
            c.CustomerId = Guid.NewGuid().ToString("N");
            c.CustomerZipcode = "92121";
            c.DefaultDocumentFolder = F("docs");
            c.DownloadFolder = F("downloads");
            // Points the client tree at this test's folder; every DMS path asserted below lies
            // under F("dms").
            Environment.SetEnvironmentVariable("DMS_FOLDER", F("dms"));
            // Two folders share Tax_ID 111, and only the first has an import id and a password;
            // the third has Tax_ID 222. The tests pick folders by these values.
            Folder("Lee, Ann", "Folder_ID=1\nTax_ID=111\nImport_ID={U1}\nPassword=pw", "w2.tif");
            Folder("Lee, Ann (2)", "Folder_ID=2\nTax_ID=111", "k1.tif");
            Folder("Lee, Bob", "Folder_ID=3\nTax_ID=222\nImport_ID={U3}", "1099.tif");
            // Every test starts with no DMS program, and the tests that need one register it
            // themselves.
            RegisterDms(null);
        }

        public void Dispose()
        {
            // When the saved value was missing or not a string, this passes null and the value is
            // deleted instead of set.
            RegisterDms(m_Program as string);
            Directory.Delete(m_Dir, true);
        }

        private string F(string name) { return Path.Combine(m_Dir, name); }

        private void Folder(string name, string columns, string document)
        {
            Directory.CreateDirectory(F("dms/" + name));
            // Lines are written with the platform's newline, so the file reads as one key=value
            // per line on any system.
            File.WriteAllText(F("dms/" + name + "/.dmsfolder"), columns.Replace("\n", Environment.NewLine));
            TestFiles.BilevelTiff(F("dms/" + name + "/" + document), 850, 1100, 300);
        }

        /// <summary>Names the DMS program file in the registry (null: none), and lets the engine check again.</summary>
        private static void RegisterDms(string program)
        {
            // CreateSubKey opens the key, creating it if missing. DeleteValue with false does not
            // throw when the value is absent.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Lacerte\DMS"))
            {
                if (program == null) key.DeleteValue("Program", false); else key.SetValue("Program", program);
            }
            // Clears the engine's static m_Instance by reflection so the next use builds a new
            // instance that reads the registry again. If the field is renamed, GetField returns
            // null and this line throws.
            typeof(PTIEngine).Assembly.GetType("Intuit.Applications.PTI.Engine.DMS.DMSEngine")
                .GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        // ---- the user's hand: a timer on the window thread acts on the topmost window ----

        private class Step
        {
            /// <summary>
            /// Tests the topmost visible window, to tell whether this step's window is showing.
            /// </summary>
            public Func<Form, bool> Match;
            /// <summary>
            /// Runs on that window's thread, posted with BeginInvoke.
            /// </summary>
            public Action<Form> Act;
        }

        /// <summary>
        /// The timer fires on this thread's message loop, which keeps running while the job shows
        /// modal windows. Each tick compares the newest visible form with the next step, and on a
        /// match it posts that step's act and moves on. A step with no match for 300 ticks (about
        /// 30 seconds) fails. On a failure, the first exception is kept, every open window is
        /// closed so the job can return, and the exception is rethrown wrapped once the job
        /// returns.
        /// </summary>
        private static T Drive<T>(Func<T> job, params Step[] steps)
        {
            // next indexes the step being waited for; ticks counts ticks since the last match.
            int next = 0, ticks = 0;
            Exception error = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // Windows that appear after the last step are left alone.
                    if (next >= steps.Length) return;
                    // OpenForms lists forms in the order they opened, so the last visible one is
                    // taken as the window on top.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    Action<Exception> fail = ex =>
                    {
                        // Only the first failure is kept. Moving next past the end stops further
                        // steps, and closing the forms newest first lets each modal loop return.
                        error = error ?? ex;
                        next = steps.Length;
                        foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
                    };
                    if (top != null && steps[next].Match(top))
                    {
                        // Each match resets the timeout, so every step has its own 300 ticks.
                        ticks = 0;
                        Step step = steps[next++];
                        // Acts after this tick, so the timer goes on ticking in a window the act opens.
                        top.BeginInvoke((Action)(() => { try { step.Act(top); } catch (Exception ex) { fail(ex); } }));
                    }
                    else if (++ticks > 300) fail(new TimeoutException("window step " + next + " never came"));
                };
                timer.Start();
                // The timer only fires while the job pumps messages, for example inside a modal
                // window's loop.
                T result = job();
                if (error != null) throw new Exception("window step failed", error);
                // Every step must have been reached, so a job that returns early fails here.
                Assert.Equal(steps.Length, next);
                return result;
            }
        }

        private static Step On<TForm>(Action<TForm> act) where TForm : Form
        {
            // Matches by type, so a subclass of TForm also matches.
            return new Step { Match = f => f is TForm, Act = f => act((TForm)f) };
        }

        /// <summary>
        /// Matches a window by its Name or by its title.
        /// </summary>
        private static Step OnName(string name, Action<Form> act) { return new Step { Match = f => f.Name == name || f.Text == name, Act = act }; }

        /// <summary>A DMS prompt (a plain Form): types into its box or picks a list row, then OK or Cancel.</summary>
        private static Step Prompt(Action<Form> fill, string button = "OK")
        {
            // Matches only windows whose exact type is Form, so the dialogs built on their own
            // Form subclasses do not match.
            return new Step { Match = f => f.GetType() == typeof(Form), Act = f => { fill(f); Click(f, button); } };
        }

        private static Step Message(string caption)
        {
            // Matches the message box by its type's name and checks its caption before closing it.
            return new Step { Match = f => f.GetType().Name == "MessageBoxForm", Act = f => { Assert.Equal(caption, f.Text); f.Close(); } };
        }

        /// <summary>
        /// Presses a button held in a private field of the scan dialog, read by reflection.
        /// </summary>
        private static Step Click(string field) { return On<ScannedSourceBrowse>(f => ((Button)Field(f, field)).PerformClick()); }

        /// <summary>The open-file dialog, once it has listed its folder: the file's name typed, then Open.</summary>
        private static Step PickFile(string file)
        {
            // Counts the ticks that see the file dialog and acts only on the sixth, about half a
            // second later, giving the dialog time to list its folder. Each PickFile call has its
            // own counter starting at zero.
            int shown = 0;
            return new Step
            {
                Match = f => f.Text == "Select document..." && ++shown > 5,
                Act = f =>
                {
                    // The first editable combo box is where the file name is typed.
                    All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    Click(f, "Open");
                }
            };
        }

        private static object Field(object target, string name)
        {
            // Reads a private instance field by name; a missing field makes GetField return null,
            // and this then throws.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static System.Collections.Generic.IEnumerable<TControl> All<TControl>(Control parent)
        {
            // Walks the control tree depth-first, each child followed by its descendants, and
            // keeps the controls of type TControl.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All<Control>(c))).OfType<TControl>();
        }

        private static void Click(Form form, string text)
        {
            // Button texts are compared with & removed, so "&OK" matches "OK". First throws when
            // no button matches.
            All<Button>(form).First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        // ---- the jobs ----

        [Fact]
        public void ScanAndSubmit_WithoutDms_RefusesACorruptPdf_ThenTakesAPickedTiff()
        {
            // The name ends in .pdf but the content is not a PDF.
            File.WriteAllText(F("bad.pdf"), "not a pdf");
            string tiff = TestFiles.BilevelTiff(F("scan.tif"), 850, 1100, 300);
            // Browse, pick the bad file and submit, and the corrupt-PDF message appears. Then
            // browse again and pick the TIFF; with no DMS registered, the DMS browse button is
            // disabled, and the dialog is submitted.
            IPTIDMSClientDocument document = Drive(() => m_Pti.ShowScanAndSubmitDialog("111", "U1", m_Dir),
                Click("browseButton"), PickFile(F("bad.pdf")), Click("submitButton"), Message("Corrupt PDF File Detected"),
                Click("browseButton"), PickFile(tiff), On<ScannedSourceBrowse>(f =>
                {
                    Assert.False(((Button)Field(f, "browseFromDMSButton")).Enabled);
                    ((Button)Field(f, "submitButton")).PerformClick();
                }));
            // The returned document names the picked file itself and is marked as not coming from
            // the DMS.
            Assert.Equal(tiff, document.FullFileName);
            Assert.False(document.IsDMSFileSelected);
        }

        [Fact]
        public void ScanAndSubmit_WithDms_FindsTheClientByImportIdFirst_AsksThePasswordAgainAfterAWrongOne()
        {
            // DMSAPI.dll from the output folder is registered as the DMS program, which the
            // install check accepts.
            RegisterDms(Path.Combine(Bin, "DMSAPI.dll"));
            // Captured from the second prompt's label, to check the message shown after a wrong
            // password.
            string invalidText = null;
            // SSN 111 alone would match two folders and ask which; the import id finds one.
            IPTIDMSClientDocument document = Drive(() => m_Pti.ShowScanAndSubmitDialog("111", "U1", m_Dir),
                Prompt(f => All<TextBox>(f).Single().Text = "wrong"),
                Prompt(f => { invalidText = All<Label>(f).Single().Text; All<TextBox>(f).Single().Text = "pw"; }),
                Click("browseFromDMSButton"),
                OnName("DMSBrowseWindow", f => { All<ListBox>(f).Single().SelectedIndex = 0; Click(f, "OK"); }),
                Click("submitButton"));
            // The chosen w2.tif is copied into the working folder with identical bytes. The client
            // carries folder id 1 and the password entered last.
            Assert.Contains("not correct", invalidText);
            Assert.True(document.IsDMSFileSelected);
            Assert.Equal(F("w2.tif"), document.FullFileName);
            Assert.Equal(File.ReadAllBytes(F("dms/Lee, Ann/w2.tif")), File.ReadAllBytes(document.FullFileName));
            Assert.Equal("1", document.DMSClient.FolderId);
            Assert.Equal("pw", document.DMSClient.Password);
        }

        [Fact]
        public void ScanAndSubmit_WithDms_BySsn_AsksWhichFolder_AndTakesBackTheClientItGave()
        {
            RegisterDms(Path.Combine(Bin, "DMSAPI.dll"));
            // Without an import id, SSN 111 matches two folders and a list prompt appears. Picking
            // row 1 yields folder 2 here, whose document is k1.tif.
            IPTIDMSClientDocument document = Drive(() => m_Pti.ShowScanAndSubmitDialog("111", "", m_Dir),
                Prompt(f => All<ListBox>(f).Single().SelectedIndex = 1),
                Click("browseFromDMSButton"),
                OnName("DMSBrowseWindow", f => { All<ListBox>(f).Single().SelectedIndex = 0; Click(f, "OK"); }),
                Click("submitButton"));
            Assert.Equal("2", document.DMSClient.FolderId);
            Assert.Equal(F("k1.tif"), document.FullFileName);

            // The client this facade returned is taken as a client; cancelling the window gives null.
            Assert.Null(Drive(() => m_Pti.GetClientDocumentFromDMS(document.DMSClient, m_Dir),
                Prompt(f => All<ListBox>(f).Single().SelectedIndex = 1), Click("cancelButton")));
        }

        [Fact]
        public void ScanToPdf_TwoPagesFromTheScannerFolder_AndNoDevice()
        {
            // The job takes its pages from the folder named by WIA_SCANNER_FOLDER, so two TIFFs
            // there become a two-page PDF.
            Directory.CreateDirectory(F("scanner"));
            TestFiles.BilevelTiff(F("scanner/page1.tif"), 850, 1100, 300);
            TestFiles.BilevelTiff(F("scanner/page2.tif"), 850, 1100, 300);
            Environment.SetEnvironmentVariable("WIA_SCANNER_FOLDER", F("scanner"));
            IPTIScanResult result = m_Pti.ScanToPdf(F("scan.pdf"));
            Assert.Equal(0, result.ErrorCode);
            // GetScannedImageQuality returns one entry per page.
            Assert.Equal(2, m_Pti.GetScannedImageQuality(F("scan.pdf")).Length);

            // With the variable cleared, ScanToPdf returns a nonzero error code and writes no
            // file.
            Environment.SetEnvironmentVariable("WIA_SCANNER_FOLDER", null);
            result = m_Pti.ScanToPdf(F("none.pdf"));
            Assert.Equal(unchecked((int)0x80210015), result.ErrorCode);
            Assert.False(File.Exists(F("none.pdf")));
        }

        /// <summary>
        /// Writes a zip holding one three-byte 1040.pdf entry. File.Create replaces the archive
        /// from the previous call at the same path.
        /// </summary>
        private string Archive()
        {
            using (var zip = new ZipOutputStream(File.Create(F("job.zip"))))
            {
                zip.PutNextEntry(new ZipEntry("1040.pdf"));
                zip.Write(new byte[] { 1, 2, 3 }, 0, 3);
            }
            return F("job.zip");
        }

        /// <summary>
        /// Binding port 0 makes the system choose a free loopback port, which is released and
        /// handed to the server. The four service URLs then point at the server and the layer
        /// authenticates; the caller disposes the server.
        /// </summary>
        private ServiceStandIn.StandInServer Authenticate()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new ServiceStandIn.StandInServer(port);
            IPTIConfiguration c = m_Pti.Configuration;
            c.ACSServiceURL = server.BaseUrl + "acs-soap/soap";
            c.ACSUploadURL = server.BaseUrl + "acs-upload";
            c.ACSDownloadURL = server.BaseUrl + "acs-download";
            c.DESServiceURL = server.BaseUrl + "des-core/DESSOAPBean";
            m_Pti.Authenticate();
            return server;
        }

        [Fact]
        public void StoreProcessedDocuments_IntoTheClientsDmsFolder()
        {
            RegisterDms(Path.Combine(Bin, "DMSAPI.dll"));
            using (Authenticate())
            {
                // The first call names DMS folder 1 and its password directly. The second finds
                // the SSN 222 folder by import id U3.
                m_Pti.StoreProcessedDocument(Archive(), new PTIJob { FirstName = "Ann", LastName = "Lee", ClientNumber = "42", DMSFolderId = "1", DMSPassword = "pw" });
                m_Pti.StoreProcessedDocument2(Archive(), "Bob", "Lee", "43", "222", "U3", "");
                // Two folders share SSN 111 and nobody is asked: no DMS folder, the client's folder on disk.
                m_Pti.StoreProcessedDocument2(Archive(), "Ann", "Lee", "44", "111", "", "");
            }
            // Files stored in a DMS folder go under TY10/Tax Import Review, with a numbered name
            // ending in -01.PDF.
            Assert.True(File.Exists(F(@"dms/Lee, Ann/TY10/Tax Import Review/Lee,Ann_Tax Import2010-01.PDF")));
            Assert.True(File.Exists(F(@"dms/Lee, Bob/TY10/Tax Import Review/Lee,Bob_Tax Import2010-01.PDF")));
            // Without a DMS folder, the file goes to a "Last, First (number)" folder under the
            // default document folder.
            Assert.True(File.Exists(F(@"docs/Lee, Ann (44)/Lee,Ann_Tax Import2010-01.PDF")));
        }

        [Fact]
        public void InstallDetection_NeedsTheRegisteredProgramFile_AtVersion801()
        {
            // No value, a missing file, a program older than 8.0.1: no DMS, the client's folder on disk.
            using (Authenticate())
            {
                // Registers in turn: no program, a missing file, an existing assembly that fails
                // the version check, and DMSAPI.dll. Only the last leads to the DMS folder, so
                // three stores land on disk and one in the DMS.
                foreach (string program in new[] { null, F("missing.exe"), Path.Combine(Bin, "xunit.core.dll"), Path.Combine(Bin, "DMSAPI.dll") })
                {
                    RegisterDms(program);
                    m_Pti.StoreProcessedDocument2(Archive(), "Bob", "Lee", "43", "222", "U3", "");
                }
            }
            Assert.Equal(3, Directory.GetFiles(F("docs/Lee, Bob (43)")).Length);
            Assert.Single(Directory.GetFiles(F("dms/Lee, Bob"), "*.PDF", SearchOption.AllDirectories));
        }

        [Fact]
        public void OpenDMSFolder_OpensTheDmsFolder_ElseADesktopFolder()
        {
            Directory.CreateDirectory(F("bin"));
            // A fake xdg-open placed first on PATH appends each path it receives to opened.txt, so
            // the test can see what would have been opened.
            File.WriteAllText(F("bin/xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + F("opened.txt") + "'\n");
            // Makes the script executable; this needs chmod and /bin/sh on the machine.
            System.Diagnostics.Process.Start("chmod", "+x " + F("bin/xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", F("bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The desktop folder used for a client without a DMS folder.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", F("desktop"));

            // With no DMS registered, client 42 gets a "Last, First (number)" folder on the
            // desktop, created on the way. After registering, client 43 opens its DMS folder.
            m_Pti.OpenDMSFolder("42", "111", "Ann", "Lee");
            RegisterDms(Path.Combine(Bin, "DMSAPI.dll"));
            m_Pti.OpenDMSFolder("43", "222", "Bob", "Lee");
            // The opener may run in the background, so the loop waits up to 5 seconds for two
            // lines. Sorting makes the check independent of which call finished first.
            for (int i = 0; i < 50 && (!File.Exists(F("opened.txt")) || File.ReadAllLines(F("opened.txt")).Length < 2); i++) Thread.Sleep(100);
            Assert.Equal(new[] { F("desktop/Lee, Ann (42)"), F("dms/Lee, Bob") }, File.ReadAllLines(F("opened.txt")).OrderBy(l => l));
            Assert.True(Directory.Exists(F("desktop/Lee, Ann (42)")));
        }

        [Fact]
        public void SubmissionInProgressDialogs_WithAndWithoutDontShowAgain()
        {
            // The plain dialog hides the don't-show-again box. The other dialog returns true when
            // that box is ticked before OK.
            Drive(() => { m_Pti.ShowSubmissionInProgressDialog(); return 0; },
                On<SubmissionInProgressDialog>(f => { Assert.False(All<CheckBox>(f).Single().Visible); Click(f, "OK"); }));
            Assert.True(Drive(() => m_Pti.ShowSubmissionInProgressAndDontShowOptionDialog(),
                On<SubmissionInProgressDialog>(f => { All<CheckBox>(f).Single().Checked = true; Click(f, "OK"); })));
        }

        [Fact]
        public void ShowMultiJobDialog_GivesBackThePickedOfTwoCachedJobs()
        {
            // Two cached jobs for the same client and unique id; picking row 1 of the list gives
            // back J2 with its document name.
            m_Pti.UpdateCachedJob(new PTIJob { JobId = "J1", ClientNumber = "42", UniqueClientId = "U1", DocumentName = "w2.pdf", Status = "Processing" });
            m_Pti.UpdateCachedJob(new PTIJob { JobId = "J2", ClientNumber = "42", UniqueClientId = "U1", DocumentName = "1099.pdf", Status = "Processing" });
            IPTIJob job = Drive(() => m_Pti.ShowMultiJobDialog("42", "U1"),
                On<MultiClient>(f => { All<ListView>(f).Single().Items[1].Selected = true; Click(f, "OK"); }));
            Assert.Equal("J2", job.JobId);
            Assert.Equal("1099.pdf", job.DocumentName);
        }
    }
}
