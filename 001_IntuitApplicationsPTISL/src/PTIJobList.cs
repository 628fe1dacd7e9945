/*
 * Groups the jobs of one client, named by ClientNumber and UniqueClientId, and gives them out by
 * position.
 */
using System.Collections.Generic;

namespace Intuit.Applications.PTISL
{
    [System.Runtime.InteropServices.GuidAttribute("E2D817A7-6512-40D3-924E-258C3BD310E9")]
    public class PTIJobList : IPTIJobList
    {
        string m_ClientNumber;
        string m_UniqueClientId;

        public List<PTIJob> m_Jobs = new List<PTIJob>();

        public int Count
        {
            get
            {
                return m_Jobs.Count;
            }
        }

        /// <summary>
        /// Index runs from 0 to Count minus one; any other value throws ArgumentOutOfRangeException
        /// from the list indexer.
        /// </summary>
        public IPTIJob GetJob(int index)
        {
            return m_Jobs[index];
        }

        internal void Add(PTIJob ptiJob)
        {
            m_Jobs.Add(ptiJob);
        }

        public string UniqueClientId
        {
            get { return m_UniqueClientId; }
            set { m_UniqueClientId = value; }
        }

        public string ClientNumber
        {
            get { return m_ClientNumber; }
            set{ m_ClientNumber = value;}
        }
    }
}
