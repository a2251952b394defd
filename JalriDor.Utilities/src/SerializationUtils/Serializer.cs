/*
 * Writes an object to an XML file and reads one back with XmlSerializer. Writing takes the type
 * from the object itself, and reading takes it from the caller.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace JalriDor.Utilities.SerializationUtils
{
    public class Serializer
    {
        public static void SerializeXml(object oSerializationObject, string sFilePath)
        {
            XmlSerializer serializer = new XmlSerializer(oSerializationObject.GetType());
            // StreamWriter creates the file or overwrites an existing one, but the folder must
            // already exist.
            using (TextWriter writer = new StreamWriter(sFilePath))
            {
                serializer.Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// With catchExceptions any failure gives null; with useCanDeserializeToCheck a file that
        /// the serializer cannot read as oSerializationClass gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFilePath, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(oSerializationClass);
                using (XmlReader reader = XmlReader.Create(sFilePath))
                {
                    // CanDeserialize looks only at the root element, so a well-formed file written
                    // for another type gives null here rather than an exception.
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                if (!catchExceptions)
                    throw;
            }
            // Reached only when an exception was caught and catchExceptions is set, for example a
            // missing file or broken XML.
            return null;
        }
    }
}
