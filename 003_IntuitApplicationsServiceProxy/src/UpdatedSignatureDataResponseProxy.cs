/*
 * Holds the signature data entries of an update response in one list. The SignatureDataInfo
 * property returns the list itself, while the count and index getters read that same list.
 */
using System.Collections.Generic;

namespace Intuit.Applications.ServiceProxy
{
    internal class UpdatedSignatureDataResponseProxy : IUpdatedSignatureDataResponseProxy
    {
        #region private variables
        private IList<ISignatureDataInfoProxy> _updatedSigData = new List<ISignatureDataInfoProxy>();
        #endregion

        #region IUpdatedSignatureDataResponseProxy Members

        public IList<ISignatureDataInfoProxy> SignatureDataInfo
        {
            get { return _updatedSigData; }
        }

        public int getSignatureDataInfoCount
        {
            get { return _updatedSigData.Count; }
        }

        /// <summary>
        /// Valid indexes run from zero to the count minus one; any other index makes the list throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ISignatureDataInfoProxy getSignatureDataInfo(int index)
        {
            return _updatedSigData[index];
        }

        #endregion
    }
}
