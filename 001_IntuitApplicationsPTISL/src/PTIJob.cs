/*
 * Converts jobs between the engine's Job type and the COM-facing IPTIJob in both directions. The
 * constructor taking a Job copies its fourteen fields into this object, and the static
 * GetInternalJob copies the same fields from any IPTIJob into a new Job, so a job can round-trip
 * without losing a field.
 */
using Intuit.Applications.PTI.Engine;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("E307D921-B58D-4378-967E-44B63E313C3F")]
    public class PTIJob:IPTIJob
    {
        public string Product           { get; set; }
        public string TaxYYYY           { get; set; }
        public string JobId             { get; set; }
        public string FirstName         { get; set; }
        public string LastName          { get; set; }
        public string ClientNumber      { get; set; }
        public string UniqueClientId    { get; set; }
        public string Path              { get; set; }
        public string DocumentName      { get; set; }
        public string Status            { get; set; }
        public string Date              { get; set; }

        public string DMSFolderId { get; set; }
        public string DMSPath { get; set; }
        public string DMSPassword { get; set; }

        /// <summary>
        /// A public parameterless constructor lets COM clients create a job and fill its properties
        /// themselves; all fields then start null.
        /// </summary>
        public PTIJob()
        {
        }

        /// <summary>
        /// Copies values only, keeping no link to job; a null job throws NullReferenceException on
        /// the first read.
        /// </summary>
        public PTIJob(Job job)
        {
            Product         = job.Product;          
            TaxYYYY         = job.TaxYYYY;          
            JobId           = job.JobId;            
            FirstName       = job.FirstName;        
            LastName        = job.LastName;         
            ClientNumber    = job.ClientNumber;     
            UniqueClientId  = job.UniqueClientId;   
            Path            = job.Path;             
            DocumentName    = job.DocumentName;     
            Status          = job.Status;           
            Date            = job.Date;             
            DMSFolderId     = job.DMSFolderId;      
            DMSPath         = job.DMSPath;          
            DMSPassword     = job.DMSPassword;              
        }

        /// <summary>
        /// Accepts any IPTIJob, not only a PTIJob, and returns a new Job each call; a field added
        /// to one copy list must be added to the other to keep the round trip whole.
        /// </summary>
        public static Job GetInternalJob(IPTIJob ptiJob)
        {
            Job job = new Job();
            job.ClientNumber = ptiJob.ClientNumber;
            job.Date = ptiJob.Date;
            job.DMSFolderId = ptiJob.DMSFolderId;
            job.DMSPassword = ptiJob.DMSPassword;
            job.DMSPath = ptiJob.DMSPath;
            job.DocumentName = ptiJob.DocumentName;
            job.FirstName = ptiJob.FirstName;
            job.JobId = ptiJob.JobId;
            job.LastName = ptiJob.LastName;
            job.Path = ptiJob.Path;
            job.Product = ptiJob.Product;
            job.Status = ptiJob.Status;
            job.TaxYYYY = ptiJob.TaxYYYY;
            job.UniqueClientId = ptiJob.UniqueClientId;
            return job;
        }
    }
}
