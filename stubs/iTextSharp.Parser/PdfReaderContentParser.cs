/*
 * Stand-in for the page-content parser of iTextSharp 5 (namespace iTextSharp.text.pdf.parser),
 * which no served package holds. Only the members that the import-preview engine and the scan
 * check of the scan-and-submit engine call are here: the page's images are read with PdfPig and
 * handed to the listener in content order, each with its sample size, bits per component and drawn
 * size (the placement matrix's scale).
 */
using System;
using System.IO;
using iTextSharp.text.pdf;
using PigDocument = UglyToad.PdfPig.PdfDocument;
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf.parser
{
    public interface IRenderListener
    {
        void BeginTextBlock();
        void EndTextBlock();
        void RenderImage(ImageRenderInfo renderInfo);
        void RenderText(TextRenderInfo renderInfo);
    }

    /// <summary>Text is not parsed by this stand-in; the type exists for the listener's signature.</summary>
    public class TextRenderInfo
    {
    }

    public class ImageRenderInfo
    {
        private readonly IPdfImage _Image;

        internal ImageRenderInfo(IPdfImage image)
        {
            _Image = image;
        }

        public PdfImageObject GetImage()
        {
            return new PdfImageObject(_Image);
        }

        public Matrix GetImageCTM()
        {
            return new Matrix((float)_Image.Bounds.Width, (float)_Image.Bounds.Height);
        }
    }

    public class PdfImageObject
    {
        private readonly IPdfImage _Image;

        internal PdfImageObject(IPdfImage image)
        {
            _Image = image;
        }

        /// <summary>
        /// The decoded image at its own size: PNG where PdfPig can decode the samples, else the raw
        /// stream, which for a JPEG (DCT) image is the image file itself.
        /// </summary>
        public PdfDictionary GetDictionary()
        {
            var dictionary = new PdfDictionary();
            dictionary.Put(PdfName.Bitspercomponent, new PdfNumber(_Image.BitsPerComponent));
            dictionary.Put(PdfName.Width, new PdfNumber(_Image.WidthInSamples));
            dictionary.Put(PdfName.Height, new PdfNumber(_Image.HeightInSamples));
            if (_Image.IsImageMask)
            {
                dictionary.Put(PdfName.Imagemask, PdfBoolean.Pdftrue);
            }
            return dictionary;
        }

        public PdfObject Get(PdfName key)
        {
            return GetDictionary().Get(key);
        }

        public System.Drawing.Image GetDrawingImage()
        {
            byte[] bytes;
            if (!_Image.TryGetPng(out bytes))
            {
                bytes = _Image.RawBytes.ToArray();
            }
            return System.Drawing.Image.FromStream(new MemoryStream(bytes));
        }
    }

    /// <summary>The image placement: index 0 is the drawn width and index 4 the drawn height, in points.</summary>
    public class Matrix
    {
        private readonly float[] _Values = new float[9];

        internal Matrix(float width, float height)
        {
            _Values[0] = width;
            _Values[4] = height;
            _Values[8] = 1;
        }

        public float this[int index]
        {
            get { return _Values[index]; }
        }
    }

    public class PdfReaderContentParser
    {
        private readonly PdfReader _Reader;

        public PdfReaderContentParser(PdfReader reader)
        {
            _Reader = reader;
        }

        public E ProcessContent<E>(int pageNumber, E listener) where E : IRenderListener
        {
            using (PigDocument document = PigDocument.Open(ReadAll(_Reader)))
            {
                foreach (IPdfImage image in document.GetPage(pageNumber).GetImages())
                {
                    listener.RenderImage(new ImageRenderInfo(image));
                }
            }
            return listener;
        }

        private static byte[] ReadAll(PdfReader reader)
        {
            RandomAccessFileOrArray file = reader.SafeFile;
            file.ReOpen();
            try
            {
                file.Seek(0);
                var bytes = new byte[file.Length];
                file.ReadFully(bytes);
                return bytes;
            }
            finally
            {
                file.Close();
            }
        }
    }
}
