/*
 * Exposes a prior-year issuer through IIssuerPayer by mapping its name, id and entity id onto the
 * base properties; DisplayName is read-only and comes from ToString.
 */
using Intuit.Applications.TIP.Interfaces;

namespace Intuit.Applications.TIP.Inputs
{
    public class IssuerPayer : PriorYearBase, IIssuerPayer
    {
        string IIssuerPayer.IssuerName
        {
            get { return IssuerName; }
            set { IssuerName = value; }
        }

        string IIssuerPayer.IssuerId
        {
            get { return IssuerId; }
            set { IssuerId = value; }
        }

        string IIssuerPayer.EntityId
        {
            get { return EntityId; }
            set { EntityId = value; }
        }

        string IIssuerPayer.DisplayName
        {
            get { return ToString(); }
        }
    }
}
