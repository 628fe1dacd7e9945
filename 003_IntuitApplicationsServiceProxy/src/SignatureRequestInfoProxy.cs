/*
 * Collects a signature request on the client side: an e-mail block and a growing list of signees.
 * CopyTo writes all of it into a caller-supplied schema signatureRequestInfoVO for the ESS
 * service. It creates a fresh eMailInfoVO and one fresh signeeInfoVO per signee, and hands the
 * field copying to EMailInfoProxy.CopyTo and SigneeInfoProxy.CopyTo.
 */
using System.Collections.Generic;
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal class SignatureRequestInfoProxy : ISignatureRequestInfoProxy
    {
        #region private variables
        /// <summary>
        /// Created here and never replaced, because EMailInfo has no setter. CopyTo relies on this
        /// when it casts the value to EMailInfoProxy.
        /// </summary>
        private IEMailInfoProxy _EMailInfo = new EMailInfoProxy();
        private IList<ISigneeInfoProxy> _SigneeInfo = new List<ISigneeInfoProxy>();

        /// <summary>
        /// Used as TaxYear when the caller never sets it.
        /// </summary>
        private int _TaxYear = 2009;

        #endregion

        #region ISignatureRequestInfoProxy Members

        public string DocumentId { get; set; }

        public IEMailInfoProxy EMailInfo
        {
            get { return _EMailInfo; }
        }

        public string PlanId { get; set; }

        public string PlanEIN { get; set; }

        public IList<ISigneeInfoProxy> SigneeInfo
        {
            get { return _SigneeInfo; }
        }

        /// <summary>
        /// Accepts duplicates and null, and keeps signees in insertion order.
        /// </summary>
        public void addSigneeInfo(ISigneeInfoProxy signeeInfoProxy)
        {
            _SigneeInfo.Add(signeeInfoProxy);
        }

        public string TaxReturnId { get; set; }

        public int TaxYear
        {
            get { return _TaxYear; }
            set { _TaxYear = value; }
        }

        #endregion

        internal void CopyTo(ESSSchema.signatureRequestInfoVO sigRequestInfoVO)
        {
            sigRequestInfoVO.documentId = DocumentId;
            sigRequestInfoVO.taxYear = TaxYear;
            // Marks the optional value-type element as present, so the serializer writes taxYear
            // even when it is zero.
            sigRequestInfoVO.taxYearSpecified = true;
            sigRequestInfoVO.planId = PlanId;
            sigRequestInfoVO.planEIN = PlanEIN;
            sigRequestInfoVO.taxReturnId = TaxReturnId;

            ESSSchema.eMailInfoVO eMailInfo_vo = new Intuit.Applications.ServiceProxy.ESS.eMailInfoVO();
            sigRequestInfoVO.emailInfo = eMailInfo_vo;

            ((EMailInfoProxy)EMailInfo).CopyTo(eMailInfo_vo);

            List<ESSSchema.signeeInfoVO> signee_vos = new List<ESSSchema.signeeInfoVO>();
            ESSSchema.signeeInfoVO signee_vo;
            // Each signee must be a SigneeInfoProxy, or the cast throws InvalidCastException. With
            // no signees, the VO gets an empty array, not null.
            foreach (ISigneeInfoProxy signeeInfo in SigneeInfo)
            {
                signee_vo = new ESSSchema.signeeInfoVO();
                ((SigneeInfoProxy)signeeInfo).CopyTo(signee_vo);
                signee_vos.Add(signee_vo);
            }

            sigRequestInfoVO.signeeInfo = signee_vos.ToArray();
        }
    }
}
