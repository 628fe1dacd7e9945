/*
 * Issuer identity that AssignIssuerPayer copies field by field: ID, name and entity ID;
 * DisplayName is read-only.
 */
#region

#endregion

namespace Intuit.Applications.TIP.Interfaces
{
    public interface IIssuerPayer
    {
        #region Properties

        string IssuerId { get; set; }
        string IssuerName { get; set; }
        string EntityId { get; set; }
        string DisplayName { get; }

        #endregion
    }
}
