/*
 * Callbacks a view implements to redraw its data, assignment or editor.
 */
namespace Intuit.Applications.TIPUI
{
  public interface ITIPUIView
  {
    void AtiveDocumentChanged();
    void RefreshData();
    void RefreshAssignment();
    void RefreshEditor();
  }
}
