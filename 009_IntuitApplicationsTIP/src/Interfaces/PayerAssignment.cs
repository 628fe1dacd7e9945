/*
 * Who a document belongs to: unassigned, the taxpayer or the spouse.
 */
namespace Intuit.Applications.TIP.Interfaces
{
    public enum PayerAssignment
    {
        None,
        Taxpayer,
        Spouse
    }
}
