/*
 * How a prior-year match is keyed: none, issuer, entity, or both.
 */
namespace Intuit.Applications.TIP.Interfaces
{
    public enum PriorYearAssignment
    {
        None,
        ByIssuer,
        ByEntity,
        ByIssuerAndEntity
    }
}
