/*
 * Checks PDFs for readability and scan quality, and builds PDFs from image files with iTextSharp.
 * IsPdfScannable opens a file and sorts it into valid, user-password protected, printing not
 * allowed, or unreadable. GetScannedImageQuality walks each page's content with one
 * MyImageRenderListener and gives it a fresh list per page, so each page gets its own array of
 * per-image flags. CreatePdfFromImages checks every input first, then opens a Document on the
 * output file and has AddImageToDocument add one page per image frame, each page sized by
 * GetPageSize.
 */
namespace Intuit.Applications.PTI.Util
{
    using System;
    using System.IO;
    using NLog;
    using System.Collections.Generic;

    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using iTextSharp.text.pdf.parser;

    /// <summary>
    /// A utility class for various pdf related manipulations
    /// </summary>
    public class PdfUtilities
    {
        /// <summary>
        /// Number of user units in one inch
        /// </summary>
        private const short USER_UNIT_TO_INCH_RATIO = 72;

        /// <summary>
        /// Margin added to the page size
        /// </summary>
        private const short PAGE_MARGIN = 36;

        /// <summary>
        /// Percentage the images are scaled by
        /// </summary>
        private const float SCALE_PERCENT = 24f;

        /// <summary>
        /// A nlog logger instance for logging
        /// </summary>
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A simple class to hold information about an pdf image
        /// </summary>
        public class MyImageRenderListener : IRenderListener
        {
            /// <summary>
            /// The expected resolution of a scanned image
            /// </summary>
            private static int DPI = 300;

            /// <summary>
            /// Lowest accepted resolution, 20% below the expected one
            /// </summary>
            private static int START_DPI_RANGE = DPI - DPI * 20 / 100;

            /// <summary>
            /// Highest accepted resolution, 20% above the expected one
            /// </summary>
            private static int END_DPI_RANGE = DPI + DPI * 20 / 100;

            /// <summary>
            /// The quality of each image found on the current page
            /// </summary>
            private List<ScannedImageQuality> scannedImageQualityList;

            /// <summary>
            /// Gets or sets the scanned image quality list
            /// </summary>
            public List<ScannedImageQuality> ScannedImageQualityList
            {
                get { return scannedImageQualityList; }
                set { scannedImageQualityList = value; }
            }

            /// <summary>
            /// Empty method.
            /// 
            /// Does nothing since it is not useful for our purpose
            /// </summary>
            public void BeginTextBlock()
            {
            }

            /// <summary>
            /// Empty method.
            /// 
            /// Does nothing since it is not useful for our purpose
            /// </summary>
            public void EndTextBlock()
            {
            }

