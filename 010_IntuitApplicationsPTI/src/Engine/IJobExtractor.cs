/*
 * Contract for unpacking a job file for a Job. Extract is called first, after which the two
 * properties give the paths of the extracted PDF and XLS files.
 */
namespace Intuit.Applications.PTI.Engine {
    /// <summary>
    /// Extracts the files of a job.
    /// </summary>
    internal interface IJobExtractor {
        void Extract(string jobFilename, Job job);

        string PDFFilename { get; }

        string XLSFilename { get; }
    }
}
