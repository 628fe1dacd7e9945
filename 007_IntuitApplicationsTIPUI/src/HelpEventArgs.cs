/*
 * Shared enums and delegates: the help pages a link can open, the review outcome returned to the
 * caller, a document's prior-year match state, and a zoom-change callback.
 */
namespace Intuit.Applications.TIPUI
{
  /// <summary>
  /// Names the help page a Help button or link asks for.
  /// </summary>
  internal class HelpEventArgs : System.EventArgs
  {
    public HelpEventArgs(HelpLink link)
    {
      Link = link;
    }

    public HelpLink Link { get; private set; }
  }

  internal enum HelpLink
  {
    MoreHelp,
    HowDoIAvoidDuplicateForms,
    LearnMore1099B,
    GiveFeedback
  }

  internal delegate void HelpEventHandler(HelpEventArgs args);

  public enum EventHandlerAction { Attach, Remove };

  public enum ImportPreviewResult { CloseWithoutSaving, Save, Import, Decline, Empty }

  /// <summary>
  /// How a document stands against last year's issuers of its form.
  /// </summary>
  internal enum PriorYearMatch { Match, New, Conflicted, Undetermined }

  public delegate void ZoomLevelChanged(int zoomOutPercent);
}
