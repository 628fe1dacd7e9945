/*
 * Shared enums and delegates: the help pages a link can open, the review outcome returned to the
 * caller, and a zoom-change callback.
 */
namespace Intuit.Applications.TIPUI
{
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

  public delegate void ZoomLevelChanged(int zoomOutPercent);
}
