using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AlbeTia.Utilities.SerializationUtils
{
    public class Serializer
    {
        /// <summary>
        /// Writes the object as XML, replacing the file when it exists.
        /// </summary>
        public static void SerializeXml(Object oSerializationObject, String fullPath)
        {
            XmlSerializer serializer = new XmlSerializer(oSerializationObject.GetType());
            using (FileStream stream = new FileStream(fullPath, FileMode.Create))
            {
                serializer.Serialize(stream, oSerializationObject);
            }
        }

        /// <summary>
        /// Reads an object of the given type from an XML file. With catchExceptions, a failure gives
        /// null instead of an exception; with useCanDeserializeToCheck, a file whose root element does
        /// not belong to the type gives null.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, String fullPath, Boolean catchExceptions, Boolean useCanDeserializeToCheck)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(oSerializationClass);
                using (XmlReader reader = XmlReader.Create(fullPath))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                if (catchExceptions)
                    return null;
                throw;
            }
        }
    }
}
