/*
 * Collects signature ids in a list. addSigId appends without checking for duplicates or null, and
 * SigIds returns the live list, so callers can also change it directly.
 */
using System.Collections.Generic;

namespace Intuit.Applications.ServiceProxy
{
    internal class DownloadedSigIdsProxy : IDownloadedSigIdsProxy
    {
        private List<string> _SigIds = new List<string>();

        #region IDownloadedSigIdsProxy Members

        public List<string> SigIds
        {
            get { return _SigIds; }
        }

        public void addSigId(string sigId)
        {
            _SigIds.Add(sigId);
        }

        #endregion
    }
}
