/*
 * Holds the criteria of a job status query: a DESJobStatus and three id lists. The lists start
 * empty and are filled through the list objects the getters return.
 */
using System.Collections.Generic;

namespace Intuit.Applications.ServiceProxy
{
    internal class StatusQueryProxy : IStatusQueryProxy
    {
        #region private variables
        private IList<string> _JobIds = new List<string>();
        private IList<string> _AdapterIds = new List<string>();
        private IList<string> _ClientIds = new List<string>();

        #endregion

        #region IStatusQueryProxy Members

        /// <summary>
        /// DESJobStatus is a flags enum, so one value can combine states: for example, SUBMITTED |
        /// RECEIVEDRESULTS is 12. The default is NONE.
        /// </summary>
        public DESJobStatus Status { get; set; }

        public IList<string> JobIds
        {
            get { return _JobIds; }
        }

        public IList<string> AdapterIds
        {
            get { return _AdapterIds; }
        }

        public IList<string> ClientIds
        {
            get { return _ClientIds; }
        }
        #endregion
    }
}
