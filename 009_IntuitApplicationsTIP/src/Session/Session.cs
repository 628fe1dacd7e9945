/*
 * Root object of Session.xml, holding the session ID and the SessionElements that carry its files
 * and documents.
 */
namespace Intuit.Applications.TIP.Session
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Contains the session information
    /// </summary>
    [Serializable]
    [XmlRoot("Session")]
    public class Session
    {
        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>
        /// The session id.
        /// </value>
        [XmlAttribute]
        public string SessionId { get; set; }

        /// <summary>
        /// The elements that make up the session
        /// </summary>
        private SessionElements _SessionElement = new SessionElements();

        /// <summary>
        /// Gets or sets the session elements.
        /// </summary>
        /// <value>
        /// The session elements.
        /// </value>
        [XmlElement("SessionElements")]
        public SessionElements SessionElements
        {
            get
            {
                // The elements object is created along with the session, so a new session never
                // has null SessionElements. Deserialization replaces it through the setter.
                return _SessionElement;
            }

            set
            {
                _SessionElement = value;
            }
        }
    }
}
