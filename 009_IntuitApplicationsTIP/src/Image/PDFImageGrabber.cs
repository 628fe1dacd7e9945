/*
 * Extracts the embedded image of a PDF page with iTextSharp: GetImage parses the page's content,
 * and a listener stores each image it meets on the grabber. When a page holds several images, the
 * last one wins. The stored image persists between calls, so a page with none returns whatever an
 * earlier call stored, or null on a fresh grabber.
 */
using System;
using System.IO;
using System.Drawing;

using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace Intuit.Applications.TIP.Image
{

    public class PDFImageGrabber
    {
        private PdfReader m_Reader;
        private PdfReaderContentParser m_ContentParser;

        private System.Drawing.Image m_CurrentImage;

        public PDFImageGrabber(String filename)
        {
            if (filename.Equals(String.Empty) || !File.Exists(filename))
            {
                throw new ArgumentException(String.Format("{0} does not exist or is invalid.", filename));
            }
            m_Reader = new PdfReader(filename);
            m_ContentParser = new PdfReaderContentParser(m_Reader);
        }
        public System.Drawing.Image GetImage(int pageNumber)
        {
            // Page numbers above the document's page count are rejected before parsing.
            if (pageNumber < 0 || pageNumber > m_Reader.NumberOfPages)
            {
                throw new ArgumentException(String.Format("pageNumber ({0}) is invalid. There are {1} pages in the document.", pageNumber, m_Reader.NumberOfPages));
            }
            // ProcessContent runs synchronously, so m_CurrentImage is already set when it returns.
            m_ContentParser.ProcessContent<PDFImageGrabberListener>(pageNumber, new PDFImageGrabberListener(this));
            return m_CurrentImage;
        }

        public void Close()
        {
            m_Reader.Close();
        }

        public class PDFImageGrabberListener : IRenderListener
        {
            PDFImageGrabber m_Grabber;
            public PDFImageGrabberListener(PDFImageGrabber grabber)
            {
                m_Grabber = grabber;
            }

            public void BeginTextBlock()
            {
                // Not Implemented
            }
            public void EndTextBlock()
            {
                // Not Implemented
            }
            public void RenderImage(ImageRenderInfo renderInfo)
            {
                m_Grabber.m_CurrentImage = renderInfo.GetImage().GetDrawingImage();
            }
            public void RenderText(TextRenderInfo renderInfo)
            {
                // Not Implemented
            }
        }
    }
}
