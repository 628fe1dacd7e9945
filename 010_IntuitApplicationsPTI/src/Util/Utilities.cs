/*
 * Static helpers for argument checks, browser launch, paths, the QA switch and the assembly
 * version. The checks throw instead of returning a result: NullCheck and CheckNullString throw
 * NullReferenceException, FileExists a plain Exception, and ValidateFilename
 * ArgumentNullException. ValidateFilePath runs ValidateFilename first and then turns any path
 * parsing error into ArgumentException.
 */
namespace Intuit.Applications.PTI.Util {
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using NLog;

    /// <summary>
    /// PTI API verification Class
    /// </summary>
    public class Utilities {
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Checks if the parameterized object is null. Throws NullReferenceException is object is null.
        /// </summary>
        /// <param name="obj">Object to perform null check.</param>
        /// <param name="message">Message to output to the log in case the object is null.</param>
        public static void NullCheck(object obj, string message) {
            if (obj == null) {
                throw new NullReferenceException(message);
            }
        }

        /// <summary>
        /// Checks if the passed in string object is null or empty. Throws NullReferenceExcetpion if yes is output.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="message"></param>
        public static void CheckNullString(string str, string message) {
            // Only null and the empty string throw; a whitespace-only string passes.
            if (str == null || str.Equals(string.Empty)) {
                throw new NullReferenceException(message);
            }
        }

        public static void LaunchUrl(string url) {
            try {
                // Any failure to start the URL is reduced to a message that shows the URL, so the
                // user can open it by hand.
                Process.Start(url);
            } catch {
                MessageBox.Show("We were unable to start your browser. Please navigate to: " + url);
            }
        }

        /// <summary>
        /// Checks that the file exists. Throws an exception if it does not.
        /// </summary>
        /// <param name="filename"></param>
        public static void FileExists(string filename) {
            if (!File.Exists(filename)) {
                throw new Exception(String.Format("File ({0}) does not exist.", filename));
            }
        }

        /// <summary>
        /// Validates File name.
        /// </summary>
        /// <param name="filename"></param>
        internal static void ValidateFilename(string filename) {
            if (filename == null || filename.Equals(string.Empty)) {
                throw new ArgumentNullException("filename");
            }
        }

        internal static string GetExecutablePath() {
            // The trailing backslash lets callers append a file name directly.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
        }


        /// <summary>
        /// Checks the "QA" setting in the app.config.
        /// </summary>
        /// <returns>
        /// True: if the "QA" setting is present and set to true.
        /// False: if the setting is missing, false or cannot be read.
        /// </returns>
        internal static bool IsQAMode() {
            try {
                // A missing key gives false. A value Convert.ToBoolean cannot parse, such as
                // "yes", throws, is logged at Debug level and also gives false; "True" or "false"
                // in any case parse normally.
                if( ConfigurationManager.AppSettings["QA"] == null ) {
                        return false;
                }

                return Convert.ToBoolean( ConfigurationManager.AppSettings["QA"].ToString() );
            } catch ( Exception ex ) {
                m_Logger.LogException( LogLevel.Debug, "Error in determining if the application is in debug mode", ex );
                return false;
            }
        }

        internal static string GetQADirectory() {
            // Setup our working directory

            string resultDir = Environment.GetEnvironmentVariable("USERPROFILE") + "\\sap\\";

            // CreateDirectory also creates any missing parent folders.
            if (Directory.Exists(resultDir) == false) {
                Directory.CreateDirectory(resultDir);
            }
            return resultDir;
        }


        public static string GetAssemblyVersion() {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }


        /// <summary>
        /// Attempts to create a FileInfo that will validate the filename
        /// </summary>
        /// <param name="fileName">file path and name to validate</param>
        /// <exception cref="ArgumentException">file path or name is invalid</exception>
        public static void ValidateFilePath(string fileName)
        {
            ValidateFilename(fileName);
            try
            {
                // Building a FileInfo does not touch the disk and throws only for paths it cannot
                // parse. A well-formed path into a missing folder therefore passes.
                System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
            }
            catch (Exception e)
            {
                throw new ArgumentException("Invalid file path: " + fileName, e);
            }
        }
    }
}
