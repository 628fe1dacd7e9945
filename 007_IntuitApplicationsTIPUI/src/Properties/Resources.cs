/*
 * The images the designers and the document list ask for, read from the PNG files embedded in
 * this assembly under Resources/.
 */
using System.Drawing;

namespace Intuit.Applications.TIPUI.Properties
{
  internal static class Resources
  {
    internal static Bitmap QuestionMark { get { return Load("QuestionMark"); } }
    internal static Bitmap PDFIcon { get { return Load("PDFIcon"); } }
    internal static Bitmap TaxFormDropoff { get { return Load("TaxFormDropoff"); } }
    internal static Bitmap FormReviewedCheckmark { get { return Load("FormReviewedCheckmark"); } }

    private static Bitmap Load(string name)
    {
      using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Intuit.Applications.TIPUI.Resources." + name + ".png"))
      {
        return new Bitmap(stream);
      }
    }
  }
}
