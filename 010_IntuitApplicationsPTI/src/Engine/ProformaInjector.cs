/*
 * Adds a VERSION element to the first XML entry of a zip archive, rewriting the archive in place.
 * Inject opens the file, finds that entry, loads it into memory and has InjectVersion build an
 * updated copy. UpdateZipFile then replaces the entry through SharpZipLib's update API, which
 * reads the new content from this object as an IStaticDataSource. m_ZipFile and m_DataSource are
 * shared between these steps, so one instance handles one Inject call at a time.
 */
using System;
using System.IO;
using Intuit.Applications.PTI.Util;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml;

namespace Intuit.Applications.PTI.Engine
{
    public class ProformaInjector : IStaticDataSource
    {
        /// <summary>
        /// Text placed inside the injected VERSION element.
        /// </summary>
        private static readonly string VERSION = "2";
        private Stream m_DataSource;
        private ZipFile m_ZipFile;


        /// <summary>
        /// ZipFile reads the replacement entry through this during CommitUpdate; it returns
        /// whatever UpdateZipFile last stored.
        /// </summary>
        public Stream GetSource()
        {
            return m_DataSource;
        }

        /// <summary>
        /// Injects the PTI specific data (Proforma version number) into the XML 
        /// data in the zipfile.
        /// </summary>
        /// <param name="filename"></param>
        public void Inject(string filename)
        {
            m_ZipFile = new ZipFile(filename);
            try 
            {
                foreach (ZipEntry entry in m_ZipFile)
                {
                    if (entry.IsFile)
                    {
                        string name = entry.Name;
                        // The extension match ignores case, so "a.xml" and "A.XML" both qualify.
                        // Only the first XML file entry is handled: both branches return, so a
                        // later XML entry is never touched.
                        if (Path.GetExtension(name).ToUpper().Equals(".XML"))
                        {
                            MemoryStream inputStream = GetZipStream(entry);
                            Stream newStream;
                            if (!InjectVersion(inputStream, out newStream))
                            {
                                return;
                            }
                            // xdoc.Save leaves the new stream at its end, so it is rewound before
                            // the zip reads it.
                            newStream.Seek(0, SeekOrigin.Begin);
                            UpdateZipFile(entry, newStream);
                            // Returning right after CommitUpdate stops the enumeration of an
                            // archive that has just been rewritten.
                            return;
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including an archive with no XML entry, which is closed
                // unchanged.
                m_ZipFile.Close();
            }
        }

        private MemoryStream GetZipStream(ZipEntry entry)
        {
            MemoryStream entryCopy = new MemoryStream();
            using (Stream inputStream = m_ZipFile.GetInputStream(entry))
            {
                StreamUtilities.CopyStream(inputStream, entryCopy);
            }
            return entryCopy;
        }

        private void UpdateZipFile(ZipEntry entry, Stream updatedStream)
        {
            m_ZipFile.BeginUpdate();
            m_DataSource = updatedStream;
            m_ZipFile.Add(this, entry.Name);
            m_ZipFile.CommitUpdate();
        }

    
      /// <summary>
      /// This method manufactures the PTI version number and injects it into the source XML stream.
      /// It does not modify the source stream but creates a new one that contains the modifications.
      /// </summary>
      /// <param name="stream">The source XML stream that contains the source logic, i.e. the Federal logic or the NY state logic, etc.</param>
      /// <param name="resultStream">The resulting stream.</param>
      /// <returns>false if the version tag already exists, true if it has been succefully injected.</returns>
      private bool InjectVersion(Stream stream, out Stream resultStream)
      {
        resultStream = null;
        if (stream == null)
        {
          throw new ArgumentNullException("stream was null");
        }
        if (stream.Length == 0)
        {
          throw new ArgumentNullException("stream had no data");
        }
        System.Xml.XmlDocument xdoc = LoadXML(stream);
        XmlElement root = xdoc.DocumentElement;
        // Only the root's first child is checked, by case-sensitive name. A root holding A becomes
        // a root holding VERSION (with text 2) and then A. A second run sees VERSION first and
        // returns false. For an empty root, InsertBefore with a null reference appends, so VERSION
        // becomes the only child.
        if (root.FirstChild != null)
        {
          if (root.FirstChild.Name == "VERSION")
          {
            return false;
          }
        }
       
        XmlElement elem = xdoc.CreateElement("VERSION");
        XmlText vernode = xdoc.CreateTextNode(VERSION);

        //Notice that these are all being chained to return XmlElements.
        root.InsertBefore(elem, root.FirstChild).AppendChild(vernode);

        resultStream = new MemoryStream();

        xdoc.Save(resultStream);

        return true;
      }

      private static XmlDocument LoadXML(Stream stream)
      {
        System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
        XmlTextReader xtr = new XmlTextReader(stream);
        // With a null XmlResolver, external DTDs and entities are not fetched while loading.
        xtr.XmlResolver = null;
        xdoc.Load(xtr);
        xtr.Close();

        return xdoc;
      }
    }
}
