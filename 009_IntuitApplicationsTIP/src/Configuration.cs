/*
 * Holds process-wide settings in one lazily created instance: where session data lives, the
 * customer account, the current and prior tax years, and switches for prior-year display and
 * metrics logging. Callers set the properties and then call Assert, which throws on the first
 * required value that is missing. Setting RootSessionDataPath also creates that directory, so
 * Assert's existence check normally fails only if the directory is removed afterwards or could not
 * be created. Other components read Instance directly; for example, the prior-year diagnostic
 * returns early when ShowPriorYearAmounts is false.
 */
using System;
using System.IO;

namespace Intuit.Applications.TIP
{
    /// <summary>
    /// This type provides customer specific data required by the TIP component
    /// </summary>
    public sealed class Configuration
    {
        private static Configuration _Instance;

        /// <summary>
        /// Private constructor for singleton
        /// </summary>
        private Configuration()
        {
            // Defaults apply until a caller overrides them: prior-year amounts are shown, metrics
            // are logged, and the three metrics IDs start as fixed strings.
            ShowPriorYearAmounts = true;
            SessionMetricsDbId = "SESSION_METRICS_DB_ID";
            FieldMetricsDbId = "FIELD_METRICS_DB_ID";
            LinkByMetricsDbId = "LINK_BY_METRICS_DB_ID";
            LogMetrics = true;
        }

        /// <summary>
        /// Configuration instance
        /// </summary>
        public static Configuration Instance
        {
            get
            {
                // The instance is created on first read, and every later read returns the same
                // object, so a setting changed by one caller is seen by all.
                if (_Instance == null)
                {
                    _Instance = new Configuration();
                }

                return _Instance;
            }
        }

        private string _RootSessionDataPath;

        /// <summary>
        /// Root session data directory
        /// </summary>
        public string RootSessionDataPath
        {
            get
            {
                return _RootSessionDataPath;
            }
            set
            {
                // The value is stored first; a null or empty value is kept without touching the
                // disk, and Assert later rejects it.
                _RootSessionDataPath = value;

                // If directory doesn't exist, create it
                if (!(String.IsNullOrEmpty(_RootSessionDataPath)) && !Directory.Exists(_RootSessionDataPath))
                {
                    // Create it
                    Directory.CreateDirectory(_RootSessionDataPath);
                }
            }
        }

        /// <summary>
        ///  Customer account number
        /// </summary>
        public string CustomerAccountNumber { get; set; }

        /// <summary>
        /// Current tax year
        /// </summary>
        public string CurrentYear { get; set; }

        /// <summary>
        /// Prior tax year
        /// </summary>
        public string PriorYear { get; set; }

        /// <summary>
        /// Indicate that the prior year value should be shown for select
        /// fields.
        /// </summary>
        public bool ShowPriorYearAmounts { get; set; }

        public Product Product { get; set; } 

        /// <summary>
        /// Session Metrics DB ID
        /// </summary>
        public string SessionMetricsDbId { get; set; }

        /// <summary>
        /// Field Metrics DB ID
        /// </summary>
        public string FieldMetricsDbId { get; set; }

        /// <summary>
        /// Link by Metrics DB ID
        /// </summary>
        public string LinkByMetricsDbId { get; set; }

        /// <summary>
        /// Indicate that metrics should be logged
        /// </summary>
        public bool LogMetrics { get; set; }

        /// <summary>
        /// Assert that all configuration data has been specified
        /// </summary>
        public void Assert()
        {
            // The checks run in this order and stop at the first failure; the years are checked
            // only for being present, not for their format.
            if (String.IsNullOrEmpty(RootSessionDataPath))
            {
                throw new ArgumentNullException("Configuration.RootSessionDataPath");
            }
            if (!(Directory.Exists(RootSessionDataPath)))
            {
                throw new DirectoryNotFoundException(String.Format("The session directory {0} specified was invalid.", RootSessionDataPath));
            }
            if (String.IsNullOrEmpty(CustomerAccountNumber))
            {
                throw new ArgumentNullException("Configuration.CustomerAccountNumber");
            }
            if (String.IsNullOrEmpty(CurrentYear))
            {
                throw new ArgumentNullException("Configuration.CurrentYear");
            }
            if (String.IsNullOrEmpty(PriorYear))
            {
                throw new ArgumentNullException("Configuration.PriorYear");
            }
        }

    }
}
