/*
 * Contract for one field of a source document: its identity, type and caption, and its original,
 * current and prior-year values. It also carries a diagnostic flag, a review state, and OCR and
 * context bitmaps. ValueModified reports whether the value counts as edited.
 */
#region

using System.Drawing;

#endregion

namespace Intuit.Applications.TIP.Interfaces
{
    public interface IField
    {
        #region Public Properties

        string FieldID { get; }
        string FieldCaption { get; }
        string OriginalValue { get; set; }
        string Value { get; set; }
        DiagnosticFlag DiagnosticFlag { get; set; }
        FieldDataType DataType { get; }
        string PriorYearValue { get; }
        Bitmap OCRBitmap { get; }

        #endregion

        #region Public Methods

        Bitmap GetContextBitmap(int zoomOutLevel);

        #endregion

        #region Public Properties

        bool Reviewed { get; set; }

        #endregion

        #region Public Methods

        bool ValueModified();

        #endregion
    }
}
