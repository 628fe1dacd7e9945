/*
 * AssignIssuerPayer turns NoChange into User and System into SystemToUser.
 */
namespace Intuit.Applications.TIP.Interfaces
{
    public enum PriorYearLinkBy
    {
        NoChange,
        System,     // Initial system search for prior year issuer
        User,       // User assigned prior year issuer
        SystemToUser
    }
}
