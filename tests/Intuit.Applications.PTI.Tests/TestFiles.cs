// Test helpers: the scanned files the tests submit and check (TIFF and PDF made here).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using iTextSharp.text.pdf;

namespace Intuit.Applications.PTI.Tests
{
    /// <summary>
    /// Each helper writes its file at the given path and returns that path, so calls can nest
    /// inside an assertion.
    /// </summary>
    public static class TestFiles
    {
        /// <summary>An uncompressed 1-bit TIFF (libgdiplus cannot write one).</summary>
        public static string BilevelTiff(string path, int width, int height, int dpi)
        {
            // Row bytes are rounded up to whole bytes, so width 850 gives 107. The all-zero data
            // reads as white under photometric 0 (WhiteIsZero) below.
            int row = (width + 7) / 8;
            var data = new byte[row * height];
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            short count = 11;
            // The header is 8 bytes and the IFD starts at 8. The IFD holds a 2-byte count, 11
            // twelve-byte entries and a 4-byte next-IFD offset, so xres = 8 + 2 + 132 + 4 = 146.
            // The two resolution rationals take 16 bytes, which puts the pixel data at 162.
            int ifd = 8, xres = ifd + 2 + count * 12 + 4, dataOffset = xres + 16;
            w.Write((byte)'I'); w.Write((byte)'I'); w.Write((short)42); w.Write(ifd); w.Write(count);
            Action<short, short, int> entry = (tag, type, value) => { w.Write(tag); w.Write(type); w.Write(1); w.Write(value); };
            // Tags go in ascending order, as TIFF requires: width, height, 1 bit per sample, no
            // compression and WhiteIsZero. Then come the strip offset, one strip holding every
            // row, and the strip byte count. Types 3, 4 and 5 are SHORT, LONG and RATIONAL.
            entry(256, 4, width); entry(257, 4, height); entry(258, 3, 1); entry(259, 3, 1); entry(262, 3, 0);
            entry(273, 4, dataOffset); entry(278, 4, height); entry(279, 4, data.Length);
            // X and Y resolution point at the rationals written below. Unit 2 means inches.
            entry(282, 5, xres); entry(283, 5, xres + 8); entry(296, 3, 2);
            // 0 ends the IFD chain. Each resolution is written as dpi over 1, followed by the
            // pixel data at dataOffset.
            w.Write(0); w.Write(dpi); w.Write(1); w.Write(dpi); w.Write(1); w.Write(data);
            File.WriteAllBytes(path, ms.ToArray());
            return path;
        }

        public static string ColourTiff(string path, int dpi)
        {
            using (var bitmap = new Bitmap(300, 400, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                // The requested dpi is stored in the saved TIFF. The 300 by 400 size is fixed.
                bitmap.SetResolution(dpi, dpi);
                bitmap.Save(path, ImageFormat.Tiff);
            }
            return path;
        }

        /// <summary>A one-page PDF holding the image drawn at scalePercent; optionally encrypted.</summary>
        public static string Pdf(string path, string tiff, float scalePercent, string userPassword = null, int permissions = -1)
        {
            var document = new iTextSharp.text.Document();
            using (var stream = new FileStream(path, FileMode.Create))
            {
                PdfWriter writer = PdfWriter.GetInstance(document, stream);
                // Encryption happens only when asked for. A password alone still passes 0
                // permissions. With no user password, null is passed, so the file opens without
                // one while the permissions still apply.
                if (userPassword != null || permissions != -1)
                {
                    writer.SetEncryption(userPassword == null ? null : System.Text.Encoding.ASCII.GetBytes(userPassword), System.Text.Encoding.ASCII.GetBytes("owner"), permissions == -1 ? 0 : permissions, PdfWriter.STRENGTH128BITS);
                }
                document.Open();
                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(File.ReadAllBytes(tiff));
                // iText draws the image one point per pixel at 100 %, so the scale sets the pixels
                // per inch: 72 divided by the scale fraction.
                image.ScalePercent(scalePercent);
                document.Add(image);
                document.Close();
            }
            return path;
        }
    }
}