            /// <summary>
            /// Finds out the quality of a scanned image and adds it to the scanned image quality list.
            /// 
            /// Fetches the Image via the renderInfo and verifies the value of the following attributes:
            /// 1) the horizontal resolution which controls the distance between columns is 300 dpi
            /// 2) the vertial resolution which controls the distance between rows is 300 dpi
            /// 3) The Bits Per Component is 1 for black and white images.
            /// Image masks are skipped.
            /// </summary>
            /// <param name="renderInfo">information about the image being rendered</param>
            public void RenderImage(ImageRenderInfo renderInfo)
            {
                // Starts with no bits set, and each failed check ORs in its own bit, so an image
                // failing both checks ends as NotBlackAndWhite | Not300DPI, value 3.
                ScannedImageQuality scannedImageQuality = ScannedImageQuality.ValidImage;

                PdfImageObject image = renderInfo.GetImage();
                PdfDictionary imageProps = image.GetDictionary();
                
                PdfObject isMask = image.Get(PdfName.Imagemask);
                // Image masks return before anything is added to the list, so a page holding only
                // masks yields an empty array for that page.
                if (null != isMask && "true" == isMask.ToString())
                {
                    // even though this image is not scanned, it isn't included in the pdf, and therefore should not be treated as an image and should not be validated
                    // in any case, presumably the rest of the pdf is scanned, so we don't need to check this object, just continue checking the rest of the images
                    return;
                }

                // Set the properties for this image
                Matrix imageCTM = renderInfo.GetImageCTM();
                int bitsPerPixel = Convert.ToInt32(imageProps.Get(PdfName.Bitspercomponent).ToString());
                int imageHeight = Convert.ToInt32(imageProps.Get(PdfName.Height).ToString());
                int imageWidth = Convert.ToInt32(imageProps.Get(PdfName.Width).ToString());
                // imageCTM[0] and imageCTM[4] are the horizontal and vertical scale of the image
                // placement, that is its drawn width and height in points. After conversion to
                // inches, drawnWidthInches and drawnHeightInches hold drawn sizes in inches.
                float drawnHeightInches = iTextSharp.text.Utilities.PointsToInches(imageCTM[4]);
                float drawnWidthInches = iTextSharp.text.Utilities.PointsToInches(imageCTM[0]);
   
                // check that the image is black and white
                if (1 < bitsPerPixel)
                {
                    scannedImageQuality |= ScannedImageQuality.NotBlackAndWhite;
                }

                // check that the image is 300 dpi
                float verticalDpi = imageHeight / drawnHeightInches;
                // Pixels divided by drawn inches gives the effective resolution. For example, 2550
                // pixels drawn 8.5 inches wide gives 300.
                float horizontalDpi = imageWidth / drawnWidthInches;
                // The accepted range is 240 to 360 inclusive, from 300 minus and plus 60 in
                // integer arithmetic. 300 passes, while 1700 pixels over 8.5 inches gives 200 and
                // fails. A mirrored placement gives a negative ratio and a zero scale gives
                // infinity, so both set the flag.
                if ( (verticalDpi < START_DPI_RANGE || verticalDpi > END_DPI_RANGE) || (horizontalDpi < START_DPI_RANGE || horizontalDpi > END_DPI_RANGE) )
                {
                    scannedImageQuality |= ScannedImageQuality.Not300DPI;
                }

                // The list is never created here; GetScannedImageQuality must assign one before
                // each page is processed.
                ScannedImageQualityList.Add(scannedImageQuality);
            }

            /// <summary>
            /// Empty method.
            /// 
            /// Does nothing since it is not needed for our purpose
            /// </summary>
            public void RenderText(TextRenderInfo renderInfo)
            {
            }
        }

        /// <summary>
        /// Different states the pdf file can be in
        /// </summary>
        public enum ScannableStatus
        {
            /// <summary>
            /// Pdf is scannable
            /// </summary>
            ValidPdf,

            /// <summary>
            /// Pdf is owner protected
            /// </summary>
            PrintingNotAllowed,

            /// <summary>
            /// Pdf is user password protected
            /// </summary>
            UserPasswordProtected,

            /// <summary>
            /// Pdf format is bad
            /// </summary>
            InvalidFormat
        }

        /// <summary>
        /// Different states the scanned image can be in
        /// </summary>
        [Flags]
        public enum ScannedImageQuality
        {
            ValidImage = 0,
            
            NotBlackAndWhite = 0x1,
            
            /// <summary>
            /// ValidImage is 0 and the two failures are separate bits, so test for one failure with
            /// a bitwise and rather than equality.
            /// </summary>
            Not300DPI = 0x2
        }

