/*
 * Holds the document map read by XmlSerializer, with each Document element becoming one
 * MapDocument, and looks up a document by its id.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Intuit.Applications.TIP.Utilities;
using System.Linq;
namespace Intuit.Applications.TIP.MapData
{
    [XmlRoot("DocumentMappings"), System.Serializable()]
    public class DocumentMappings
    {
        private List<MapDocument> _Documents = new List<MapDocument>();

        [XmlElement("Document")]
        public List<MapDocument> Documents
        {
            get { return _Documents; }
        }

        public MapDocument GetMapDocumentByID(string documentID)
        {
            // Returns the first match, or null when there is none; TaxInputs turns null into an
            // exception.
            return _Documents.FirstOrDefault(
                (MapDocument mapDoc) => Compare.IsMatch(documentID, mapDoc.DocumentID));
        }
    }
}
