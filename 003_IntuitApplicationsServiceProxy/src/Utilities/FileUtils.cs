/*
 * Gives the mock services a per-user data folder and copies data between files and streams in
 * 2048-byte chunks. ReadFileToStream returns its stream rewound to position zero, and
 * WriteStreamToFile rewinds the stream it is given before copying. A stream read from a file can
 * therefore be passed straight to a writer without repositioning.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Intuit.Applications.ServiceProxy.Utilities
{
    internal sealed class FileUtils
    {
        public static string MockDataPath
        {
            get
            {
                // UserAppDataPath includes Application.ProductVersion, so we are stripping that off.
                string mockDataPath = Application.UserAppDataPath;
                if (mockDataPath.Contains(Application.ProductVersion))
                {
                    mockDataPath = mockDataPath.Replace(Application.ProductVersion, string.Empty);
                }
                return mockDataPath;
            }
        }

        public static string MockJobResultPath
        {
            get
            {
                return Path.Combine(FileUtils.MockDataPath, "JobResults");
            }
        }
        public static MemoryStream ReadFileToStream(string fileName)
        {
            MemoryStream ms = new MemoryStream();

            // A missing file is not an error: the caller gets an empty stream at position zero.
            if (File.Exists(fileName))
            {
                int count = 0;
                byte[] buffer = new byte[2048];

                // The using block releases the file handle here, while the caller owns the
                // returned MemoryStream.
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // read the file in chucks of 2KB
                    count = fileStream.Read(buffer, 0, buffer.Length);
                    while (count > 0)
                    {
                        ms.Write(buffer, 0, count);
                        count = fileStream.Read(buffer, 0, buffer.Length);
                    }
                }
            }

            // reset the stream from begin
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }

        /// <summary>
        /// The stream must support seeking, because it is rewound before copying; whatever position
        /// the caller left it at is ignored.
        /// </summary>
        public static void WriteStreamToFile(string fileName, Stream stream)
        {
            int count = 0;
            byte[] buffer = new byte[2048];

            // reset the stream from begin
            stream.Seek(0, SeekOrigin.Begin);

            // CreateNew throws IOException if the file already exists, so callers must pick a
            // fresh name or delete the old file first.
            using (FileStream fileStream = new FileStream(fileName, FileMode.CreateNew))
            {
                // read the stream in chucks of 2KB and write to the file
                count = stream.Read(buffer, 0, buffer.Length);

                while (count > 0)
                {
                    fileStream.Write(buffer, 0, count);
                    count = stream.Read(buffer, 0, buffer.Length);
                }
            }
        }

    }
}
