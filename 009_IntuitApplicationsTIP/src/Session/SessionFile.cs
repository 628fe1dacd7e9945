namespace Intuit.Applications.TIP.Session
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A file stored with the session
    /// </summary>
    [Serializable]
    public class SessionFile
    {
        /// <summary>
        /// Gets or sets the filename.
        /// </summary>
        /// <value>
        /// The filename.
        /// </value>
        [XmlAttribute]
        public string Filename { get; set; }
    }
}
