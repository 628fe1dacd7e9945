/*
 * Builds launch commands from an XML command file. The file is deserialized into a Launch object,
 * and each entry is mapped by name to a command object. Only entries named synctofolder, in any
 * case, become commands; the rest are dropped, and a file that doesn't deserialize to a Launch
 * gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Intuit.Applications.PTI.Command
{
    internal sealed class LaunchCommandFactory
    {
        /// <summary>
        /// Private so the type is used only through its static method.
        /// </summary>
        private LaunchCommandFactory() {}

        public static IList<ILaunchCommand> GetLaunchCommands(string commandFileName)
        {
            IList<ILaunchCommand> result = new List<ILaunchCommand>();

            Launch launch = null;

            using (FileStream xmlInput = new FileStream(commandFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                XmlSerializer xmlDeserialization = new XmlSerializer(typeof(Launch));
                launch = xmlDeserialization.Deserialize(xmlInput) as Launch;
            }

            if (launch != null)
            {
                ILaunchCommand command;

                foreach (LaunchCommand launchCmd in launch.Command)
                {
                    command = null;

                    // Matching is case-insensitive, so SyncToFolder and SYNCTOFOLDER both map
                    // here; unknown names leave command null and are skipped below.
                    switch (launchCmd.Name.ToLower())
                    {
                        case "synctofolder":
                            command = new FolderSyncCommand(launchCmd.Param);
                            break;

                        default:
                            command = null;
                            break;
                    }

                    if (command != null)
                    {
                        result.Add(command);
                    }
                }
            }

            return result;
        }
    }
}
