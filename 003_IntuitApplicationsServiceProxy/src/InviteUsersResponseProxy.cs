/*
 * Carries the mailer service's reply to an invitation request: its status, request id and message,
 * copied field for field from the response object by CopyFrom.
 */
using Intuit.Applications.ServiceProxy.DES;

namespace Intuit.Applications.ServiceProxy
{
   internal class InviteUsersResponseProxy : IInviteUsersResponseProxy
   {
      public void CopyFrom(desMailerResponseVO mailerResponse)
      {
         this.Status = mailerResponse.status;
         this.RequestId = mailerResponse.requestId;
         this.Message = mailerResponse.message;
      }

      public string Status { get; set; }

      public string RequestId { get; set; }

      public string Message { get; set; }
   }
}
