// The Presenter's rules that the window's endings rest on.
using System.IO;
using Intuit.Applications.TIP;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIPUI;
using Intuit.Applications.TIPUI.Dialogs;
using Xunit;
using static WindowDriver;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PresenterTests
{
    /// <summary>
    /// Does nothing when the Presenter asks for a refresh, so the Presenter can run without a real
    /// window.
    /// </summary>
    class NoView : ITIPUIView
    {
        public void AtiveDocumentChanged() { }
        public void RefreshData() { }
        public void RefreshAssignment() { }
        public void RefreshEditor() { }
    }

    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets its own engine and its
    /// own run of the constructor.
    /// </summary>
    readonly TIPEngine _Engine = new TIPEngine();

    public PresenterTests()
    {
        // Saving the settings here means each test starts with both import questions turned on.
        Payload.NewSession();
        var settings = Intuit.Applications.TIPUI.Properties.Settings.Default;
        settings.FirstUseShown = true;
        settings.AutomaticallyImport = false;
        settings.AutomaticallyImportNotReviewed = false;
        settings.Save();
    }

    [Fact]
    public void Import_asks_unless_the_settings_say_not_to()
    {
        Assert.True(_Engine.Initialize());
        var presenter = new Presenter(_Engine) { View = new NoView() };
        long before = new FileInfo(TaxInputs.Instance.PTIPayloadFilename).Length;

        // Cancelling the first question must return false and leave the payload file at its old
        // length.
        Assert.False(Run(presenter.SaveForImport, Answer<ConfirmImportNotReviewedDialog>("btnCancel")));
        Assert.Equal(before, new FileInfo(TaxInputs.Instance.PTIPayloadFilename).Length);
        // The steps are matched in order, so the not-reviewed question has to come before the
        // plain import question.
        Assert.False(Run(presenter.SaveForImport,
            Answer<ConfirmImportNotReviewedDialog>("btnConfirm"), Answer<ConfirmImportDialog>("btnCancel")));

        // Both questions turned off: the payload is written without a window.
        Intuit.Applications.TIPUI.Properties.Settings.Default.AutomaticallyImport = true;
        Intuit.Applications.TIPUI.Properties.Settings.Default.AutomaticallyImportNotReviewed = true;
        // No steps are given, so a dialog opened here would stay open until the driver's timeout
        // closes it and fails the run.
        Assert.True(Run(presenter.SaveForImport));
        // Only the file length is compared, which is enough to show that the payload was
        // rewritten.
        Assert.NotEqual(before, new FileInfo(TaxInputs.Instance.PTIPayloadFilename).Length);
    }

    [Fact]
    public void A_failed_save_keeps_the_window_open()
    {
        var result = Run(new UILauncher(_Engine).Execute,
            On<MainUI>(main =>
            {
                // Session.xml can no longer be written: a folder stands in its place.
                string file = Path.Combine(Payload.Root, TaxInputs.Instance.SessionId, "Session.xml");
                File.Delete(file);
                // A directory with the same path makes the save fail.
                Directory.CreateDirectory(file);
                Call(main, "btnSave_Click");
            }),
            DismissMessage(),
            On<MainUI>(main =>
            {
                // After the error message is dismissed, the same main window is still open and
                // still holds the close-without-saving result.
                Assert.Equal(ImportPreviewResult.CloseWithoutSaving, ((Presenter)Get(main, "_Presenter")).PreviewResult);
                // Only this link ends Execute, which gives the result checked below.
                Call(main, "lnkLabelCloseWithoutSaving_LinkClicked");
            }));

        Assert.Equal(ImportPreviewResult.CloseWithoutSaving, result);
    }
}
