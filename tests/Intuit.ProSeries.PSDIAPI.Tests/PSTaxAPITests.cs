/*
 * These tests run PSTaxAPI against a client table stored in a text file in a fresh temporary
 * folder, found through the PSDBACCESS_DATA environment variable. The table has setting lines
 * (TempFolder, SaveLocation, UseDMS) and Client lines split by '|'. The assertions show that the
 * fields are GUID, ID, file name, status code and locker name. Each test sets up its own files,
 * calls PSTaxAPI and then reads the table or the files back.
 */
using System;
using System.IO;
using Xunit;

namespace Intuit.ProSeries.PSDIAPI.Tests
{
    /// <summary>PSTaxAPI's jobs against the stand-in client database (stubs/PSDBAccess).</summary>
    public class PSTaxAPITests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format gives every test instance its own folder, so no test sees another
        /// test's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "psdb-" + Guid.NewGuid().ToString("N"));
        private readonly string table;
        private readonly PSTaxAPI api = new PSTaxAPI();

        public PSTaxAPITests()
        {
            // Only the temp folder is created here; the docs folder is left for
            // GetDefaultDocumentFolder to create.
            Directory.CreateDirectory(Path.Combine(dir, "temp"));
            table = Path.Combine(dir, "clients.txt");
            File.WriteAllText(table,
                "TempFolder=" + Path.Combine(dir, "temp") + Path.DirectorySeparatorChar + "\n" +
                "SaveLocation=" + Path.Combine(dir, "docs") + "\nUseDMS=1\n" +
                "Client=G-1|1001|ann.11i|0|\nClient=G-2|1002|bob.11i|0|Preparer 2\n");
            // The variable is shared by the whole process. xUnit runs the tests of one class one
            // after another, so they don't overwrite each other's table path.
            Environment.SetEnvironmentVariable("PSDBACCESS_DATA", table);
        }

        public void Dispose() => Directory.Delete(dir, true);

        [Fact]
        public void CreateProformaFile_GivesTheHostsProformaOfTheClient()
        {
            // The proforma is read from the TempFolder as <GUID>.exm.
            File.WriteAllText(Path.Combine(dir, "temp", "G-1.exm"), "proforma of G-1");
            var file = api.CreateProformaFile("G-1");
            Assert.Equal("proforma of G-1", File.ReadAllText(file));
        }

        [Fact]
        public void CreateProformaFile_FailsWithoutTheEncryptedFileOrId()
        {
            // Assert.Throws checks the exact type: a missing .exm file must raise a plain
            // Exception, while an empty ID raises ArgumentNullException.
            Assert.Throws<Exception>(() => api.CreateProformaFile("G-1"));
            Assert.Throws<ArgumentNullException>(() => api.CreateProformaFile(""));
        }

        [Fact]
        public void ProcessImportData_MovesTheFileToTheFirstFreeNumber()
        {
            // Suffixes z1 and iz2 are both taken, so numbers 1 and 2 are in use and the move is
            // expected to land on .z3.
            File.WriteAllText(Path.Combine(dir, "temp", "ann.11i.z1"), "");
            File.WriteAllText(Path.Combine(dir, "temp", "ann.11i.iz2"), "");
            var import = Path.Combine(dir, "result.zip");
            File.WriteAllText(import, "result");
            var target = api.ProcessImportData("1001", import, "ann.11i");
            Assert.Equal(Path.Combine(dir, "temp", "ann.11i.z3"), target);
            Assert.Equal("result", File.ReadAllText(target));
            Assert.False(File.Exists(import));
        }

        [Fact]
        public void ProcessImportData_RefusesAnUnknownClientAndKeepsTheFile()
        {
            var import = Path.Combine(dir, "result.zip");
            File.WriteAllText(import, "result");
            // For an unknown client ID, the error names the ID and the import file must be left
            // where it was.
            var ex = Assert.Throws<Exception>(() => api.ProcessImportData("9", import, "nobody.11i"));
            Assert.Contains("Could not locate ProSeries client: 9", ex.Message);
            Assert.True(File.Exists(import));
            Assert.Throws<ArgumentNullException>(() => api.ProcessImportData("1001", import, ""));
        }

        [Fact]
        public void SetJobStatus_WritesTheNativeStatusCode()
        {
            // Imported is expected to be written as 2 and Failed as 5 in the status field.
            api.SetJobStatus("1001", "ann.11i", TaxAPIJobStatus.Imported);
            api.SetJobStatus("1002", "bob.11i", TaxAPIJobStatus.Failed);
            var text = File.ReadAllText(table);
            Assert.Contains("Client=G-1|1001|ann.11i|2|", text);
            Assert.Contains("Client=G-2|1002|bob.11i|5|", text);
            api.SetJobStatus("9", "nobody.11i", TaxAPIJobStatus.Processing); // traced, not thrown
        }

        [Fact]
        public void ClientLookups()
        {
            Assert.True(api.IsClientFound("G-1"));
            Assert.False(api.IsClientFound("G-9"));
            // An empty string means no one holds the client, and the fifth field gives the
            // locker's name.
            Assert.Equal("", api.IsClientLocked("G-1", "1001"));
            Assert.Equal("Preparer 2", api.IsClientLocked("G-2", "1002"));
            Assert.Throws<ArgumentNullException>(() => api.IsClientLocked("G-1", ""));
            Assert.Equal("bob.11i", api.GetTaxClientPathFromProSeriesClientGUID("G-2"));
            Assert.Equal("", api.GetTaxClientPathFromProSeriesClientGUID("G-9"));
        }

        [Fact]
        public void HostSettings()
        {
            Assert.True(api.UseDMSIntegrationForTaxImport());
            Assert.Equal(Path.Combine(dir, "docs"), api.GetDefaultDocumentFolder());
            Assert.True(Directory.Exists(Path.Combine(dir, "docs")));
            // The same api object sees the new table, so the test expects the table to be read
            // again on every call; with SaveLocation gone, the document folder lookup has to
            // throw.
            File.WriteAllText(table, "UseDMS=0\n");
            Assert.False(api.UseDMSIntegrationForTaxImport());
            Assert.Throws<Exception>(() => api.GetDefaultDocumentFolder());
        }
    }
}
