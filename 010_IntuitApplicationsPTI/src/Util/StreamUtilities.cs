/*
 * Small helpers for streams. CopyFileToMemoryStream reads a whole file into memory through
 * CopyStream and returns a stream positioned at its start. WriteFileStream writes a string to a
 * file as UTF-8 and closes the file.
 */
namespace Intuit.Applications.PTI.Util
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// A utility class for various stream related operations
    /// </summary>
    public static class StreamUtilities
    {
        /// <summary>
        /// Copies the inputfile into the output memorystream
        /// </summary>
        /// <param name="zipFileName">filename to copy</param>
        /// <returns>memorysteam containing the input file stream</returns>
        public static MemoryStream CopyFileToMemoryStream(string zipFileName)
        {
            MemoryStream destinationStream = new MemoryStream();
            // The file is opened before the try, so a missing file throws at once. The memory
            // stream returned belongs to the caller.
            FileStream sourceStream = new FileStream(zipFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            
            try
            {
                StreamUtilities.CopyStream(sourceStream, destinationStream);
    
                // set position back to beginning of stream to be read
                destinationStream.Seek(0, SeekOrigin.Begin);
            }
            finally
            {
                sourceStream.Close();
            }
            return destinationStream;
        }

        /// <summary>
        /// Copies contents of one stream into another.
        /// </summary>
        /// <param name="input">source stream.</param>
        /// <param name="output">destination stream.</param>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8 * 1024]; // arbitrary size
            int len;
            // Reads in 8 KB chunks until Read returns 0, and writes only the len bytes actually
            // read.
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }

            // Seekable outputs are rewound so the caller reads from the start.
            if (output.CanSeek)
            {
                output.Seek(0, SeekOrigin.Begin);
            }
        }

        /// <summary>
        /// Writes the data into the output filestream from an input string
        /// </summary>
        /// <param name="fileStream">filestream to write to</param>
        /// <param name="data">data to be written to the file stream</param>
        public static void WriteFileStream(FileStream fileStream, string data)
        {
            UTF8Encoding encoding = new UTF8Encoding();

            // GetBytes emits no byte order mark, so the file holds only the encoded text.
            byte[] dataBytes = encoding.GetBytes(data);
            fileStream.Write(dataBytes, 0, dataBytes.Length);
            fileStream.Flush();
            // The stream passed in is closed here, so the caller must not write to it afterwards.
            fileStream.Close();
        }
    }
}
