// Tests of the import-preview engine through TIPEngine and the Configuration, Options and
// TaxInputs singletons, as 005's TIPService drives them. The singletons are process-wide, so the
// tests run one at a time.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Intuit.Applications.TIP;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Session;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TIPEngineTests
{
    /// <summary>
    /// NewSession has to come first because Initialize reads the singletons and the payload it
    /// writes; a false result fails the test here.
    /// </summary>
    static TIPEngine Open()
    {
        Payload.NewSession();
        var engine = new TIPEngine();
        Assert.True(engine.Initialize());
        return engine;
    }

    /// <summary>
    /// The lower-case id still finds the W-2 documents, so lookup by document id ignores case.
    /// </summary>
    static Field Box(TIPEngine engine, string issuer, string fieldId) =>
        (Field)engine.GetSourceDocumentsById("w-2").First(d => d.IssuerName == issuer).Fields.First(f => f.FieldID == fieldId);

    [Fact]
    public void RegisterIssuersAndAmounts_KeysAreCheckedAgainstTheMap()
    {
        Payload.NewSession();
        var inputs = TaxInputs.Instance;
        Assert.Equal(2, inputs.Issuers.Count);
        Assert.Equal(PayerAssignment.Taxpayer, inputs.Issuers[0].PayerAssignment);
        // Payer assignment follows the entity id: the two issuers from NewSession have the
        // taxpayer's, and this one has the spouse's.
        inputs.AddIssuer(new IssuerPayer { IssuerId = "77", IssuerName = "SPOUSE CO", EntityId = "222-33-4444", DocumentId = "W-2" });
        Assert.Equal(PayerAssignment.Spouse, inputs.Issuers[2].PayerAssignment);

        // Same issuer id again: no new entry.
        inputs.AddIssuer(new IssuerPayer { IssuerId = "12-3456789", IssuerName = "ACME", EntityId = Payload.Ssn, DocumentId = "W-2" });
        Assert.Equal(3, inputs.Issuers.Count);
        // Id of one issuer and name of another: ambiguous.
        Assert.Throws<ArgumentException>(() => inputs.AddIssuer(new IssuerPayer { IssuerId = "12-3456789", IssuerName = "OTHER INC", EntityId = Payload.Ssn, DocumentId = "W-2" }));
        // A document the map does not know, and a W-2 (issuer and entity) without its entity.
        Assert.Throws<ArgumentNullException>(() => inputs.AddIssuer(new IssuerPayer { IssuerName = "BANK", EntityId = Payload.Ssn, DocumentId = "1098" }));
        var ex = Assert.Throws<ArgumentNullException>(() => inputs.AddIssuer(new IssuerPayer { IssuerName = "X", DocumentId = "W-2" }));
        // The exception names the missing parameter.
        Assert.Equal("entityId", ex.ParamName);
        // A prior-year value with an issuer name but no issuer id is refused in the same way.
        Assert.Throws<ArgumentNullException>(() => inputs.AddPriorYearValue(new PriorYearValue { IssuerName = "X", EntityId = Payload.Ssn, DocumentId = "W-2", FieldId = "W2_BOX1" }));

        // The first amount stored for a field is kept.
        inputs.AddPriorYearValue(new PriorYearValue { IssuerId = "12-3456789", EntityId = Payload.Ssn, DocumentId = "W-2", FieldId = "W2_BOX1", Amount = "1.00" });
        // NewSession stored three values; this one has the same key as the first and is not added.
        Assert.Equal(3, inputs.PriorYearValues.Count);

        inputs.Issuers.Clear();
        inputs.PriorYearValues.Clear();
        Assert.Empty(inputs.Issuers);
        Assert.Empty(inputs.PriorYearValues);
    }

    [Fact]
    public void Initialize_AssertsEveryRequiredInput()
    {
        Payload.NewSession();
        var engine = new TIPEngine();
        // The engine is built before the input is broken, so Initialize checks the singletons when
        // it is called, and the reported name is prefixed with the owning object.
        TaxInputs.Instance.SessionId = null;
        Assert.Equal("Inputs.SessionId", Assert.Throws<ArgumentNullException>(() => engine.Initialize()).ParamName);
        // Each check starts from a fresh session, so only one input is wrong at a time.
        Payload.NewSession();
        // An empty year counts as missing, just as null does.
        Configuration.Instance.PriorYear = "";
        Assert.Equal("Configuration.PriorYear", Assert.Throws<ArgumentNullException>(() => engine.Initialize()).ParamName);
        Payload.NewSession();
        Options.Instance.DataConfidenceThreshhold = 101;
        Assert.Throws<ArgumentOutOfRangeException>(() => engine.Initialize());
        // Restores the threshold so the shared Options singleton is left valid.
        Options.Instance.DataConfidenceThreshhold = 50;
    }

    [Fact]
    public void OpenSession_FromPayload_LinksPriorYearAndFlagsFields_ThenReopensFromSessionXml()
    {
        var engine = Open();

        // W-2 x2 and 1099-B; the 1098 is not in the map and is left out.
        var docs = engine.GetSourceDocuments();
        // Documents keep the order of the payload entries.
        Assert.Equal(new[] { "W-2", "W-2", "1099-B" }, docs.Select(d => d.DocumentID));
        Assert.Equal(SourceDocumentType.Transactional, docs[2].Type);
        // The workbook is taken into the session under an upper-case name, and a second copy is
        // kept as the original.
        Assert.EndsWith("BROKER.XLS", engine.GetXLSFileName());
        Assert.True(File.Exists(engine.GetXLSOriginalFileName()));

        var doc = (SourceDocument)docs.First(d => d.IssuerName == "ACME CORP");
        // The document's issuer id matches last year's ACME CORP, so the engine makes the link
        // itself.
        Assert.Equal(PriorYearLinkBy.System, doc.PriorYearLinkBy);
        Field box1 = Box(engine, "ACME CORP", "W2_BOX1"), box2 = Box(engine, "ACME CORP", "W2_BOX2");
        Assert.Equal("50,000.00", box1.PriorYearValue);
        // Prior-year amounts follow the linked issuer: each W-2's box 1 gets its own issuer's
        // amount.
        Assert.Equal("10.00", Box(engine, "OTHER INC", "W2_BOX1").PriorYearValue);
        Assert.Equal(DiagnosticFlag.DataConfidence, box1.DiagnosticFlag);   // confidence 40 <= 50
        Assert.Equal(DiagnosticFlag.PriorYear, box2.DiagnosticFlag);        // amount last year, none now
        // The EIN has confidence 90 and no prior amount, so nothing flags it.
        Assert.Equal(DiagnosticFlag.None, Box(engine, "ACME CORP", "W2_EIN").DiagnosticFlag);
        Assert.False(engine.AnyModifications());
        Assert.False(engine.AllBeenReviewed());

        // Reopen: Session.xml is loaded, nothing is re-run.
        box1.Value = "52,500.00";
        // SaveSession writes the session, including the edit, to Session.xml in the session
        // folder.
        Assert.True(engine.SaveSession());
        // With last year's amounts cleared, the reopened engine can only get them back from
        // Session.xml.
        TaxInputs.Instance.PriorYearValues.Clear();
        var reopened = new TIPEngine();
        Assert.True(reopened.Initialize());
        Assert.Equal(3, reopened.GetSourceDocuments().Count);
        Assert.Equal("52,500.00", Box(reopened, "ACME CORP", "W2_BOX1").Value);
        Assert.Equal("50,000.00", Box(reopened, "ACME CORP", "W2_BOX1").PriorYearValue);
        Assert.NotNull(Box(reopened, "ACME CORP", "W2_BOX1").OCRBitmap);
    }

    [Fact]
    public void FieldImage_IsCutFromThePdfPageAt150Dpi_GreenRemoved()
    {
        var engine = Open();
        Field box1 = Box(engine, "ACME CORP", "W2_BOX1");
        using (Bitmap image = box1.OCRBitmap)
        {
            Assert.Equal(new Size(100, 30), image.Size);
            // x=10 lies in the black half of the box and x=80 in the green half, which starts at
            // x=50.
            Assert.True(image.GetPixel(10, 10).GetBrightness() < 0.2);   // black text
            Assert.True(image.GetPixel(80, 10).GetBrightness() > 0.9);   // pure green became white
        }
        Assert.Equal(new Size(384, 192), box1.GetContextBitmap(0).Size);
        // A field without a box on the page has no image.
        Assert.Null(Box(engine, "ACME CORP", "W2_STATE").OCRBitmap);
    }

    [Fact]
    public void RelinkDocument_TakesTheOtherIssuersAmounts_LeavesLastYearsListAlone()
    {
        var engine = Open();
        var doc = engine.GetSourceDocumentsById("W-2").First(d => d.IssuerName == "ACME CORP");
        var issuers = engine.GetIssuersByDocumentId("W-2").ToList();
        Assert.Equal(2, issuers.Count);
        // No issuer was registered with the spouse's entity, so the filtered list is empty.
        Assert.Empty(engine.GetIssuersByDocumentIdAndEnityId("W-2", "222-33-4444"));

        engine.AssignIssuerPayer(doc, issuers.First(i => i.IssuerName == "OTHER INC"));

        Assert.Equal(PriorYearLinkBy.SystemToUser, doc.PriorYearLinkBy);
        Assert.Equal("98-7654321", doc.IssuerPayer.IssuerId);
        Assert.Equal("10.00", ((Field)doc.Fields.First(f => f.FieldID == "W2_BOX1")).PriorYearValue);
        // OTHER INC has no box 2 amount, so ACME's box 2 amount is removed rather than kept.
        Assert.Null(((Field)doc.Fields.First(f => f.FieldID == "W2_BOX2")).PriorYearValue);
        // Relinking changes only the document; the registered issuers keep their names and order.
        Assert.Equal(new[] { "ACME CORP", "OTHER INC" }, TaxInputs.Instance.Issuers.Select(i => i.IssuerName));
    }

    [Fact]
    public void SavePayload_WritesEditsRemovesDeclinedDocsExpands1099BAndLogsMetrics()
    {
        var engine = Open();
        string id = TaxInputs.Instance.SessionId;
        // Metrics go to a folder for this session named by an environment variable, set before the
        // save and cleared after it so later saves do not log.
        string metrics = Path.Combine(Payload.Root, id + "-metrics");
        Environment.SetEnvironmentVariable("QUICKBASE_FOLDER", metrics);
        Configuration.Instance.LogMetrics = true;
        Box(engine, "ACME CORP", "W2_BOX1").Value = "52,500.00";
        // A declined document's XML is left out of the saved payload.
        engine.GetSourceDocumentsById("W-2").First(d => d.IssuerName == "OTHER INC").ImportDocument = false;

        Assert.True(engine.SavePayload());
        Environment.SetEnvironmentVariable("QUICKBASE_FOLDER", null);

        var files = Payload.ReadPayload();
        // Saved entry names are upper-case, e.g. W2B.xml becomes W2B.XML.
        Assert.DoesNotContain(id + "/W2B.XML", files.Keys);
        // The 1099-B XML is replaced by one copy per workbook sale row with a 1099-B_ prefix, so
        // two rows give two copies.
        Assert.DoesNotContain(id + "/B.XML", files.Keys);
        Assert.Contains(id + "/SCAN.PDF", files.Keys);
        Assert.Contains("Value=\"52,500.00\"", files[id + "/W2A.XML"]);
        // Sorting by name puts the copy of the first sale row first.
        var copies = files.Keys.Where(k => k.StartsWith(id + "/1099-B_")).OrderBy(k => k).Select(k => files[k]).ToList();
        Assert.Equal(2, copies.Count);
        Assert.Contains("OutputImagePage=\"2\"", copies[0]);
        Assert.Contains("IssuerName=\"BIG BROKER\"", copies[0]);
        Assert.Contains("Value=\"1500.5\"", copies[0]);
        Assert.Contains("Value=\"03/01/2011\"", copies[0]);
        Assert.Contains("Value=\"5 ABC\"", copies[1]);
        // Header fields such as the payer TIN are repeated in every copy.
        Assert.Contains("Value=\"55-5555555\"", copies[1]);

        string record = File.ReadAllText(Path.Combine(metrics, "FIELD_METRICS_DB_ID.txt"));
        Assert.Contains("EditedValue=52,500.00", record);
        Assert.Contains("FieldId=W2_BOX1", record);
        Assert.True(File.Exists(Path.Combine(metrics, "SESSION_METRICS_DB_ID.txt")));
    }

    [Fact]
    public void SpreadsheetHelpers_RevertAndModifiedDate_ThenDeleteSession()
    {
        var engine = Open();
        string current = engine.GetXLSFileName(), original = engine.GetXLSOriginalFileName();
        // With the original newer than the working copy, no edit is reported and the date is
        // DateTime.MinValue.
        File.SetLastWriteTime(original, DateTime.Now.AddHours(-1));
        File.SetLastWriteTime(current, DateTime.Now.AddHours(-2));
        Assert.Equal(DateTime.MinValue, engine.GetExcelModifiedDate());
        // Writing the copy makes it newer than the original, so its write time is returned.
        File.WriteAllText(current, "edited");
        Assert.True(engine.GetExcelModifiedDate() > DateTime.Now.AddMinutes(-5));

        engine.RevertExcelFile();
        Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(current));

        string folder = Path.Combine(Payload.Root, TaxInputs.Instance.SessionId);
        engine.DeleteSession();
        Assert.False(Directory.Exists(folder));
        // Deleting the session folder also removed the original workbook, so reverting throws.
        Assert.Throws<FileNotFoundException>(() => engine.RevertExcelFile());
    }
}
