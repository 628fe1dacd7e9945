/*
 * Holds one invited client's name, email, SSN, ZIP code and a map of name-to-value parameters, and
 * copies them to and from the mailer client object the service uses. CopyTo flattens the parameter
 * dictionary into an array of name/value objects. Both CopyFrom overloads rebuild the dictionary,
 * from that array or from another IInviteClientProxy, and clear it first so old entries never
 * linger. InviteProxy makes these calls once per client in a mailer request.
 */
using System.Collections.Generic;
using Intuit.Applications.ServiceProxy.DES;

namespace Intuit.Applications.ServiceProxy
{
   internal class InviteClientProxy : IInviteClientProxy
   {
      public string FirstName { get; set; }

      public string LastName { get; set; }

      public string EmailAddress { get; set; }

      public string Ssn { get; set; }

      public string ZipCode { get; set; }


      public IDictionary<string, string> Params { get { return _Params; } }
      /// <summary>
      /// Created once with the object and never replaced; callers edit the map through Params, and
      /// both CopyFrom overloads clear it in place.
      /// </summary>
      private IDictionary<string, string> _Params = new Dictionary<string, string>();

      public void CopyTo(desMailerClientVO mailerClient)
      {
         mailerClient.firstName = this.FirstName;
         mailerClient.lastName = this.LastName;
         mailerClient.emailId = this.EmailAddress;
         mailerClient.ssn = this.Ssn;
         mailerClient.zipCode = this.ZipCode;

         List<desMailerParamsVO> paramsVO = new List<desMailerParamsVO>();
         string sValue = null;
         foreach (string sName in this.Params.Keys)
         {
            if (this.Params.TryGetValue(sName, out sValue))
            {
               desMailerParamsVO mailerParam = new desMailerParamsVO();
               mailerParam.name = sName;
               mailerParam.value = sValue;

               paramsVO.Add(mailerParam);
            }
         }
         // The array is always assigned, so an empty map sends an empty array rather than null.
         mailerClient.mailerParams = paramsVO.ToArray();
      }

      public void CopyFrom(desMailerClientVO mailerClient)
      {
         this.FirstName = mailerClient.firstName;
         this.LastName = mailerClient.lastName;
         this.EmailAddress = mailerClient.emailId;
         this.Ssn = mailerClient.ssn;
         this.ZipCode = mailerClient.zipCode;
         this._Params.Clear();
         if (mailerClient.mailerParams != null)
         {
            foreach (desMailerParamsVO mailerParam in mailerClient.mailerParams)
            {
               // Dictionary.Add throws on a repeated or null name, so a duplicate parameter name
               // in mailerParams stops the copy part way, after the name, email, SSN and ZIP
               // fields are already set.
               this._Params.Add(mailerParam.name, mailerParam.value);
            }
         }
      }

      public void CopyFrom(IInviteClientProxy inviteClientProxy)
      {
         this.FirstName = inviteClientProxy.FirstName;
         this.LastName = inviteClientProxy.LastName;
         this.EmailAddress = inviteClientProxy.EmailAddress;
         this.Ssn = inviteClientProxy.Ssn;
         this.ZipCode = inviteClientProxy.ZipCode;
         this.Params.Clear();
         string sValue = null;
         foreach (string sName in inviteClientProxy.Params.Keys)
         {
            if (inviteClientProxy.Params.TryGetValue(sName, out sValue))
            {
               this.Params.Add(sName, sValue);
            }
         }
      }
   }
}
