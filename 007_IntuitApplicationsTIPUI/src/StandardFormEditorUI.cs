/*
 * Shows the active document's fields in a grid whose rows are cast to IField, and customizes how
 * their cells are drawn, edited and explained. CustomDrawCell scales each row's OCR bitmap into
 * the PDF View cell and outlines flagged current-year values in orange. The tooltip handler
 * explains those same flags. Editing a current-year cell picks an editor by the field's data type,
 * and a committed edit clears the field's diagnostic flag. Hovering the PDF View column opens a
 * PDFContextForm with a page excerpt beside the cell, and _ContextForm, _ContextField,
 * _ContextOrigin and _ContextZoomOutLevel hold that popup's state until the pointer moves away.
 */
#region Namespaces

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Intuit.Applications.TIP.Interfaces;
using Rectangle=System.Drawing.Rectangle;

#endregion

namespace Intuit.Applications.TIPUI
{
    internal partial class StandardFormEditorUI : UserControl
    {
        /// <summary>
        /// Popup currently showing page context; it is null when none is open, which MouseMove
        /// checks before measuring distance.
        /// </summary>
        private PDFContextForm _ContextForm;
        /// <summary>
        /// Screen point where the pointer was when the popup opened; the distance from here decides
        /// when the popup closes.
        /// </summary>
        private Point _ContextOrigin;
        /// <summary>
        /// Field whose context is shown, compared by reference so that hovering the same row again
        /// does not open a second popup.
        /// </summary>
        private IField _ContextField;
        private Presenter _Presenter;
        private const int DEFAULT_ZOOM_OUT_PCT = 40;
        /// <summary>
        /// Zoom-out percentage shared by every popup opened from this control: it starts null,
        /// takes DEFAULT_ZOOM_OUT_PCT on the first hover, then follows the last zoom the user
        /// picked in a popup.
        /// </summary>
        private int? _ContextZoomOutLevel = null;

        public StandardFormEditorUI(Presenter presenter)
        {
            InitializeComponent();
            this._Presenter = presenter;
        }

        /// <summary>
        /// Column captions become the presenter's year labels, which the tooltip handler later
        /// matches against the hovered column's caption. Selecting the grid, focusing the
        /// current-year column and calling ShowEditor leaves an editor open in the focused row as
        /// soon as the control loads.
        /// </summary>
        private void StandardFormEditorUI_Load(object sender, EventArgs e)
        {
            GridColumnCurrentYearValue.Caption = _Presenter.CurrentYear;
            GridColumnPriorYearValue.Caption = _Presenter.PriorYear;
            GridControlStandardFormDetails.DataSource = _Presenter.ActiveDocument.Fields;
            GridColumnPriorYearValue.Visible = _Presenter.ShowPriorYearAmounts;
            GridControlStandardFormDetails.Select();
            GridViewStandardFormDetails.FocusedColumn = GridColumnCurrentYearValue;
            GridViewStandardFormDetails.ShowEditor();
        }

        /// <summary>
        /// Reloads rows from the data source before repainting, so that field changes made outside
        /// the grid are shown.
        /// </summary>
        public override void Refresh()
        {
            this.GridViewStandardFormDetails.RefreshData();
            base.Refresh();
        }

        /// <summary>
        /// Keeps finalWidth and finalHeight at the bitmap's own size when it already fits the cell;
        /// otherwise it scales down while keeping the aspect ratio. When both sides overflow, the
        /// longer side picks the first fit. For example, a 300x100 bitmap in a 90x20 cell goes to
        /// FitWidth and gets 90x30, which is too tall, so FitHeight then gives 60x20.
        /// </summary>
        private static void AdjustBitmapSize(RowCellCustomDrawEventArgs e, Bitmap bitmap, ref int finalWidth, ref int finalHeight)
        {
            if ((bitmap.Width < e.Bounds.Width) && (bitmap.Height < e.Bounds.Height))
            {
                return;
            }

            if ((bitmap.Width > e.Bounds.Width) && (bitmap.Height > e.Bounds.Height))
            {
                if (bitmap.Width > bitmap.Height)
                {
                    FitWidth(e.Bounds, bitmap, ref finalWidth, ref finalHeight);
                }
                else
                {
                    FitHeight(e.Bounds, bitmap, ref finalWidth, ref finalHeight);
                }
            }
            else if (bitmap.Width > e.Bounds.Width)
            {
                FitWidth(e.Bounds, bitmap, ref finalWidth, ref finalHeight);
            }
            else if (bitmap.Height > e.Bounds.Height)
            {
                FitHeight(e.Bounds, bitmap, ref finalWidth, ref finalHeight);
            }
        }

