/*
 * Builds the job status list from m_SAPService: open jobs always, plus completed jobs when the
 * ShowCompleted option is on. Only jobs matching the configured tax year and the product given to
 * the constructor are kept.
 */
using Intuit.Applications.PTI.Interfaces;
using Intuit.Applications.PTI.Util;
using System.Collections.Generic;

namespace Intuit.Applications.PTI.Engine
{
    class JobStatuser
    {
        private IConfiguration m_Configuration;
        private Services m_SAPService;
        private Constants.TaxProduct m_TaxProduct;

        public JobStatuser(Services sapService, Constants.TaxProduct taxProduct, IConfiguration configuration)
        {
            Utilities.NullCheck(configuration, "configuration");
            Utilities.NullCheck(sapService, "sapService");
            m_SAPService = sapService;
            m_TaxProduct = taxProduct;
            m_Configuration = configuration;
        }

        /// <summary>
        /// Retrieves the applicable jobs status from the SAP website based on the parameters set
        /// in the constructor.
        /// </summary>
        /// <returns>ICollection<Job></returns>
        internal ICollection<Job> GetJobStatuses()
        {
            // The flag selects the set: false here, and true in AddCompletedJobs for completed
            // jobs. ShowCompleted is read on every call, so toggling it affects the next refresh.
            ICollection<Job> allJobs = m_SAPService.GetJobStatuses(false);
            AddCompletedJobs(allJobs);
            return FilterByTaxProductAndYear(allJobs);
        }

        private void AddCompletedJobs(ICollection<Job> allJobs)
        {
            if (Options.GetInstance().ShowCompleted)
            {
                ICollection<Job> completedJobs = m_SAPService.GetJobStatuses(true);
                foreach (Job job in completedJobs)
                {
                    // Completed jobs are added into the collection the service returned, so that
                    // collection must accept Add.
                    allJobs.Add(job);
                }
            }
        }

        private List<Job> FilterByTaxProductAndYear(ICollection<Job> allJobs)
        {
            List<Job> jobs = new List<Job>();
            string currentProduct = m_TaxProduct.ToString();
            foreach (Job job in allJobs)
            {
                // Both comparisons are exact and case-sensitive. Product is compared to
                // m_TaxProduct.ToString(), from the constructor, not to m_Configuration.Product. A
                // null TaxYYYY or Product throws.
                if (job.TaxYYYY.Equals(m_Configuration.TaxYYYY) && job.Product.Equals(currentProduct))
                {
                    jobs.Add(job);
                }
            }
            return jobs;
        }
    }
}
