/*
 * Holds the identifiers of a signature request as returned by the service. CopyFrom fills all five
 * string properties from a schema signatureRequestDTO, overwriting earlier values and copying
 * nulls as they are.
 */
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal class SignatureRequestProxy : ISignatureRequestProxy
    {
        #region ISignatureRequestProxy Members

        /// <summary>
        /// Only CopyFrom fills this value; the outgoing SignatureRequestInfoProxy has no
        /// counterpart to it.
        /// </summary>
        public string ActiveReturnInfoId { get; set; }

        public string PlanId { get; set; }

        public string PlanEIN { get; set; }

        public string RequestId { get; set; }

        public string TaxReturnId { get; set; }

        #endregion

        internal void CopyFrom(ESSSchema.signatureRequestDTO signatureRequestDTO)
        {
            ActiveReturnInfoId = signatureRequestDTO.activeReturnInfoId;
            PlanId = signatureRequestDTO.planId;
            PlanEIN = signatureRequestDTO.planEIN;
            RequestId = signatureRequestDTO.requestId;
            TaxReturnId = signatureRequestDTO.taxReturnId;
        }
    }
}
