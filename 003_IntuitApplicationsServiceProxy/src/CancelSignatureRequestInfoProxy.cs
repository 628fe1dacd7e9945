/*
 * Carries the plan and tax year that identify signature requests to cancel; CopyTo writes them
 * into a schema cancelSignatureRequestVO.
 */
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal class CancelSignatureRequestInfoProxy : ICancelSignatureRequestInfoProxy
    {
        #region ICancelSignatureRequestInfoProxy Members

        public string PlanId { get; set; }

        public string PlanEIN { get; set; }

        public int TaxYear { get; set; }

        #endregion

        internal void CopyTo(ESSSchema.cancelSignatureRequestVO cancelSigRequest_vo)
        {
            cancelSigRequest_vo.planId = PlanId;
            cancelSigRequest_vo.planEIN = PlanEIN;
            // TaxYear has no default here, and taxYearSpecified is always set true, so an unset
            // year is sent as zero.
            cancelSigRequest_vo.taxYear = TaxYear;
            cancelSigRequest_vo.taxYearSpecified = true; // element optional
        }
    }
}
