/*
 * Pairs one signee's details with that signee's signature. Both parts are created when the object
 * is, so the getters never return null.
 */
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal class SigneeSignatureDataProxy : ISigneeSignatureDataProxy
    {
        private SignatureProxy _Signature = new SignatureProxy();
        private SigneeInfoProxy _SigneeInfo = new SigneeInfoProxy();

        #region ISigneeSignatureDataProxy Members

        public ISignatureProxy Signature
        {
            get { return _Signature; }
        }

        public ISigneeInfoProxy SigneeInfo
        {
            get { return _SigneeInfo; }
        }

        #endregion

        /// <summary>
        /// Signee info is always copied. A null signature in the VO leaves Signature as an empty
        /// SignatureProxy with default values, such as a SignDate of DateTime.MinValue.
        /// </summary>
        internal void CopyFrom(ESSSchema.signeeSignatureDataVO signeeSigDataVO)
        {
            // SigneeInfo
            _SigneeInfo.CopyFrom(signeeSigDataVO.signeeInfo);

            // Signature
            if (signeeSigDataVO.signature != null)
            {
                _Signature.CopyFrom(signeeSigDataVO.signature);
            }
        }
    }
}
