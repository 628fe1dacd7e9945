/*
 * Calls PTIEngine's private prioritizing method through reflection. The engine is made without
 * running its constructor, so only the method's sorting and filtering of a Job list is exercised.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Intuit.Applications.PTI.Engine;
using Xunit;

namespace Intuit.Applications.PTI.Tests
{
    /// <summary>The order GetStatuses lists a client's jobs in (the stand-in server never fails a job).</summary>
    public class StatusRuleTests
    {
        [Fact]
        public void AClientsJobsComeFailedFirst_ThenResults_ThenSent_ThenTheRest()
        {
            var engine = (PTIEngine)FormatterServices.GetUninitializedObject(typeof(PTIEngine));
            MethodInfo order = typeof(PTIEngine).GetMethod("GetJobsByClientPrioritized", BindingFlags.NonPublic | BindingFlags.Instance);
            string[] statuses = { "SUBMITTED", "FAILED", "DOWNLOADED", "RECEIVEDRESULTS", "ACCEPTEDBYDES", "FAILED" };
            List<Job> jobs = statuses.Select((s, i) => new Job { JobId = "J" + i, Status = s, UniqueClientId = "U1" }).ToList();
            jobs.Add(new Job { JobId = "other", Status = "FAILED", UniqueClientId = "U2" });
            var sorted = (List<Job>)order.Invoke(engine, new object[] { jobs, "U1" });
            // Both FAILED jobs come first, the later J5 ahead of J1. Then come RECEIVEDRESULTS J3,
            // ACCEPTEDBYDES J4, SUBMITTED J0 and DOWNLOADED J2. The exact sequence also shows that
            // the U2 job is dropped.
            Assert.Equal(new[] { "J5", "J1", "J3", "J4", "J0", "J2" }, sorted.Select(j => j.JobId));
        }
    }
}
