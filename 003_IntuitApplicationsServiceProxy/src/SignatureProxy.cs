/*
 * Holds one signature returned by the service: its id, comment, user, PIN, state and sign date.
 * CopyFrom copies the strings and the date directly and converts signatureState by name into the
 * local SignatureState.
 */
using System;
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal class SignatureProxy : ISignatureProxy
    {
        #region ISignatureProxy Members

        public string SignatureId { get; set; }

        public string Comment { get; set; }

        public string UserId { get; set; }

        public string PIN { get; set; }

        public SignatureState SignatureState { get; set; }

        public DateTime SignDate { get; set; }

        #endregion

        internal void CopyFrom(ESSSchema.signatureDTO signatureDTO)
        {
            this.SignatureId = signatureDTO.signatureId;
            this.Comment = signatureDTO.sigComment;
            this.PIN = signatureDTO.pin;
            // Parsing is by name and ignores case, so a schema state with no SignatureState member
            // of the same name throws ArgumentException.
            this.SignatureState = (SignatureState)Enum.Parse(typeof(SignatureState), signatureDTO.signatureState.ToString(), true);
            this.UserId = signatureDTO.userId;
            this.SignDate = signatureDTO.signDate;
        }
    }
}
