/*
 * Base for unpacking a downloaded job archive. Extract checks its arguments, lets the subclass
 * prepare for the job, then opens the zip. Each PDF or spreadsheet entry goes to the subclass as a
 * stream with a name prefix built from the client's name, product name and tax year. Subclasses
 * choose the destination and report name clashes through DoDoesFileExists, which
 * ValidateAndFixFilename uses to pick a free numbered name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Intuit.Applications.PTI.Util;
using Intuit.Applications.PTI.Interfaces;

namespace Intuit.Applications.PTI.Engine
{
    abstract class JobExtractor : IJobExtractor
    {
        #region Abstract members

        private IConfiguration m_Configuration;
        protected abstract void DoPreExtraction(Job job);
        protected abstract void DoExtractPDF(string prefix, Stream entryStream, out string outputFilename);
        protected abstract void DoExtractXLS(string prefix, Stream entryStream, out string outputFilename);

        #endregion

        /// <summary>
        /// Set through each extraction's out parameter; with several entries of one kind the last
        /// wins, and each stays empty if no such entry is found.
        /// </summary>
        private string m_pdfFilename = string.Empty;
        private string m_xlsFilename = string.Empty;

        public JobExtractor(IConfiguration configuration)
        {
            Utilities.NullCheck(configuration, "configuration");
            m_Configuration = configuration;
        }

        public void Extract(string jobFilename, Job job)
        {
            if (String.IsNullOrEmpty(jobFilename))
            {
                throw new ArgumentNullException("jobFilename");
            }
            if (!File.Exists(jobFilename))
            {
                throw new FileNotFoundException(jobFilename);
            }
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            DoExtraction(jobFilename, job);
        }

        public string PDFFilename
        {
            get
            {
                return m_pdfFilename;
            }
        }

        public string XLSFilename
        {
            get
            {
                return m_xlsFilename;
            }
        }

        private void DoExtraction(string jobFilename, Job job)
        {

            // Specific tasks before we start the extractions
            DoPreExtraction(job);

            // Extract data from zip
            using (ZipFile file = new ZipFile(jobFilename))
            {
                // Only file entries are passed on; directory entries are skipped.
                foreach (ZipEntry entry in file)
                {
                    if (entry.IsFile)
                    {
                        DoExtractFile(job, file, entry);
                    }
                }
            }
        }

        private void DoExtractFile(Job job, ZipFile zipFile, ZipEntry entry)
        {
            string filename = entry.Name.ToUpper();

            // The test uses the upper-cased name and finds the extension anywhere in it, so
            // report.pdf and a.xlsx both pass.
            if (!filename.Contains(".XLS")
                && !filename.Contains(".PDF"))
            {
                return;              // Not a file we need
            }

            // The prefix reads LastName,FirstName_ followed by the product name and TaxYYYY, with
            // no extension; subclasses add one.
            string prefix = string.Format("{0},{1}_{2}{3}", job.LastName, job.FirstName,
                Constants.ProductName, m_Configuration.TaxYYYY);

            using (Stream entryStream = zipFile.GetInputStream(entry))
            {
                // The XLS test comes first, so a name containing both .XLS and .PDF is treated as
                // a spreadsheet.
                if (filename.Contains(".XLS"))
                {
                    DoExtractXLS(prefix, entryStream, out m_xlsFilename);
                }
                else if (filename.Contains(".PDF"))
                {
                    DoExtractPDF(prefix, entryStream, out m_pdfFilename);
                }
            }
        }

        /// <summary>
        /// Reports no clash by default, so ValidateAndFixFilename then always returns the -01 name.
        /// </summary>
        virtual protected bool DoDoesFileExists(string filename)
        {
            return false;
        }

        protected string ValidateAndFixFilename(string filename)
        {
            // Get the file without extension so we can add numbers to the end
            // if they are required.
            string extension = System.IO.Path.GetExtension(filename);
            // Everything from the last occurrence of the extension is cut, then -01 is added;
            // while that name exists, the number after the last hyphen rises: Doe,Jane.PDF gives
            // Doe,Jane-01.PDF, or Doe,Jane-02.PDF when -01 is taken.
            filename = filename.Remove(filename.LastIndexOf(extension));

            filename += "-01";
            while (DoDoesFileExists(filename + extension))
            {
                // Filename exists, so we have to increment the number.
                int increment;
                int hyphen = filename.LastIndexOf('-');
                string previousIteration = filename.Substring(hyphen + 1);
                increment = Convert.ToInt32(previousIteration);
                increment++;
                filename = filename.Substring(0, hyphen);
                // D2 pads to two digits; past 99 the number grows to three.
                filename = filename + '-' + increment.ToString("D2");
            }

            return filename + extension;
        }

        private static void RemoveBrokerageStatementsFromZip(string filename)
        {
            ZipFile file = new ZipFile(filename);
            file.BeginUpdate();

            try
            {
                List<string> deletableFilenames = new List<string>();

                foreach (ZipEntry entry in file)
                {
                    string entryFilename = entry.Name;
                    if (entryFilename.ToUpper().Contains("1099-B"))
                    {
                        deletableFilenames.Add(entryFilename);
                    }
                }

                foreach (string item in deletableFilenames)
                {
                    file.Delete(item);
                }
            }
            finally
            {
                file.CommitUpdate();
                file.Close();
            }
        }
    }
}
