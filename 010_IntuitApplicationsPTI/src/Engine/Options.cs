/*
 * Keeps application options in one shared instance over Settings.Default. Each property reads
 * straight from the settings, and each setter saves all settings at once, so every assignment
 * persists immediately. The private helpers upgrade settings across application versions and fill
 * values whose stored text is the literal "null".
 */
using System;
using System.IO;
using System.Xml.Serialization;

using Microsoft.Win32;
using Intuit.Applications.PTI.Properties;
using Intuit.Applications.PTI.Engine.DMS;

namespace Intuit.Applications.PTI.Engine
{
    /// <summary>
    /// This is a singleton class that is used to get and set app level options
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Created by the first GetInstance call and reused for the life of the process.
        /// </summary>
        private static Options m_Options;

        private Options()
        {
            UpgradeOptionsIfNecessary();
            DefaultOptions();
        }

        /// <summary>
        /// Checks the app version stored in the settings against the current app version.
        /// If the version number doesn't match it will upgrade the settings.
        /// </summary>
        private void UpgradeOptionsIfNecessary()
        {
            string currentApplicationVersion = GetApplicationVersion();
            if (!Settings.Default.ApplicationVersion.Equals(currentApplicationVersion))
            {
                Settings.Default.Upgrade();
                Settings.Default.ApplicationVersion = currentApplicationVersion;
            }
        }

        public string SelectedAPIFilename
        {
            get { return Settings.Default.SelectedAPIFilename;  }
            // Like every setter here, this saves the full settings even when the value is
            // unchanged.
            set
            {
                Settings.Default.SelectedAPIFilename = value;
                SaveOptions();
            }
        }

        public bool ShowIPD
        {
            get { return Settings.Default.ShowIPD; }
            set
            {
                Settings.Default.ShowIPD = value;
                SaveOptions();
            }
        }

        /// <summary>
        /// JobStatuser reads this on every status request to decide whether to fetch completed jobs
        /// too.
        /// </summary>
        public bool ShowCompleted
        {
            get { return Settings.Default.ShowCompleted; }
            set
            {
                Settings.Default.ShowCompleted = value;
                SaveOptions();
            }
        }

        public bool HasAppRun
        {
            get { return Settings.Default.HasAppRun; }
            set
            {
                Settings.Default.HasAppRun = value;
                SaveOptions();
            } 
        }

        public bool AlwaysImport
        {
            get { return Settings.Default.AlwaysImport; }
            set
            {
                Settings.Default.AlwaysImport = value;
                SaveOptions();
            }
        }

     
        public string DocumentSaveLocation
        {
            get { return Settings.Default.DocumentSaveLocation; }
            set
            {
                Settings.Default.DocumentSaveLocation = value;
                SaveOptions();
            }
        }

        public string DMSSaveLocation
        {
            get { return Settings.Default.DMSSaveLocation; }
            set
            {
                Settings.Default.DMSSaveLocation = value;
                SaveOptions();
            }
        }

        /// <summary>
        /// DefaultOptions also sets this from DMSEngine.IsInstalled unless DMSUserChangeIntegration
        /// is true.
        /// </summary>
        public bool DMSIntegration
        {
            get { return Settings.Default.DMSIntegration; }
            set
            {
                Settings.Default.DMSIntegration = value;
                SaveOptions();
            }
        }

        /// <summary>
        /// While this is true, DefaultOptions leaves DMSIntegration alone, so the user's choice is
        /// not replaced by detection.
        /// </summary>
        public bool DMSUserChangeIntegration
        {
            get { return Settings.Default.DMSUserChangeIntegration; }
            set
            {
                Settings.Default.DMSUserChangeIntegration = value;
                SaveOptions();
            }
        }

        public bool ShowImportDialog
        {
            get { return Settings.Default.ShowImportDialog; }
            set
            {
                Settings.Default.ShowImportDialog = value;
                SaveOptions();
            }
        }

        public bool ShowSuccessDialog
        {
            get { return Settings.Default.ShowSuccessDialog; }
            set
            {
                Settings.Default.ShowSuccessDialog = value;
                SaveOptions();
            }
        }

        /// <summary>
        /// The column widths follow the same read-through, save-on-set pattern and are stored as
        /// given, with no range check.
        /// </summary>
        public int LastNameColWidth
        {
            get { return Settings.Default.LastNameColWidth; }
            set
            {
                Settings.Default.LastNameColWidth = value;
                SaveOptions();
            }
        }

        public int FirstNameColWidth
        {
            get { return Settings.Default.FirstNameColWidth; }
            set
            {
                Settings.Default.FirstNameColWidth = value;
                SaveOptions();
            }
        }

        public int ClientNumberColWidth
        {
            get { return Settings.Default.ClientNumberColWidth; }
            set
            {
                Settings.Default.ClientNumberColWidth = value;
                SaveOptions();
            }
        }

        public int DocumentColWidth
        {
            get { return Settings.Default.DocumentColWidth; }
            set
            {
                Settings.Default.DocumentColWidth = value;
                SaveOptions();
            }
        }

        public int StatusColWidth
        {
            get { return Settings.Default.StatusColWidth; }
            set
            {
                Settings.Default.StatusColWidth = value;
                SaveOptions();
            }
        }

        public int DateSubmittedColWidth
        {
            get { return Settings.Default.DateSubmittedColWidth; }
            set
            {
                Settings.Default.DateSubmittedColWidth = value;
                SaveOptions();
            }
        }

        private void SaveOptions()
        { 
            // Writes all user-scoped settings, not only the one that changed.
            Settings.Default.Save();
        }

        /// <summary>
        /// Creates the single instance lazily. The constructor upgrades the settings from an earlier
        /// application version and fills the unset defaults; the next setter saves them.
        /// </summary>
        public static Options GetInstance()
        {
            if( m_Options != null)
            {
                return m_Options;
            }

            m_Options = new Options();
            return m_Options;
        }

        /// <summary>
        /// If a default value doesn't exist (a "null" value) then it is populated with
        /// a default value.
        /// </summary>
        private void DefaultOptions()
        {
            string defaultDownloadDirectory = GetDefaultDocumentDirectory();
            Directory.CreateDirectory(defaultDownloadDirectory);

            // The text "null" marks an unset value, so only values still holding that text are
            // replaced.
            if (Settings.Default.DocumentSaveLocation.Equals("null"))
            {
                Settings.Default.DocumentSaveLocation = defaultDownloadDirectory;
            }

            // ApplicationVersion is stored only if it is unset; UpgradeOptionsIfNecessary handles
            // a stored but different version.
            if (Settings.Default.ApplicationVersion.Equals("null"))
            {
                SetApplicationVersion();
            }
            // Until DMSUserChangeIntegration is set, DMSIntegration is recomputed from
            // DMSEngine.IsInstalled each time this runs.
            if (!Settings.Default.DMSUserChangeIntegration)
            {
                //only set the default setting when we haven't detected a user change
                Settings.Default.DMSIntegration = DMSEngine.IsInstalled;
            }
        }

        /// <summary>
        /// get the version from the assembly and return it as a string
        /// </summary>
        /// <returns></returns>
        private string GetApplicationVersion()
        {
            // The executing assembly is the one containing this class, so this is that assembly's
            // four-part version.
            System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
            Version assemVersion = assem.GetName().Version;
            return assemVersion.ToString();
        }

        private void SetApplicationVersion()
        {
            Settings.Default.ApplicationVersion = GetApplicationVersion();
        }

        public static string GetDefaultDocumentDirectory()
        {
           return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Constants.ProductName);
        }
    }
}
