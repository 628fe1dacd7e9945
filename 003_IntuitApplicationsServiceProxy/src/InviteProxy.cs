/*
 * Holds the sender side of an invitation email (firm name, from and reply-to addresses, subject,
 * template) plus the list of clients to invite, and maps it to and from the mailer request object.
 * CopyTo builds one mailer client object per listed client through InviteClientProxy.CopyTo. The
 * CopyFrom overloads rebuild the list from fresh InviteClientProxy instances, so the copy never
 * shares client objects with its source. The list is cleared before each CopyFrom, so a repeat
 * call replaces the clients rather than appending to them.
 */
using System;
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.DES;

namespace Intuit.Applications.ServiceProxy
{
   internal class InviteProxy : IInviteProxy
   {
      public void CopyTo(desMailerRequestVO mailerRequestVO)
      {
         mailerRequestVO.firmName = FirmName;
         mailerRequestVO.fromEmail = FromEmailAddress;
         mailerRequestVO.replyToEmail = ReplyToEmailAddress;
         mailerRequestVO.subject = EmailSubject;
         mailerRequestVO.template = EmailTemplate;

         List<desMailerClientVO> clientList = new List<desMailerClientVO>();
         // _ClientsToInvite is set at construction and never reassigned, so this branch always
         // runs and an empty list yields an empty clientList array.
         if (_ClientsToInvite != null)
         {
            desMailerClientVO clientMailerVO;
            foreach (InviteClientProxy inviteClient in _ClientsToInvite)
            {
               clientMailerVO = new desMailerClientVO();
               inviteClient.CopyTo(clientMailerVO);
               clientList.Add(clientMailerVO);
            }

            mailerRequestVO.clientList = clientList.ToArray();
         }
      }

      public void CopyFrom(desMailerRequestVO mailerRequestVO)
      {
         this.FirmName = mailerRequestVO.firmName;
         this.FromEmailAddress = mailerRequestVO.fromEmail;
         this.ReplyToEmailAddress = mailerRequestVO.replyToEmail;
         this.EmailSubject = mailerRequestVO.subject;
         this.EmailTemplate = mailerRequestVO.template;
         // Clearing before the null check means a request with no clientList leaves this proxy
         // with no clients.
         this._ClientsToInvite.Clear();
         if (mailerRequestVO.clientList != null)
         {
            InviteClientProxy inviteClient;
            foreach (desMailerClientVO clientVO in mailerRequestVO.clientList)
            {
               inviteClient = new InviteClientProxy();
               inviteClient.CopyFrom(clientVO);
               this._ClientsToInvite.Add(inviteClient);
            }
         }
      }

      public void CopyFrom(IInviteProxy inviteProxy)
      {
         this.FirmName = inviteProxy.FirmName;
         this.FromEmailAddress = inviteProxy.FromEmailAddress;
         this.ReplyToEmailAddress = inviteProxy.ReplyToEmailAddress;
         this.EmailSubject = inviteProxy.EmailSubject;
         this.EmailTemplate = inviteProxy.EmailTemplate;
         this._ClientsToInvite.Clear();
         InviteClientProxy inviteClient;
         foreach (IInviteClientProxy clientVO in inviteProxy.ClientsToInvite)
         {
            inviteClient = new InviteClientProxy();
            inviteClient.CopyFrom(clientVO);
            this._ClientsToInvite.Add(inviteClient);
         }
      }

      public string FirmName { get; set; }

      public string FromEmailAddress { get; set; }

      public string ReplyToEmailAddress { get; set; }

      public string EmailSubject { get; set; }

      public string EmailTemplate { get; set; }

      public IList<IInviteClientProxy> ClientsToInvite { get { return _ClientsToInvite; } }
      /// <summary>
      /// Callers fill the invitation by adding to ClientsToInvite; the list instance itself never
      /// changes.
      /// </summary>
      private List<IInviteClientProxy> _ClientsToInvite = new List<IInviteClientProxy>();
   }
}
