/*
 * A document's metadata and content. CopyTo and CopyFrom map it to the account service's document
 * record, whose size travels as text; the content itself travels apart, by upload and download.
 */
using System;
using System.IO;
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    internal class DocumentProxy : IDocumentProxy
    {
        /// <summary>
        /// Strings start empty and Data starts as an empty stream, so a new document maps and reads
        /// without null checks.
        /// </summary>
        public DocumentProxy()
        {
            DocumentId = string.Empty;
            FileName = string.Empty;
            Description = string.Empty;
            MimeType = string.Empty;
            Data = new MemoryStream();
        }

        public string DocumentId { get; set; }
        public string FileName { get; set; }
        public Int64 Size { get; set; }
        public string Description { get; set; }
        public string MimeType { get; set; }
        public Stream Data { get; set; }

        /// <summary>
        /// Returns empty text when Data is null; otherwise reads the whole stream from its start,
        /// whatever its current position, so Data must be seekable.
        /// </summary>
        public string GetContentAsString()
        {
            if (Data == null)
                return string.Empty;
            Data.Position = 0;
            // The reader is not disposed, since disposing it would also close Data.
            StreamReader reader = new StreamReader(Data);
            string content = reader.ReadToEnd();
            // Rewinding again leaves the stream ready for the next read or upload.
            Data.Position = 0;
            return content;
        }

        internal void CopyTo(acsDocumentDTO documentDTO)
        {
            documentDTO.entityId = DocumentId;
            documentDTO.name = FileName;
            // Size goes as decimal text, so 2048 becomes "2048".
            documentDTO.size = Size.ToString();
            documentDTO.description = Description;
            documentDTO.mimeType = MimeType;
        }

        internal void CopyFrom(acsDocumentDTO documentDTO)
        {
            // A null record leaves every value as it was.
            if (documentDTO == null)
                return;
            DocumentId = documentDTO.entityId != null ? documentDTO.entityId : string.Empty;
            FileName = documentDTO.name != null ? documentDTO.name : string.Empty;
            long size;
            // A missing or non-numeric size, such as null or "2 KB", becomes 0, while "2048"
            // becomes 2048.
            Size = long.TryParse(documentDTO.size, out size) ? size : 0;
            Description = documentDTO.description != null ? documentDTO.description : string.Empty;
            MimeType = documentDTO.mimeType != null ? documentDTO.mimeType : string.Empty;
        }
    }
}
