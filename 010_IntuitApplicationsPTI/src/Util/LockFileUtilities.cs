/*
 * Keeps a single-holder lock as a file held open with FileShare.None, and treats an existing file
 * older than two hours as left behind and replaces it. ObtainFileLock checks IsLockCurrent before
 * deleting and re-creating the file. The caller keeps the returned stream open and later passes it
 * with the same path to RemoveFileLock, which closes it and deletes the file.
 */
namespace Intuit.Applications.PTI.Util {
    using System;
    using System.IO;

    public static class LockFileUtilities
    {
        /// <summary>
        /// Create and obtain lock to a lock file and return the file stream to hold the lock on a file or null if failed to obtain lock.
        /// Close the file stream to release the lock.
        /// </summary>
        /// <param name="fileName">fileName to open/create and lock down.</param>
        /// <returns>file stream holding lock or null if failed to obtain lock.</returns>
        public static FileStream ObtainFileLock(string fileName)
        {

            FileStream lockFileStream = null;

            // check if lock file exist
            if (File.Exists(fileName))
            {
                // check is file is still valid.  If not valid, assume program did not shut down properly
                if (LockFileUtilities.IsLockCurrent(fileName, 2))
                {
                    // A lock file created less than two hours ago counts as held, so the caller
                    // gets null and the file is left untouched.
                    return null;
                }
                try
                {
                    // delete lock file.  Assume program did not shut down properly
                    File.Delete(fileName);
                }
                catch
                {
                    return null;
                }
            }

            // FileMode.CreateNew throws if the file appeared again after the delete, so only one
            // of two racing callers gets a stream.
            try
            {
                // create lock file and obtain the lock.
                lockFileStream = File.Open(fileName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
            }
            catch
            {
                return null;
            }
            return lockFileStream;
        }

        /// <summary>
        /// Age is taken from the file's creation time in local time: a file created at 09:00 with
        /// hoursTillStale 2 is current until just before 11:00 and stale from 11:00.
        /// </summary>
        public static bool IsLockCurrent(string fileName, int hoursTillStale)
        {
            DateTime creationTime = File.GetCreationTime(fileName);
            DateTime expirationTime = creationTime.AddHours(hoursTillStale);
            int result = DateTime.Compare(DateTime.Now, expirationTime);
            return result < 0;
        }

        public static void RemoveFileLock(System.IO.Stream downloadLockStream, string fileName)
        {
            if (downloadLockStream != null)
            {
                // releases the lock on the file.
                downloadLockStream.Close();
            }

            // Delete errors are swallowed, so a file still open elsewhere stays in place and is
            // later judged by its age.
            try
            {
                // try to remove the files.
                File.Delete(fileName);
            }
            catch
            {
                // ignore exceptions.
            }
        }
    }

}