        /// <summary>
        /// Determines if a given pdf can be scanned.
        /// 
        /// There are 2 conditions when the pdf is not scannable:
        /// 1) If the pdf is owner protected
        /// 2) If the pdf is user password protected
        /// </summary>
        /// <param name="fileName">path and file name for the pdf</param>
        /// <returns>the scannable status of the pdf</returns>
        public static ScannableStatus IsPdfScannable(string fileName)
        {
            // A null or missing path is rejected before iTextSharp sees it.
            if (null == fileName || false == File.Exists(fileName))
            {
                throw new ArgumentException("File: " + fileName + " is not found");
            }

            PdfReader pdfReader = null;
            try
            {
                // Opening is the only step whose failure becomes a status: a password error gives
                // UserPasswordProtected, and any other exception is logged and gives
                // InvalidFormat.
                try
                {
                    pdfReader = new PdfReader(fileName);
                }
                catch (BadPasswordException)
                {
                    // user password protected
                    return ScannableStatus.UserPasswordProtected;
                }
                catch (Exception ex)
                {
                    // bad format
                    m_Logger.LogException(LogLevel.Error, "Failed to read PDF.", ex);
                    return ScannableStatus.InvalidFormat;
                } 

                // An unencrypted file carries no permission bits to check.
                if (false == pdfReader.IsEncrypted())
                {
                    // pdf is fine
                    return ScannableStatus.ValidPdf;
                }

                // Either printing bit is enough, so a file that allows only degraded printing
                // still counts as ValidPdf. An encrypted file with neither bit gives
                // PrintingNotAllowed.
                bool isAllowedToPrint = (pdfReader.Permissions & (PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_DEGRADED_PRINTING)) != 0;
            
                // pdf is owner password protected
                return isAllowedToPrint == true ? ScannableStatus.ValidPdf : ScannableStatus.PrintingNotAllowed;
            }
            finally
            {
                // The finally block runs on every return inside the try, so the reader is closed
                // whenever it was created.
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }
        }

        /// <summary>
        /// Find out the image quality for each image in each page of a pdf
        /// </summary>
        /// <param name="fileName">file path and name for the pdf</param>
        /// <returns>An array of scanned image quality arrays, each scanned image qulitiy array represents a page.</returns>
        /// <exception cref="System.Exception">Base Exception if there were problems reading the pdf</exception>
        public static ScannedImageQuality[][] GetScannedImageQuality(string fileName)
        {
            if (null == fileName || false == File.Exists(fileName))
            {
                throw new ArgumentException("File: " + fileName + " is not found");
            }

            PdfReader pdfReader = null;
            try
            {
                // Unlike IsPdfScannable, open failures here go to the caller, including for
                // password-protected files.
                pdfReader = new PdfReader(fileName);

                PdfReaderContentParser parser = new PdfReaderContentParser(pdfReader);

                MyImageRenderListener myImageRenderListener = new MyImageRenderListener();

                // iTextSharp numbers pages from 1 but the result is indexed from 0, so page 1
                // lands at index 0.
                ScannedImageQuality[][] scannedImageQualityOfEachPage = new ScannedImageQuality[pdfReader.NumberOfPages][];

                // for each page in the pdf, go through all images in the content stream of the page
                for (int pageNumber = 1; pageNumber <= pdfReader.NumberOfPages; pageNumber++)
                {
                    // A fresh list per page keeps one page's images out of the next page's entry.
                    // ToArray then stores a separate copy for the page.
                    myImageRenderListener.ScannedImageQualityList = new List<ScannedImageQuality>();
                    parser.ProcessContent(pageNumber, myImageRenderListener);

                    scannedImageQualityOfEachPage[pageNumber - 1] = myImageRenderListener.ScannedImageQualityList.ToArray();
                }

                return scannedImageQualityOfEachPage;
            }
            finally
            {
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }
        }

        /// <summary>
        /// Given an image, derives the page size for the page needed in order to hold such an image
        /// </summary>
        /// <param name="image">an image to obtain the size from</param>
        /// <returns>the page size needed to contain the given image</returns>
        private static Rectangle GetPageSize( Image image )
        {
            // Pixels divided by dpi gives inches, which times 72 gives points, plus a 36-point
            // margin per axis. A 2550 by 3300 image at 300 dpi gives 8.5 × 72 + 36 = 648 by 11 ×
            // 72 + 36 = 828 points.
            return new Rectangle( (image.Width / image.DpiX) * USER_UNIT_TO_INCH_RATIO + PAGE_MARGIN, (image.Height / image.DpiY) * USER_UNIT_TO_INCH_RATIO + PAGE_MARGIN );
        }

