/*
 * Pairs a field id with an assignment field type, both read from XML attributes.
 */
using System.Xml.Serialization;

namespace Intuit.Applications.TIP.MapData
{
    public class MapAssignmentField
    {
        [XmlAttribute]
        public string FieldID { get; set; }

        [XmlAttribute]
        public AssignmentFieldType AssignmentFieldID { get; set; }
    }
}
