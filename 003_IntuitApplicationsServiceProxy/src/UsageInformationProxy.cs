/*
 * An amount of usage units of one type, as the account service reports prepaid balances and
 * records usage.
 */
using Intuit.Applications.ServiceProxy.ACS;

namespace Intuit.Applications.ServiceProxy
{
    public class UsageInformationProxy : IUsageInformationProxy
    {
        public int UnitAmount { get; set; }
        public string UnitType { get; set; }

        internal void CopyFrom(acsUsageInformationDTO usageDTO)
        {
            UnitAmount = usageDTO.unitAmountSpecified ? usageDTO.unitAmount : 0;
            UnitType = usageDTO.unitType != null ? usageDTO.unitType : string.Empty;
        }
    }
}
