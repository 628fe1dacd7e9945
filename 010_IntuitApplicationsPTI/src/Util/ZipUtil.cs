/*
 * Packs a job's documents into one zip file: one entry per document, named by its display name,
 * holding its data. Each document's stream is closed once it is written.
 */
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTI.Util
{
    public static class ZipUtil
    {
        public static void Zip(IList<IDocumentSource> documents, string zipFileName)
        {
            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipFileName)))
            {
                foreach (IDocumentSource document in documents)
                {
                    zipStream.PutNextEntry(new ZipEntry(ZipEntry.CleanName(document.DispalyName)));
                    using (Stream data = document.Data)
                    {
                        data.CopyTo(zipStream);
                    }
                    zipStream.CloseEntry();
                }
            }
        }
    }
}
