/*
 * Opens the client's document folder in the system's file manager: with the DMS program, the
 * client's DMS folder (found by SSN, the user choosing among several and giving its password);
 * without it, or when the DMS has no folder for the client, a folder on the desktop named
 * "Last, First (ClientId)", created when missing. It is built either by the engine from the
 * client's data or from a launch file's SyncToFolder parameters (ClientId, SSN, FirstName,
 * LastName).
 */
using System;
using System.Diagnostics;
using System.IO;
using Intuit.Applications.PTI.Engine;
using Intuit.Applications.PTI.Engine.DMS;
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.View;

namespace Intuit.Applications.PTI.Command
{
    internal class FolderSyncCommand : ILaunchCommand
    {
        private IConfiguration m_Configuration;
        private string m_ClientId;
        private string m_SSN;
        private string m_FirstName;
        private string m_LastName;

        public FolderSyncCommand(IConfiguration configuration, string clientId, string ssn, string firstName, string lastName)
        {
            m_Configuration = configuration;
            m_ClientId = clientId;
            m_SSN = ssn;
            m_FirstName = firstName;
            m_LastName = lastName;
        }

        public FolderSyncCommand(LaunchParam[] param)
        {
            foreach (LaunchParam launchParam in param ?? new LaunchParam[0])
            {
                switch ((launchParam.Name ?? string.Empty).ToLower())
                {
                    case "clientid": m_ClientId = launchParam.Value; break;
                    case "ssn": m_SSN = launchParam.Value; break;
                    case "firstname": m_FirstName = launchParam.Value; break;
                    case "lastname": m_LastName = launchParam.Value; break;
                }
            }
        }

        public void Execute()
        {
            string folder = null;
            if (PTIEngine.IsDMSInstalled())
            {
                DMSClient client = new DMSClient();
                client.ClientNumber = m_ClientId;
                client.SSN = m_SSN;
                client.FirstName = m_FirstName;
                client.LastName = m_LastName;
                DMSClient resolvedClient;
                switch (PTIEngine.ResolveClient(client, DMSPrompts.DoClientResolvePrompt, DMSPrompts.DoClientPasswordPrompt, out resolvedClient))
                {
                    case ResolveDMSFolderStatus.UserCancel:
                        return;
                    case ResolveDMSFolderStatus.FoundDMSFolder:
                        folder = Path.Combine(resolvedClient.DMSPath, DMSEngine.App.get_RootFolderByID(Convert.ToInt32(resolvedClient.FolderId)).DisplayName);
                        break;
                }
            }
            if (folder == null)
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    string.Format("{0}, {1} ({2})", m_LastName, m_FirstName, m_ClientId));
                Directory.CreateDirectory(folder);
            }
            // The shell opens a folder in the file manager on Windows; elsewhere xdg-open does.
            Process.Start(Environment.OSVersion.Platform == PlatformID.Win32NT
                ? new ProcessStartInfo(folder) { UseShellExecute = true }
                : new ProcessStartInfo("xdg-open", "\"" + folder + "\"") { UseShellExecute = false });
        }
    }
}
