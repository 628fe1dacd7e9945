/*
 * Collects job lists, one PTIJobList per entry, and hands them out by position from 0 to Count
 * minus one; entries are added only through the internal Add.
 */
using System.Collections.Generic;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("93E6757C-96CB-42EF-B14B-E7E5FA38AE59")]
    public class PTIClientJobs : IPTIClientJobs
    {
        public List<PTIJobList> m_Jobs = new List<PTIJobList>();

        public int Count
        {
            get
            {
                return m_Jobs.Count;
            }
        }

        public IPTIJobList GetJobs(int index)
        {
            return m_Jobs[index];
        }

        internal void Add(PTIJobList ptiJobList)
        {
            m_Jobs.Add(ptiJobList);
        }        
    }
}
