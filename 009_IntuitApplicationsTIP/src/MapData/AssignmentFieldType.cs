/*
 * Selects one assignment field: issuer ID, issuer name or entity ID.
 */
namespace Intuit.Applications.TIP.MapData
{
    public enum AssignmentFieldType
    {
        IssuerID,
        IssuerName,
        EntityID
    }
}
