/*
 * COM view of one client to invite: name, e-mail, Ssn and zip code. Extra key-value pairs can only
 * be added through addParams, because the interface has no getter for them.
 */
using System;
using System.Runtime.InteropServices;

namespace Intuit.Applications.ServiceProxy
{
    [Guid("EDE913AE-E2D2-47cc-860E-8866D5504B60")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICOMInviteClientProxy
    {
        void addParams(string key, string value);
        string FirstName {get; set;}
        string LastName {get; set;}
        string EmailAddress{get; set;}
        string Ssn{get; set;}
        string ZipCode{get; set;}
        
    }
}
