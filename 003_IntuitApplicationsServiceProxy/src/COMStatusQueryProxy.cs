/*
 * COM wrapper of a job status query: the status and the job, adapter and client id lists through
 * count, add and get-by-index members; COMServiceProxy.GetJobStatuses reads NativeInterface.
 */
namespace Intuit.Applications.ServiceProxy
{
    internal class COMStatusQueryProxy : ICOMStatusQueryProxy
    {
        public COMStatusQueryProxy( IStatusQueryProxy SQ ) { m_SQ = SQ; }

        public IStatusQueryProxy NativeInterface { get { return m_SQ; } }

        public DESJobStatus Status { get { return m_SQ.Status; } set { m_SQ.Status = value; } }
        public int getJobIdsCount() { return m_SQ.JobIds.Count; }
        public int getAdapterIdsCount() { return m_SQ.AdapterIds.Count; }
        public int getClientIdsCount() { return m_SQ.ClientIds.Count; }
        public void addJobId( string jobId ) { m_SQ.JobIds.Add( jobId ); }
        public void addAdapterId( string adapterId ) { m_SQ.AdapterIds.Add( adapterId ); }
        public void addClientId( string clientId ) { m_SQ.ClientIds.Add( clientId ); }
        public string getJobId( int index ) { return m_SQ.JobIds[index]; }
        public string getAdapterId( int index ) { return m_SQ.AdapterIds[index]; }
        public string getClientId( int index ) { return m_SQ.ClientIds[index]; }

        private IStatusQueryProxy m_SQ;
    }
}
