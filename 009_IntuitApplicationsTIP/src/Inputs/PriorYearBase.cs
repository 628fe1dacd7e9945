/*
 * Defines the keys shared by prior-year issuers and values: document, entity, payer assignment,
 * and issuer id and name. PriorYearValue adds the field id and the amount. PriorYearFilterOptions
 * are bit flags that TaxInputs combines with | and tests with &, and which keys are actually
 * compared is decided in its filter.
 */
using Intuit.Applications.TIP.Interfaces;

namespace Intuit.Applications.TIP.Inputs
{
    /// <summary>
    /// A document's prior-year assignment decides which of these keys must be set; TaxInputs
    /// validates them against the document map.
    /// </summary>
    public class PriorYearBase
    {
        /// <summary>
        /// Gets or sets the document id.
        /// The document id indentifies the document that the value is
        /// associated with.
        /// </summary>
        /// <value>The document id.</value>
        public string DocumentId { get; set; }

        /// <summary>
        /// Gets or sets the entity id.
        /// The entityId is needed when the value is taxpayer or spouse
        /// specific due the the DocumentId alone being insufficient information.
        /// </summary>
        /// <value>The entity id.</value>
        public string EntityId { get; set; }

        /// <summary>
        /// Gets or sets the payer assignment.
        /// Indicates if the value is taxpayer or spouse specific.
        /// </summary>
        /// <value>The payer assignment.</value>
        public PayerAssignment PayerAssignment { get; set; }

        /// <summary>
        /// Gets or sets the issuer id.
        /// Depending on the document type, the issuer id may be required.
        /// </summary>
        /// <value>The issuer id.</value>
        public string IssuerId { get; set; }

        /// <summary>
        /// Gets or sets the name of the issuer.
        /// Depending on the document type, the issuer name may be required.
        /// </summary>
        /// <value>The name of the issuer.</value>
        public string IssuerName { get; set; }

        /// <summary>
        /// Builds the display name from the issuer name and appends the payer assignment only when
        /// an entity id is present.
        /// </summary>
        public override string ToString()
        {
            string id = IssuerName;
            if (!string.IsNullOrEmpty(EntityId))
            {
                // Example: issuer name Issuer A with assignment Spouse gives "Issuer A - Spouse";
                // a null name with an entity id gives " - Spouse".
                id += " - " + PayerAssignment.ToString();
            }

            // Without an entity id, the result is just the issuer name, which may be null.
            return id;
        }
    }

    /// <summary>
    /// Class used to pass in prior year data to TIP
    /// </summary>
    public class PriorYearValue : PriorYearBase
    {
        /// <summary>
        /// Gets or sets the field id.
        /// Indicates the field that the value is being emtered for.
        /// </summary>
        /// <value>The field id.</value>
        public string FieldId { get; set; }

        /// <summary>
        /// Gets or sets the value (amount).
        /// </summary>
        /// <value>The amount.</value>
        public string Amount { get; set; }
    }

    /// <summary>
    /// Filter options when retrieving prior year values. Based on which flags are set
    /// a different filter criteria is applied. The second name of each flag is the one that
    /// TIPEngine uses.
    /// </summary>
    [System.Flags]
    public enum PriorYearFilterOptions : short
    {
        /// <summary>
        /// No filter
        /// </summary>
        None = 0,

        /// <summary>
        /// Indicates that in addition to filtering, validation of the method keys is
        /// performed.
        /// </summary>
        ValidateKeys = 1,

        /// <summary>
        /// Indicates that only the document and payer assignment are matched; the issuer
        /// keys are not compared.
        /// </summary>
        ExactMatch = 2,
        NoIssuer = ExactMatch,

        /// <summary>
        /// Bypass the filtering for taxpayer or spouse.
        /// </summary>
        BypassPayerAssignment = 4,
        NoEnityId = BypassPayerAssignment,

        /// <summary>
        /// Search using issuer name only
        /// </summary>
        IssuerNameOnly = 8,
        IssuerName = IssuerNameOnly,

        /// <summary>
        /// Search using issuer name and id
        /// </summary>
        IssuerIdAndName = 16,

        /// <summary>
        /// Search using issuer name or id
        /// </summary>
        IssuerIdOrName = 32
    }
}
