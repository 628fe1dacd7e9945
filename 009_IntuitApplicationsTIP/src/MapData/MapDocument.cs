/*
 * Holds one document type's mapping as read from XML: its attributes, a flat list of field
 * mappings and a list of assignment fields. DocumentFields and RowFields split the same field list
 * on the RowField flag. IsScrubField and IsRowField look up one mapped field by ID so that
 * callers, such as the field metric, can decide how to treat a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Intuit.Applications.TIP.Interfaces;
using Intuit.Applications.TIP.Utilities;

namespace Intuit.Applications.TIP.MapData
{
    [Serializable]
    public class MapDocument
    {
        /// <summary>
        /// The serializer fills this list through the getter-only Fields property by adding to the
        /// existing instance, so the list must be created here and never be replaced.
        /// </summary>
        List<MapField> _Fields = new List<MapField>();
        List<MapAssignmentField> _AssignmentFields = new List<MapAssignmentField>();

        [XmlAttribute]
        public string DocumentID { get; set; }

        [XmlAttribute]
        public bool Transactional { get; set; }

        [XmlAttribute]
        public PriorYearAssignment Assignment { get; set; }

        [XmlElement("Field")]
        public List<MapField> Fields
        {
            get { return _Fields; }
        }

        [XmlElement("AssignmentField")]
        public List<MapAssignmentField> AssignmentFields
        {
            get { return _AssignmentFields; }
        }

        [XmlIgnore]
        public IEnumerable<MapField> DocumentFields
        {
            get
            {
                // The query is deferred, so every enumeration re-reads _Fields and reflects fields
                // added after this getter was called.
                return from field in _Fields
                       where !field.RowField
                       select field;
            }
        }

        [XmlIgnore]
        public IEnumerable<MapField> RowFields
        {
            get
            {
                return from field in _Fields
                       where field.RowField
                       select field;
            }
        }

        /// <summary>
        /// The first field whose ID matches by Compare.IsMatch wins, so a duplicate ID later in the
        /// list has no effect. An ID with no mapping returns false, so unknown fields are not
        /// treated as scrubbed.
        /// </summary>
        public bool IsScrubField(string fieldID)
        {
            IEnumerable<MapField> fields = from field in Fields
                                           where Compare.IsMatch(field.FieldID, fieldID)
                                           select field;

            MapField mapField = fields.FirstOrDefault();

            return mapField != null ? mapField.Scrub : false;
        }

        /// <summary>
        /// Uses the same first-match lookup as IsScrubField, and also returns false for an ID that
        /// is not mapped.
        /// </summary>
        public bool IsRowField(string fieldID)
        {
            IEnumerable<MapField> fields = from field in Fields
                                           where Compare.IsMatch(field.FieldID, fieldID)
                                           select field;

            MapField mapField = fields.FirstOrDefault();

            return mapField != null ? mapField.RowField : false;
        }
    }
}
