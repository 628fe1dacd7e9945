/*
 * Builds the Presenter and main dialog around an engine. Execute returns Empty without showing
 * anything if the session fails to load; otherwise it returns the Presenter's result after the
 * modal dialog closes.
 */
using Intuit.Applications.TIP;
using System.Windows.Forms;

namespace Intuit.Applications.TIPUI
{
  public sealed class UILauncher
  {
    private Presenter _Presenter;
    MainUI _MainUI;
    public UILauncher(TIPEngine engine)
    {
      Application.EnableVisualStyles();

      _Presenter = new Presenter(engine);
      _MainUI = new MainUI(_Presenter);
    }

    public ImportPreviewResult Execute()
    {
      if(!_Presenter.LoadSession())
      {
        return ImportPreviewResult.Empty;
      }

      try
      {
        _MainUI.ShowDialog();
      }
      finally
      {
        _MainUI.Dispose();
      }

      return _Presenter.PreviewResult;
    }
  }
}
