/*
 * Holds one field of a recognized document: its ID, caption, data type, current and original
 * value, confidence, review flag and the box it occupies on the scanned page, all written as XML
 * attributes. Edits are detected by comparing Value with OriginalValue and by the ReviewModified
 * flag, which SourceDocument.Modified reads. Field images come from an image retriever and a page
 * number that are not serialized and must be supplied again after loading.
 */
namespace Intuit.Applications.TIP.Session
{
    using System;
    using System.Drawing;
    using System.Xml.Serialization;

    using Intuit.Applications.TIP.Interfaces;

    /// <summary>
    /// Represents a assignment field in a tax form.
    /// </summary>
    [Serializable()]
    public class Field : IField
    {
        /// <summary>
        /// Reference to the image retriever object
        /// </summary>
        private Intuit.Applications.TIP.Image.IImageRetriever _ImageRetriever;

        /// <summary>
        /// Value indicating whether the field has been reviewed
        /// </summary>
        private bool _Reviewed;

        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        /// <value>
        /// The name of the field.
        /// </value>
        [XmlAttribute]
        public string FieldID { get; set; }

        /// <summary>
        /// Gets or sets the field caption
        /// </summary>
        [XmlAttribute]
        public string FieldCaption { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        [XmlAttribute]
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the original value prior to any modifications
        /// </summary>
        [XmlAttribute]
        public string OriginalValue { get; set; }

        /// <summary>
        /// Gets or sets the field data type.
        /// </summary>
        /// <value>
        /// The type of the field data.
        /// </value>
        [XmlAttribute]
        public FieldDataType DataType { get; set; }

        /// <summary>
        /// Gets or sets the prior year value.
        /// </summary>
        /// <value>
        /// The prior year value.
        /// </value>
        [XmlAttribute]
        public string PriorYearValue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [review modified].
        /// </summary>
        /// <value>
        /// <c>true</c> if [review modified]; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool ReviewModified { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Field"/> is reviewed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if reviewed; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        public bool Reviewed
        {
            get
            {
                return _Reviewed;
            }

            set
            {
                // ReviewModified is raised only on an actual change, so setting the same value
                // again does not count as a modification. This matters when
                // SourceDocument.ReviewedDocument pushes one value to every field. Nothing here
                // ever clears the flag.
                if (value != _Reviewed)
                {
                    _Reviewed = value;
                    ReviewModified = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the data confidence.
        /// </summary>
        /// <value>The data confidence.</value>
        [XmlAttribute]
        public int DataConfidence { get; set; }

        /// <summary>
        /// Gets or sets the diagnostic flag.
        /// </summary>
        /// <value>The diagnostic flag.</value>
        [XmlAttribute]
        public DiagnosticFlag DiagnosticFlag { get; set; }

        /// <summary>
        /// Gets or sets the x1 coordinate within the original PDF to OCR
        /// </summary>
        /// <value>The x1.</value>
        [XmlAttribute]
        public int X1 { get; set; }

        /// <summary>
        /// Gets or sets the y1 coordinate within the original PDF to OCR
        /// </summary>
        /// <value>The y1.</value>
        [XmlAttribute]
        public int Y1 { get; set; }

        /// <summary>
        /// Gets or sets the x2 coordinate within the original PDF to OCR
        /// </summary>
        /// <value>The x2.</value>
        [XmlAttribute]
        public int X2 { get; set; }

        /// <summary>
        /// Gets or sets the y2 coordinate within the original PDF to OCR
        /// </summary>
        /// <value>The y2.</value>
        [XmlAttribute]
        public int Y2 { get; set; }

        /// <summary>
        /// Gets the OCR bitmap.
        /// </summary>
        /// <value>The OCR bitmap.</value>
        [XmlIgnore]
        public Bitmap OCRBitmap
        {
            get
            {
                // SetImageRetriever must have been called and PDFPageNumber set; otherwise
                // _ImageRetriever is null and this throws. Both are lost on XML load and restored
                // by SessionElements.ApplyImageRetrieverToFields.
                return _ImageRetriever.GetBitmap(PDFPageNumber, this);
            }
        }

        /// <summary>
        /// Gets the context bitmap.
        /// </summary>
        /// <param name="zoomOutLevel">The zoom out level.</param>
        /// <returns>The Bitmap</returns>
        public Bitmap GetContextBitmap(int zoomOutLevel)
        {
            // This uses the same retriever and page as OCRBitmap and passes zoomOutLevel straight
            // through.
            return _ImageRetriever.GetContextBitmap(PDFPageNumber, this, zoomOutLevel);
        }

        /// <summary>
        /// Gets or sets the PDF page number the field resides on
        /// </summary>
        /// <value>The PDF page number.</value>
        [XmlIgnore]
        public int PDFPageNumber { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field"/> class.
        /// </summary>
        public Field()
        {
            // Empty strings rather than null make ValueModified false for a new field, and 100 is
            // the confidence of any field never filled from recognition.
            Value = string.Empty;
            OriginalValue = string.Empty;
            DataConfidence = 100;
        }

        /// <summary>
        /// Sets the image retriever instance that is used to get field images
        /// </summary>
        /// <param name="imageRetriever">The image retriever.</param>
        public void SetImageRetriever(Intuit.Applications.TIP.Image.IImageRetriever imageRetriever)
        {
            if (imageRetriever == null)
            {
                // Refusing null means that once a retriever is set it can be replaced but never
                // cleared.
                throw new ArgumentNullException("imageRetriever");
            }

            _ImageRetriever = imageRetriever;
        }

        /// <summary>
        /// Accepts the specified field visitor.
        /// </summary>
        /// <param name="fieldVisitor">The field visitor.</param>
        public void Accept(IFieldVisitor fieldVisitor)
        {
            // A null visitor is a no-op rather than an error.
            if (fieldVisitor == null)
            {
                return;
            }

            fieldVisitor.Visit(this);
        }

        /// <summary>
        /// Determines whether [has field data been modified] [the specified form field].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [has field data been modified] [the specified form field]; otherwise, <c>false</c>.
        /// </returns>
        public bool ValueModified()
        {
            // This is an ordinal, case-sensitive comparison against OriginalValue, with a null
            // Value compared as a single space. For example, OriginalValue "1,200" with Value
            // "1200" counts as modified. Value null against OriginalValue "" also counts as
            // modified, since " " differs from "".
            return !(this.Value == null ? " " : this.Value ).Equals(OriginalValue);
        }
    }
}
