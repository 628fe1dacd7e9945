/*
 * Holds the sender name and address, reply address, subject and template for a signature request
 * e-mail. CopyTo copies the five strings one-to-one into a schema eMailInfoVO.
 */
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;

namespace Intuit.Applications.ServiceProxy
{
    internal class EMailInfoProxy : IEMailInfoProxy
    {
        #region IEMailInfoProxy Members

        public string EMmailSubject { get; set; }

        public string EMailTemplate { get; set; }

        public string FromEmail { get; set; }

        public string FromName { get; set; }

        public string ReplyEmail { get; set; }

        #endregion

        internal void CopyTo(ESSSchema.eMailInfoVO eMailInfo_vo)
        {
            // Null properties stay null in the VO, and none of the addresses are checked here.
            eMailInfo_vo.emailSubject = EMmailSubject;
            eMailInfo_vo.emailTemplate = EMailTemplate;
            eMailInfo_vo.fromEmail = FromEmail;
            eMailInfo_vo.fromName = FromName;
            eMailInfo_vo.replyEmail = ReplyEmail;
        }
    }
}
