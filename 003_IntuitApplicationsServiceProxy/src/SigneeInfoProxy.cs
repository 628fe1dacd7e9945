/*
 * Represents one signee (name, e-mail, role and a string-to-string parameter map) and converts it
 * in both directions. CopyTo flattens the map into an array of schema paramVO entries for outgoing
 * requests. CopyFrom rebuilds the map from a signeeInfoVO returned by the service. Both the
 * outgoing request path and the incoming signature data path in this namespace use it.
 */
using System.Collections.Generic;
using ESSSchema = Intuit.Applications.ServiceProxy.ESS;
namespace Intuit.Applications.ServiceProxy
{
    internal class SigneeInfoProxy : ISigneeInfoProxy
    {
        #region private variables
        private IDictionary<string, string> _Params = new Dictionary<string, string>();

        #endregion

        #region ISigneeInfoProxy Members

        public IDictionary<string, string> Params
        {
            get { return _Params; }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException for a null key or a key already present, so each
        /// parameter name can appear only once.
        /// </summary>
        public void addParam(string key, string value)
        {
            _Params.Add(key, value);
        }

        public string Role { get; set; }

        public string SigneeEmail { get; set; }

        public string SigneeName { get; set; }

        #endregion

        internal void CopyTo(ESSSchema.signeeInfoVO signeeInfo_vo)
        {
            List<ESSSchema.paramVO> paramEntrs = new List<ESSSchema.paramVO>();
            ESSSchema.paramVO paramEntry;
            // Entries come out in dictionary enumeration order. An empty map yields an empty
            // array, never null.
            foreach (KeyValuePair<string, string> kvp in Params)
            {
                paramEntry = new Intuit.Applications.ServiceProxy.ESS.paramVO();
                paramEntry.paramName = kvp.Key;
                paramEntry.paramValue = kvp.Value;
                paramEntrs.Add(paramEntry);
            }

            signeeInfo_vo.paramEntry = paramEntrs.ToArray();
            signeeInfo_vo.role = Role;
            signeeInfo_vo.signeeEmail = SigneeEmail;
            signeeInfo_vo.signeeName = SigneeName;
        }

        internal void CopyFrom(ESSSchema.signeeInfoVO signeeInfo_vo)
        {
            // A null paramEntry array from the service counts as no parameters. Entries are added
            // to whatever Params already holds, so a name repeated in the response, or one already
            // present, throws.
            if (signeeInfo_vo.paramEntry != null)
            {
                foreach (ESSSchema.paramVO paramEntry in signeeInfo_vo.paramEntry)
                {
                    this.addParam(paramEntry.paramName, paramEntry.paramValue);
                }
            }
            this.Role = signeeInfo_vo.role;
            this.SigneeEmail = signeeInfo_vo.signeeEmail;
            this.SigneeName = signeeInfo_vo.signeeName;
        }
    }
}
