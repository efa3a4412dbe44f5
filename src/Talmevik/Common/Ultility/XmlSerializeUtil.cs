/*
 * Converts objects to XML text and back with XmlSerializer, working in memory through a
 * StringWriter and a StringReader. The generic overload only casts the result of the Type-based
 * one.
 */
namespace Talmevik.Common.Ultility
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Turns an object into its XML string and back, through XmlSerializer.
    /// </summary>
    public static class XmlSerializeUtil
    {
        public static string SerializeToString(object obj)
        {
            // Serializes by the object's runtime type, so reading the text back needs that same
            // type, not a base type.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                // A StringWriter reports UTF-16 as its encoding, so the XML declaration in the
                // returned text names utf-16.
                return writer.ToString();
            }
        }

        public static object DeserializeFromString(string xml, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }

        public static T DeserializeFromString<T>(string xml)
        {
            return (T)DeserializeFromString(xml, typeof(T));
        }
    }
}
