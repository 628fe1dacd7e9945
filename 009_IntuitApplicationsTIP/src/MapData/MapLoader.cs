/*
 * Loads the document mappings once from an XML resource embedded in the executing assembly and
 * keeps them for the rest of the process. The first read of Instance builds the loader, and its
 * constructor deserializes the resource right away. Any failure throws from that first read.
 */
using System;
using System.IO;
using System.Reflection;
using Intuit.Applications.TIP.Utilities;

namespace Intuit.Applications.TIP.MapData
{
    public sealed class MapLoader
    {
        private const string RESOURCE_FILE_NAME = "Intuit.Applications.TIP.MapData.DocumentMappings.xml";
        private static MapLoader _Instance;
        private DocumentMappings _DocumentMappings;

        public static MapLoader Instance
        {
            get
            {
                // If Load throws, _Instance stays null, so the next read of Instance tries to load
                // again.
                if (_Instance == null)
                {
                    _Instance = new MapLoader();
                }

                return _Instance;
            }
        }

        public MapLoader()
        {
            _DocumentMappings = Load();
        }

        public DocumentMappings DocumentMappings
        {
            get { return _DocumentMappings; }
        }

        /// <summary>
        /// Each missing piece throws ArgumentNullException: the assembly, a resource with this
        /// exact manifest name, or a null deserialized result. If the result has another type, the
        /// `as` cast returns null and no exception is thrown.
        /// </summary>
        private static DocumentMappings Load()
        {
            Assembly curAssembly = Assembly.GetExecutingAssembly();

            if (curAssembly == null)
            {
                throw new ArgumentNullException("curAssembly");
            }

            Stream curStream = curAssembly.GetManifestResourceStream(RESOURCE_FILE_NAME);

            if (curStream == null)
            {
                throw new ArgumentNullException("docMapStream");
            }

            object curObject;
            using (curStream)
            {
                curObject = SerializeHelper.Deserialize(curStream, typeof(DocumentMappings));
            }

            if (curObject == null)
            {
                throw new ArgumentNullException("obj", "Error loading document mappings.");
            }

            return curObject as DocumentMappings;
        }
    }
}
