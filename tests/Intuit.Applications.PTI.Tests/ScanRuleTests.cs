/*
 * Checks the scan rules against files made on the spot. Each test writes TIFFs and one-page PDFs
 * through TestFiles into a temporary folder, hands them to PdfUtilities or TiffUtilities and
 * compares the returned status or flags. xUnit builds a new instance for each test, so each test
 * gets its own folder, and Dispose deletes it with all its contents. That is why names such as
 * bw.tif can repeat across tests.
 */
using System;
using System.IO;
using Intuit.Applications.PTI.Util;
using Xunit;
using Quality = Intuit.Applications.PTI.Util.PdfUtilities.ScannedImageQuality;

namespace Intuit.Applications.PTI.Tests
{
    /// <summary>The rules a scan is judged by: PDF permissions, image colour and resolution flags.</summary>
    public class ScanRuleTests : IDisposable
    {
        /// <summary>
        /// A GUID name keeps folders of tests running at the same time apart. FullName gives the
        /// absolute path.
        /// </summary>
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pti-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() { Directory.Delete(m_Dir, true); }

        private string F(string name) { return Path.Combine(m_Dir, name); }

        [Fact]
        public void PdfPermissionsDecideWhetherAPdfCanBeSubmitted()
        {
            string tiff = TestFiles.BilevelTiff(F("bw.tif"), 850, 1100, 300);
            // permissions 0 encrypts the file with no rights granted, so printing is refused.
            // Granting degraded printing alone is enough for ValidPdf.
            Assert.Equal(PdfUtilities.ScannableStatus.PrintingNotAllowed, PdfUtilities.IsPdfScannable(TestFiles.Pdf(F("noprint.pdf"), tiff, 24f, permissions: 0)));
            Assert.Equal(PdfUtilities.ScannableStatus.ValidPdf, PdfUtilities.IsPdfScannable(TestFiles.Pdf(F("degraded.pdf"), tiff, 24f, permissions: iTextSharp.text.pdf.PdfWriter.ALLOW_DEGRADED_PRINTING)));
            // TestFiles.Pdf passes 0 permissions here too, so expecting UserPasswordProtected
            // means the password is reported ahead of the printing rights.
            Assert.Equal(PdfUtilities.ScannableStatus.UserPasswordProtected, PdfUtilities.IsPdfScannable(TestFiles.Pdf(F("locked.pdf"), tiff, 24f, userPassword: "secret")));
            File.WriteAllText(F("text.pdf"), "not a pdf");
            // Plain text under a .pdf name must give InvalidFormat.
            Assert.Equal(PdfUtilities.ScannableStatus.InvalidFormat, PdfUtilities.IsPdfScannable(F("text.pdf")));
        }

        [Fact]
        public void ImageQualityFlagsColourAndEffectiveResolutionOutside240To360()
        {
            string bw = TestFiles.BilevelTiff(F("bw.tif"), 850, 1100, 300);
            string colour = TestFiles.ColourTiff(F("colour.tif"), 300);
            // 24 % of the pixel size draws 300 pixels per inch; 36 % draws 200.
            Assert.Equal(Quality.ValidImage, PdfUtilities.GetScannedImageQuality(TestFiles.Pdf(F("a.pdf"), bw, 24f))[0][0]);
            // 72 / 0.36 = 200 pixels per inch, below the 240 to 360 band, so Not300DPI. [0][0]
            // takes the first entry of the first inner collection returned.
            Assert.Equal(Quality.Not300DPI, PdfUtilities.GetScannedImageQuality(TestFiles.Pdf(F("b.pdf"), bw, 36f))[0][0]);
            // The scale is the same 24 % as a.pdf, so only the colour can cause NotBlackAndWhite.
            Assert.Equal(Quality.NotBlackAndWhite, PdfUtilities.GetScannedImageQuality(TestFiles.Pdf(F("c.pdf"), colour, 24f))[0][0]);
        }

        [Fact]
        public void TiffQualityFlagsColourResolutionAndFormat()
        {
            Assert.Equal(TiffUtilities.TiffQuality.Acceptable, TiffUtilities.ValidateTiffFile(TestFiles.BilevelTiff(F("bw.tif"), 80, 100, 300)));
            // The same bilevel image at 200 dpi trips only the resolution flag.
            Assert.Equal(TiffUtilities.TiffQuality.BadResolution, TiffUtilities.ValidateTiffFile(TestFiles.BilevelTiff(F("bw200.tif"), 80, 100, 200)));
            // TiffQuality combines as flags: a 24-bit colour image at 150 dpi fails on both counts
            // at once.
            Assert.Equal(TiffUtilities.TiffQuality.BadColorSpace | TiffUtilities.TiffQuality.BadResolution, TiffUtilities.ValidateTiffFile(TestFiles.ColourTiff(F("c.tif"), 150)));
            File.WriteAllText(F("x.tif"), "not a tiff");
            Assert.Equal(TiffUtilities.TiffQuality.BadFormat, TiffUtilities.ValidateTiffFile(F("x.tif")));
        }
    }
}
