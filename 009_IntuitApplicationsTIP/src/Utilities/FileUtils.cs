/*
 * Copies one stream into another in 128000-byte chunks, then rewinds the output, which must
 * therefore be seekable; the input is not rewound.
 */
#region

using System;
using System.IO;

#endregion

namespace Intuit.Applications.TIP.Utilities
{
    public sealed class FileUtils
    {
        public static void CopyStream(Stream inputStream, Stream outputStream)
        {
            if (inputStream == null)
            {
                throw new ArgumentNullException("inputStream");
            }

            if (outputStream == null)
            {
                throw new ArgumentNullException("outputStream");
            }

            var buffer = new byte[128000];
            int numBytes = inputStream.Read(buffer, 0, buffer.Length);

            // Read returning 0 ends the loop; 300000 bytes read in full chunks are written as
            // 128000, 128000 and 44000.
            while (numBytes != 0)
            {
                outputStream.Write(buffer, 0, numBytes);
                numBytes = inputStream.Read(buffer, 0, buffer.Length);
            }

            outputStream.Seek(0, SeekOrigin.Begin);
        }
    }
}
