/*
 * Declares an internal ImportJob for a job and its downloaded file name; every call throws an
 * Exception.
 */
using System;

namespace Intuit.Applications.PTI.Engine
{
  class JobImporter
  {   
    /// <summary>
    /// will impeort an already downloaded job.
    /// </summary>
    /// <param name="job"></param>
    /// <param name="jobFilename"></param>
    internal void ImportJob(Job job, String jobFilename)
    {
      throw new Exception("evaluate me...");
    }
  }
}
