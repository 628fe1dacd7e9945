/*
 * Cuts field images, and wider context views around them, out of the scanned page image embedded
 * in a PDF. Only one page image is cached at a time: a request for a different page disposes the
 * old bitmap, closes the old PDF reader and extracts the new one. Field coordinates are halved
 * before cropping, and each crop rectangle is remembered per field, so GetContextBitmap works only
 * for a field already passed to GetBitmap. Both public methods catch every exception and return
 * null.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Session;

namespace Intuit.Applications.TIP.Image
{

    public class ImageRetriever : IImageRetriever
    {
        private List<SourceDocument> _SourceDocuments;
        private Bitmap _OCRPageImage;
        private PDFImageGrabber _ImageGrabber;
        private string _PDFFilename = string.Empty;
        /// <summary>
        /// The value -1 means no page is loaded; valid page numbers start at 1, so it never matches
        /// a request.
        /// </summary>
        private int _CurrentPage = -1;
        /// <summary>
        /// Holds crop rectangles in page-image pixels, keyed by the field object; Clear leaves them
        /// in place, and the first rectangle recorded for a field is the one kept.
        /// </summary>
        private Dictionary<IField, Rectangle> _OCRContextPosition = new Dictionary<IField, Rectangle>();

        public ImageRetriever(string fullPDFFilename, List<SourceDocument> sourceDocuments)
        {
            if (fullPDFFilename == string.Empty) { throw new ArgumentNullException(fullPDFFilename); }
            if (!File.Exists(fullPDFFilename)) { throw new FileNotFoundException(fullPDFFilename); }
            if (sourceDocuments == null) { throw new ArgumentNullException("sourceDocuments"); }

            this._PDFFilename = fullPDFFilename;
            this._SourceDocuments = sourceDocuments;
        }

        #region IImageRetriever Members

        public Bitmap GetBitmap(int pageNumber, IField field)
        {
            try
            {
                // A page number of 0 or below yields null rather than an exception.
                if (pageNumber <= 0) { return null; }
                if (field == null) { throw new ArgumentNullException("field"); }

                // Consecutive fields on the same page reuse the cached image; a page change
                // reopens the PDF.
                if (_CurrentPage != pageNumber)
                {
                    this.Clear();
                    this.LoadOCRPageImage(pageNumber);
                }

                // A field of another IField type becomes null here; the coordinate conversion then
                // throws, and the catch returns null.
                Session.Field _field = field as Session.Field;

                int fieldXMinPixel;
                int fieldXMaxPixel;
                int fieldYMinPixel;
                int fieldYMaxPixel;
                // Example: X1 600 and X2 799 become 300 and 399, giving a width of 100 after the
                // inclusive +1. Shifting rounds down, so 601 also maps to 300.
                Convert300DPICoordinatesTo150DPICoordinates(_field, out fieldXMinPixel, out fieldXMaxPixel, out fieldYMinPixel, out fieldYMaxPixel);

                int fieldWidth = CalcWidth(fieldXMinPixel, fieldXMaxPixel);
                int fieldHeight = CalcHeight(fieldYMinPixel, fieldYMaxPixel);

                return GrabBitmapFromPDFBitmap(field, fieldXMinPixel, fieldYMinPixel, fieldWidth, fieldHeight);
            }
            catch
            {
                return null;
            }
        }
        private static int CalcHeight(int y1, int y2)
        {
            return ((y2 - y1) + 1);
        }
        private static int CalcWidth(int x1, int x2)
        {
            return ((x2 - x1) + 1);
        }

        private static void Convert300DPICoordinatesTo150DPICoordinates(Session.Field field, out int x1, out int x2, out int y1, out int y2)
        {
            x1 = (field.X1 >> 1);	// one-half
            x2 = (field.X2 >> 1);	// one-half
            y1 = (field.Y1 >> 1);	// one-half
            y2 = (field.Y2 >> 1);	// one-half
        }



        /// <summary>
        /// Produces a fixed 384 by 192 view centred on the field; zoomOutPercent enlarges the
        /// source area before it is scaled down into that size.
        /// </summary>
        public Bitmap GetContextBitmap(int pageNumber, IField field, int zoomOutPercent)
        {
            try
            {
                if (pageNumber <= 0) { return null; }
                if (field == null) { throw new ArgumentNullException("field"); }

                int contextWidth = 384; // 384 = 6 x 64, 72 * 6 = 432 pixels @ 300 dpi
                int contextHeight = 192; // 192 = 3 x 64, 72 * 3 = 216 pixels @ 300 dpi

                // Throws if GetBitmap has not yet recorded this field; the catch turns that into
                // null.
                Rectangle fieldPosition = this._OCRContextPosition[field];
                int fieldXMinPixel = fieldPosition.Left;
                int fieldYMinPixel = fieldPosition.Top;
                int fieldWidth = fieldPosition.Width;
                int fieldHeight = fieldPosition.Height;

                Bitmap contextBmp;
                contextBmp = new Bitmap(contextWidth, contextHeight, PixelFormat.Format32bppRgb);

                Graphics contextG;
                contextG = Graphics.FromImage(contextBmp);

                Rectangle contextRect = new Rectangle(0, 0, contextWidth, contextHeight);

                // This is the centre of the recorded rectangle: left 300 and width 100 give (300 +
                // 400) >> 1 = 350.
                int fieldXCenter = (fieldXMinPixel + (fieldXMinPixel + fieldWidth)) >> 1;
                int fieldYCenter = (fieldYMinPixel + (fieldYMinPixel + fieldHeight)) >> 1;

                // Example: 50 gives Zoom 0.5, so a 576 by 288 source area is shrunk into 384 by
                // 192; 0 copies at the same scale, and negative values zoom in.
                double Zoom = zoomOutPercent / (100.0);
                int ZoomContextWidth = Convert.ToInt32(contextWidth + (contextWidth * Zoom));
                int ZoomContextHeight = Convert.ToInt32(contextHeight + (contextHeight * Zoom));

                int halfWidth = ZoomContextWidth / 2;
                int halfHeight = ZoomContextHeight / 2;

                Rectangle ocrImageRect = new Rectangle(fieldXCenter - halfWidth, fieldYCenter - halfHeight, ZoomContextWidth, ZoomContextHeight);
                contextG.DrawImage(this._OCRPageImage, contextRect, ocrImageRect, GraphicsUnit.Pixel);
                contextG.Dispose();

                return contextBmp;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        private void LoadOCRPageImage(int pageNumber)
        {
            _ImageGrabber =
                new PDFImageGrabber(_PDFFilename);
            // Copies the extracted image into a Bitmap; if the page yields no image, this fails
            // and GetBitmap returns null.
            using (System.Drawing.Image pageImage = _ImageGrabber.GetImage(pageNumber))
            {
                this._OCRPageImage =
                    new Bitmap(pageImage);
            }
            // The page is set only after extraction succeeds, so a failed load leaves -1 and the
            // next request retries.
            _CurrentPage = pageNumber;
        }


        private Bitmap GrabBitmapFromPDFBitmap(IField field, int left, int top, int width, int height)
        {
            // Rejects crops one pixel wide or high, as well as inverted ones whose size is zero or
            // negative.
            if (width <= 1 || height <= 1) { return null; }
            Bitmap fieldBmp = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            Graphics fieldG;
            fieldG = Graphics.FromImage(fieldBmp);


            Rectangle fieldRectangle = new Rectangle(0, 0, width, height);
            Rectangle ocrImageRect = new Rectangle(left, top, width, height);
            Rectangle fieldPosition = new Rectangle(left, top, width, height);

            // The rectangle is recorded before drawing, so the context view has a position even if
            // this crop fails.
            if (!this._OCRContextPosition.ContainsKey(field))
            {
                this._OCRContextPosition.Add(field, fieldPosition);
            }

            try
            {
                fieldG.DrawImage(this._OCRPageImage, fieldRectangle, ocrImageRect, GraphicsUnit.Pixel);
                fieldG.Dispose();
                // Remove green from text image
                fieldBmp = RemoveGreenFrom(fieldBmp);
            }
            catch (Exception)
            {
                fieldBmp = null;
            }
            return fieldBmp;
        }

        /// <summary>
        /// Returns a new grayscale bitmap and disposes the one passed in, so callers must use only
        /// the return value. Redrawing into a fresh 32bpp RGB bitmap gives the four-byte pixel
        /// layout that the loop below assumes.
        /// </summary>
        private Bitmap RemoveGreenFrom(Bitmap bitmap)
        {
            Bitmap outputBitmap = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppRgb);
            Graphics gr = Graphics.FromImage(outputBitmap);
            gr.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
            gr.Dispose();
            bitmap.Dispose();

            BitmapData bitmapData =
                outputBitmap.LockBits(
                    new Rectangle(0, 0, outputBitmap.Width, outputBitmap.Height),
                    ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            try
            {
                int stride = bitmapData.Stride;
                for (int row = 0; row < outputBitmap.Height; row++)
                {
                    int pixelRow = row * stride;
                    for (int col = 0; col < outputBitmap.Width; col++)
                    {
                        int pixel = pixelRow + (col << 2);
                        int color = Marshal.ReadInt32(bitmapData.Scan0, pixel);
                        int red = (color & 0x00FF0000) >> 0x10;
                        int green = (color & 0x0000FF00) >> 0x08;
                        int blue = (color & 0x000000ff);
                        if (green == 0xff && red == 0x00 && blue == 0x00)
                            //in case green fill colored by OCR , make that area white
                            Marshal.WriteInt32(bitmapData.Scan0, pixel, 0x00FFFFFF);
                        else
                        {
                            //make gray scale
                            int i = (red + green + blue) / 3;
                            // The gray level is the truncated average of the channels: red 90,
                            // green 120 and blue 30 give 80, which is written to all three
                            // channels.
                            color = (i << 0x10) + (i << 0x08) + i;
                            Marshal.WriteInt32(bitmapData.Scan0, pixel, color);
                        }
                    }
                }
            }
            finally
            {
                outputBitmap.UnlockBits(bitmapData);
            }

            return outputBitmap;
        }

        private void Clear()
        {
            if (_OCRPageImage != null)
                _OCRPageImage.Dispose();
            this._OCRPageImage = null;
            this._CurrentPage = -1;
            if (_ImageGrabber != null)
                _ImageGrabber.Close();
            this._ImageGrabber = null;
        }
    }
}
