namespace Intuit.Applications.PTI.Interfaces
{
    /// <summary>
    /// Public interface for Metrics.
    /// </summary>
    public interface IMetrics
    {
        /// <summary>
        /// Logs this metric, if logging is enabled.
        /// </summary>
        /// <param name="firm">firm name to use in metric</param>
        /// <param name="action">action to use in metric</param>
        /// <param name="notes">notes to use in metric</param>
        void LogMetric(string firm, string action, string notes);

        /// <summary>
        /// Logs the number of 300dpi, Non300 dpi, BW, Non BW, for metric purposes
        /// </summary>
        /// <param name="firm">firm name to use in metric</param>
        /// <param name="count300DPI">number of 300 dpi scanned images</param>
        /// <param name="countNON300DPI">number of non 300 dpi scanned images</param>
        /// <param name="countBWImages">number of bw scanned images</param>
        /// <param name="countNONBWImages">number of non bw scanned images</param>
        /// <param name="jobId">jobId of the jobs for context</param>
        void LogDPI(string firm, int count300DPI, int countNON300DPI, int countBWImages, int countNONBWImages, string jobId);
    }
}
