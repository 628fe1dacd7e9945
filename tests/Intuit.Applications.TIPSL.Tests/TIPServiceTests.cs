// The host's jobs through TIPService, with the review window driven under Xvfb.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIPSL;
using Intuit.Applications.TIPUI;
using Intuit.Applications.TIPUI.Dialogs;
using Xunit;
using static WindowDriver;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TIPServiceTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own service; the engine
    /// singletons behind it are still shared.
    /// </summary>
    readonly TIPService _Service = new TIPService();

    public TIPServiceTests()
    {
        // The first-use screen and both automatic-import settings are turned off and saved, so the
        // only dialogs that appear are the ones each test answers.
        var settings = Intuit.Applications.TIPUI.Properties.Settings.Default;
        settings.FirstUseShown = true;
        settings.AutomaticallyImport = false;
        settings.AutomaticallyImportNotReviewed = false;
        settings.Save();
    }

    /// <summary>A payload whose second W-2 (OTHER INC) matches none of last year's issuers.</summary>
    string NewSession()
    {
        string id = Payload.NewSession();
        // Replaces the issuers NewSession registered: ACME CORP still matches, OTHER INC matches
        // none, so its document offers a manual prior-year match.
        _Service.Inputs.ClearIssuers();
        _Service.Inputs.AddIssuer("12-3456789", "ACME CORP", Payload.Ssn, "W-2");
        _Service.Inputs.AddIssuer("33-3333333", "THIRD LLC", Payload.Ssn, "W-2");
        return id;
    }

    /// <summary>
    /// Reads the window's private presenter field through the driver's Get.
    /// </summary>
    static Presenter PresenterOf(Form main) => (Presenter)Get(main, "_Presenter");

    /// <summary>
    /// Steps through the documents with the next-form handler until the given issuer is active.
    /// </summary>
    static Step Select(string issuerName) => On<MainUI>(main =>
    {
        while (PresenterOf(main).ActiveDocument.IssuerName != issuerName) Call(main, "btnFormNext_Click");
    });

    [Fact]
    public void Configuration_options_and_inputs_reach_the_engine()
    {
        // Every setting goes through the service wrappers; the asserts read the engine singletons
        // to show the values arrive there.
        _Service.Configuration.Product = TIPProduct.ProSeries;
        _Service.Options.DataConfidenceThreshhold = 70;
        _Service.Inputs.SpouseSSN = "222-33-4444";
        _Service.Inputs.ClearIssuers();
        // The entity id is the spouse SSN set just above, so the issuer is assigned to the spouse.
        _Service.Inputs.AddIssuer("12-3456789", "ACME CORP", "222-33-4444", "W-2");
        _Service.Inputs.AddPriorYearValue("12-3456789", "ACME CORP", "222-33-4444", "W-2", "W2_BOX1", "1.00");

        Assert.Equal(TIPProduct.ProSeries, _Service.Configuration.Product);
        Assert.Equal(70, Intuit.Applications.TIP.Options.Instance.DataConfidenceThreshhold);
        Assert.Equal(PayerAssignment.Spouse, TaxInputs.Instance.Issuers.Single().PayerAssignment);
        Assert.Equal("1.00", TaxInputs.Instance.PriorYearValues.Last().Amount);
        // The map keys a W-2 by issuer and entity: an issuer without an entity is refused.
        Assert.Throws<ArgumentNullException>(() => _Service.Inputs.AddIssuer("1", "X", "", "W-2"));
        // A 1098 is not in the map; any ArgumentException subtype passes.
        Assert.ThrowsAny<ArgumentException>(() => _Service.Inputs.AddIssuer("1", "X", "1", "1098"));
    }

    [Fact]
    public void Import_writes_the_reviewed_edits_into_the_payload()
    {
        NewSession();
        // Run answers the steps in order while Execute shows the window; the not-reviewed dialog
        // appears because the other documents were left unreviewed, and the import confirmation
        // follows it.
        var result = Run(_Service.Execute,
            Select("OTHER INC"),
            On<MainUI>(main =>
            {
                var match = (ComboBox)Get(main, "cbPriorYearFormMatch");
                Assert.True(match.Visible);
                match.SelectedItem = match.Items.Cast<object>().Single(i => i.ToString().StartsWith("THIRD LLC"));
                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                // handler is called directly.
                Call(main, "cbPriorYearFormMatch_SelectionChangeCommitted");
                var grid = (DataGridView)((Control)Get(Get(main, "_EditorUI"), "GridControlStandardFormDetails")).Controls[0];
                // The box 1 row is found by its label in column 1, and its value is set in column
                // 2.
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Wages, tips, other compensation").Cells[2].Value = "99.00";
                ((CheckBox)Get(main, "chkBoxFormReviewed")).Checked = true;
                // Setting Checked in code does not raise Click, so the handler is called directly.
                Call(main, "chkBoxFormReviewed_Click");
                ((Button)Get(main, "btnImport")).PerformClick();
            }),
            Answer<ConfirmImportNotReviewedDialog>("btnConfirm"),
            Answer<ConfirmImportDialog>("btnConfirm"));

        Assert.Equal(TIPResult.Import, result);
        // Entry names come back upper-case after the import.
        string xml = Payload.ReadPayload().Single(e => e.Key.EndsWith("W2B.XML")).Value;
        Assert.Contains("THIRD LLC", xml);
        Assert.Contains("99.00", xml);
    }

    [Fact]
    public void Save_keeps_the_edits_for_the_next_review_and_close_drops_new_ones()
    {
        NewSession();
        var saved = Run(_Service.Execute,
            Select("OTHER INC"),
            On<MainUI>(main =>
            {
                // The first call puts the issuer fields into edit mode; the second saves the new
                // name and the spouse assignment.
                Call(main, "lnkEditSaveIssuer_LinkClicked");
                ((TextBox)Get(main, "tbIssuerName")).Text = "OTHER NAME";
                ((RadioButton)Get(main, "rbSpouse")).Checked = true;
                Call(main, "lnkEditSaveIssuer_LinkClicked");
            }),
            Select("BIG BROKER"),
            On<MainUI>(main => Call(Get(main, "_EditorUI"), "lnkRevert_LinkClicked")),
            Answer<ConfirmReverExcelDialog>("btnConfirm"),
            On<MainUI>(main => ((Button)Get(main, "btnSave")).PerformClick()));
        Assert.Equal(TIPResult.Save, saved);

        // The second run reopens the saved session, so the renamed issuer and its spouse
        // assignment are found again.
        var closed = Run(_Service.Execute,
            Select("OTHER NAME"),
            On<MainUI>(main =>
            {
                Assert.Equal(PayerAssignment.Spouse, PresenterOf(main).ActivePayer);
                // The decline flag is set and then thrown away by closing without saving.
                PresenterOf(main).ActiveDocument.ImportDocument = false;
                Call(main, "lnkLabelCloseWithoutSaving_LinkClicked");
            }),
            Answer<ConfirmCloseWithoutSaveingDialog>("btnConfirm"));
        Assert.Equal(TIPResult.Cancel, closed);
        // Session.xml still holds the state written by the earlier save.
        Assert.DoesNotContain("ImportDocument=\"false\"", File.ReadAllText(Path.Combine(Payload.Root, TaxInputs.Instance.SessionId, "Session.xml")));
    }

    [Fact]
    public void Decline_deletes_the_session()
    {
        string id = NewSession();
        var result = Run(_Service.Execute,
            On<MainUI>(main => Call(main, "lnkLabelDeclineImportJob_LinkClicked")),
            Answer<ConfirmDeclineImportDialog>("btnConfirm"));

        Assert.Equal(TIPResult.Delete, result);
        Assert.False(Directory.Exists(Path.Combine(Payload.Root, id)));
    }

    [Fact]
    public void A_payload_without_a_known_document_is_empty()
    {
        NewSession();
        // Removes the XMLs of the three known documents, leaving only the 1098, the PDF and the
        // workbook.
        using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(TaxInputs.Instance.PTIPayloadFilename))
        {
            zip.BeginUpdate();
            foreach (var name in new[] { "W2A.xml", "W2B.xml", "B.xml" }) zip.Delete(TaxInputs.Instance.SessionId + "/" + name);
            zip.CommitUpdate();
        }

        // Execute is called without Run because it returns Empty without waiting on a window step.
        Assert.Equal(TIPResult.Empty, _Service.Execute());
    }

    [Fact]
    public void DeleteSession_removes_the_session_folder()
    {
        string folder = Path.Combine(Payload.Root, NewSession());
        // No Execute has run yet, so the folder and a Session.xml are made by hand for
        // DeleteSession to remove.
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "Session.xml"), "<Session />");

        _Service.DeleteSession();

        Assert.False(Directory.Exists(folder));
    }
}
