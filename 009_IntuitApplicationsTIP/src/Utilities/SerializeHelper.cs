/*
 * Wraps XmlSerializer for files and streams. The file overloads open their own writer or reader
 * and always close it. The stream overloads leave the stream open for the caller.
 */
#region

using System;
using System.IO;
using System.Xml.Serialization;

#endregion

namespace Intuit.Applications.TIP.Utilities
{
    public sealed class SerializeHelper
    {
        /// <summary>
        /// Private constructor: only the static methods are used.
        /// </summary>
        private SerializeHelper()
        {
        }

        #region File

        public static void Serialize(string fileName, object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            // StreamWriter creates or overwrites the file; the finally block closes it even when
            // serialization throws.
            var sw = new StreamWriter(fileName);
            try
            {
                // The serializer is built from the runtime type of obj, so reading the file back
                // needs that same type.
                var serializer = new XmlSerializer(obj.GetType());
                serializer.Serialize(sw, obj);
            }
            finally
            {
                sw.Close();
            }
        }

        public static void Serialize(Stream stream, object obj)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            var serializer = new XmlSerializer(obj.GetType());
            serializer.Serialize(stream, obj);
        }

        /// <summary>
        /// Returns the deserialized object. The type determines the underlaying type.
        /// </summary>
        public static object Deserialize(string fileName, Type type)
        {
            var sr = new StreamReader(fileName);
            try
            {
                var serializer = new XmlSerializer(type);
                return serializer.Deserialize(sr);
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Returns the deserialized object. The type determines the underlaying type.
        /// </summary>
        public static object Deserialize(Stream stream, Type type)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // The caller's stream is not closed here; ownership stays with the caller.
            var serializer = new XmlSerializer(type);
            return serializer.Deserialize(stream);
        }

        #endregion
    }
}
