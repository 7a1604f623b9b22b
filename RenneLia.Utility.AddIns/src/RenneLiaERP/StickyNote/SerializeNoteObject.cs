/*
 * Converts objects to and from XML with XmlSerializer, using either a file on disk or an in-memory
 * string. Writing to a file serializes into a memory stream, loads that into an XmlDocument and
 * saves it, creating the target folder first. Reading from a file loads it with no resolver and
 * turns it back into text through OuterXml, so both DeSerialize overloads end in the same
 * string-reader path. A null object or an empty input produces nothing: no file, an empty string,
 * or default(T).
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RenneLiaERP.StickyNote
{
    public class SerializeNoteObject
    {
        public void Serialize<T>(T serializableObject, string fileName)
        {
            // A null object returns before any folder is created.
            if (serializableObject == null) { return; }

            // XmlDocument.Save does not create missing folders, so the parent path is made here
            // first.
            string parentPath = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(parentPath))
            {
                Directory.CreateDirectory(parentPath);
            }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // The serializer is built from the runtime type, not from T, so a derived object
                // keeps its own members in the output.
                XmlSerializer serializer = new XmlSerializer(serializableObject.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    // The stream is rewound so that Load reads the XML from its start and not from
                    // the end of what was just written.
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    xmlDocument.Save(fileName);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string Serialize<T>(T serializableObject)
        {
            if (serializableObject == null) { return string.Empty; }
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // This makes the same runtime-type choice; because StringWriter uses UTF-16, the
                // returned text declares that encoding.
                XmlSerializer serializer = new XmlSerializer(serializableObject.GetType());
                using (StringWriter textWriter = new StringWriter())
                {
                    serializer.Serialize(textWriter, serializableObject);
                    return textWriter.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // DeSerialize from filepath
        public T DeSerialize<T>(string fileName)
        {
            // A null or empty path returns default(T), for example null for StickyEntity, without
            // touching the disk.
            if (string.IsNullOrEmpty(fileName)) { return default(T); }
            T objectOut = default(T);

            try
            {
                string attributeXml = string.Empty;
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, DTDs or external entities named in the file are not fetched
                // while it loads.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                // OuterXml flattens the loaded document back into one string for the reader below.
                string xmlString = xmlDocument.OuterXml;

                using (StringReader tmpStringReader = new StringReader(xmlString))
                {
                    Type objectType = typeof(T);
                    // This uses typeof(T), so the root element must match T's XML mapping, or
                    // Deserialize throws InvalidOperationException.
                    XmlSerializer serializer = new XmlSerializer(objectType);
                    using (XmlReader tmpXmlReader = new XmlTextReader(tmpStringReader) { XmlResolver = null })
                    {
                        objectOut = (T)serializer.Deserialize(tmpXmlReader);
                        tmpXmlReader.Close();
                    }
                    tmpStringReader.Close();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objectOut;
        }

        // DeSerialize from XML File content
        public T DeSerialize<T>(string xmlContent, bool isString)
        {
            // Null or empty content returns default(T) without parsing.
            if (string.IsNullOrEmpty(xmlContent)) { return default(T); }
            T objectOut = default(T);

            try
            {
                string attributeXml = string.Empty;
                string xmlString  = xmlContent;

                using (StringReader tmpStringReader = new StringReader(xmlString))
                {
                    Type objectType = typeof(T);
                    XmlSerializer serializer = new XmlSerializer(objectType);
                    using (XmlReader tmpXmlReader = new XmlTextReader(tmpStringReader) { XmlResolver = null })
                    {
                        objectOut = (T)serializer.Deserialize(tmpXmlReader);
                        tmpXmlReader.Close();
                    }
                    tmpStringReader.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objectOut;
        }
    }
}
