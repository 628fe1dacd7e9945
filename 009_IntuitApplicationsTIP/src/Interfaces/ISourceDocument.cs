/*
 * Contract for one scanned source document. TIPEngine reads ReviewedDocument and Modified for its
 * all-reviewed and any-change checks. It rewrites IssuerPayer and PriorYearLinkBy during linking
 * and clears Modified after load, while Fields exposes the document's fields.
 */
#region

using System.Collections.Generic;

#endregion

namespace Intuit.Applications.TIP.Interfaces
{
    public interface ISourceDocument
    {
        #region Public Properties

        string DocumentID { get; }
        string IssuerName { get; }
        IIssuerPayer IssuerPayer { get; set; }
        IIssuerPayer OrgIssuerPayer { get; set; }
        bool ReviewedDocument { get; set; }
        bool ImportDocument { get; set; }
        PriorYearAssignment PriorYearAssignment { get; }
        bool Modified { get; set; } 
        string XmlFileName { get; }
        SourceDocumentType Type { get; }
        IList<IField> Fields { get; }
        int OutputImagePage { get; }
        PriorYearLinkBy PriorYearLinkBy { get; set; }

        #endregion
    }
}