        /// <summary>
        /// Retrieves the images within the image file, and adds them to the pdf
        /// </summary>
        /// <param name="doc">a file to add images to</param>
        /// <param name="fileName">an image</param>
        private static void AddImageToDocument(Document doc, string fileName)
        {
            // System.Drawing loads the file so that multi-page images can be split into frames.
            // The using block disposes it after all frames are added.
            using (var image = System.Drawing.Image.FromFile(fileName))
            {
                // Counts frames along the page dimension; a single-image file gives 1 and so one
                // PDF page.
                int pageCount = image.GetFrameCount( System.Drawing.Imaging.FrameDimension.Page );
                
                for (int i = 0; i < pageCount; i++)
                {
                    image.SelectActiveFrame( System.Drawing.Imaging.FrameDimension.Page, i );

                    using (MemoryStream ms = new MemoryStream())            
                    {
                        // Each selected frame is saved on its own as TIFF bytes, so each
                        // iTextSharp image holds only one page. A TIFF page is read by iTextSharp
                        // from the file itself: saving it again through System.Drawing may change
                        // its colour depth (Mono's libgdiplus loads a 1-bit scan as 24-bit colour).
                        iTextSharp.text.Image itiffImage;
                        if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                        {
                            itiffImage = iTextSharp.text.pdf.codec.TiffImage.GetTiffImage(new RandomAccessFileOrArray(File.ReadAllBytes(fileName)), i + 1);
                        }
                        else
                        {
                            image.Save(ms, System.Drawing.Imaging.ImageFormat.Tiff);
                            itiffImage = iTextSharp.text.Image.GetInstance(ms.ToArray());
                        }
                        
                        // Do not want to alter or compress the image
                        itiffImage.CompressionLevel = 0;
     
                        // The 24 percent scale below equals 72/300, so a 300 dpi frame is drawn at
                        // its physical size: 2550 pixels become 612 points, within the 648-point
                        // page. The scale does not depend on the frame's own dpi, so only at 300
                        // dpi does the drawn size match the size GetPageSize works from.
                        Rectangle pageSize = GetPageSize(itiffImage);
                        // The page size applies to the next page created, so it must be set before
                        // NewPage.
                        doc.SetPageSize(pageSize);
                        doc.NewPage();
                        
                        // Scale the image to fit into the page
                        itiffImage.ScalePercent(SCALE_PERCENT);
                        itiffImage.Alignment = Element.ALIGN_CENTER;

                        doc.Add(itiffImage);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a pdf from a list of fileNames
        /// </summary>
        /// <param name="imageFiles">A list of image fileNames</param>
        /// <param name="pdfFileName">File name for the output pdf</param>
        public static void CreatePdfFromImages(string[] imageFiles, string pdfFileName)
        {
            // All inputs are checked before the output file is created, so a bad input never
            // leaves a partial PDF.
            if (imageFiles == null || imageFiles.Length == 0)
            {
                throw new ArgumentException("There is no image file!");
            }

            foreach(string fileName in imageFiles)
            {
                if (null == fileName || false == File.Exists(fileName))
                {
                    throw new ArgumentException("File: " + fileName + " is not found");
                }

                try
                {
                    // System.Drawing reports an unrecognised image format as OutOfMemoryException,
                    // which is turned into an ArgumentException here.
                    System.Drawing.Image.FromFile(fileName, false).Dispose();
                }
                catch (OutOfMemoryException ex)
                {
                    throw new ArgumentException("The image does not have a valid format.", ex);
                }
            }

            // Rejects a null, empty or unparsable output path before any file is created.
            Utilities.ValidateFilePath(pdfFileName);

			// All images must be 1 bit per pixel and be 300 dpi.  We are assuming that here
            Document document = null;
            PdfWriter writer = null;
            try
            {
                document = new Document();
                // FileMode.Create overwrites an existing file of the same name.
                writer = PdfWriter.GetInstance(document, new FileStream(pdfFileName, FileMode.Create));

                // Preserve the images image field will not include compression and will be preserved
                writer.CompressionLevel = 0;
            
                // The document must be open before any page or image can be added.
                document.Open();

                foreach (string filename in imageFiles)
                {
                    AddImageToDocument(document, filename);
                }
            }
            finally
            {
                if (document != null)
                {
                    document.Close();
                }
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
    }
}
