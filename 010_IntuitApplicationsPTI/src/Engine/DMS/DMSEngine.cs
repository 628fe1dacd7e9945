/*
 * Keeps one lazily created instance that owns the DMS application COM object and decides whether a
 * usable DMS is installed. App creates and initializes the COM server on first use and returns the
 * same object afterwards. IsInstalled checks that the registry names an existing program file,
 * that its version meets the minimum and that the DMS isn't in demo mode. That answer is cached
 * for the process, and Dispose releases the COM object.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using DMSAPI;

namespace Intuit.Applications.PTI.Engine.DMS
{
    class DMSEngine : IDisposable
    {
        /// <summary>
        /// Check, the default 0, means not yet evaluated; On and Off cache a finished check.
        /// </summary>
        private enum DMSCheckState
        {
            Check = 0,
            On,
            Off
        }

        private static DMSEngine m_Instance;

        private DMSCheckState m_DMSInstallCheck;
        private DMSCheckState m_DMSDemoCheck;
        private IDMSApplication m_DMSApplication;
        private bool m_Disposed = false;

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    try
                    {
                        if (m_DMSApplication != null)
                        {
                            // ReleaseComObject returns the remaining reference count, so the loop
                            // runs until the wrapper holds none; errors are swallowed so disposal
                            // always finishes.
                            while (System.Runtime.InteropServices.Marshal.ReleaseComObject(m_DMSApplication) > 0)
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                m_Disposed = true;
            }
        }

        ~DMSEngine()
        {
            // Passing false only marks the object disposed and leaves the COM object to the
            // runtime.
            Dispose(false);
        }

        #endregion

        private static DMSEngine Instance
        {
            get
            {
                // Created on first access; m_Instance is never reset, so the one instance lives
                // for the process.
                if (m_Instance == null)
                {
                    m_Instance = new DMSEngine();
                }
                return m_Instance;
            }
        }

        public static IDMSApplication App
        {
            get
            {
                // The COM server is created and initialized only on the first read of App.
                if (Instance.m_DMSApplication == null)
                {
                    Instance.InitializeDMSApplication();
                }
                return Instance.m_DMSApplication;
            }
        }

        public static string InstallPath
        {
            get
            {
                // Registry.GetValue returns null when the key or value is absent, so InstallPath
                // can be null.
                return (string)Registry.GetValue(
                    DMSConstants.c_DMSRegistryRootKeyPath,
                    DMSConstants.c_DMSRegistryProgramKey,
                    null);
            }
        }

        public static bool IsInstalled
        {
            get
            {
                return Instance.CheckIsInstalled();
            }
        }

        private void InitializeDMSApplication()
        {
            m_DMSApplication = new DMSApplicationClass();

            if (m_DMSApplication == null)
            {
                throw new ArgumentNullException("DMSApp", "Error creating DMS Application COM Server.");
            }

            m_DMSApplication.InitializeDMS(string.Empty);

            //This is just to test the API.
            string databasePath = m_DMSApplication.DatabasePath;
        }

        private FileVersionInfo GetFileVersionInfo()
        {
            string installPath = InstallPath;
            if (installPath == null)
            {
                return null;
            }

            // The version comes from the program file named in the registry, not from the COM
            // server.
            return FileVersionInfo.GetVersionInfo(installPath);
        }

        private bool CheckIsVersionSupported()
        {
            FileVersionInfo version = GetFileVersionInfo();
            if (version == null)
            {
                return false;
            }

            // Compares major, then minor, then build against the minimum 8.0.1: 9.0.0 and 8.1.0
            // pass, 7.9.9 and 8.0.0 fail.
            if (version.ProductMajorPart > DMSConstants.c_MinSupportedDMSMajorVersion)
            {
                return true;
            }
            else if (version.ProductMajorPart < DMSConstants.c_MinSupportedDMSMajorVersion)
            {
                return false;
            }

            // Major Versions are the same, confirm minor version.
            if (version.ProductMajorPart == DMSConstants.c_MinSupportedDMSMajorVersion)
            {
                if (version.ProductMinorPart > DMSConstants.c_MinSupportedDMSMinorVersion)
                {
                    // Min version greater than minimal supported version.
                    return true;
                }
                else if (version.ProductMinorPart < DMSConstants.c_MinSupportedDMSMinorVersion)
                {
                    // Min version less than minimal supported version.
                    return false;
                }

                // Min versions are the same, confirm build version.
                if ((version.ProductMinorPart == DMSConstants.c_MinSupportedDMSMinorVersion)
                    && (version.ProductBuildPart >= DMSConstants.c_MinSupportedDMSBuildVersion))
                {
                    // Build version greater than or equal than minimal supported version.
                    return true;
                }
            }

            return false;
        }

        private bool CheckIsDemoMode()
        {
            if (m_DMSDemoCheck == DMSCheckState.Check)
            {
                // Reading App here creates the COM server if it doesn't exist yet, so the install
                // check can start it.
                if (App.IsDemo)
                {
                    m_DMSDemoCheck = DMSCheckState.On;
                }
                else
                {
                    m_DMSDemoCheck = DMSCheckState.Off;
                }
            }
            return m_DMSDemoCheck==DMSCheckState.On;
        }

        private bool CheckIsInstalled()
        {
            // Tests run in order and stop at the first failure: missing registry value, missing
            // program file, version below minimum, demo mode. Each failure gives Off, and the
            // result is kept for later calls.
            if (m_DMSInstallCheck == DMSCheckState.Check)
            {
                object o = Registry.GetValue(
                    DMSConstants.c_DMSRegistryRootKeyPath,
                    DMSConstants.c_DMSRegistryProgramKey,
                    null);

                if (o == null)
                {
                    m_DMSInstallCheck = DMSCheckState.Off;
                }
                else if (!File.Exists(InstallPath))
                {
                    m_DMSInstallCheck = DMSCheckState.Off;
                }
                else if (!CheckIsVersionSupported())
                {
                    m_DMSInstallCheck = DMSCheckState.Off;
                }
                else if (CheckIsDemoMode())
                {
                    m_DMSInstallCheck = DMSCheckState.Off;
                }
                else
                {
                    m_DMSInstallCheck = DMSCheckState.On;
                }
            }
            return m_DMSInstallCheck == DMSCheckState.On;
        }
    }
}
