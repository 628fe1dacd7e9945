/*
 * Turns one schema signatureDataInfoVO returned by the service into client types: the tax return
 * id, three state enums and one SigneeSignatureDataProxy per signee. CopyFrom converts each schema
 * enum by its name, parsed without regard to case, into the local enum of the same meaning. It
 * delegates each signee entry to SigneeSignatureDataProxy.CopyFrom. The count and index getters
 * read the same list that SigneeSignatureData returns.
 */
using System;
using System.Collections.Generic;
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal class SignatureDataInfoProxy : ISignatureDataInfoProxy
    {
        #region private variables
        private IList<ISigneeSignatureDataProxy> _signeeSigData = new List<ISigneeSignatureDataProxy>();
        #endregion

        #region ISignatureDataInfoProxy Members

        public string TaxReturnId { get; set; }

        public SignatureRequestState RequestState { get; set; }

        public ReviewState ReviewState { get; set; }

        public InviteState InviteState { get; set; }

        public IList<ISigneeSignatureDataProxy> SigneeSignatureData
        {
            get { return _signeeSigData; }
        }

        public int getSigneeSignatureDataCount
        {
            get { return _signeeSigData.Count; }
        }

        public ISigneeSignatureDataProxy getSigneeSignatureData(int index)
        {
            return _signeeSigData[index];
        }
        #endregion

        internal void CopyFrom(ESSSchema.signatureDataInfoVO signatureDataInfoVO)
        {
            this.TaxReturnId = signatureDataInfoVO.taxReturnId;
            // Conversion goes by name, not number. A schema value whose name has no match in
            // SignatureRequestState, ignoring case, makes Enum.Parse throw ArgumentException, so
            // the schema and local enums must keep matching names.
            this.RequestState = (SignatureRequestState)Enum.Parse(typeof(SignatureRequestState), signatureDataInfoVO.requestState.ToString(), true);
            this.ReviewState = (ReviewState)Enum.Parse(typeof(ReviewState), signatureDataInfoVO.reviewInfoState.ToString(), true); ;
            this.InviteState = (InviteState)Enum.Parse(typeof(InviteState), signatureDataInfoVO.inviteState.ToString(), true); ;

            // A null signee array leaves the list as it was. Entries are appended, so calling
            // CopyFrom twice on one instance lists every signee twice.
            if (signatureDataInfoVO.signeeSignatureDatas != null)
            {
                SigneeSignatureDataProxy sigSigData;
                foreach (ESSSchema.signeeSignatureDataVO signeeSigDataVO in signatureDataInfoVO.signeeSignatureDatas)
                {
                    sigSigData = new SigneeSignatureDataProxy();
                    sigSigData.CopyFrom(signeeSigDataVO);
                    _signeeSigData.Add(sigSigData);
                }
            }
        }
    }
}
