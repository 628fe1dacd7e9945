/*
 * Holds the process-wide review options in one lazily created instance: whether the prior-year
 * and the data-confidence diagnostics run, and the confidence (0 to 100) at or below which a field
 * is flagged. The host sets them through TIPOptions; TIPEngine.Initialize calls Assert.
 */
using System;

namespace Intuit.Applications.TIP
{
    /// <summary>
    /// This type provides the options that steer the review diagnostics
    /// </summary>
    public sealed class Options
    {
        private static Options _Instance;

        /// <summary>
        /// Private constructor for singleton
        /// </summary>
        private Options()
        {
        }

        /// <summary>
        /// Options instance
        /// </summary>
        public static Options Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new Options();
                }

                return _Instance;
            }
        }

        /// <summary>
        /// Flag fields that hold a prior-year amount but no current value
        /// </summary>
        public bool ShowPriorYearDiagnostic { get; set; }

        /// <summary>
        /// Flag fields whose data confidence is at or below DataConfidenceThreshhold
        /// </summary>
        public bool ShowDataConfidenceDiagnostic { get; set; }

        /// <summary>
        /// Data confidence threshold, a percentage
        /// </summary>
        public int DataConfidenceThreshhold { get; set; }

        /// <summary>
        /// Assert that the options hold valid values
        /// </summary>
        public void Assert()
        {
            if (DataConfidenceThreshhold < 0 || DataConfidenceThreshhold > 100)
            {
                throw new ArgumentOutOfRangeException("Options.DataConfidenceThreshhold", DataConfidenceThreshhold, "The threshold is a percentage from 0 to 100.");
            }
        }
    }
}