        /// <summary>
        /// Fills the cell width and derives the height from the aspect ratio, handing over to
        /// FitHeight when that height still overflows the cell.
        /// </summary>
        private static void FitWidth(Rectangle gridBounds, Bitmap bitmap, ref int finalWidth, ref int finalHeight)
        {
            var aspectRatio = (double) bitmap.Height/(double) bitmap.Width;
            finalWidth = gridBounds.Width;
            finalHeight = Convert.ToInt32(finalWidth*aspectRatio);
            if (finalHeight > gridBounds.Height)
            {
                // looks like we were forced to zoom out too far ...
                FitHeight(gridBounds, bitmap, ref finalWidth, ref finalHeight);
            }
        }

        /// <summary>
        /// Mirror of FitWidth: it fills the cell height and derives the width, handing back to
        /// FitWidth if the width overflows. For example, a 50x100 bitmap in a 90x20 cell becomes
        /// 10x20.
        /// </summary>
        private static void FitHeight(Rectangle gridBounds, Bitmap bitmap, ref int finalWidth, ref int finalHeight)
        {
            var aspectRatio = (double) bitmap.Width/(double) bitmap.Height;
            finalWidth = Convert.ToInt32(gridBounds.Height*aspectRatio);
            finalHeight = gridBounds.Height;
            if (finalWidth > gridBounds.Width)
            {
                FitWidth(gridBounds, bitmap, ref finalWidth, ref finalHeight);
            }
        }


