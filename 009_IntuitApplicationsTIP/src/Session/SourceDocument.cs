/*
 * One recognized document in a session: its document ID and type, original and current issuer
 * details, review and import flags, page number, source XML file names and mapped fields, all
 * serialized to XML. Review and modification state is partly stored and partly derived from the
 * fields. ReviewedDocument reads through to the fields' review flags when there are fields, and
 * Modified is true once a setter changed a value or any field reports an edited value or review
 * change. Explicit ISourceDocument members expose the same data through interface types.
 */
namespace Intuit.Applications.TIP.Session
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    using Intuit.Applications.TIP.Interfaces;
    using Intuit.Applications.TIP.Inputs;
    using Intuit.Applications.TIP.Utilities;

    /// <summary>
    /// Represents a source document object
    /// </summary>
    [Serializable()]
    public class SourceDocument : ISourceDocument
    {
        /// <summary>
        /// The original issuer and payer information
        /// </summary>
        private IssuerPayer _OrgIssuerPayer;

        /// <summary>
        /// The current issuer and payer information
        /// </summary>
        private IssuerPayer _IssuerPayer;

        /// <summary>
        ///  Value indicating whether the document has been reviewed
        /// </summary>
        private bool _ReviewedDocument = false;

        /// <summary>
        /// Indicates that the source document object has been modified
        /// </summary>
        [XmlIgnore]
        private bool _Modified = false;

        /// <summary>
        /// Gets or sets the type of form that this document is
        /// </summary>
        /// <value>
        /// The type of the form.
        /// </value>
        [XmlAttribute]
        public string DocumentID { get; set; }

        /// <summary>
        /// Gets the name of the issuer.
        /// </summary>
        /// <value>
        /// The name of the issuer.
        /// </value>
        [XmlIgnore]
        public string IssuerName
        {
            get
            {
                return IssuerPayer.IssuerName;
            }
        }

        /// <summary>
        /// Gets or sets the original issuer and payer information
        /// </summary>
        [XmlElement("OrgIssuerPayer")]
        public IssuerPayer OrgIssuerPayer
        {
            get
            {
                return _OrgIssuerPayer;
            }

            set
            {
                // Modified is set only when the new value compares unequal to the current one, and
                // these setters never clear it.
                if (value != _OrgIssuerPayer)
                {
                    Modified = true;
                }

                _OrgIssuerPayer = value;
            }
        }        

        /// <summary>
        /// Gets or sets the current issuer and payer information
        /// </summary>
        [XmlElement("IssuerPayer")]
        public IssuerPayer IssuerPayer
        {
            get
            {
                return _IssuerPayer;
            }

            set
            {
                // Delegate setting the modified field is using IssuerPayer since, IssuerPayer can be also set from the interface.
                if (value != _IssuerPayer)
                {
                    Modified = true;
                }

                _IssuerPayer = value;
            }
        }

        /// <summary>
        /// Interface callers reach the same backing field through the public property, so Modified
        /// is still raised. An IIssuerPayer that is not an IssuerPayer becomes null through the as
        /// cast.
        /// </summary>
        [XmlIgnore]
        IIssuerPayer ISourceDocument.IssuerPayer
        {
            get
            {
                return IssuerPayer;
            }
            set
            {
                IssuerPayer = value as IssuerPayer;
            }
        }

        [XmlIgnore]
        IIssuerPayer ISourceDocument.OrgIssuerPayer
        {
            get
            {
                return OrgIssuerPayer;
            }
            set
            {
                OrgIssuerPayer = value as IssuerPayer;
            }
        }

        /// <summary>
        /// Value indicating whether the document is to be imported
        /// </summary>
        private bool _ImportDocument = true;
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SourceDocument"/> is reviewed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if reviewed; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        public bool ReviewedDocument
        {
            get
            {
                // With no fields, the stored flag decides. With fields, the result is derived and
                // ignores the stored flag: for example, three fields of which two are reviewed
                // give false.
                if (Fields.Count == 0)
                {
                    return _ReviewedDocument;
                }

                return _Fields.All(field => field.Reviewed);
            }

            set
            {
                // Propagate to the fields only otherwise use this value
                if (Fields.Count > 0)
                {
                    // Setting the flag pushes the value to every field, and each field raises its
                    // own ReviewModified only if its flag actually changes. The stored flag is
                    // kept too, so it applies whenever the document has no fields.
                    _Fields.ForEach(field => field.Reviewed = value);
                }

                if (value != _ReviewedDocument)
                {
                    Modified = true;
                }

                _ReviewedDocument = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SourceDocument"/> is imported.
        /// </summary>
        /// <value><c>true</c> if imported; otherwise, <c>false</c>.</value>
        [XmlAttribute]
        public bool ImportDocument 
        {
            get
            {
                return _ImportDocument;
            }
            set
            {
                // Modified is raised only on a real change, so setting true on a new document,
                // where the default is already true, leaves it untouched.
                if (value != _ImportDocument)
                {
                    Modified = true;
                }

                _ImportDocument = value;
            }
        }

        /// <summary>
        /// Gets or sets the form state of the document
        /// </summary>
        /// <value>
        /// The prior year assignment.
        /// </value>
        [XmlAttribute]
        public PriorYearAssignment PriorYearAssignment { get; set; }

        /// <summary>
        /// Gets or sets the Output image page that this document is found on.
        /// </summary>
        /// <value>
        /// The output image page.
        /// </value>
        [XmlAttribute]
        public int OutputImagePage { get; set; }

        /// <summary>
        /// Gets or sets the name of the XML file.
        /// </summary>
        [XmlAttribute]
        public string XmlFileName { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [XmlAttribute]
        public SourceDocumentType Type { get; set; }

        /// <summary>
        /// The fields that represent this document type
        /// </summary>
        private List<Field> _Fields = new List<Field>();

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <value>
        /// The fields.
        /// </value>
        [XmlElement("Field")]
        public List<Field> Fields
        {
            get
            {
                return _Fields;
            }
        }

        [XmlIgnore]
        IList<IField> ISourceDocument.Fields
        {
            get
            {
                // A new list is built on every call, so adding or removing through the interface
                // does not change the document's own fields. The Field objects themselves are
                // shared.
                return _Fields.Cast<IField>().ToList();
            }
        }

        /// <summary>
        /// Gets or sets the modified.
        /// </summary>
        /// <value>
        /// The modified.
        /// </value>
        public bool Modified
        {
            // The stored flag covers document-level setters, while field edits are checked live.
            // For example, a stored flag of false with one of four fields whose Value differs from
            // OriginalValue gives true.
            get
            {
                // Only go through the trouble if the state isn't already modified, as it only needs to be set once
                if (_Modified)
                {
                    return _Modified;
                }

                // Count the number of times that the modified value is true in the fields
                return Fields.Count(field => field.ValueModified() || field.ReviewModified) > 0;
            }

            set
            {
                // Setting false clears only the stored flag; edited or re-reviewed fields still
                // make the getter return true.
                _Modified = value;
            }
        }

        /// <summary>
        /// Gets or sets the prior year link by.
        /// </summary>
        /// <value>
        /// The prior year link by.
        /// </value>
        [XmlAttribute]
        public PriorYearLinkBy PriorYearLinkBy { get; set; }

        /// <summary>
        /// Gets the field by ID.
        /// </summary>
        /// <param name="fieldID">The field ID.</param>
        /// <returns>The field with the specified field id</returns>
        public Field GetFieldByID(string fieldID)
        {
            // Returns the first field whose ID matches by Compare.IsMatch, or null. With duplicate
            // IDs the earlier field wins, and that is also the one PopulateSourceDocumentFields
            // fills.
            return _Fields.FirstOrDefault(field => Compare.IsMatch(fieldID, field.FieldID));
        }

        /// <summary>
        /// Accepts the specified document visitor.
        /// </summary>
        /// <param name="documentVisitor">The document visitor.</param>
        public void Accept(IDocumentVisitor documentVisitor)
        {
            // A null visitor is a no-op rather than an error.
            if (documentVisitor == null)
            {
                return;
            }

            documentVisitor.Visit(this);
        }
    }
}
