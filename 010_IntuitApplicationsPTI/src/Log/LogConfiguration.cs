/*
 * Sets up NLog in code, since the host program carries no NLog configuration: one log file per
 * user, PTI.log under the local application data folder, at Info and above (Debug and above in QA
 * mode). initializeConfig(false) turns logging off.
 */
using System;
using System.IO;
using Intuit.Applications.PTI.Util;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Intuit.Applications.PTI.Log
{
    public class LogConfiguration
    {
        public void initializeConfig(bool enabled)
        {
            LoggingConfiguration config = new LoggingConfiguration();
            if (enabled)
            {
                FileTarget fileTarget = new FileTarget();
                fileTarget.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaxImport", "PTI.log");
                fileTarget.Layout = "${longdate} ${level} ${logger} ${message} ${exception:format=tostring}";
                config.AddTarget("file", fileTarget);
                config.LoggingRules.Add(new LoggingRule("*", Utilities.IsQAMode() ? LogLevel.Debug : LogLevel.Info, fileTarget));
            }
            LogManager.Configuration = config;
        }
    }
}
