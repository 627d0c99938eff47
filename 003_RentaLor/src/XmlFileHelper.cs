/*
 * Reads and writes objects as XML through XmlSerializer. Instance methods use the root element
 * name given to the constructor. They load from an XElement or a file and save to a file through a
 * lock-protected static cache holding one serializer per type and root name. The static Serialize
 * and Deserialize pair instead converts to and from strings with each type's default root, writing
 * no namespace declarations and no XML declaration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RentaLor
{
    public sealed class XmlFileHelper
    {
        #region Members
        /// <summary>
        /// Root element name used by LoadFromXNode, LoadFromFile and SaveToFile; an input whose
        /// root does not match makes deserialization throw InvalidOperationException.
        /// </summary>
        private string _xmlRootAttributeName;
        private static readonly XmlWriterSettings WriterSettings = new XmlWriterSettings() { OmitXmlDeclaration = true, Indent = true };
        private static readonly XmlSerializerNamespaces Namespaces = new XmlSerializerNamespaces(new[] { new XmlQualifiedName("", "") });
        /// <summary>
        /// Keyed by type and root name; the runtime does not reuse serializers built with a custom
        /// XmlRootAttribute, so building one per call would generate a new dynamic assembly each
        /// time.
        /// </summary>
        private static readonly Dictionary<Tuple<Type, string>, XmlSerializer> SerializerCache = new Dictionary<Tuple<Type, string>, XmlSerializer>();
        #endregion
        #region Constructor
        public XmlFileHelper(string xmlRootAttributeName)
        {
            _xmlRootAttributeName = xmlRootAttributeName;
        }

        private static XmlSerializer GetSerializer(Type type, string rootName)
        {
            Tuple<Type, string> key = Tuple.Create(type, rootName);
            // The dictionary is static and shared across instances and threads, and Dictionary is
            // not thread-safe, so lookup and insert happen under one lock.
            lock (SerializerCache)
            {
                XmlSerializer serializer;
                if (!SerializerCache.TryGetValue(key, out serializer))
                {
                    serializer = new XmlSerializer(type, new XmlRootAttribute(rootName));
                    SerializerCache[key] = serializer;
                }
                return serializer;
            }
        }

        #endregion
        public T LoadFromXNode<T>(XElement elements) where T : class
        {
            // Round-trips the element through its string form so the serializer reads it like a
            // standalone document.
            using (TextReader indexReader = new StringReader(elements.ToString()))
            {
                XmlSerializer serializer =
                    GetSerializer(typeof(T), _xmlRootAttributeName);
                T tObject = (T)serializer.Deserialize(indexReader);
                return tObject;
            }
        }
        public T LoadFromFile<T>(String fileName) where T : class
        {
            // A missing file is reported as a plain Exception carrying the path rather than the
            // I/O exception StreamReader would raise.
            if (!File.Exists(fileName)) { throw new Exception("File does not exist: " + fileName); }
            using (TextReader indexReader = new StreamReader(fileName))
            {
                XmlSerializer serializer = GetSerializer(typeof(T), _xmlRootAttributeName);
                T tObject = (T)serializer.Deserialize(indexReader);
                return tObject;
            }
        }
        public bool SaveToFile<T>(String fileName, T xmlDataObject) where T : class
        {
            // A null fileName throws NullReferenceException here instead of this message.
            if (fileName.Length == 0)
            {
                throw new Exception("FileName is empty");
            }
            // Creates any missing parent directory; the StreamWriter below then overwrites the
            // file, truncating any earlier content.
            if (!File.Exists(fileName))
            {
                string directoryName = Path.GetDirectoryName(fileName);
                if (!String.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
                FileStream fs = File.Create(fileName);
                fs.Close();
            }
            using (TextWriter indexWriter = new StreamWriter(fileName))
            {
                // Mapping the empty prefix to an empty namespace stops the serializer from adding
                // xsi and xsd declarations to the root.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                XmlSerializer serializer = GetSerializer(typeof(T), _xmlRootAttributeName);
                serializer.Serialize(indexWriter, xmlDataObject, ns);
            }

            // Returns true on every path that finishes; failures surface as exceptions instead.
            return true;
        }
        #region XML Oject but application
        /// <summary>
        /// Serialize an object of a known type
        /// </summary>
        public static string Serialize(object obj)
        {
            // A null object yields null rather than an exception.
            if (obj == null)
                return null;

            return DoSerialize(obj);
        }
        private static string DoSerialize(object obj)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, WriterSettings))
                {
                    // Uses the runtime type of obj, so a derived instance is written under its own
                    // type's root name.
                    var serializer = new XmlSerializer(obj.GetType());
                    serializer.Serialize(writer, obj, Namespaces);
                    return System.Text.Encoding.UTF8.GetString(stream.ToArray());
                }
            }
        }
        /// <summary>
        /// Deserialize an xml string into an object of a known type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string data) where T : class
        {
            // Null or empty input returns null, since T is a reference type.
            if (string.IsNullOrEmpty(data))
                return default(T);

            return DoDeserialize<T>(data);
        }
        private static T DoDeserialize<T>(string data) where T : class
        {
            using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(data)))
            {
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(stream);
            }
        }

        #endregion
    }
}
