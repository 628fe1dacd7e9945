/*
 * COM view of an invitation. It holds the firm and e-mail settings shared by all invitees, plus a
 * client list that is filled through addClient and read back by index from zero to
 * ClientsToInviteCount minus one.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("1EC472A7-1E36-4030-810C-AE992016A2BB")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMInviteProxy
    {
        string FirmName { get; set; }
        string FromEmailAddress { get; set; }
        string ReplyToEmailAddress { get; set; }
        string EmailSubject { get; set; }
        string EmailTemplate { get; set; }
        int ClientsToInviteCount { get; }
        void addClient(ICOMInviteClientProxy Client);
        ICOMInviteClientProxy getClient(int index);
    }
}
