/*
 * Describes one mapped field through XML attributes: its id, caption, data type, and the RowField
 * and Scrub switches.
 */
using System;
using System.Xml.Serialization;
using Intuit.Applications.TIP.Interfaces;

namespace Intuit.Applications.TIP.MapData
{
    public class MapField
    {
        [XmlAttribute]
        public String FieldID { get; set; }

        [XmlAttribute]
        public String FieldCaption { get; set; }

        [XmlAttribute]
        public FieldDataType DataType { get; set; }

        [XmlAttribute]
        public bool RowField { get; set; }

        [XmlAttribute]
        public bool Scrub { get; set; }
    }
}
