/*
 * Records whether the firm's service is active in a text file in the download folder, named from
 * the customer ID. When the file doesn't exist, a check asks the job-status service for the firm's
 * jobs and stores active exactly when there is at least one. Later checks only read the file, and
 * SetFirmPTIActive overwrites it.
 */
using System;
using System.IO;

using NLog;
using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTI.Engine
{
    public class FirmActivation
    {
        IConfiguration m_Configuration = null;
        String m_ActivationFileName = null;
        private static Logger m_Logger = LogManager.GetCurrentClassLogger();

        Services m_Services = null;

        public FirmActivation(IConfiguration configuration, Services services)
        {
            m_Services = services;
            m_Configuration = configuration;
            m_ActivationFileName = getActivationFilename();
        }

        private string getActivationFilename()
        {
            // For customer ID 123 the file is 123Active.PTI.
            return Path.Combine(m_Configuration.DownloadFolder, m_Configuration.CustomerId + "Active.PTI");
        }

        private bool getFirmPTIActive()
        {
            bool retValue = true;

            TextReader readFile = new StreamReader(m_ActivationFileName);

            try
            {
                String line = readFile.ReadLine();

                // TryParse sets retValue to false on failure, so a first line other than True or
                // False, in any case, reads as inactive despite the true default.
                bool.TryParse(line, out retValue);
            }
            finally
            {
                readFile.Close();
            }

            return retValue;
        }

        private void updateFirmPTIActive(bool newState)
        {
            try
            {          
                // FileMode.Create replaces the old file; the state is written as True or False,
                // and any failure is only logged.
                FileStream fileStream = new FileStream(m_ActivationFileName, FileMode.Create);
                TextWriter writeFile = new StreamWriter( fileStream );

                try
                {
                    writeFile.WriteLine(newState.ToString());
                }
                finally
                {
                    writeFile.Close();
                }
            }
            catch (Exception ex)
            {
                m_Logger.LogException(LogLevel.Error, "Failed to update the activation file to " + newState.ToString(), ex);
            }
        }

        public bool IsFirmPTIActive()
        {
            if (!File.Exists(m_ActivationFileName))
            {
                JobStatuser statuser = new JobStatuser(m_Services, m_Configuration.Product, m_Configuration);

                var jobs = statuser.GetJobStatuses();
                Boolean isActive = jobs.Count > 0;

                updateFirmPTIActive(isActive);
                return isActive;
            }

            // The file existed before this check, so its stored state is read.
            return getFirmPTIActive();
        }


        public void SetFirmPTIActive(bool isActive)
        {
            updateFirmPTIActive(isActive);
        }
    }
}
