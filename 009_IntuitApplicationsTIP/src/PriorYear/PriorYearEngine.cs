/*
 * Fills each field's PriorYearValue with last year's amount that the host added to TaxInputs,
 * looked up by the document's current issuer and the field id. The document's PriorYearAssignment
 * (from the document map) says which keys identify last year's form: the issuer, the entity
 * (taxpayer or spouse), or both; with None no prior-year amount applies and the values are cleared.
 */
using System;
using Intuit.Applications.TIP.Inputs;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Session;

namespace Intuit.Applications.TIP.PriorYear
{
    class PriorYearEngine
    {
        public void Execute(Session.Session session)
        {
            if (session == null) { throw new ArgumentNullException("Session"); }

            foreach (SourceDocument doc in session.SessionElements.Documents)
            {
                Execute(doc);
            }
        }

        public void Execute(SourceDocument sourceDoc)
        {
            if (sourceDoc == null) { throw new ArgumentNullException("sourceDoc"); }

            PriorYearFilterOptions options;
            switch (sourceDoc.PriorYearAssignment)
            {
                case PriorYearAssignment.ByIssuer:
                    options = PriorYearFilterOptions.NoEnityId | PriorYearFilterOptions.IssuerIdOrName;
                    break;
                case PriorYearAssignment.ByEntity:
                    options = PriorYearFilterOptions.NoIssuer;
                    break;
                case PriorYearAssignment.ByIssuerAndEntity:
                    options = PriorYearFilterOptions.IssuerIdOrName;
                    break;
                default:
                    sourceDoc.Fields.ForEach(field => field.PriorYearValue = null);
                    return;
            }

            IssuerPayer issuer = sourceDoc.IssuerPayer ?? new IssuerPayer();
            foreach (Field field in sourceDoc.Fields)
            {
                var keys = new PriorYearValue
                {
                    DocumentId = sourceDoc.DocumentID,
                    EntityId = issuer.EntityId,
                    IssuerId = issuer.IssuerId,
                    IssuerName = issuer.IssuerName,
                    FieldId = field.FieldID
                };
                PriorYearValue value = TaxInputs.Instance.GetPriorYearValue(keys, options);
                field.PriorYearValue = (value == null) ? null : value.Amount;
            }
        }
    }
}
