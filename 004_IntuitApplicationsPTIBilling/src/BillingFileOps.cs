/*
 * The file that keeps the card details the user asked to save for later purchases, in the user's
 * local application data folder.
 */
using System;
using System.IO;

namespace Intuit.Applications.PTIBilling
{
    public class BillingFileOps
    {
        public static readonly string FilePath = Path.Combine(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PTIBilling"), "BillingData.txt");

        private bool m_IsDataLoaded = false;

        /// <summary>
        /// True once saved data has been read from the file (and until it is deleted).
        /// </summary>
        public bool IsDataLoaded
        {
            get { return m_IsDataLoaded; }
            set { m_IsDataLoaded = value; }
        }

        /// <summary>
        /// The saved text, or "" when nothing is saved.
        /// </summary>
        public string GetBillingData()
        {
            if (!File.Exists(FilePath))
            {
                return String.Empty;
            }

            string data = File.ReadAllText(FilePath);
            m_IsDataLoaded = data.Length > 0;
            return data;
        }

        public void SetBillingData(string data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, data);
        }

        public void DeleteDataFile()
        {
            if (File.Exists(FilePath))
            {
                File.Delete(FilePath);
            }
        }
    }
}
