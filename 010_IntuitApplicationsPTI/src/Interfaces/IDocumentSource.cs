namespace Intuit.Applications.PTI.Interfaces
{
    using System.IO;

    /// <summary>
    /// Public interface for the Document Source.
    /// </summary>
    public interface IDocumentSource
    {
        /// <summary>
        /// Gets the display name of the source. For example, the file name.
        /// </summary>
        string DispalyName { get; }

        /// <summary>
        /// Gets the path to the document source. The file containing the jobs to upload.
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Gets the data stream of the document source. If the path is to a file, then a stream to the file.
        /// </summary>
        Stream Data { get; }

        /// <summary>
        /// Gets a value indicating whether external code should do the job of cleaning up the temporary space this Document Source uses for the jobs to get converted
        /// The default is the convertTempFolder since it is a unique GUID for each time this Document Source is used.
        /// </summary>
        bool CleanUp { get; }
    }
}
