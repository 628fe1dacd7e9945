/*
 * Maps each session ID to a folder under Configuration.Instance.RootSessionDataPath and keeps the
 * session itself as Session.xml inside that folder, reading and writing it through
 * SerializeHelper. Every path lookup goes through GetSessionDataPath, which creates the folder as
 * a side effect, so even existence checks and deletions create the folder first. CreateSession
 * only builds an object in memory; nothing reaches disk until SaveSession.
 */
namespace Intuit.Applications.TIP.Session
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    using Intuit.Applications.TIP.Utilities;

    /// <summary>
    /// Creates, loads, saves and deletes sessions on disk
    /// </summary>
    internal sealed class SessionManager
    {
        /// <summary>
        /// Gets the path of the session file.
        /// </summary>
        /// <param name="sessionId">The session ID.</param>
        /// <returns>The full path of the session file</returns>
        private static string GetSessionFileName(string sessionId)
        {
            // Example: root R and ID 42 give R\42\Session.xml.
            return Path.Combine(GetSessionDataPath(sessionId), "Session.xml");
        }

        /// <summary>
        /// Gets the path that contains the session data.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The session data folder path</returns>
        public static string GetSessionDataPath(string sessionId)
        {
            // Get the session data path and create the directory it doesn't exist
            string sessionDataPath = Path.Combine(Configuration.Instance.RootSessionDataPath, sessionId);
            // CreateDirectory also creates missing parent folders, so the root folder need not
            // exist beforehand.
            if (!Directory.Exists(sessionDataPath))
            {
                // setup session data directory
                Directory.CreateDirectory(sessionDataPath);
            }

            return sessionDataPath;
        }

        /// <summary>
        /// Determines whether the session exists
        /// </summary>
        /// <param name="sessionId">The session ID.</param>
        /// <returns>
        /// 	<c>true</c> if [is session exists] [the specified session file exists]; otherwise, <c>false</c>.
        /// </returns>
        public static bool SessionExists(string sessionId)
        {
            string sessionFilename = GetSessionFileName(sessionId);
            // Only the Session.xml file counts, so a folder that holds copied PDF or XLS files but
            // no saved session reports false.
            return File.Exists(sessionFilename);
        }

        /// <summary>
        /// Creates the session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>
        /// A session
        /// </returns>
        public static Session CreateSession(string sessionId)
        {
            // The ID is not checked here; an empty ID only fails later, in SaveSession.
            return new Session() {SessionId = sessionId};
        }

        /// <summary>
        /// Deletes the session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        public static void DeleteSession(string sessionId)
        {
            string sessionDataPath = GetSessionDataPath(sessionId);
            if (Directory.Exists(sessionDataPath))
            {
                // The recursive delete removes the stored PDF and XLS copies along with
                // Session.xml.
                Directory.Delete(sessionDataPath, true);
            }
        }

        /// <summary>
        /// Loads the session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <returns>The session object that was loaded from the disk</returns>
        public static Session LoadSession(string sessionId)
        {
            // Check if a valid session id has been passed in
            if (string.IsNullOrEmpty(sessionId))
            {
                throw new ArgumentNullException("sessionId");
            }

            // Ensure that the session path exists, where the session will be loaded from
            if (!SessionExists(sessionId))
            {
                throw new FileNotFoundException(string.Format("Error loading session id {0}, session does not exist.", sessionId));
            }

            string sessionFilename = GetSessionFileName(sessionId);
            // Fields of the returned session still lack their image retriever and page numbers
            // until ApplyImageRetrieverToFields is called.
            object obj = SerializeHelper.Deserialize(sessionFilename, typeof(Session));

            if (obj == null)
            {
                throw new ArgumentNullException("obj", "Error deserializing session.");
            }

            // The as cast yields null if the file deserialized to some other type.
            return (obj as Session);
        }

        /// <summary>
        /// Saves the session.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <returns>
        /// True if successful
        /// </returns>
        public static bool SaveSession(Session session)
        {
            // Check that a session is provided
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }

            // Check that the session has an id
            if (string.IsNullOrEmpty(session.SessionId))
            {
                throw new ArgumentNullException("sessionId");
            }

            string sessionFilename = GetSessionFileName(session.SessionId);
            SerializeHelper.Serialize(sessionFilename, session);
            // True is returned whenever Serialize does not throw; failures surface as exceptions,
            // never as false.
            return true;
        }
    }
}
