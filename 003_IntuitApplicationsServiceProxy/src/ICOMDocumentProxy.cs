/*
 * COM view of a document's metadata, with its content passed as a string through getData and
 * setData instead of through properties.
 */
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("B236A38A-F1F5-4b11-87CA-D6AD123B879C")]
    [ComVisible(true)]    
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMDocumentProxy
    {
        string DocumentId { get; set; }
        string FileName { get; set; }
        /// <summary>
        /// Size is a long, so COM callers see a 64-bit integer.
        /// </summary>
        long Size { get; set; }
        string Description { get; set; }
        string MimeType { get; set; }
        
        // BytesData and BytesStream already got defined by the typeLib derived class library so renaming them to getData and setData now
        string getData();
        void setData(string data);
    }
}