        /// <summary>
        /// Only the PDF View and current-year columns get custom drawing; every other cell keeps
        /// the grid's default painting because e.Handled stays false.
        /// </summary>
        private void GridViewStandardFormDetails_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == GridColumnPDFView)
            {
                DrawPDFBitmap(e);
            }
            else if (e.Column == GridColumnCurrentYearValue)
            {
                DrawHighlights(e);
            }
        }

        /// <summary>
        /// For fields flagged PriorYearOnly or Uncertain, draws an orange outline on the cell
        /// bounds and then the display text, and sets e.Handled so the grid does not paint over the
        /// outline. Any other flag falls through to default drawing.
        /// </summary>
        private void DrawHighlights(RowCellCustomDrawEventArgs e)
        {
            var fld = (IField) GridViewStandardFormDetails.GetRow(e.RowHandle);
            if (fld.DiagnosticFlag == DiagnosticFlag.PriorYear || fld.DiagnosticFlag == DiagnosticFlag.DataConfidence)
            {
                var bounds = e.Bounds;
                e.Graphics.DrawRectangle(Pens.Orange, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.DisplayText, bounds);
                e.Handled = true; // cell's drawing complete
            }
        }

        /// <summary>
        /// Paints the row's OCRBitmap from the cell's top-left corner at the size AdjustBitmapSize
        /// chose, so a smaller snippet is never stretched. Rows without a bitmap keep the grid's
        /// own drawing. High-quality interpolation and anti-aliasing are set before DrawImage
        /// because most snippets are shrunk into a 20-pixel row.
        /// </summary>
        private void DrawPDFBitmap(RowCellCustomDrawEventArgs e)
        {
            var fld = (IField) GridViewStandardFormDetails.GetRow(e.RowHandle);
            Bitmap bitmap = fld.OCRBitmap;
            if (bitmap == null)
            {
                return;
            }

            // Starts from the native size; AdjustBitmapSize changes these only when the bitmap
            // overflows the cell.
            int finalWidth = bitmap.Width;
            int finalHeight = bitmap.Height;
            AdjustBitmapSize(e, bitmap, ref finalWidth, ref finalHeight);

            Rectangle destBounds = new Rectangle(
                e.Bounds.Left, 
                e.Bounds.Top, 
                finalWidth, 
                finalHeight);

            e.Graphics.InterpolationMode = InterpolationMode.High;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawImage(bitmap, destBounds);
            bitmap.Dispose();
            e.Handled = true; // cell's drawing complete            
        }



        /// <summary>
        /// Supplies a tooltip only for current-year cells of flagged rows. Everywhere else e.Info
        /// stays null, so no tip appears.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl == GridControlStandardFormDetails)
            {
                if (e.Info == null)
                {
                    ToolTipControlInfo info = null;
                    GridView view = GridControlStandardFormDetails.GetViewAt(e.ControlMousePosition)
                                    as GridView;
                    GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                    if (hitInfo.InRowCell && view != null)
                    {
                        // The column is recognised by its caption, so this match depends on Load
                        // having set that caption to _Presenter.CurrentYear.
                        if (String.Compare(hitInfo.Column.Caption, _Presenter.CurrentYear) == 0)
                        {
                                var fld = (IField) view.GetRow(hitInfo.RowHandle);
                                string tipText = string.Empty;
                                // Only Uncertain and PriorYearOnly produce text; any other flag
                                // leaves tipText empty and info null. The tooltip key joins the
                                // hit-test kind and the row handle, so moving to another row gives
                                // a new key and a fresh tip.
                                switch (fld.DiagnosticFlag)
                                {
                                    case DiagnosticFlag.DataConfidence:
                                        tipText = "Uncertain whether data was read correctly";
                                        break;
                                    case DiagnosticFlag.PriorYear:
                                        tipText = string.Format("There was a {0} value but no value for {1}", _Presenter.PriorYear, _Presenter.CurrentYear);
                                        break;
                                }
                                
                                // Create a tooltip info object
                                info = !String.IsNullOrEmpty(tipText) ? new ToolTipControlInfo(hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString(), tipText) : null;

                                if (info != null)
                                {
                                    // Use this object as tooltip text
                                    e.Info = info;
                                }
                        }
                    }
                }    
            }
        }

        /// <summary>
        /// After a current-year edit, a date field whose value ends in "12:00:00 AM" keeps only its
        /// date part. Any diagnostic flag is then reset to Normal, which also removes that row's
        /// orange outline and tooltip.
        /// </summary>
        private void GridViewStandardFormDetails_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == GridColumnCurrentYearValue)
            {
                var fld = (IField) GridViewStandardFormDetails.GetRow(e.RowHandle);
                // date values come back with a zeroed-out time part - strip it
                if (fld.DataType == FieldDataType.Date)
                {
                    fld.Value = fld.Value.Replace("12:00:00 AM", "").Trim();
                }
                // Any edit counts as a review of the value, so the flag goes back to Normal
                // whatever it was before.
                fld.DiagnosticFlag = (fld.DiagnosticFlag != DiagnosticFlag.None) ? DiagnosticFlag.None : fld.DiagnosticFlag;
            }
        }

        /// <summary>
        /// PostEditor pushes the check box state into the row's Reviewed field first, so
        /// FieldReviewChanged sees the new value.
        /// </summary>
        private void repositoryItemReviewed_EditValueChanged(object sender, EventArgs e)
        {
            GridViewStandardFormDetails.PostEditor();
            _Presenter.FieldReviewChanged();
        }

        /// <summary>
        /// Chooses the current-year editor for each row from the field's DataType. A type with no
        /// case here throws ArgumentException when the cell is edited, so every FieldDataType value
        /// used by fields needs a mapping.
        /// </summary>
        private void GridViewStandardFormDetails_CustomRowCellEditForEditing(object sender,
                                                                             CustomRowCellEditEventArgs e)
        {
            if (e.Column == GridColumnCurrentYearValue)
            {
                var fld = (IField) GridViewStandardFormDetails.GetRow(e.RowHandle);
                switch (fld.DataType)
                {
                    case FieldDataType.Amount:
                        e.RepositoryItem = repositoryItemAmountEditCY;
                        break;
                    case FieldDataType.Percentage:
                        e.RepositoryItem = repositoryItemPercentageEditCY;
                        break;
                    case FieldDataType.Text:
                        e.RepositoryItem = repositoryItemTextEditCY;
                        break;
                    case FieldDataType.Check:
                        e.RepositoryItem = repositoryItemCheckEditCY;
                        break;
                    case FieldDataType.Date:
                        e.RepositoryItem = repositoryItemDateEditCY;
                        break;
                    case FieldDataType.Zipcode:
                        e.RepositoryItem = repositoryItemZipcodeEditCY;
                        break;
                    case FieldDataType.State:
                        e.RepositoryItem = repositoryItemStateEditCY;
                        break;
                    default:
                        throw new ArgumentException(string.Format("Unhandled value {0} for enumeration type {1}", fld.DataType.ToString(),
                            typeof (FieldDataType).FullName));
                }
            }
        }


        /// <summary>
        /// Hovering a PDF View cell opens the context popup. Anywhere else in the grid, the popup
        /// stays until the pointer is more than 64 screen pixels from where it opened. For example,
        /// from origin (100,100), moving to (140,150) gives 64.03, rounded to 64, so the popup
        /// stays open; moving to (150,150) gives 71 and closes it.
        /// </summary>
        private void GridViewStandardFormDetails_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = GridViewStandardFormDetails.CalcHitInfo(e.Location);
            if (hitInfo.InRowCell && hitInfo.Column == GridColumnPDFView)
            {
                HandleShowContext(e, hitInfo);
            }
            else
            {
                // get the distance between the context form and the current mouse location and then shutdown the context if the distance gets larger
                // than 64 pixels
                if (_ContextForm != null)
                {
                    // The origin was stored in screen coordinates, so the mouse point is converted
                    // the same way before measuring.
                    var mousePoint = GridViewStandardFormDetails.GridControl.PointToScreen(e.Location);
                    double x2 = Math.Pow(mousePoint.X - _ContextOrigin.X, 2);
                    double y2 = Math.Pow(mousePoint.Y - _ContextOrigin.Y, 2);
                    var distance = Math.Round(Math.Sqrt(x2 + y2));
                    int dist = Convert.ToInt32(distance);
                    if (dist > 64)
                    {
                        ShutDownContext();
                    }
                }
            }
        }

        /// <summary>
        /// Closes the popup and clears both references, so the next hover, even on the same field,
        /// opens a fresh popup.
        /// </summary>
        private void ShutDownContext()
        {
            _ContextForm.Close();
            _ContextForm = null;
            _ContextField = null;
        }

        /// <summary>
        /// Opens a popup for the hovered field unless the field has no OCR bitmap or is the one
        /// already shown. The form must exist before CalculateOptimalContextLocation runs, because
        /// placement reads _ContextForm.Height and Width. Subscribing to ZoomLevelChanged lets the
        /// popup's zoom control reload the image.
        /// </summary>
        private void HandleShowContext(MouseEventArgs e, GridHitInfo gih)
        {
            var fld = (IField) GridViewStandardFormDetails.GetRow(gih.RowHandle);

            // exit if there's no OCR image to show or if it's the same context field we're already showing. 
            if (fld == null || fld.OCRBitmap == null || (fld == _ContextField))
            {
                return;
            }

            // The first popup uses DEFAULT_ZOOM_OUT_PCT; later popups reuse the last level the
            // user picked.
            if (!_ContextZoomOutLevel.HasValue)
            {
                _ContextZoomOutLevel = DEFAULT_ZOOM_OUT_PCT;
            }

            Bitmap contextBitmap = fld.GetContextBitmap(_ContextZoomOutLevel.Value);

            _ContextOrigin = GridViewStandardFormDetails.GridControl.PointToScreen(e.Location);

            if (_ContextForm != null)
            {
                ShutDownContext();
            }

            _ContextField = fld;

            _ContextForm = new PDFContextForm(_ContextZoomOutLevel.Value);
            
            int optimalTop, optimalLeft;
            CalculateOptimalContextLocation(gih, out optimalTop, out optimalLeft);
            
            _ContextForm.Left = optimalLeft;
            _ContextForm.Top = optimalTop;
            _ContextForm.ZoomLevelChanged += _ContextForm_ZoomLevelChanged;

            if (_ContextField != null && _ContextField.OCRBitmap != null)
            {
                _ContextForm.SetImage(contextBitmap);
            }
            _ContextForm.Show();
        }

        /// <summary>
        /// Places the popup just right of this row's PDF View cell, centred vertically on it, then
        /// clamps it to the screen's bottom and right edges. If clamping pushed it back over the
        /// cell, it moves to the cell's left so the snippet stays visible. For example, with a cell
        /// at screen x 600..690, a 400-wide popup and a 1024-wide screen, left 691 is clamped to
        /// 624, which overlaps the cell, so the final left is 200.
        /// </summary>
        private void CalculateOptimalContextLocation(GridHitInfo gih, out int top, out int left)
        {

            // We get the bounds of the current-year-value (CYV) cell in the row so that we can shift to the right of the CYV cell
            // and let the context cover the CYV cell so that the use can see both the OCR image in the context and the CYV
            Rectangle cellBounds = GetCellBounds(gih);

            // convert the bounds from the grid coordinates to screen coordinates
            Point topLeft = GridViewStandardFormDetails.GridControl.PointToScreen(new Point(cellBounds.Left, cellBounds.Top));
            Point botRight = GridViewStandardFormDetails.GridControl.PointToScreen(new Point(cellBounds.Right, cellBounds.Bottom));
            // Adding 1 includes both corner pixels, so Right lies one pixel past the cell's right
            // edge and a popup placed there starts clear of the cell.
            cellBounds = new Rectangle(topLeft.X, topLeft.Y, botRight.X - topLeft.X + 1, botRight.Y - topLeft.Y + 1);

            // shift the context exactly to the right of the cell and center it vertically too
            int cellMidpoint = (cellBounds.Top + cellBounds.Bottom) / 2;
            top = cellMidpoint - _ContextForm.Height / 2;
            left = cellBounds.Right;

            // make sure the form is not adjusted to go beyond the visible edges of the screen

            AdjustPositionIfBeyondScreenEdges(ref top, ref left);

            // adjust the location of the context to the left of the current year value cell if the context's location results that 
            // will cover up the OCR image
            if (ContextWillCoverUpOCRImage(left, ref cellBounds))
            {
                AdjustPositionToLeftOfOCRImage(ref left, ref cellBounds);
            }
        }

        /// <summary>
        /// Puts the popup's right edge on the cell's left edge.
        /// </summary>
        private int AdjustPositionToLeftOfOCRImage(ref int left, ref Rectangle cellBounds)
        {
            return left = cellBounds.Left - _ContextForm.Width;
        }

        /// <summary>
        /// True when the popup's left edge is before the cell's right side, meaning the two overlap
        /// horizontally.
        /// </summary>
        private static bool ContextWillCoverUpOCRImage(int left, ref Rectangle cellBounds)
        {
            return left < cellBounds.Left + cellBounds.Width;
        }

        /// <summary>
        /// Uses the bounds of the screen showing this control. Only the bottom and right edges are
        /// checked; top and left are left as computed.
        /// </summary>
        private void AdjustPositionIfBeyondScreenEdges(ref int top, ref int left)
        {
            Rectangle screenBounds = Screen.FromControl(this).Bounds;
            if (top + _ContextForm.Height > screenBounds.Bottom)
            {
                // adjust position to be fully visible
                top = screenBounds.Bottom - _ContextForm.Height;
            }

            if (left + _ContextForm.Width > screenBounds.Right)
            {
                // adjust position to be fully visible                                
                left = screenBounds.Right - _ContextForm.Width;
            }
        }

        /// <summary>
        /// Reads GridView's non-public view-info field by reflection to get this row's PDF View
        /// cell bounds in grid-control coordinates. This depends on GridView keeping a private
        /// instance field with exactly that name.
        /// </summary>
        private Rectangle GetCellBounds(GridHitInfo gih)
        {
            // since we don't have direct access to the ViewInfo, we'll have to resort
            // to reflection so that we can determine the bounds of the cell to assist us in positioning the context form - there are a couple of tricky 
            // constraints that are taken care of in the CalculateOptimalContextLocation method - read the comments in there to know more ...            
            FieldInfo fieldInfo = typeof (GridView).GetField("fViewInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            
            var viewInfo = fieldInfo.GetValue(GridViewStandardFormDetails) as GridViewInfo;
            return viewInfo.GetGridCellInfo(gih.RowHandle, GridColumnPDFView).Bounds;
        }


        /// <summary>
        /// Runs when the user changes zoom in the popup. It remembers the level for later popups
        /// and regenerates the current field's context image at that level. It does nothing once
        /// ShutDownContext has cleared the field or form.
        /// </summary>
        private void _ContextForm_ZoomLevelChanged(int zoomLevelPercent)
        {
            if (_ContextField == null)
            {
                return;
            }

            if (_ContextForm == null)
            {
                return;
            }

            _ContextZoomOutLevel = zoomLevelPercent;
            Bitmap contextBitmap = _ContextField.GetContextBitmap(_ContextZoomOutLevel.Value);
            _ContextForm.SetImage(contextBitmap);
        }

        /// <summary>
        /// Enter closes the editor to commit the value. From the current-year column it also moves
        /// to the next row, and focus always ends on the current-year column, so repeated Enter
        /// presses walk down that column.
        /// </summary>
        private void GridControlStandardFormDetails_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // we need to do some column switching on the pressing of the Enter key - the built-in behavior during editing doesn't
            // quite do what we want
            if (e.KeyCode == Keys.Return)
            {
                GridViewStandardFormDetails.CloseEditor();
                if (GridViewStandardFormDetails.FocusedColumn == GridColumnCurrentYearValue)
                {
                    GridViewStandardFormDetails.MoveNext();
                }
                GridViewStandardFormDetails.FocusedColumn = GridColumnCurrentYearValue;
            }
        }
    }
}
